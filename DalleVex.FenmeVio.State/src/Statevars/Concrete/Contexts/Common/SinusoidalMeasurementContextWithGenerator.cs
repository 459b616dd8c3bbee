namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>A measurement of a sine (or another signal of the standard generator) that has no settings of its own beyond its settling.</summary>
    public abstract class SinusoidalMeasurementContextWithGenerator : MeasurementContextKind<SquareGeneratorKind, MeasurementSettingsKind>
    {
        protected SinusoidalMeasurementContextWithGenerator(SquareGeneratorKind generator = null, MeasurementSettingsKind settings = null)
            : base(generator ?? new SquareGeneratorKind(), settings ?? new BasicMeasurementSettingsKind())
        {
        }
    }
}
