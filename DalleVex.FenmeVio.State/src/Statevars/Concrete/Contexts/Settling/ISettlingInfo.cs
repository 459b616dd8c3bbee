using System.Collections.Generic;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>A measurement whose readings settle: its settling settings, one per reading it settles.</summary>
    public interface ISettlingInfo
    {
        IEnumerable<SettlingItem> SettlingItems { get; }

        ICustomKind_ReadOnly<ReferencedValues> UnitReferences { get; }
    }
}
