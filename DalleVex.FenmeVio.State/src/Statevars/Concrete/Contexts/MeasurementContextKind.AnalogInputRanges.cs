namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public abstract partial class MeasurementContextKind
    {
        /// <summary>The ranges the analog input measures with in this measurement.</summary>
        public AnalogRangesKind AnalogInputRanges { get; } = new AnalogRangesKind("AnalogInputRanges", 10);
    }
}
