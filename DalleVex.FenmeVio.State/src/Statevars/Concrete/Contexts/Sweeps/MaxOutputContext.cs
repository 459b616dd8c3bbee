using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The context of a maximum output measurement with a continuous sine.</summary>
    [MeasurementContext(MeasurementType.MaxOutput)]
    public class MaxOutputContext : MaxOutputBaseContext<SquareGeneratorKind>
    {
        public MaxOutputContext()
            : base(new SquareGeneratorKind())
        {
        }
    }
}
