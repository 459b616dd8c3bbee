using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>Represents the Crosstalk One Channel Driven Measurement</summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class CrosstalkOneChannelDrivenMeasurement
    {
        /// <summary>
        /// The wrapped API object for the fixed-frequency driven measurement. This class has no
        /// Start or Append member, unlike the undriven and sweep wrappers, so starting it cannot go
        /// through this wrapper.
        /// </summary>
        internal DalleVex.API.ICrosstalkOneChannelDrivenMeasurement Instance { get; private set; }
        /// <summary>
        /// Internal constructor that stores the instance as given, without a null check.
        /// </summary>
        internal CrosstalkOneChannelDrivenMeasurement(DalleVex.API.ICrosstalkOneChannelDrivenMeasurement instance) { this.Instance = instance; }
        
        /// <summary>Gets the AnalogInputRanges</summary>
        /// <value>An instance of type AnalogInputRanges</value>
        public AnalogInputRanges AnalogInputRanges { get { return new AnalogInputRanges(Instance.AnalogInputRanges); } }
        /// <summary>Gets the Generator</summary>
        /// <value>An instance of type CrosstalkOneChannelDrivenGenerator</value>
        public CrosstalkOneChannelDrivenGenerator Generator { get { return new CrosstalkOneChannelDrivenGenerator(Instance.Generator); } }
        /// <summary>Gets or sets the OneToOneSourceChannel</summary>
        /// <value>An instance of type OutputChannelIndex</value>
        public OutputChannelIndex OneToOneSourceChannel { get { return (OutputChannelIndex)Instance.OneToOneSourceChannel; } set { Instance.OneToOneSourceChannel = (DalleVex.API.OutputChannelIndex)value; } }
        /// <summary>Gets the Crosstalk</summary>
        /// <value>An instance of type MeterGraph</value>
        public MeterGraph Crosstalk { get { return new MeterGraph(Instance.Crosstalk); } }
        /// <summary>Gets the Settling</summary>
        /// <value>An instance of type CrosstalkOneChannelDrivenSettlingParametersCollection</value>
        public CrosstalkOneChannelDrivenSettlingParametersCollection Settling { get { return new CrosstalkOneChannelDrivenSettlingParametersCollection(Instance.Settling); } }
        /// <summary>Gets the PassedLimitChecks</summary>
        /// <value>bool</value>
        public bool PassedLimitChecks { get { return this.Instance.PassedLimitChecks; } }
        /// <summary>Gets the IsValid</summary>
        /// <value>bool</value>
        public bool IsValid { get { return this.Instance.IsValid; } }
        /// <summary>Gets the MeasurementType</summary>
        /// <value>An instance of type MeasurementType</value>
        public MeasurementType MeasurementType { get { return (MeasurementType)this.Instance.MeasurementType; } }
        /// <summary>Gets or sets the Name</summary>
        /// <value>string</value>
        public string Name { get { return this.Instance.Name; } set { this.Instance.Name = value; } }
        /// <summary>Gets the FileAnalysisSettings</summary>
        /// <value>An instance of type FileAnalysisSettings</value>
        public FileAnalysisSettings FileAnalysisSettings { get { return new FileAnalysisSettings(this.Instance.FileAnalysisSettings); } }
        /// <summary>Gets or sets the SelectorVisible</summary>
        /// <value>bool</value>
        public bool SelectorVisible { get { return this.Instance.SelectorVisible; } set { this.Instance.SelectorVisible = value; } }
        /// <summary>Gets or sets the DataSetsGridVisible</summary>
        /// <value>bool</value>
        public bool DataSetsGridVisible { get { return this.Instance.DataSetsGridVisible; } set { this.Instance.DataSetsGridVisible = value; } }
        /// <summary>Gets the SequenceMeasurement</summary>
        /// <value>An instance of type SequenceMeasurement</value>
        public SequenceMeasurement SequenceMeasurement { get { return SequenceMeasurement.Wrap(this.Instance.SequenceMeasurement); } }
        /// <summary>Begin file analysis based on current settings. Returns when entire file is analyzed. By default calculates limit checks and updates graphs and datasets</summary>
        /// <returns>TRUE if file analysis was successful</returns>
        public bool AnalyzeFiles() { return this.Instance.AnalyzeFiles(); }
        /// <summary>Gets the Graphs</summary>
        /// <value>An instance of type GraphCollection</value>
        public GraphCollection Graphs { get { return new GraphCollection(this.Instance.Graphs); } }
        
        /// <summary>Shows the graph</summary>
        /// <param name="index">The zero-based index of the graph to show</param>
        public void ShowGraph(int index) { this.Instance.ShowGraph(index); }
        /// <summary>Shows the graph</summary>
        /// <param name="name">The name of the graph to show</param>
        public void ShowGraph(string name) { this.Instance.ShowGraph(name); }
        /// <summary>Sets whether data is visible in the dataset view. Invalid index or type does nothing</summary>
        /// <param name="dataType">Specifies the type of data</param>
        /// <param name="dataIndex">Specifies the index of the data</param>
        /// <param name="show">Shows data if true, hide if false</param>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show) { this.Instance.SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show); }
        /// <summary>Gets whether data is visible in the dataset view. Invalid index or type returns false</summary>
        /// <param name="dataType">Specifies the type of data</param>
        /// <param name="dataIndex">Specifies the index of the data</param>
        /// <returns>DATA</returns>
        public bool GetDataVisible(SourceDataType dataType, int dataIndex) { return this.Instance.GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex); }
        /// <summary>Sets data notes in the dataset view. Invalid index or type does nothing</summary>
        /// <param name="dataType">Specifies the type of data</param>
        /// <param name="dataIndex">Specifies the index of the data</param>
        /// <param name="notes">New notes</param>
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes) { this.Instance.SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes); }
        /// <summary>Gets data notes in the dataset view. Invalid index or type returns empty string</summary>
        /// <param name="dataType">Specifies the type of data</param>
        /// <param name="dataIndex">Specifies the index of the data</param>
        /// <returns>DATA</returns>
        public string GetDataNotes(SourceDataType dataType, int dataIndex) { return this.Instance.GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex); }
        /// <summary>Gets the timestamp of given data. Invalid index or type returns DateTime.Now</summary>
        /// <param name="dataType">Specifies the type of data</param>
        /// <param name="dataIndex">Specifies the index of the data</param>
        /// <returns>DATA</returns>
        public System.DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex) { return this.Instance.GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex); }
        /// <summary>Clears the measurement data. Used to clear all datasets, or with a specific SourceDataType clears only this data type</summary>
        /// <param name="dataType">The type of data to clear</param>
        /// <param name="dataIndex">The index within the dataType of the data to clear</param>
        public void ClearData(SourceDataType dataType, int dataIndex) { this.Instance.ClearData((DalleVex.API.SourceDataType)dataType, dataIndex); }
        /// <summary>
        /// Clears all datasets. Each call to Generator, Settling or Crosstalk builds a new wrapper,
        /// so wrapper identity cannot be used to tell whether data or settings changed.
        /// </summary>
        public void ClearData() { this.Instance.ClearData();  }
        /// <summary>Exports all data of this measurement to a file. The file is overwritten if it exists</summary>
        /// <param name="fileName">The file name</param>
        /// <param name="numberOfGraphPoints">Number of graph points.</param>
        /// <param name="appendIfExists">Append to the file if it already exists.</param>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists) { this.Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists); }
        /// <summary>Exports all data of this measurement to a file with custom point count. The file is overwritten if it exists. Only CustomPoints is valid number of graph points</summary>
        /// <param name="fileName">The file name</param>
        /// <param name="numberOfGraphPoints">Number of graph points.</param>
        /// <param name="pointCount">Point count</param>
        /// <param name="appendIfExists">Append to the file if it already exists.</param>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists) { this.Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists); }
        /// <summary>Exports all data of this measurement to a file. Export settings can be used to specify output format</summary>
        /// <param name="fileName">The file name</param>
        /// <param name="settings">The export settings instance</param>
        public void ExportData(string fileName, MeasurementExportSettings settings) { this.Instance.ExportData(fileName, settings.Instance); }
        /// <summary>Creates new export settings instance used in some ExportData calls</summary>
        /// <returns>An instance of type MeasurementExportSettings</returns>
        public MeasurementExportSettings CreateExportSettings() { return new MeasurementExportSettings(this.Instance.CreateExportSettings()); }
        
    }
}
