using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The limits of one channel of a meter; NaN where a limit is not set.</summary>
    public class MeterChannelKind : ContainerKind
    {
        public MeterChannelKind(string name, Unit unit, IEnumKind_ReadWrite<Unit> displayUnit)
            : base(name)
        {
            UpperLimit = Add(new DoubleKind("UpperLimit", unit, double.NaN, displayUnit));
            LowerLimit = Add(new DoubleKind("LowerLimit", unit, double.NaN, displayUnit));
        }

        public DoubleKind UpperLimit { get; }

        public DoubleKind LowerLimit { get; }
    }
}
