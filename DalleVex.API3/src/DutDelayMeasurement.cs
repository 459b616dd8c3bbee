/*
 * Exposes a dut delay measurement to COM clients as a thin wrapper that keeps no state beyond the
 * API.IDutDelayMeasurement held in Instance, to which every member forwards. Sub-objects such as
 * the generator, input ranges, graphs and export settings are wrapped in a new object on each
 * read, so two reads never return the same reference. Enum values cross between the API3 and
 * DalleVex.API enum types by numeric cast in both directions.
 */
namespace DalleVex.API3
{
    using API = DalleVex.API;

    /// <summary>
    /// Defines a dut delay measurement.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class DutDelayMeasurement
    {
        /// <summary>
        /// Internal, so only this assembly creates wrappers. The instance is stored without a null
        /// check, so a null here only shows up later as a NullReferenceException on the first
        /// member access.
        /// </summary>
        internal DutDelayMeasurement(API.IDutDelayMeasurement instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// The private setter fixes the wrapped object at construction. The property is internal so
        /// other wrappers in the assembly can unwrap it, as ExportData below does with
        /// MeasurementExportSettings.Instance.
        /// </summary>
        internal API.IDutDelayMeasurement Instance { get; private set; }

        /// <summary>
        /// Gets the "S" generator used in the dut delay measurement.
        /// </summary>
        public DelayGenerator Generator { get { return new DelayGenerator(this.Instance.Generator); } }
        /// <summary>
        /// Gets the analog input ranges used in the dut delay measurement.
        /// </summary>
        public AnalogInputRanges AnalogInputRanges { get { return new AnalogInputRanges(this.Instance.AnalogInputRanges); } }
        /// <summary>
        /// Gets the measured delay value, plotted by data set.
        /// </summary>
        public MeterGraph Delay { get { return new MeterGraph(this.Instance.Delay); } }
        /// <summary>
        /// Gets correlation results (x-axis: sample number, y-axis: correlation value), plotted by data set.
        /// </summary>
        public XYGraph Correlation { get { return new XYGraph(this.Instance.Correlation); } }
        /// <summary>
        /// Gets the acquired waveform, plotted by data set.
        /// </summary>
        public AcquiredWaveformGraph AcquiredWaveform { get { return new AcquiredWaveformGraph(this.Instance.AcquiredWaveform); } }
        /// <summary>
        /// Read and written straight through on the inner measurement; no value is cached here.
        /// </summary>
        public bool Append { get { return this.Instance.Append; } set { this.Instance.Append = value; } }
        /// <summary>
        /// The inner result is returned unchanged, so what true or false means is decided entirely
        /// by the wrapped measurement.
        /// </summary>
        public bool Start() { return this.Instance.Start(); }
        public bool PassedLimitChecks { get { return this.Instance.PassedLimitChecks; } }
        public bool IsValid { get { return this.Instance.IsValid; } }
        /// <summary>
        /// Read-only, and converted by numeric cast, so an inner value with no matching API3 member
        /// still comes back as an unnamed MeasurementType number.
        /// </summary>
        public MeasurementType MeasurementType { get { return (MeasurementType)this.Instance.MeasurementType; } }
        public string Name { get { return this.Instance.Name; } set { this.Instance.Name = value; } }
        public FileAnalysisSettings FileAnalysisSettings { get { return new FileAnalysisSettings(this.Instance.FileAnalysisSettings); } }
        public bool SelectorVisible { get { return this.Instance.SelectorVisible; } set { this.Instance.SelectorVisible = value; } }
        public bool DataSetsGridVisible { get { return this.Instance.DataSetsGridVisible; } set { this.Instance.DataSetsGridVisible = value; } }
        /// <summary>
        /// Unlike the other sub-objects, this goes through the static Wrap factory instead of a
        /// constructor, so any handling of the inner value is decided there.
        /// </summary>
        public SequenceMeasurement SequenceMeasurement { get { return SequenceMeasurement.Wrap(this.Instance.SequenceMeasurement); } }
        public bool AnalyzeFiles() { return this.Instance.AnalyzeFiles(); }
        public GraphCollection Graphs { get { return new GraphCollection(this.Instance.Graphs); } }
        public void ShowGraph(int index) { this.Instance.ShowGraph(index); }
        public void ShowGraph(string name) { this.Instance.ShowGraph(name); }
        /// <summary>
        /// SourceDataType is cast by number with no range check. The API3 and DalleVex.API enums
        /// must keep the same numeric values, or the inner object receives a different data type
        /// than the caller chose.
        /// </summary>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show) { this.Instance.SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show); }
        public bool GetDataVisible(SourceDataType dataType, int dataIndex) { return this.Instance.GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex); }
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes) { this.Instance.SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes); }
        public string GetDataNotes(SourceDataType dataType, int dataIndex) { return this.Instance.GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex); }
        public System.DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex) { return this.Instance.GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex); }
        public void ClearData(SourceDataType dataType, int dataIndex) { this.Instance.ClearData((DalleVex.API.SourceDataType)dataType, dataIndex); }
        /// <summary>
        /// This parameterless overload calls the inner ClearData() with no type or index, unlike
        /// the two-argument form above.
        /// </summary>
        public void ClearData() { this.Instance.ClearData(); }
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists) { this.Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists); }
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists) { this.Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists); }
        /// <summary>
        /// Passes the inner object of settings, not the wrapper. A null settings throws a
        /// NullReferenceException here, before the inner ExportData is reached.
        /// </summary>
        public void ExportData(string fileName, MeasurementExportSettings settings) { this.Instance.ExportData(fileName, settings.Instance); }
        /// <summary>
        /// Wraps a settings object created by the inner measurement; it can be adjusted and then
        /// handed to the overload above.
        /// </summary>
        public MeasurementExportSettings CreateExportSettings() { return new MeasurementExportSettings(this.Instance.CreateExportSettings()); }
        public bool SaveAcquisitionToFile { get { return this.Instance.SaveAcquisitionToFile; } set { this.Instance.SaveAcquisitionToFile = value; } }
        /// <summary>
        /// The setter casts to DalleVex.API.RecordedAudioType by number, just as the getter casts
        /// back.
        /// </summary>
        public RecordedAudioType SavedAcquisitionAudioType { get { return (RecordedAudioType)this.Instance.SavedAcquisitionAudioType; } set { this.Instance.SavedAcquisitionAudioType = (DalleVex.API.RecordedAudioType)value; } }
        public bool ReplaceSavedFile { get { return this.Instance.ReplaceSavedFile; } set { this.Instance.ReplaceSavedFile = value; } }
        /// <summary>
        /// The setter and getter cast the bit depth by number between the two enum types, with no
        /// validation.
        /// </summary>
        public SavedAcquisitionBitDepthType SavedAcquisitionBitDepth { get { return (SavedAcquisitionBitDepthType)this.Instance.SavedAcquisitionBitDepth; } set { this.Instance.SavedAcquisitionBitDepth = (DalleVex.API.SavedAcquisitionBitDepthType)value; } }
        public string SavedAcquisitionFolderName { get { return this.Instance.SavedAcquisitionFolderName; } set { this.Instance.SavedAcquisitionFolderName = value; } }
        public string SavedAcquisitionFileName { get { return this.Instance.SavedAcquisitionFileName; } set { this.Instance.SavedAcquisitionFileName = value; } }
        /// <summary>
        /// Forwards to this measurement's own instance; it is separate from the AcquisitionSeconds
        /// exposed by DutDelaySettings.
        /// </summary>
        public double AcquisitionSeconds { get { return this.Instance.AcquisitionSeconds; } set { this.Instance.AcquisitionSeconds = value; } }
    }
}
