namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The settings group of a measurement whose settings are all in its generator and settling.</summary>
    public class BasicMeasurementSettingsKind : MeasurementSettingsKind
    {
        public BasicMeasurementSettingsKind()
        {
        }
    }
}
