using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Axis;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class CoronaKind
    {
        /// <summary>The graph a limit's offset curve is edited on.</summary>
        public EqGraphKind LimitOffsetEqGraph { get; } = new EqGraphKind("LimitOffsetEqGraph");

        /// <summary>Sets the offset curve's graph up with the frequency axis of the result the limit belongs to.</summary>
        public void InitializeLimitOffsetEqGraph(AxisConfigKind xAxis)
        {
            LimitOffsetEqGraph.TakeXAxis(xAxis);
        }
    }
}
