using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API
{
    //API2_CODE_GENERATED_FILE_MODIFY_XML_AND_SEE_GENERATE_ALL_BATCH; Xml file avaliable from API ref doc: ?section=programmability_enc#Generic/api-ref-doc/api-xml-files.htm
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class DutDelayMeasurement
    {
        internal readonly IDutDelayMeasurement Instance;
        internal DutDelayMeasurement(IDutDelayMeasurement instance) { Instance = instance; }

        public DelayGenerator Generator { get { return new DelayGenerator(Instance.Generator); } }

        public AnalogInputRanges AnalogInputRanges { get { return new AnalogInputRanges(Instance.AnalogInputRanges); } }

        public MeterGraph Delay { get { return new MeterGraph(Instance.Delay); } }

        public XYGraph Correlation { get { return new XYGraph(Instance.Correlation); } }

        public AcquiredWaveformGraph AcquiredWaveform { get { return new AcquiredWaveformGraph(Instance.AcquiredWaveform); } }

        public bool Append
        {
            get { return ((IBatchMeasurementWithAppend)Instance).Append; }
            set { ((IBatchMeasurementWithAppend)Instance).Append = value; }
        }

        public bool Start() { return ((IBatchMeasurement)Instance).Start(); }

        public bool PassedLimitChecks { get { return ((IMeasurement)Instance).PassedLimitChecks; } }

        public bool IsValid { get { return ((IMeasurement)Instance).IsValid; } }

        public MeasurementType MeasurementType { get { return ((IMeasurement)Instance).MeasurementType; } }

        public string Name
        {
            get { return ((IMeasurement)Instance).Name; }
            set { ((IMeasurement)Instance).Name = value; }
        }

        public FileAnalysisSettings FileAnalysisSettings { get { return new FileAnalysisSettings(((IMeasurement)Instance).FileAnalysisSettings); } }

        public bool SelectorVisible
        {
            get { return ((IMeasurement)Instance).SelectorVisible; }
            set { ((IMeasurement)Instance).SelectorVisible = value; }
        }

        public bool DataSetsGridVisible
        {
            get { return ((IMeasurement)Instance).DataSetsGridVisible; }
            set { ((IMeasurement)Instance).DataSetsGridVisible = value; }
        }

        public SequenceMeasurement SequenceMeasurement { get { return SequenceMeasurement.Wrap(((IMeasurement)Instance).SequenceMeasurement); } }

        public bool AnalyzeFiles() { return ((IMeasurement)Instance).AnalyzeFiles(); }

        public GraphCollection Graphs { get { return new GraphCollection(((IMeasurementBase)Instance).Graphs); } }

        public void ShowGraph(int index) { ((IMeasurementBase)Instance).ShowGraph(index); }

        public void ShowGraph(string name) { ((IMeasurementBase)Instance).ShowGraph(name); }

        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show) { ((IMeasurementBase)Instance).SetDataVisible(dataType, dataIndex, show); }

        public bool GetDataVisible(SourceDataType dataType, int dataIndex) { return ((IMeasurementBase)Instance).GetDataVisible(dataType, dataIndex); }

        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes) { ((IMeasurementBase)Instance).SetDataNotes(dataType, dataIndex, notes); }

        public string GetDataNotes(SourceDataType dataType, int dataIndex) { return ((IMeasurementBase)Instance).GetDataNotes(dataType, dataIndex); }

        public System.DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex) { return ((IMeasurementBase)Instance).GetDataTimestamp(dataType, dataIndex); }

        public void ClearData(SourceDataType dataType, int dataIndex) { ((IMeasurementBase)Instance).ClearData(dataType, dataIndex); }

        public void ClearData() { ((IMeasurementBase)Instance).ClearData(); }

        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists) { ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, appendIfExists); }

        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists) { ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists); }

        public void ExportData(string fileName, MeasurementExportSettings settings) { ((IMeasurementBase)Instance).ExportData(fileName, settings.Instance); }

        public MeasurementExportSettings CreateExportSettings() { return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings()); }

        public bool SaveAcquisitionToFile
        {
            get { return ((ISaveAcquisitionToFileSettings)Instance).SaveAcquisitionToFile; }
            set { ((ISaveAcquisitionToFileSettings)Instance).SaveAcquisitionToFile = value; }
        }

        public RecordedAudioType SavedAcquisitionAudioType
        {
            get { return ((ISaveAcquisitionToFileSettings)Instance).SavedAcquisitionAudioType; }
            set { ((ISaveAcquisitionToFileSettings)Instance).SavedAcquisitionAudioType = value; }
        }

        public bool ReplaceSavedFile
        {
            get { return ((ISaveDataToWavFileSettings)Instance).ReplaceSavedFile; }
            set { ((ISaveDataToWavFileSettings)Instance).ReplaceSavedFile = value; }
        }

        public SavedAcquisitionBitDepthType SavedAcquisitionBitDepth
        {
            get { return ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionBitDepth; }
            set { ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionBitDepth = value; }
        }

        public string SavedAcquisitionFolderName
        {
            get { return ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionFolderName; }
            set { ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionFolderName = value; }
        }

        public string SavedAcquisitionFileName
        {
            get { return ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionFileName; }
            set { ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionFileName = value; }
        }

        public double AcquisitionSeconds
        {
            get { return ((IDutDelaySettings)Instance).AcquisitionSeconds; }
            set { ((IDutDelaySettings)Instance).AcquisitionSeconds = value; }
        }
    }
}
