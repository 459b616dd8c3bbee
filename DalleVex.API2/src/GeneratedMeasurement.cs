using System;
using System.CodeDom.Compiler;

// don't modify this file manually. It is auto-generated
namespace DalleVex.API
{
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class MaxOutputMeasurement
    {
        internal readonly IMaxOutputMeasurement Instance;
        internal MaxOutputMeasurement(IMaxOutputMeasurement instance)
        {
            Instance = instance;
        }
        public MaxOutputGenerator Generator
        {
            get { return new MaxOutputGenerator(Instance.Generator); }
        }
        public MaxOutputSettlingParametersCollection Settling
        {
            get { return new MaxOutputSettlingParametersCollection(Instance.Settling); }
        }
        public MeterGraph Level
        {
            get { return new MeterGraph(Instance.Level); }
        }
        public MeterGraph RmsLevelAcPlusDc
        {
            get { return new MeterGraph(Instance.RmsLevelAcPlusDc); }
        }
        public MeterGraph ThdNLevel
        {
            get { return new MeterGraph(Instance.ThdNLevel); }
        }
        public MeterGraph ThdNRatio
        {
            get { return new MeterGraph(Instance.ThdNRatio); }
        }
        public MeterGraph GeneratorLevel
        {
            get { return new MeterGraph(Instance.GeneratorLevel); }
        }
        public AnalogInputRanges AnalogInputRanges
        {
            get { return new AnalogInputRanges(Instance.AnalogInputRanges); }
        }
        public TargetChannelRegulationSettings RegulationSettings
        {
            get { return new TargetChannelRegulationSettings(Instance.RegulationSettings); }
        }
        public bool Start()
        {
            return ((IBatchMeasurement)Instance).Start();
        }
        public bool PassedLimitChecks
        {
            get { return ((IMeasurement)Instance).PassedLimitChecks; }
        }
        public bool IsValid
        {
            get { return ((IMeasurement)Instance).IsValid; }
        }
        public MeasurementType MeasurementType
        {
            get { return ((IMeasurement)Instance).MeasurementType; }
        }
        public string Name
        {
            get { return ((IMeasurement)Instance).Name; }
            set { ((IMeasurement)Instance).Name = value; }
        }
        public FileAnalysisSettings FileAnalysisSettings
        {
            get { return new FileAnalysisSettings(((IMeasurement)Instance).FileAnalysisSettings); }
        }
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
        public SequenceMeasurement SequenceMeasurement
        {
            get { return SequenceMeasurement.Wrap(((IMeasurement)Instance).SequenceMeasurement); }
        }
        public bool AnalyzeFiles()
        {
            return ((IMeasurement)Instance).AnalyzeFiles();
        }
        public GraphCollection Graphs
        {
            get { return new GraphCollection(((IMeasurementBase)Instance).Graphs); }
        }
        public void ShowGraph(int index)
        {
            ((IMeasurementBase)Instance).ShowGraph(index);
        }
        public void ShowGraph(string name)
        {
            ((IMeasurementBase)Instance).ShowGraph(name);
        }
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
        {
            ((IMeasurementBase)Instance).SetDataVisible(dataType, dataIndex, show);
        }
        public bool GetDataVisible(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataVisible(dataType, dataIndex);
        }
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
        {
            ((IMeasurementBase)Instance).SetDataNotes(dataType, dataIndex, notes);
        }
        public string GetDataNotes(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataNotes(dataType, dataIndex);
        }
        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataTimestamp(dataType, dataIndex);
        }
        public void ClearData(SourceDataType dataType, int dataIndex)
        {
            ((IMeasurementBase)Instance).ClearData(dataType, dataIndex);
        }
        public void ClearData()
        {
            ((IMeasurementBase)Instance).ClearData();
        }
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, appendIfExists);
        }
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
        }
        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
        }
        public MeasurementExportSettings CreateExportSettings()
        {
            return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings());
        }
        public WeightingFilterType NoiseWeighting
        {
            get { return ((INoiseWeightingMeasurement)Instance).NoiseWeighting; }
            set { ((INoiseWeightingMeasurement)Instance).NoiseWeighting = value; }
        }
        public DoubleSetting LowpassFilterFrequency
        {
            get { return new DoubleSetting(((ILowpassFilterMeasurement)Instance).LowpassFilterFrequency); }
        }
        public MeasurementLowpassFilterType LowpassFilterType
        {
            get { return ((ILowpassFilterMeasurement)Instance).LowpassFilterType; }
            set { ((ILowpassFilterMeasurement)Instance).LowpassFilterType = value; }
        }
        public DoubleSetting HighpassFilterFrequency
        {
            get { return new DoubleSetting(((IHighpassFilterMeasurement)Instance).HighpassFilterFrequency); }
        }
        public MeasurementHighpassFilterType HighpassFilterType
        {
            get { return ((IHighpassFilterMeasurement)Instance).HighpassFilterType; }
            set { ((IHighpassFilterMeasurement)Instance).HighpassFilterType = value; }
        }
    }
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class MaxOutputSettlingParametersCollection
    {
        internal readonly IMaxOutputSettlingParametersCollection Instance;
        internal MaxOutputSettlingParametersCollection(IMaxOutputSettlingParametersCollection instance)
        {
            Instance = instance;
        }
        public SettlingParameters ThdN
        {
            get { return new SettlingParameters(Instance.ThdN); }
        }
        public SettlingParameters Level
        {
            get { return new SettlingParameters(Instance.Level); }
        }
        public SettlingParameters RmsLevelAcPlusDc
        {
            get { return new SettlingParameters(Instance.RmsLevelAcPlusDc); }
        }
    }
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class Measurement
    {
        internal readonly IMeasurement Instance;
        internal Measurement(IMeasurement instance)
        {
            Instance = instance;
        }
        public bool PassedLimitChecks
        {
            get { return Instance.PassedLimitChecks; }
        }
        public bool IsValid
        {
            get { return Instance.IsValid; }
        }
        public MeasurementType MeasurementType
        {
            get { return Instance.MeasurementType; }
        }
        public string Name
        {
            get { return Instance.Name; }
            set { Instance.Name = value; }
        }
        public FileAnalysisSettings FileAnalysisSettings
        {
            get { return new FileAnalysisSettings(Instance.FileAnalysisSettings); }
        }
        public bool SelectorVisible
        {
            get { return Instance.SelectorVisible; }
            set { Instance.SelectorVisible = value; }
        }
        public bool DataSetsGridVisible
        {
            get { return Instance.DataSetsGridVisible; }
            set { Instance.DataSetsGridVisible = value; }
        }
        public SequenceMeasurement SequenceMeasurement
        {
            get { return SequenceMeasurement.Wrap(Instance.SequenceMeasurement); }
        }
        public bool AnalyzeFiles()
        {
            return Instance.AnalyzeFiles();
        }
        public GraphCollection Graphs
        {
            get { return new GraphCollection(((IMeasurementBase)Instance).Graphs); }
        }
        public void ShowGraph(int index)
        {
            ((IMeasurementBase)Instance).ShowGraph(index);
        }
        public void ShowGraph(string name)
        {
            ((IMeasurementBase)Instance).ShowGraph(name);
        }
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
        {
            ((IMeasurementBase)Instance).SetDataVisible(dataType, dataIndex, show);
        }
        public bool GetDataVisible(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataVisible(dataType, dataIndex);
        }
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
        {
            ((IMeasurementBase)Instance).SetDataNotes(dataType, dataIndex, notes);
        }
        public string GetDataNotes(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataNotes(dataType, dataIndex);
        }
        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataTimestamp(dataType, dataIndex);
        }
        public void ClearData(SourceDataType dataType, int dataIndex)
        {
            ((IMeasurementBase)Instance).ClearData(dataType, dataIndex);
        }
        public void ClearData()
        {
            ((IMeasurementBase)Instance).ClearData();
        }
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, appendIfExists);
        }
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
        }
        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
        }
        public MeasurementExportSettings CreateExportSettings()
        {
            return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings());
        }
    }
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class MeasurementBase
    {
        internal readonly IMeasurementBase Instance;
        internal MeasurementBase(IMeasurementBase instance)
        {
            Instance = instance;
        }
        public GraphCollection Graphs
        {
            get { return new GraphCollection(Instance.Graphs); }
        }
        public void ShowGraph(int index)
        {
            Instance.ShowGraph(index);
        }
        public void ShowGraph(string name)
        {
            Instance.ShowGraph(name);
        }
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
        {
            Instance.SetDataVisible(dataType, dataIndex, show);
        }
        public bool GetDataVisible(SourceDataType dataType, int dataIndex)
        {
            return Instance.GetDataVisible(dataType, dataIndex);
        }
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
        {
            Instance.SetDataNotes(dataType, dataIndex, notes);
        }
        public string GetDataNotes(SourceDataType dataType, int dataIndex)
        {
            return Instance.GetDataNotes(dataType, dataIndex);
        }
        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
        {
            return Instance.GetDataTimestamp(dataType, dataIndex);
        }
        public void ClearData(SourceDataType dataType, int dataIndex)
        {
            Instance.ClearData(dataType, dataIndex);
        }
        public void ClearData()
        {
            Instance.ClearData();
        }
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            Instance.ExportData(fileName, numberOfGraphPoints, appendIfExists);
        }
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            Instance.ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
        }
        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            Instance.ExportData(fileName, settings.Instance);
        }
        public MeasurementExportSettings CreateExportSettings()
        {
            return new MeasurementExportSettings(Instance.CreateExportSettings());
        }
    }
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class MeasurementExportSettings
    {
        internal readonly IMeasurementExportSettings Instance;
        internal MeasurementExportSettings(IMeasurementExportSettings instance)
        {
            Instance = instance;
        }
        public SourceDataType DataType
        {
            get { return Instance.DataType; }
            set { Instance.DataType = value; }
        }
        public int DataIndex
        {
            get { return Instance.DataIndex; }
            set { Instance.DataIndex = value; }
        }
        public bool AppendIfExists
        {
            get { return Instance.AppendIfExists; }
            set { Instance.AppendIfExists = value; }
        }
        public string[] ResultNames
        {
            get { return Instance.ResultNames; }
        }
        public void SetChannelEnabled(int ch, bool enabled)
        {
            Instance.SetChannelEnabled(ch, enabled);
        }
        public void SetChannelEnabled(InputChannelIndex ch, bool enabled)
        {
            Instance.SetChannelEnabled(ch, enabled);
        }
        public bool GetChannelEnabled(int ch)
        {
            return Instance.GetChannelEnabled(ch);
        }
        public bool GetChannelEnabled(InputChannelIndex ch)
        {
            return Instance.GetChannelEnabled(ch);
        }
        public void SetResultEnabled(string resultName, bool enabled)
        {
            Instance.SetResultEnabled(resultName, enabled);
        }
        public bool GetResultEnabled(string resultName)
        {
            return Instance.GetResultEnabled(resultName);
        }
    }
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class MeasurementRecorderGenerator
    {
        internal readonly IMeasurementRecorderGenerator Instance;
        internal MeasurementRecorderGenerator(IMeasurementRecorderGenerator instance)
        {
            Instance = instance;
        }
        public bool On
        {
            get { return Instance.On; }
            set { Instance.On = value; }
        }
        public bool LoopWaveform
        {
            get { return Instance.LoopWaveform; }
            set { Instance.LoopWaveform = value; }
        }
        public int RepeatWaveformCount
        {
            get { return Instance.RepeatWaveformCount; }
            set { Instance.RepeatWaveformCount = value; }
        }
        public SquarewaveGeneratorType Type
        {
            get { return ((IBatchSquareWithArbGenerator)Instance).Type; }
        }
        public DoubleSetting Frequency
        {
            get { return new DoubleSetting(((IBatchSineGenerator)Instance).Frequency); }
        }
        public AnalogSineGeneratorMode AnalogSineMode
        {
            get { return ((IBatchSineGenerator)Instance).AnalogSineMode; }
            set { ((IBatchSineGenerator)Instance).AnalogSineMode = value; }
        }
        public bool PrecisionTune
        {
            get { return ((IBatchSineGenerator)Instance).PrecisionTune; }
            set { ((IBatchSineGenerator)Instance).PrecisionTune = value; }
        }
        public GeneratorLevels Levels
        {
            get { return new GeneratorLevels(((IGenerator)Instance).Levels); }
        }
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
        {
            ((IGenerator)Instance).SetChannelEnabled(ch, enabled);
        }
        public void SetChannelEnabled(int ch, bool enabled)
        {
            ((IGenerator)Instance).SetChannelEnabled(ch, enabled);
        }
        public bool GetChannelEnabled(OutputChannelIndex ch)
        {
            return ((IGenerator)Instance).GetChannelEnabled(ch);
        }
        public bool GetChannelEnabled(int ch)
        {
            return ((IGenerator)Instance).GetChannelEnabled(ch);
        }
        public WaveformFileSettings WaveformFileSettings
        {
            get { return new WaveformFileSettings(((IArbitraryGenerator)Instance).WaveformFileSettings); }
        }
        public void LoadWaveformFile(string fileName)
        {
            ((IArbitraryGenerator)Instance).LoadWaveformFile(fileName);
        }
        public void LoadWaveformFile(string fileName, bool replaceIfExists)
        {
            ((IArbitraryGenerator)Instance).LoadWaveformFile(fileName, replaceIfExists);
        }
        public string Waveform
        {
            get { return ((IWaveformGenerator)Instance).Waveform; }
            set { ((IWaveformGenerator)Instance).Waveform = value; }
        }
        public string[] WaveformNames
        {
            get { return ((IWaveformGenerator)Instance).WaveformNames; }
        }
        public SineDualGenerator SineDual
        {
            get { return new SineDualGenerator(((ISplitSineGenerator)Instance).SineDual); }
        }
        public SineVarPhaseGenerator SineVarPhase
        {
            get { return new SineVarPhaseGenerator(((ISplitSineGenerator)Instance).SineVarPhase); }
        }
    }
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class MeasurementRecorderMeasurement
    {
        internal readonly IMeasurementRecorderMeasurement Instance;
        internal MeasurementRecorderMeasurement(IMeasurementRecorderMeasurement instance)
        {
            Instance = instance;
        }
        public MeasurementRecorderGenerator Generator
        {
            get { return new MeasurementRecorderGenerator(Instance.Generator); }
        }
        public AnalogInputRanges AnalogInputRanges
        {
            get { return new AnalogInputRanges(Instance.AnalogInputRanges); }
        }
        public DoubleSetting SweepTime
        {
            get { return new DoubleSetting(Instance.SweepTime); }
        }
        public MeasurementRecorderReadingRate ReadingRate
        {
            get { return Instance.ReadingRate; }
            set { Instance.ReadingRate = value; }
        }
        public FilterTuningType NotchTuningMode
        {
            get { return Instance.NotchTuningMode; }
            set { Instance.NotchTuningMode = value; }
        }
        public DoubleSetting NotchFilterFrequency
        {
            get { return new DoubleSetting(Instance.NotchFilterFrequency); }
        }
        public XYGraph LevelVsTime
        {
            get { return new XYGraph(Instance.LevelVsTime); }
        }
        public XYGraph RmsLevelAcPlusDcVsTime
        {
            get { return new XYGraph(Instance.RmsLevelAcPlusDcVsTime); }
        }
        public XYGraph ThdNLevelVsTime
        {
            get { return new XYGraph(Instance.ThdNLevelVsTime); }
        }
        public XYGraph ThdNRatioVsTime
        {
            get { return new XYGraph(Instance.ThdNRatioVsTime); }
        }
        public XYGraph ThdLevelVsTime
        {
            get { return new XYGraph(Instance.ThdLevelVsTime); }
        }
        public XYGraph ThdRatioVsTime
        {
            get { return new XYGraph(Instance.ThdRatioVsTime); }
        }
        public XYGraph DcLevelVsTime
        {
            get { return new XYGraph(Instance.DcLevelVsTime); }
        }
        public XYGraph GainVsTime
        {
            get { return new XYGraph(Instance.GainVsTime); }
        }
        public XYGraph PhaseVsTime
        {
            get { return new XYGraph(Instance.PhaseVsTime); }
        }
        public XYGraph FrequencyVsTime
        {
            get { return new XYGraph(Instance.FrequencyVsTime); }
        }
        public XYGraph BandpassLevelVsTime
        {
            get { return new XYGraph(Instance.BandpassLevelVsTime); }
        }
        public XYGraph SinadRatioVsTime
        {
            get { return new XYGraph(Instance.SinadRatioVsTime); }
        }
        public SignalAnalyzerBandwidthType AnalogInputBandwidth
        {
            get { return Instance.AnalogInputBandwidth; }
            set { Instance.AnalogInputBandwidth = value; }
        }
        public FilterTuningType BandpassFilterTuning
        {
            get { return Instance.BandpassFilterTuning; }
            set { Instance.BandpassFilterTuning = value; }
        }
        public BandpassSelectivityType BandpassSelectivity
        {
            get { return Instance.BandpassSelectivity; }
            set { Instance.BandpassSelectivity = value; }
        }
        public DoubleSetting BandpassFixedFilterFrequency
        {
            get { return new DoubleSetting(Instance.BandpassFixedFilterFrequency); }
        }
        public DoubleSetting BandpassRectangularBandMinFrequency
        {
            get { return new DoubleSetting(Instance.BandpassRectangularBandMinFrequency); }
        }
        public DoubleSetting BandpassRectangularBandMaxFrequency
        {
            get { return new DoubleSetting(Instance.BandpassRectangularBandMaxFrequency); }
        }
        public bool StopOnUnlock
        {
            get { return Instance.StopOnUnlock; }
            set { Instance.StopOnUnlock = value; }
        }
        public XYGraph PeakLevel
        {
            get { return new XYGraph(Instance.PeakLevel); }
        }
        public XYGraph AvergeJitterLevel
        {
            get { return new XYGraph(Instance.AvergeJitterLevel); }
        }
        public TriggerType TriggerType
        {
            get { return Instance.TriggerType; }
            set { Instance.TriggerType = value; }
        }
        public InputChannelIndex TriggerChannel
        {
            get { return Instance.TriggerChannel; }
            set { Instance.TriggerChannel = value; }
        }
        public TelviRixInputSelection TriggerInput
        {
            get { return Instance.TriggerInput; }
            set { Instance.TriggerInput = value; }
        }
        public DoubleSetting TriggerLevel
        {
            get { return new DoubleSetting(Instance.TriggerLevel); }
        }
        public LevelSlopeType LevelTriggerSlope
        {
            get { return Instance.LevelTriggerSlope; }
            set { Instance.LevelTriggerSlope = value; }
        }
        public double TriggerTimeout
        {
            get { return Instance.TriggerTimeout; }
            set { Instance.TriggerTimeout = value; }
        }
        public InputChannelIndex GetPhaseReferenceChannelForInput(TelviRixInputSelection input)
        {
            return Instance.GetPhaseReferenceChannelForInput(input);
        }
        public void SetPhaseReferenceChannelForInput(TelviRixInputSelection input, InputChannelIndex ch)
        {
            Instance.SetPhaseReferenceChannelForInput(input, ch);
        }
        public bool Append
        {
            get { return ((IBatchMeasurementWithAppend)Instance).Append; }
            set { ((IBatchMeasurementWithAppend)Instance).Append = value; }
        }
        public bool Start()
        {
            return ((IBatchMeasurement)Instance).Start();
        }
        public bool PassedLimitChecks
        {
            get { return ((IMeasurement)Instance).PassedLimitChecks; }
        }
        public bool IsValid
        {
            get { return ((IMeasurement)Instance).IsValid; }
        }
        public MeasurementType MeasurementType
        {
            get { return ((IMeasurement)Instance).MeasurementType; }
        }
        public string Name
        {
            get { return ((IMeasurement)Instance).Name; }
            set { ((IMeasurement)Instance).Name = value; }
        }
        public FileAnalysisSettings FileAnalysisSettings
        {
            get { return new FileAnalysisSettings(((IMeasurement)Instance).FileAnalysisSettings); }
        }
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
        public SequenceMeasurement SequenceMeasurement
        {
            get { return SequenceMeasurement.Wrap(((IMeasurement)Instance).SequenceMeasurement); }
        }
        public bool AnalyzeFiles()
        {
            return ((IMeasurement)Instance).AnalyzeFiles();
        }
        public GraphCollection Graphs
        {
            get { return new GraphCollection(((IMeasurementBase)Instance).Graphs); }
        }
        public void ShowGraph(int index)
        {
            ((IMeasurementBase)Instance).ShowGraph(index);
        }
        public void ShowGraph(string name)
        {
            ((IMeasurementBase)Instance).ShowGraph(name);
        }
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
        {
            ((IMeasurementBase)Instance).SetDataVisible(dataType, dataIndex, show);
        }
        public bool GetDataVisible(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataVisible(dataType, dataIndex);
        }
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
        {
            ((IMeasurementBase)Instance).SetDataNotes(dataType, dataIndex, notes);
        }
        public string GetDataNotes(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataNotes(dataType, dataIndex);
        }
        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataTimestamp(dataType, dataIndex);
        }
        public void ClearData(SourceDataType dataType, int dataIndex)
        {
            ((IMeasurementBase)Instance).ClearData(dataType, dataIndex);
        }
        public void ClearData()
        {
            ((IMeasurementBase)Instance).ClearData();
        }
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, appendIfExists);
        }
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
        }
        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
        }
        public MeasurementExportSettings CreateExportSettings()
        {
            return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings());
        }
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
        public DoubleSetting LowpassFilterFrequency
        {
            get { return new DoubleSetting(((ILowpassFilterMeasurement)Instance).LowpassFilterFrequency); }
        }
        public MeasurementLowpassFilterType LowpassFilterType
        {
            get { return ((ILowpassFilterMeasurement)Instance).LowpassFilterType; }
            set { ((ILowpassFilterMeasurement)Instance).LowpassFilterType = value; }
        }
        public WeightingFilterType NoiseWeighting
        {
            get { return ((INoiseWeightingMeasurement)Instance).NoiseWeighting; }
            set { ((INoiseWeightingMeasurement)Instance).NoiseWeighting = value; }
        }
        public DoubleSetting HighpassFilterFrequency
        {
            get { return new DoubleSetting(((IHighpassFilterMeasurement)Instance).HighpassFilterFrequency); }
        }
        public MeasurementHighpassFilterType HighpassFilterType
        {
            get { return ((IHighpassFilterMeasurement)Instance).HighpassFilterType; }
            set { ((IHighpassFilterMeasurement)Instance).HighpassFilterType = value; }
        }
    }
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class MeasurementStep
    {
        internal readonly IMeasurementStep Instance;
        internal MeasurementStep(IMeasurementStep instance)
        {
            Instance = instance;
        }
        public bool Enabled
        {
            get { return Instance.Enabled; }
            set { Instance.Enabled = value; }
        }
        public DataNoteType DataSetNoteType
        {
            get { return Instance.DataSetNoteType; }
            set { Instance.DataSetNoteType = value; }
        }
        public string DataSetNotePrompt
        {
            get { return Instance.DataSetNotePrompt; }
            set { Instance.DataSetNotePrompt = value; }
        }
        public string DataSetNoteCustomText
        {
            get { return Instance.DataSetNoteCustomText; }
            set { Instance.DataSetNoteCustomText = value; }
        }
        public string Name
        {
            get { return ((ISequenceStep)Instance).Name; }
            set { ((ISequenceStep)Instance).Name = value; }
        }
        public SequenceStepType StepType
        {
            get { return ((ISequenceStep)Instance).StepType; }
        }
        public bool CanDelete
        {
            get { return ((ISequenceStep)Instance).CanDelete; }
        }
        public int StepIndex
        {
            get { return ((ISequenceStep)Instance).StepIndex; }
        }
        public void Delete()
        {
            ((ISequenceStep)Instance).Delete();
        }
        public bool CopyToClipboard()
        {
            return ((ISequenceStep)Instance).CopyToClipboard();
        }
        public void MoveTo(int index)
        {
            ((ISequenceStep)Instance).MoveTo(index);
        }
    }
}
