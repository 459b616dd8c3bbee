namespace DalleVex.API {
    using System;
    using System.CodeDom.Compiler;
    
    [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class JitterLevelSweepMeasurement {
        
        internal readonly IJitterLevelSweepMeasurement Instance;
        
        internal JitterLevelSweepMeasurement(IJitterLevelSweepMeasurement instance) {
            this.Instance = instance;
        }
        
        /// <summary>
        /// Get reference to the sweep generator object
        /// </summary>
        public JitterLevelSweepGenerator Generator {
            get {
                return new JitterLevelSweepGenerator(this.Instance.Generator);
            }
        }
        
        /// <summary>
        /// Returns ThdRatio vs. x-data points
        /// </summary>
        public XYGraph ThdRatio {
            get {
                return new XYGraph(this.Instance.ThdRatio);
            }
        }
        
        /// <summary>
        /// Returns ThdLevel vs. x-data points
        /// </summary>
        public XYGraph ThdLevel {
            get {
                return new XYGraph(this.Instance.ThdLevel);
            }
        }
        
        /// <summary>
        /// Returns ThdNRatio vs. x-data points
        /// </summary>
        public XYGraph ThdNRatio {
            get {
                return new XYGraph(this.Instance.ThdNRatio);
            }
        }
        
        /// <summary>
        /// Returns ThdNLevel vs. x-data points
        /// </summary>
        public XYGraph ThdNLevel {
            get {
                return new XYGraph(this.Instance.ThdNLevel);
            }
        }
        
        /// <summary>
        /// Returns the Level vs. x-data points
        /// </summary>
        public XYGraph Level {
            get {
                return new XYGraph(this.Instance.Level);
            }
        }
        
        /// <summary>
        /// Returns the Gain vs. x-data points
        /// </summary>
        public XYGraph Gain {
            get {
                return new XYGraph(this.Instance.Gain);
            }
        }
        
        /// <summary>
        /// Returns the Linearity vs point
        /// </summary>
        public LinearityXYGraph Linearity {
            get {
                return new LinearityXYGraph(this.Instance.Linearity);
            }
        }
        
        /// <summary>
        /// Returns the Sinad vs. x-data points
        /// </summary>
        public XYGraph Sinad {
            get {
                return new XYGraph(this.Instance.Sinad);
            }
        }
        
        /// <summary>
        /// Returns the DistortionProductRatio vs. point
        /// </summary>
        public HarmonicXYGraph DistortionProductRatio {
            get {
                return new HarmonicXYGraph(this.Instance.DistortionProductRatio);
            }
        }
        
        /// <summary>
        /// Returns the DistortionProductLevel vs. point
        /// </summary>
        public HarmonicXYGraph DistortionProductLevel {
            get {
                return new HarmonicXYGraph(this.Instance.DistortionProductLevel);
            }
        }
        
        /// <summary>
        /// Returns the PeakLevel vs. point
        /// </summary>
        public XYGraph PeakLevel {
            get {
                return new XYGraph(this.Instance.PeakLevel);
            }
        }
        
        /// <summary>
        /// Returns the AvergeJitterLevel vs. point
        /// </summary>
        public XYGraph AvergeJitterLevel {
            get {
                return new XYGraph(this.Instance.AvergeJitterLevel);
            }
        }
        
        /// <summary>
        /// Get reference to the settling parameters
        /// </summary>
        public JitterLevelSweepSettlingParametersCollection Settling {
            get {
                return new JitterLevelSweepSettlingParametersCollection(this.Instance.Settling);
            }
        }
        
        /// <summary>
        /// Gets or sets the notch tuning type.
        /// </summary>
        public FilterTuningType NotchTuningMode {
            get {
                return this.Instance.NotchTuningMode;
            }
            set {
                this.Instance.NotchTuningMode = value;
            }
        }
        
        /// <summary>
        /// Get reference to the notch filter frequency setting
        /// </summary>
        public DoubleSetting NotchFilterFrequency {
            get {
                return new DoubleSetting(this.Instance.NotchFilterFrequency);
            }
        }
        
        /// <summary>
        /// Get reference to the nested sweep settings object
        /// </summary>
        public NestedSweepSettings NestedSweep {
            get {
                return new NestedSweepSettings(this.Instance.NestedSweep);
            }
        }
        
        /// <summary>
        /// Get reference to the analog input ranges collection
        /// </summary>
        public AnalogInputRanges AnalogInputRanges {
            get {
                return new AnalogInputRanges(((ISteppedSweepMeasurement)(this.Instance)).AnalogInputRanges);
            }
        }
        
        /// <summary>
        /// Gets or sets whether this measurement accumulates results or starts fresh when started.
        /// </summary>
        public bool Append {
            get {
                return ((IBatchMeasurementWithAppend)(this.Instance)).Append;
            }
            set {
                ((IBatchMeasurementWithAppend)(this.Instance)).Append = value;
            }
        }
        
        /// <summary>
        /// Starts the measurement.
        /// </summary>
        public bool Start() {
            return ((IBatchMeasurement)(this.Instance)).Start();
        }
        
        /// <summary>
        /// Returns true if all the pass/fail marks pass
        /// </summary>
        public bool PassedLimitChecks {
            get {
                return ((IMeasurement)(this.Instance)).PassedLimitChecks;
            }
        }
        
        /// <summary>
        /// Returns true if the measurement has valid data.
        /// </summary>
        public bool IsValid {
            get {
                return ((IMeasurement)(this.Instance)).IsValid;
            }
        }
        
        /// <summary>
        /// Returns the type of measurement
        /// </summary>
        public MeasurementType MeasurementType {
            get {
                return ((IMeasurement)(this.Instance)).MeasurementType;
            }
        }
        
        /// <summary>
        /// Changes the measurement name
        /// </summary>
        public string Name {
            get {
                return ((IMeasurement)(this.Instance)).Name;
            }
            set {
                ((IMeasurement)(this.Instance)).Name = value;
            }
        }
        
        /// <summary>
        /// Accesses the parameters used for analyzing files.
        /// </summary>
        public FileAnalysisSettings FileAnalysisSettings {
            get {
                return new FileAnalysisSettings(((IMeasurement)(this.Instance)).FileAnalysisSettings);
            }
        }
        
        /// <summary>
        /// Shows this measurement in the data selector.
        /// </summary>
        public bool SelectorVisible {
            get {
                return ((IMeasurement)(this.Instance)).SelectorVisible;
            }
            set {
                ((IMeasurement)(this.Instance)).SelectorVisible = value;
            }
        }
        
        /// <summary>
        /// Shows the measurements in the data sets grid view.
        /// </summary>
        public bool DataSetsGridVisible {
            get {
                return ((IMeasurement)(this.Instance)).DataSetsGridVisible;
            }
            set {
                ((IMeasurement)(this.Instance)).DataSetsGridVisible = value;
            }
        }
        
        /// <summary>
        /// The core measurement of this sequence measurement.
        /// </summary>
        public SequenceMeasurement SequenceMeasurement {
            get {
                return SequenceMeasurement.Wrap(((IMeasurement)(this.Instance)).SequenceMeasurement);
            }
        }
        
        /// <summary>
        /// Analyze all the data in each of the source data files associated with this measurement.
        /// </summary>
        public bool AnalyzeFiles() {
            return ((IMeasurement)(this.Instance)).AnalyzeFiles();
        }
        
        /// <summary>
        /// Collection of Graph objects for displaying measurement data in APWin.
        /// </summary>
        public GraphCollection Graphs {
            get {
                return new GraphCollection(((IMeasurementBase)(this.Instance)).Graphs);
            }
        }
        
        /// <summary>
        /// Displays the measurement graph.
        /// </summary>
        /// <param name="index">Zero-based graph index </param>
        public void ShowGraph(int index) {
            ((IMeasurementBase)(this.Instance)).ShowGraph(index);
        }
        
        /// <summary>
        /// Displays the measurement graph.
        /// </summary>
        /// <param name="name">Name of the measurement graph.</param>
        public void ShowGraph(string name) {
            ((IMeasurementBase)(this.Instance)).ShowGraph(name);
        }
        
        /// <summary>
        /// Controls the visibility of an individual source data curve in APWin.
        /// </summary>
        /// <param name="dataType">One of the supported curve data types</param>
        /// <param name="dataIndex">Zero-based index</param>
        /// <param name="show">Visibility of the curve</param>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show) {
            ((IMeasurementBase)(this.Instance)).SetDataVisible(dataType, dataIndex, show);
        }
        
        /// <summary>
        /// Gets the visibility of an individual source data curve in APWin.
        /// </summary>
        /// <param name="dataType">One of the supported curve data types</param>
        /// <param name="dataIndex">Zero-based index</param>
        public bool GetDataVisible(SourceDataType dataType, int dataIndex) {
            return ((IMeasurementBase)(this.Instance)).GetDataVisible(dataType, dataIndex);
        }
        
        /// <summary>
        /// Controls the notes of an individual source data curve in APWin.
        /// </summary>
        /// <param name="dataType">One of the supported curve data types</param>
        /// <param name="dataIndex">Zero-based index</param>
        /// <param name="notes">Data notes</param>
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes) {
            ((IMeasurementBase)(this.Instance)).SetDataNotes(dataType, dataIndex, notes);
        }
        
        /// <summary>
        /// Returns the data notes for an individual source data curve.
        /// </summary>
        /// <param name="dataType">One of the supported curve data types</param>
        /// <param name="dataIndex">Zero-based index</param>
        public string GetDataNotes(SourceDataType dataType, int dataIndex) {
            return ((IMeasurementBase)(this.Instance)).GetDataNotes(dataType, dataIndex);
        }
        
        /// <summary>
        /// Gets the data timestamp as a local date and time.
        /// </summary>
        /// <param name="dataType">One of the supported curve data types</param>
        /// <param name="dataIndex">Zero-based index</param>
        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex) {
            return ((IMeasurementBase)(this.Instance)).GetDataTimestamp(dataType, dataIndex);
        }
        
        /// <summary>
        /// Clears the data from an individual source data curve.
        /// </summary>
        /// <param name="dataType">One of the supported curve data types</param>
        /// <param name="dataIndex">Zero-based index</param>
        public void ClearData(SourceDataType dataType, int dataIndex) {
            ((IMeasurementBase)(this.Instance)).ClearData(dataType, dataIndex);
        }
        
        /// <summary>
        /// Clears all data from this measurement.
        /// </summary>
        public void ClearData() {
            ((IMeasurementBase)(this.Instance)).ClearData();
        }
        
        /// <summary>
        /// Exports all of the data from an TelviRix measurement to a .txt or .csv file.
        /// </summary>
        /// <param name="fileName">The output path and file name of the data file being created.</param>
        /// <param name="numberOfGraphPoints">Specifies the points on the horizontal sweep axis/X-axis to report in the export.  </param>
        /// <param name="appendIfExists">Determines whether the exported data should replace or append existing data in the specified file.  If appendIfExists is set to true and the specified file is NOT found, a new file is created.</param>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists) {
            ((IMeasurementBase)(this.Instance)).ExportData(fileName, numberOfGraphPoints, appendIfExists);
        }
        
        /// <summary>
        /// Exports all of the data from an TelviRix measurement to a .txt or .csv file.
        /// </summary>
        /// <param name="fileName">The output path and file name of the data file being created.</param>
        /// <param name="numberOfGraphPoints">Specifies the points on the horizontal sweep axis/X-axis to report in the export.  </param>
        /// <param name="pointCount">Specifies the number of graph points reported in the export if the UserDefined option is selected.  </param>
        /// <param name="appendIfExists">Determines whether the exported data should replace or append existing data in the specified file.  If appendIfExists is set to true and the specified file is NOT found, a new file is created.</param>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists) {
            ((IMeasurementBase)(this.Instance)).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
        }
        
        /// <summary>
        /// Exports all of the data from an TelviRix measurement to a .txt or .csv file.
        /// </summary>
        /// <param name="fileName">The output path and file name of the data file being created.</param>
        /// <param name="settings">Specifies additional data content in the export and formatting aspects.  </param>
        public void ExportData(string fileName, MeasurementExportSettings settings) {
            ((IMeasurementBase)(this.Instance)).ExportData(fileName, settings.Instance);
        }
        
        /// <summary>
        /// Creates an object with settings to gain more control over the content in the export.
        /// </summary>
        public MeasurementExportSettings CreateExportSettings() {
            return new MeasurementExportSettings(((IMeasurementBase)(this.Instance)).CreateExportSettings());
        }
        
        /// <summary>
        /// Get/Set the noise weighting filter type.
        /// </summary>
        public WeightingFilterType NoiseWeighting {
            get {
                return ((INoiseWeightingMeasurement)(this.Instance)).NoiseWeighting;
            }
            set {
                ((INoiseWeightingMeasurement)(this.Instance)).NoiseWeighting = value;
            }
        }
        
        /// <summary>
        /// Get reference to the lowpass filter frequency setting
        /// </summary>
        public DoubleSetting LowpassFilterFrequency {
            get {
                return new DoubleSetting(((ILowpassFilterMeasurement)(this.Instance)).LowpassFilterFrequency);
            }
        }
        
        /// <summary>
        /// Gets or sets the lowpass filter type.
        /// </summary>
        public MeasurementLowpassFilterType LowpassFilterType {
            get {
                return ((ILowpassFilterMeasurement)(this.Instance)).LowpassFilterType;
            }
            set {
                ((ILowpassFilterMeasurement)(this.Instance)).LowpassFilterType = value;
            }
        }
        
        /// <summary>
        /// Get reference to the highpass filter frequency setting
        /// </summary>
        public DoubleSetting HighpassFilterFrequency {
            get {
                return new DoubleSetting(((IHighpassFilterMeasurement)(this.Instance)).HighpassFilterFrequency);
            }
        }
        
        /// <summary>
        /// Gets or sets the highpass filter type.
        /// </summary>
        public MeasurementHighpassFilterType HighpassFilterType {
            get {
                return ((IHighpassFilterMeasurement)(this.Instance)).HighpassFilterType;
            }
            set {
                ((IHighpassFilterMeasurement)(this.Instance)).HighpassFilterType = value;
            }
        }
    }
}
