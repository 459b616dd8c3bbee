using System;
using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API
{
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class PolqaMeasurement
    {
        internal readonly IPolqaMeasurement Instance;
        internal PolqaMeasurement(IPolqaMeasurement instance)
        {
            Instance = instance;
        }

        public AnalogInputRanges AnalogInputRanges { get { return new AnalogInputRanges(Instance.AnalogInputRanges); } }
        public PolqaGenerator Generator { get { return new PolqaGenerator(Instance.Generator); } }
        public DoubleSetting ExtendAcquisition { get { return new DoubleSetting(Instance.ExtendAcquisition); } }
        public string ReferenceFile { get { return Instance.ReferenceFile; } set { Instance.ReferenceFile = value; } }
        public string[] ReferenceFileNames { get { return Instance.ReferenceFileNames; } }
        public bool AutoResamplingAdjustment { get { return Instance.AutoResamplingAdjustment; } set { Instance.AutoResamplingAdjustment = value; } }
        public bool AutoLevelAlignmentAdjustment { get { return Instance.AutoLevelAlignmentAdjustment; } set { Instance.AutoLevelAlignmentAdjustment = value; } }
        public PolqaAnalysisMode Mode { get { return Instance.Mode; } set { Instance.Mode = value; } }
        public PolqaItuVersion ItuVersion { get { return Instance.ItuVersion; } set { Instance.ItuVersion = value; } }
        public bool HighAccuracyMode { get { return Instance.HighAccuracyMode; } set { Instance.HighAccuracyMode = value; } }
        public DoubleSetting OverloadReference { get { return new DoubleSetting(Instance.OverloadReference); } }
        public PolqaMeterGraph G107 { get { return new PolqaMeterGraph(Instance.G107); } }
        public PolqaMeterGraph Mos { get { return new PolqaMeterGraph(Instance.Mos); } }
        public XYGraph MosVsTime { get { return new XYGraph(Instance.MosVsTime); } }
        public MeterGraph AverageDelay { get { return new MeterGraph(Instance.AverageDelay); } }
        public XYGraph DelayVsTime { get { return new XYGraph(Instance.DelayVsTime); } }
        public XYGraph DelayVsTimeResampled { get { return new XYGraph(Instance.DelayVsTimeResampled); } }
        public XYGraph ReferenceWaveform { get { return new XYGraph(Instance.ReferenceWaveform); } }
        public PolqaAcquiredWaveformGraph AcquiredWaveform { get { return new PolqaAcquiredWaveformGraph(Instance.AcquiredWaveform); } }
        public TabularResult PolqaResultData { get { return new TabularResult(Instance.PolqaResultData); } }
        public int NumberOfLicensedChannels { get { return Instance.NumberOfLicensedChannels; } }
        public void LoadReferenceFile(string fileName, bool replaceIfExists) { Instance.LoadReferenceFile(fileName, replaceIfExists); }
        public bool Append { get { return ((IBatchMeasurementWithAppend)Instance).Append; } set { ((IBatchMeasurementWithAppend)Instance).Append = value; } }
        public bool Start() { return ((IBatchMeasurement)Instance).Start(); }
        public bool PassedLimitChecks { get { return ((IMeasurement)Instance).PassedLimitChecks; } }
        public bool IsValid { get { return ((IMeasurement)Instance).IsValid; } }
        public MeasurementType MeasurementType { get { return ((IMeasurement)Instance).MeasurementType; } }
        public string Name { get { return ((IMeasurement)Instance).Name; } set { ((IMeasurement)Instance).Name = value; } }
        public FileAnalysisSettings FileAnalysisSettings { get { return new FileAnalysisSettings(((IMeasurement)Instance).FileAnalysisSettings); } }
        public bool SelectorVisible { get { return ((IMeasurement)Instance).SelectorVisible; } set { ((IMeasurement)Instance).SelectorVisible = value; } }
        public bool DataSetsGridVisible { get { return ((IMeasurement)Instance).DataSetsGridVisible; } set { ((IMeasurement)Instance).DataSetsGridVisible = value; } }
        public SequenceMeasurement SequenceMeasurement { get { return SequenceMeasurement.Wrap(((IMeasurement)Instance).SequenceMeasurement); } }
        public bool AnalyzeFiles() { return ((IMeasurement)Instance).AnalyzeFiles(); }
        public GraphCollection Graphs { get { return new GraphCollection(((IMeasurementBase)Instance).Graphs); } }
        public void ShowGraph(int index) { ((IMeasurementBase)Instance).ShowGraph(index); }
        public void ShowGraph(string name) { ((IMeasurementBase)Instance).ShowGraph(name); }
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show) { ((IMeasurementBase)Instance).SetDataVisible(dataType, dataIndex, show); }
        public bool GetDataVisible(SourceDataType dataType, int dataIndex) { return ((IMeasurementBase)Instance).GetDataVisible(dataType, dataIndex); }
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes) { ((IMeasurementBase)Instance).SetDataNotes(dataType, dataIndex, notes); }
        public string GetDataNotes(SourceDataType dataType, int dataIndex) { return ((IMeasurementBase)Instance).GetDataNotes(dataType, dataIndex); }
        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex) { return ((IMeasurementBase)Instance).GetDataTimestamp(dataType, dataIndex); }
        public void ClearData(SourceDataType dataType, int dataIndex) { ((IMeasurementBase)Instance).ClearData(dataType, dataIndex); }
        public void ClearData() { ((IMeasurementBase)Instance).ClearData(); }
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists) { ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, appendIfExists); }
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists) { ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists); }
        public void ExportData(string fileName, MeasurementExportSettings settings) { ((IMeasurementBase)Instance).ExportData(fileName, settings.Instance); }
        public MeasurementExportSettings CreateExportSettings() { return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings()); }
        public bool SaveAcquisitionToFile { get { return ((ISaveAcquisitionToFileSettings)Instance).SaveAcquisitionToFile; } set { ((ISaveAcquisitionToFileSettings)Instance).SaveAcquisitionToFile = value; } }
        public RecordedAudioType SavedAcquisitionAudioType { get { return ((ISaveAcquisitionToFileSettings)Instance).SavedAcquisitionAudioType; } set { ((ISaveAcquisitionToFileSettings)Instance).SavedAcquisitionAudioType = value; } }
        public bool ReplaceSavedFile { get { return ((ISaveDataToWavFileSettings)Instance).ReplaceSavedFile; } set { ((ISaveDataToWavFileSettings)Instance).ReplaceSavedFile = value; } }
        public SavedAcquisitionBitDepthType SavedAcquisitionBitDepth { get { return ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionBitDepth; } set { ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionBitDepth = value; } }
        public string SavedAcquisitionFolderName { get { return ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionFolderName; } set { ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionFolderName = value; } }
        public string SavedAcquisitionFileName { get { return ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionFileName; } set { ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionFileName = value; } }
    }
}
