namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class FrequencyMeasurement
    {
        internal readonly DalleVex.API.IFrequencyMeasurement Instance;
        internal FrequencyMeasurement(DalleVex.API.IFrequencyMeasurement instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// The full-scale range of the input channels of the frequency response measurement
        /// </summary>
        public AnalogInputRanges AnalogInputRanges
        {
            get { return new AnalogInputRanges(Instance.AnalogInputRanges); }
        }

        /// <summary>
        /// Stimulus generation settings
        /// </summary>
        public FrequencyGenerator Generator
        {
            get { return new FrequencyGenerator(Instance.Generator); }
        }

        /// <summary>
        /// Trace of frequency measurements vs sweep points
        /// </summary>
        public MeterGraph Frequency
        {
            get { return new MeterGraph(Instance.Frequency); }
        }

        /// <summary>
        /// Settling measurement properties
        /// </summary>
        public FrequencySettlingParametersCollection Settling
        {
            get { return new FrequencySettlingParametersCollection(Instance.Settling); }
        }

        /// <summary>
        /// Returns true if the measurement data passed limit checks
        /// </summary>
        public bool PassedLimitChecks
        {
            get { return ((DalleVex.API.IMeasurement)Instance).PassedLimitChecks; }
        }

        /// <summary>
        /// Returns true if the measurement object is valid
        /// </summary>
        public bool IsValid
        {
            get { return ((DalleVex.API.IMeasurement)Instance).IsValid; }
        }

        /// <summary>
        /// Returns the type of the measurement object
        /// </summary>
        public MeasurementType MeasurementType
        {
            get { return ((DalleVex.API.IMeasurement)Instance).MeasurementType; }
        }

        /// <summary>
        /// Measurement object name
        /// </summary>
        public string Name
        {
            get { return ((DalleVex.API.IMeasurement)Instance).Name; }
            set { ((DalleVex.API.IMeasurement)Instance).Name = value; }
        }

        /// <summary>
        /// Settings applying to audio file analysis
        /// </summary>
        public FileAnalysisSettings FileAnalysisSettings
        {
            get { return new FileAnalysisSettings(((DalleVex.API.IMeasurement)Instance).FileAnalysisSettings); }
        }

        /// <summary>
        /// Show or hide the test selector area of the measurement 
        /// </summary>
        public bool SelectorVisible
        {
            get { return ((DalleVex.API.IMeasurement)Instance).SelectorVisible; }
            set { ((DalleVex.API.IMeasurement)Instance).SelectorVisible = value; }
        }

        /// <summary>
        /// Show or hide the data sets grid area of the measurement 
        /// </summary>
        public bool DataSetsGridVisible
        {
            get { return ((DalleVex.API.IMeasurement)Instance).DataSetsGridVisible; }
            set { ((DalleVex.API.IMeasurement)Instance).DataSetsGridVisible = value; }
        }

        /// <summary>
        /// The collection that contains this measurement
        /// </summary>
        public SequenceMeasurement SequenceMeasurement
        {
            get { return SequenceMeasurement.Wrap(((DalleVex.API.IMeasurement)Instance).SequenceMeasurement); }
        }

        /// <summary>
        /// Run the analysis portion of a measurement using an audio file recorded previously by the analyzer.
        /// </summary>
        /// <returns>True if eventual analysis passes</returns>
        public bool AnalyzeFiles()
        {
            return ((DalleVex.API.IMeasurement)Instance).AnalyzeFiles();
        }

        /// <summary>
        /// Collection of result graphs
        /// </summary>
        public GraphCollection Graphs
        {
            get { return new GraphCollection(((DalleVex.API.IMeasurementBase)Instance).Graphs); }
        }

        /// <summary>
        /// Show a graph given its collection index
        /// </summary>
        /// <param name="index">The collection index of a graph</param>
        public void ShowGraph(int index)
        {
            ((DalleVex.API.IMeasurementBase)Instance).ShowGraph(index);
        }

        /// <summary>
        /// Show a graph given its name
        /// </summary>
        /// <param name="name">The name of a graph</param>
        public void ShowGraph(string name)
        {
            ((DalleVex.API.IMeasurementBase)Instance).ShowGraph(name);
        }

        /// <summary>
        /// Set whether a measurement data set is visible in the graph326
        /// </summary>
        /// <param name="dataType">Measurement source data type</param>
        /// <param name="dataIndex">Specific index of dataset</param>
        /// <param name="show">Show this data set (True) or hide it (False)</param>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
        {
            ((DalleVex.API.IMeasurementBase)Instance).SetDataVisible(dataType, dataIndex, show);
        }

        /// <summary>
        /// Determine whether a measurement data set is visible in the graph326
        /// </summary>
        /// <param name="dataType">Measurement source data type</param>
        /// <param name="dataIndex">Specific index of dataset</param>
        public bool GetDataVisible(SourceDataType dataType, int dataIndex)
        {
            return ((DalleVex.API.IMeasurementBase)Instance).GetDataVisible(dataType, dataIndex);
        }

        /// <summary>
        /// Set the notes of a measurement data set in the graph326
        /// </summary>
        /// <param name="dataType">Measurement source data type</param>
        /// <param name="dataIndex">Specific index of dataset</param>
        /// <param name="notes">Notes value</param>
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
        {
            ((DalleVex.API.IMeasurementBase)Instance).SetDataNotes(dataType, dataIndex, notes);
        }

        /// <summary>
        /// Get the notes of a measurement data set in the graph326
        /// </summary>
        /// <param name="dataType">Measurement source data type</param>
        /// <param name="dataIndex">Specific index of dataset</param>
        public string GetDataNotes(SourceDataType dataType, int dataIndex)
        {
            return ((DalleVex.API.IMeasurementBase)Instance).GetDataNotes(dataType, dataIndex);
        }

        /// <summary>
        /// Get the timestamp of a measurement data set in the graph326
        /// </summary>
        /// <param name="dataType">Measurement source data type</param>
        /// <param name="dataIndex">Specific index of dataset</param>
        public System.DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
        {
            return ((DalleVex.API.IMeasurementBase)Instance).GetDataTimestamp(dataType, dataIndex);
        }

        /// <summary>
        /// Clear a particular measurement data set from the measurement
        /// </summary>
        /// <param name="dataType">Source data type</param>
        /// <param name="dataIndex">Index of dataset</param>
        public void ClearData(SourceDataType dataType, int dataIndex)
        {
            ((DalleVex.API.IMeasurementBase)Instance).ClearData(dataType, dataIndex);
        }

        /// <summary>
        /// Clear all measurement data sets from the measurement
        /// </summary>
        public void ClearData()
        {
            ((DalleVex.API.IMeasurementBase)Instance).ClearData();
        }

        /// <summary>
        /// Export data to CSV file
        /// </summary>
        /// <param name="fileName">File name</param>
        /// <param name="numberOfGraphPoints">Number of ordered points or all stored measurement points</param>
        /// <param name="appendIfExists">Append to file if it exists, otherwise overwrite it</param>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            ((DalleVex.API.IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, appendIfExists);
        }

        /// <summary>
        /// Export a specific number of ordered points to a CSV file
        /// </summary>
        /// <param name="fileName">File name</param>
        /// <param name="numberOfGraphPoints">Number of ordered points or all stored measurement points</param>
        /// <param name="pointCount">When exporting ordered points, the number of indexes</param>
        /// <param name="appendIfExists">Append to file if it exists, otherwise overwrite it</param>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            ((DalleVex.API.IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
        }

        /// <summary>
        /// Export data to file
        /// </summary>
        /// <param name="fileName">Full file path</param>
        /// <param name="settings">File export settings</param>
        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            ((DalleVex.API.IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
        }

        /// <summary>
        /// Create a file export settings object
        /// </summary>
        public MeasurementExportSettings CreateExportSettings()
        {
            return new MeasurementExportSettings(((DalleVex.API.IMeasurementBase)Instance).CreateExportSettings());
        }
    }
}
