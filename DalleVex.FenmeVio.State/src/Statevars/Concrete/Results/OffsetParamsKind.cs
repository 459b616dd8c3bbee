using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>The gain (in dB) and the offset (in the result's unit) a derived result applies to its source.</summary>
    public class OffsetParamsKind : ContainerKind
    {
        public OffsetParamsKind(Unit unit, IEnumKind_ReadWrite<Unit> displayUnit)
            : base("Params")
        {
            Gain = Add(new DoubleKind("Gain", Unit.dB, 0));
            Offset = Add(new DoubleKind("Offset", unit, 0, displayUnit));
        }

        public DoubleKind Gain { get; }

        public DoubleKind Offset { get; }
    }
}
