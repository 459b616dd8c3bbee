namespace DalleVex.API {
    using System;
    using System.CodeDom.Compiler;
    
    [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class LevelRatioMeasurement {
        
        internal readonly ILevelRatioMeasurement Instance;
        
        internal LevelRatioMeasurement(ILevelRatioMeasurement instance) {
            this.Instance = instance;
        }
        
        /// <summary>
        /// Gets the Ratio measurement value
        /// </summary>
        public MeterGraph Ratio {
            get {
                return new MeterGraph(this.Instance.Ratio);
            }
        }
        
        /// <summary>
        /// Gets or sets the channel to use as reference for computing the level ratios.
        /// </summary>
        public InputChannelIndex ReferenceChannel {
            get {
                return this.Instance.ReferenceChannel;
            }
            set {
                this.Instance.ReferenceChannel = value;
            }
        }
        
        /// <summary>
        /// Get reference to the settling parameters
        /// </summary>
        public LevelRatioSettlingParametersCollection Settling {
            get {
                return new LevelRatioSettlingParametersCollection(this.Instance.Settling);
            }
        }
        
        /// <summary>
        /// Get reference to the generator object
        /// </summary>
        public LevelRatioGenerator Generator {
            get {
                return new LevelRatioGenerator(this.Instance.Generator);
            }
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
    }
}
