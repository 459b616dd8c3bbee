using System;
using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API {

    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class TedsDataMeasurement {
        internal readonly ITedsDataMeasurement Instance;
        internal TedsDataMeasurement(ITedsDataMeasurement instance) {
            this.Instance = instance;
        }

        /// <summary>
        /// Selects which of the TEDS interfaces is being used. 
        /// </summary>
        public TedsInterfaceType TedsInterface { get { return Instance.TedsInterface; } set { Instance.TedsInterface = value; } }
        /// <summary>
        /// Specifies the index of the microphone within the instance of the IEEE-1451.4 TEDS-Bus, the LineDriver or the LineDriver Module. 
        /// </summary>
        public int TedsMicrophoneId { get { return Instance.TedsMicrophoneId; } set { Instance.TedsMicrophoneId = value; } }
        /// <summary>
        /// Gets or sets the TransducerTedsChannel for the measurement. 
        /// </summary>
        public TransducerTedsChannel TedsSource { get { return Instance.TedsSource; } set { Instance.TedsSource = value; } }
        /// <summary>
        /// Contains tabular instance of the Results, as well as export capabilities. 
        /// </summary>
        public TedsTabularResult TedsTabularData { get { return new TedsTabularResult(Instance.TedsTabularData); } }
        /// <summary>
        /// Starts the measurement. 
        /// </summary>
        public bool Start() { return ((IBatchMeasurement)Instance).Start(); }
        /// <summary>
        /// Checks the result of the last measurement operation against established limits. Returns a Boolean value indicating the success of the comparison, and, if needed, displays the Limits Dialog. 
        /// </summary>
        public bool PassedLimitChecks { get { return ((IMeasurement)Instance).PassedLimitChecks; } }
        /// <summary>
        /// Returns true if the results of the last measurement are valid. 
        /// </summary>
        public bool IsValid { get { return ((IMeasurement)Instance).IsValid; } }
        /// <summary>
        /// The type of the measurement. 
        /// </summary>
        public MeasurementType MeasurementType { get { return ((IMeasurement)Instance).MeasurementType; } }
        /// <summary>
        /// The default name is the name of the measurement, but it may be changed to provide a more descriptive name. 
        /// </summary>
        public string Name { get { return ((IMeasurement)Instance).Name; } set { ((IMeasurement)Instance).Name = value; } }
        /// <summary>
        /// Returns the file analysis settings associated with this measurement (also known as the AUX PC Analysis settings). 
        /// </summary>
        public FileAnalysisSettings FileAnalysisSettings { get { return new FileAnalysisSettings(((IMeasurement)Instance).FileAnalysisSettings); } }
        /// <summary>
        /// Selector Visible 
        /// </summary>
        public bool SelectorVisible { get { return ((IMeasurement)Instance).SelectorVisible; } set { ((IMeasurement)Instance).SelectorVisible = value; } }
        /// <summary>
        /// Data Sets Grid Visible 
        /// </summary>
        public bool DataSetsGridVisible { get { return ((IMeasurement)Instance).DataSetsGridVisible; } set { ((IMeasurement)Instance).DataSetsGridVisible = value; } }
        /// <summary>
        /// Sequence Measurement 
        /// </summary>
        public SequenceMeasurement SequenceMeasurement { get { return SequenceMeasurement.Wrap(((IMeasurement)Instance).SequenceMeasurement); } }
        /// <summary>
        /// AnalyzeFiles 
        /// </summary>
        public bool AnalyzeFiles() { return ((IMeasurement)Instance).AnalyzeFiles(); }
        /// <summary>
        /// Returns a list of the graphs that are supported for this measurement. Each item includes a name, a valuetype, and true/false for whether a graph is supported. 
        /// </summary>
        public GraphCollection Graphs { get { return new GraphCollection(((IMeasurementBase)Instance).Graphs); } }
        /// <summary>
        /// Selects a graph window to be displayed on the bottom right of the measurement window, where only one graph window at a time may be displayed. The zero-based index is valid for GraphCount-1. 
        /// </summary>
        /// <param name="index">Zero based index of the graph.</param>
        public void ShowGraph(int index) {
            ((IMeasurementBase)Instance).ShowGraph(index);
        }

        /// <summary>
        /// Selects a graph window to be displayed on the bottom right of the measurement window, where only one graph window at a time may be displayed. 
        /// </summary>
        /// <param name="name">Name of the graph.</param>
        public void ShowGraph(string name) {
            ((IMeasurementBase)Instance).ShowGraph(name);
        }

        /// <summary>
        /// Sets or clears the visibility for measurement data. This will cause the associated graphs to need updated, and a update operation will occur on all unsynchronized graphs. 
        /// </summary>
        /// <param name="dataType">Type of data.</param>
        /// <param name="dataIndex">Index value: for Single Point data this should always be zero, and for Sequence Data it should be a value that is greater than or equal to zero, and less than the SequenceCount value.</param>
        /// <param name="show">Visible state.</param>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show) {
            ((IMeasurementBase)Instance).SetDataVisible(dataType, dataIndex, show);
        }

        /// <summary>
        /// Returns true if the measurement data should be shown/visible. 
        /// </summary>
        /// <param name="dataType">Type of data.</param>
        /// <param name="dataIndex">Index value: for Single Point data this should always be zero, and for Sequence Data it should be a value that is greater than or equal to zero, and less than the SequenceCount value.</param>
        /// <returns>Visibility state.</returns>
        public bool GetDataVisible(SourceDataType dataType, int dataIndex) {
            return ((IMeasurementBase)Instance).GetDataVisible(dataType, dataIndex); }

        /// <summary>
        /// Sets the notes for measurement data. This information can be displayed as a table in the measurement works area, or graphed in a measurement. The notes are typically saved with the measurement data. 
        /// </summary>
        /// <param name="dataType">Type of data.</param>
        /// <param name="dataIndex">Index value: for Single Point data this should always be zero, and for Sequence Data it should be a value that is greater than or equal to zero, and less than the SequenceCount value.</param>
        /// <param name="notes">Contents of notes.</param>
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes) {
            ((IMeasurementBase)Instance).SetDataNotes(dataType, dataIndex, notes);
        }

        /// <summary>
        /// Returns the notes that are associated with measurement data. 
        /// </summary>
        /// <param name="dataType">Type of data.</param>
        /// <param name="dataIndex">Index value: for Single Point data this should always be zero, and for Sequence Data it should be a value that is greater than or equal to zero, and less than the SequenceCount value.</param>
        /// <returns>Notes contents.</returns>
        public string GetDataNotes(SourceDataType dataType, int dataIndex) {
            return ((IMeasurementBase)Instance).GetDataNotes(dataType, dataIndex); }

        /// <summary>
        /// Returns measurement data timestamp. This is either the date/time when measurement data acquired, or the date/time when the measurement data file was saved. 
        /// </summary>
        /// <param name="dataType">Type of data.</param>
        /// <param name="dataIndex">Index value: for Single Point data this should always be zero, and for Sequence Data it should be a value that is greater than or equal to zero, and less than the SequenceCount value.</param>
        /// <returns>Timestamp as a DateTime object.</returns>
        public System.DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex) {
            return ((IMeasurementBase)Instance).GetDataTimestamp(dataType, dataIndex); }

        /// <summary>
        /// Clears the measurement data of the given type and index. 
        /// </summary>
        /// <param name="dataType">Data type</param>
        /// <param name="dataIndex">Data index</param>
        public void ClearData(SourceDataType dataType, int dataIndex) {
            ((IMeasurementBase)Instance).ClearData(dataType, dataIndex);
        }

        /// <summary>
        /// This method clears all of the data associated with a measurement. 
        /// </summary>
        public void ClearData()  {
            ((IMeasurementBase)Instance).ClearData();
        }

        /// <summary>
        /// Exports measurement data to a csv file. 
        /// </summary>
        /// <param name="fileName">Name of file to save. This can be a complete path, or a relative path.</param>
        /// <param name="numberOfGraphPoints">Setting to control graph points included in the measurement data file.</param>
        /// <param name="appendIfExists">Determines whether to append measurement data to an existing .csv file, or if it should be overwritten.</param>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists) {
            ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, appendIfExists);
        }

        /// <summary>
        /// Exports measurement data to a csv file. 
        /// </summary>
        /// <param name="fileName">Name of file to save. This can be a complete path, or a relative path.</param>
        /// <param name="numberOfGraphPoints">Setting to control graph points included in the measurement data file.</param>
        /// <param name="pointCount">Graph point count: included when setting numberOfGraphPoints=FixedCount.</param>
        /// <param name="appendIfExists">Determines whether to append measurement data to an existing .csv file, or if it should be overwritten.</param>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists) {
            ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
        }

        /// <summary>
        /// ExportData 
        /// </summary>
        /// <param name="fileName">File name</param>
        /// <param name="settings">Export settings</param>
        public void ExportData(string fileName, MeasurementExportSettings settings) {
            ((IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
        }

        /// <summary>
        /// CreateExportSettings 
        /// </summary>
        public MeasurementExportSettings CreateExportSettings() {
            return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings()); }


    }
}
