using System;
using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API {

    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ThdNMeasurement {
        internal readonly IThdNMeasurement Instance;
        internal ThdNMeasurement(IThdNMeasurement instance) {
            this.Instance = instance;
        }

        /// <summary>
        /// Gets the analog input ranges for the measurement. 
        /// </summary>
        public AnalogInputRanges AnalogInputRanges { get { return new AnalogInputRanges(Instance.AnalogInputRanges); } }
        /// <summary>
        /// The Generator that is controlled by this measurement, and is used to create the stimulus signal. 
        /// </summary>
        public ThdNGenerator Generator { get { return new ThdNGenerator(Instance.Generator); } }
        /// <summary>
        /// THD+N ratio meter graph. 
        /// </summary>
        public MeterGraph ThdNRatio { get { return new MeterGraph(Instance.ThdNRatio); } }
        /// <summary>
        /// THD+N level meter graph. 
        /// </summary>
        public MeterGraph ThdNLevel { get { return new MeterGraph(Instance.ThdNLevel); } }
        /// <summary>
        /// THD ratio meter graph. 
        /// </summary>
        public MeterGraph ThdRatio { get { return new MeterGraph(Instance.ThdRatio); } }
        /// <summary>
        /// THD level meter graph. 
        /// </summary>
        public MeterGraph ThdLevel { get { return new MeterGraph(Instance.ThdLevel); } }
        /// <summary>
        /// Noise ratio meter graph. 
        /// </summary>
        public MeterGraph NoiseRatio { get { return new MeterGraph(Instance.NoiseRatio); } }
        /// <summary>
        /// Noise level meter graph. 
        /// </summary>
        public MeterGraph NoiseLevel { get { return new MeterGraph(Instance.NoiseLevel); } }
        /// <summary>
        /// Distortion product level bar graph. 
        /// </summary>
        public VerticalBarGraph DistortionProductLevel { get { return new VerticalBarGraph(Instance.DistortionProductLevel); } }
        /// <summary>
        /// Distortion product ratio bar graph. 
        /// </summary>
        public VerticalBarGraph DistortionProductRatio { get { return new VerticalBarGraph(Instance.DistortionProductRatio); } }
        /// <summary>
        /// Gets the settling parameters for this measurement. 
        /// </summary>
        public ThdNSettlingParametersCollection Settling { get { return new ThdNSettlingParametersCollection(Instance.Settling); } }
        /// <summary>
        /// Gets or sets the notch filter tuning mode. 
        /// </summary>
        public FilterTuningType NotchTuningMode { get { return Instance.NotchTuningMode; } set { Instance.NotchTuningMode = value; } }
        /// <summary>
        /// Gets the notch filter center frequency setting. 
        /// </summary>
        public DoubleSetting NotchFilterFrequency { get { return new DoubleSetting(Instance.NotchFilterFrequency); } }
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

        /// <summary>
        /// Noise weighting can be set to one of the standard industry options. 
        /// </summary>
        public WeightingFilterType NoiseWeighting { get { return ((INoiseWeightingMeasurement)Instance).NoiseWeighting; } set { ((INoiseWeightingMeasurement)Instance).NoiseWeighting = value; } }
        /// <summary>
        /// Frequency of lowpass filter used for THD+N, THD and Noise reading filtering. 
        /// </summary>
        public DoubleSetting LowpassFilterFrequency { get { return new DoubleSetting(((ILowpassFilterMeasurement)Instance).LowpassFilterFrequency); } }
        /// <summary>
        /// Standard and bandpass lowpass filtering options. Bandpass options available in Audio Analyzer only. 
        /// </summary>
        public MeasurementLowpassFilterType LowpassFilterType { get { return ((ILowpassFilterMeasurement)Instance).LowpassFilterType; } set { ((ILowpassFilterMeasurement)Instance).LowpassFilterType = value; } }
        /// <summary>
        /// Frequency of highpass filter used for THD+N, THD and Noise reading filtering. 
        /// </summary>
        public DoubleSetting HighpassFilterFrequency { get { return new DoubleSetting(((IHighpassFilterMeasurement)Instance).HighpassFilterFrequency); } }
        /// <summary>
        /// Standard and bandpass options. 
        /// </summary>
        public MeasurementHighpassFilterType HighpassFilterType { get { return ((IHighpassFilterMeasurement)Instance).HighpassFilterType; } set { ((IHighpassFilterMeasurement)Instance).HighpassFilterType = value; } }
    }
}
