using System;
using DalleVex.API;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// Which of a two-signal generator's signals (A or B) each output channel plays. The
    /// assignments count only while <see cref="Active"/> holds (a dual sine, a split IMD ...).
    /// </summary>
    public interface IOutputChannelMappingsKind : IArrayLookupKind<IEnumKind_ReadWrite<OutputChannelAssignment>>
    {
        IBoolKind_ReadOnly Active { get; }

        /// <summary>Raised after one or more channels got another assignment.</summary>
        event EventHandler MappingsChanged;

        /// <summary>Assigns every channel as <paramref name="setting"/> says.</summary>
        void ResetChannelAssignments(OutputChannelAssignments setting);
    }
}
