/*
 * Exposes a dynamic range measurement to COM clients. Every member forwards to the
 * API.IDynamicRangeMeasurement kept in Instance, and this class holds no other state. Generator,
 * ranges, settling, graphs, filter frequencies and export settings come back as new wrapper
 * objects on each read. Filter, weighting and data-type enums are cast by number between the API3
 * and DalleVex.API enum types.
 */
namespace DalleVex.API3
{
    using API = DalleVex.API;

    /// <summary>
    /// Defines a dynamic range measurement.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class DynamicRangeMeasurement
    {
        /// <summary>
        /// Internal, so wrappers are made only inside this assembly. No null check is done; a null
        /// instance fails on the first member access.
        /// </summary>
        internal DynamicRangeMeasurement(API.IDynamicRangeMeasurement instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// Fixed after construction by the private setter, and internal so sibling wrappers can
        /// unwrap it when passing it back to the API.
        /// </summary>
        internal API.IDynamicRangeMeasurement Instance { get; private set; }

        /// <summary>
        /// Gets the input ranges used in the measurement.
        /// </summary>
        public AnalogInputRanges AnalogInputRanges { get { return new AnalogInputRanges(this.Instance.AnalogInputRanges); } }
        /// <summary>
        /// Gets the generator used in the measurement.
        /// </summary>
        public DynamicRangeGenerator Generator { get { return new DynamicRangeGenerator(this.Instance.Generator); } }
        /// <summary>
        /// Gets the measurement result as a meter graph.
        /// </summary>
        public MeterGraph DynamicRange { get { return new MeterGraph(this.Instance.DynamicRange); } }
        /// <summary>
        /// Gets the settling settings used in the measurement.
        /// </summary>
        public DynamicRangeSettlingParametersCollection Settling { get { return new DynamicRangeSettlingParametersCollection(this.Instance.Settling); } }
        /// <summary>
        /// The inner result is returned unchanged; its meaning rests with the wrapped measurement.
        /// </summary>
        public bool Start() { return this.Instance.Start(); }
        public bool PassedLimitChecks { get { return this.Instance.PassedLimitChecks; } }
        public bool IsValid { get { return this.Instance.IsValid; } }
        public MeasurementType MeasurementType { get { return (MeasurementType)this.Instance.MeasurementType; } }
        public string Name { get { return this.Instance.Name; } set { this.Instance.Name = value; } }
        public FileAnalysisSettings FileAnalysisSettings { get { return new FileAnalysisSettings(this.Instance.FileAnalysisSettings); } }
        public bool SelectorVisible { get { return this.Instance.SelectorVisible; } set { this.Instance.SelectorVisible = value; } }
        public bool DataSetsGridVisible { get { return this.Instance.DataSetsGridVisible; } set { this.Instance.DataSetsGridVisible = value; } }
        /// <summary>
        /// Uses the static Wrap factory instead of a constructor, unlike the other sub-object
        /// properties.
        /// </summary>
        public SequenceMeasurement SequenceMeasurement { get { return SequenceMeasurement.Wrap(this.Instance.SequenceMeasurement); } }
        public bool AnalyzeFiles() { return this.Instance.AnalyzeFiles(); }
        public GraphCollection Graphs { get { return new GraphCollection(this.Instance.Graphs); } }
        public void ShowGraph(int index) { this.Instance.ShowGraph(index); }
        public void ShowGraph(string name) { this.Instance.ShowGraph(name); }
        /// <summary>
        /// The data type is cast by number with no check, so an unmatched value reaches the inner
        /// object as a different or unnamed type.
        /// </summary>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show) { this.Instance.SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show); }
        public bool GetDataVisible(SourceDataType dataType, int dataIndex) { return this.Instance.GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex); }
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes) { this.Instance.SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes); }
        public string GetDataNotes(SourceDataType dataType, int dataIndex) { return this.Instance.GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex); }
        public System.DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex) { return this.Instance.GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex); }
        public void ClearData(SourceDataType dataType, int dataIndex) { this.Instance.ClearData((DalleVex.API.SourceDataType)dataType, dataIndex); }
        /// <summary>
        /// Clears through the inner parameterless ClearData, without a type or index.
        /// </summary>
        public void ClearData() { this.Instance.ClearData(); }
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists) { this.Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists); }
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists) { this.Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists); }
        /// <summary>
        /// Unwraps settings through its Instance property; passing null throws a
        /// NullReferenceException before the inner call.
        /// </summary>
        public void ExportData(string fileName, MeasurementExportSettings settings) { this.Instance.ExportData(fileName, settings.Instance); }
        public MeasurementExportSettings CreateExportSettings() { return new MeasurementExportSettings(this.Instance.CreateExportSettings()); }
        /// <summary>
        /// Weighting is cast between the two WeightingFilterType enums by number in both
        /// directions.
        /// </summary>
        public WeightingFilterType NoiseWeighting { get { return (WeightingFilterType)this.Instance.NoiseWeighting; } set { this.Instance.NoiseWeighting = (DalleVex.API.WeightingFilterType)value; } }
        /// <summary>
        /// Has no setter here, so the frequency can be changed only through the returned
        /// DoubleSetting, whereas the filter type below is set directly.
        /// </summary>
        public DoubleSetting LowpassFilterFrequency { get { return new DoubleSetting(this.Instance.LowpassFilterFrequency); } }
        public MeasurementLowpassFilterType LowpassFilterType { get { return (MeasurementLowpassFilterType)this.Instance.LowpassFilterType; } set { this.Instance.LowpassFilterType = (DalleVex.API.MeasurementLowpassFilterType)value; } }
        public DoubleSetting HighpassFilterFrequency { get { return new DoubleSetting(this.Instance.HighpassFilterFrequency); } }
        public MeasurementHighpassFilterType HighpassFilterType { get { return (MeasurementHighpassFilterType)this.Instance.HighpassFilterType; } set { this.Instance.HighpassFilterType = (DalleVex.API.MeasurementHighpassFilterType)value; } }
    }
}
