namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public abstract partial class MeasurementContextKind
    {
        /// <summary>The waveform files the measurement analyses in place of its inputs, and their sample rate.</summary>
        public FileAnalysisSettingsKind FileAnalysisSettings { get; } = new FileAnalysisSettingsKind();

        /// <summary>The outer sweep around the measurement, or null for a measurement that has none.</summary>
        public virtual NestedSweepSettingsKind NestedSweepSettings
        {
            get { return null; }
        }
    }
}
