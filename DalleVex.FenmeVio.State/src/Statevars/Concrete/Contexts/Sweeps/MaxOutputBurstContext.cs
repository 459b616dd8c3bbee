using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The context of a maximum output measurement with a standard tone burst.</summary>
    [MeasurementContext(MeasurementType.MaxOutputBurst)]
    public class MaxOutputBurstContext : MaxOutputBaseContext<BurstGeneratorKind>
    {
        public MaxOutputBurstContext()
            : base(new BurstGeneratorKind())
        {
        }
    }
}
