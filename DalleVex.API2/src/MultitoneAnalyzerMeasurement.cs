using System;
using System.Drawing.Imaging;
using System.CodeDom.Compiler;

namespace DalleVex.API
{
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class MultitoneAnalyzerMeasurement
    {
        internal readonly IMultitoneAnalyzerMeasurement Instance;
        internal MultitoneAnalyzerMeasurement(IMultitoneAnalyzerMeasurement instance)
        {
            this.Instance = instance;
        }
        #region IMultitoneAnalyzerMeasurement Interface
        public AnalogInputRanges AnalogInputRanges
        {
            get
            {
                return new AnalogInputRanges(Instance.AnalogInputRanges);
            }
        }

        public string[] MultitoneSignalNames
        {
            get
            {
                return Instance.MultitoneSignalNames;
            }
        }

        public string MultitoneSignal
        {
            get
            {
                return Instance.MultitoneSignal;
            }
            set
            {
                Instance.MultitoneSignal = value;
            }
        }

        public MultitoneSignalDefinition MultitoneSignalDefinition
        {
            get
            {
                return new MultitoneSignalDefinition(Instance.MultitoneSignalDefinition);
            }
        }

        public MultitoneGenerator Generator
        {
            get
            {
                return new MultitoneGenerator(Instance.Generator);
            }
        }

        public XYGraph Level
        {
            get
            {
                return new XYGraph(Instance.Level);
            }
        }

        public XYGraph Gain
        {
            get
            {
                return new XYGraph(Instance.Gain);
            }
        }

        public RelativeLevelXYGraph RelativeLevel
        {
            get
            {
                return new RelativeLevelXYGraph(Instance.RelativeLevel);
            }
        }

        public DeviationMeterGraph Deviation
        {
            get
            {
                return new DeviationMeterGraph(Instance.Deviation);
            }
        }

        public XYGraph FFTSpectrum
        {
            get
            {
                return new XYGraph(Instance.FFTSpectrum);
            }
        }

        public XYGraph NoiseDensity
        {
            get
            {
                return new XYGraph(Instance.NoiseDensity);
            }
        }

        public MeterGraph TotalRmsLevel
        {
            get
            {
                return new MeterGraph(Instance.TotalRmsLevel);
            }
        }

        public ToneMeterGraph ToneRmsLevel
        {
            get
            {
                return new ToneMeterGraph(Instance.ToneRmsLevel);
            }
        }

        public ToneMeterGraph MaximumToneLevel
        {
            get
            {
                return new ToneMeterGraph(Instance.MaximumToneLevel);
            }
        }

        public MeterGraph NoiseLevel
        {
            get
            {
                return new MeterGraph(Instance.NoiseLevel);
            }
        }

        public XYGraph TdPlusNSpectrum
        {
            get
            {
                return new XYGraph(Instance.TdPlusNSpectrum);
            }
        }

        public RatioToneMeterGraph TotalDistortionPlusNoiseRatio
        {
            get
            {
                return new RatioToneMeterGraph(Instance.TotalDistortionPlusNoiseRatio);
            }
        }

        public MeterGraph TotalDistortionPlusNoiseLevel
        {
            get
            {
                return new MeterGraph(Instance.TotalDistortionPlusNoiseLevel);
            }
        }

        public MeterGraph DCLevel
        {
            get
            {
                return new MeterGraph(Instance.DCLevel);
            }
        }

        public RatioToneMeterGraph SignalToNoiseRatio
        {
            get
            {
                return new RatioToneMeterGraph(Instance.SignalToNoiseRatio);
            }
        }

        public XYGraph CrosstalkVsFrequency
        {
            get
            {
                return new XYGraph(Instance.CrosstalkVsFrequency);
            }
        }

        public ToneCrosstalkMeterGraph ToneCrosstalk
        {
            get
            {
                return new ToneCrosstalkMeterGraph(Instance.ToneCrosstalk);
            }
        }

        public XYGraph Phase
        {
            get
            {
                return new XYGraph(Instance.Phase);
            }
        }

        public ToneMeterGraph ToneInterchannelPhase
        {
            get
            {
                return new ToneMeterGraph(Instance.ToneInterchannelPhase);
            }
        }

        public MeterGraph FrequencyShift
        {
            get
            {
                return new MeterGraph(Instance.FrequencyShift);
            }
        }

        public AcquiredWaveformGraph AcquiredWaveform
        {
            get
            {
                return new AcquiredWaveformGraph(Instance.AcquiredWaveform);
            }
        }

        public MultitoneTriggerType TriggerType
        {
            get
            {
                return Instance.TriggerType;
            }
            set
            {
                Instance.TriggerType = value;
            }
        }

        public DoubleSetting TriggerDelay
        {
            get
            {
                return new DoubleSetting(Instance.TriggerDelay);
            }
        }

        public MultitoneSignalTrigger SignalTrigger
        {
            get
            {
                return new MultitoneSignalTrigger(Instance.SignalTrigger);
            }
        }

        public DoubleSetting TriggerLevel
        {
            get
            {
                return new DoubleSetting(Instance.TriggerLevel);
            }
        }

        public bool TriggerTimeoutEnabled
        {
            get
            {
                return Instance.TriggerTimeoutEnabled;
            }
            set
            {
                Instance.TriggerTimeoutEnabled = value;
            }
        }

        public double TriggerTimeout
        {
            get
            {
                return Instance.TriggerTimeout;
            }
            set
            {
                Instance.TriggerTimeout = value;
            }
        }

        public DoubleSetting MaxFrequencyShift
        {
            get
            {
                return new DoubleSetting(Instance.MaxFrequencyShift);
            }
        }

        public bool FrequencyCorrectionEnabled
        {
            get
            {
                return Instance.FrequencyCorrectionEnabled;
            }
            set
            {
                Instance.FrequencyCorrectionEnabled = value;
            }
        }

        public DoubleSetting SkirtWidth
        {
            get
            {
                return new DoubleSetting(Instance.SkirtWidth);
            }
        }

        public InputChannelIndex TriggerChannel
        {
            get
            {
                return Instance.TriggerChannel;
            }
            set
            {
                Instance.TriggerChannel = value;
            }
        }

        public int Averages
        {
            get
            {
                return Instance.Averages;
            }
            set
            {
                Instance.Averages = value;
            }
        }

        public InputChannelIndex PhaseReferenceChannel
        {
            get
            {
                return Instance.PhaseReferenceChannel;
            }
            set
            {
                Instance.PhaseReferenceChannel = value;
            }
        }

        public void LoadMultitoneSignalFile(string fileName, bool replaceIfExists)
        {
            Instance.LoadMultitoneSignalFile(fileName, replaceIfExists);
        }
        #endregion // IMultitoneAnalyzerMeasurement Interface


        #region IBatchMeasurementWithAppend Interface
        public bool Append
        {
            get
            {
                return Instance.Append;
            }
            set
            {
                Instance.Append = value;
            }
        }
        #endregion // IBatchMeasurementWithAppend Interface


        #region IBatchMeasurement Interface
        public bool Start()
        {
            return Instance.Start();
        }

        #endregion // IBatchMeasurement Interface

        #region IMeasurement Interface
        public bool PassedLimitChecks
        {
            get
            {
                return Instance.PassedLimitChecks;
            }
        }

        public bool IsValid
        {
            get
            {
                return Instance.IsValid;
            }
        }

        public MeasurementType MeasurementType
        {
            get
            {
                return Instance.MeasurementType;
            }
        }

        public string Name
        {
            get
            {
                return Instance.Name;
            }
            set
            {
                Instance.Name = value;
            }
        }

        public FileAnalysisSettings FileAnalysisSettings
        {
            get
            {
                return new FileAnalysisSettings(Instance.FileAnalysisSettings);
            }
        }

        public bool SelectorVisible
        {
            get
            {
                return Instance.SelectorVisible;
            }
            set
            {
                Instance.SelectorVisible = value;
            }
        }

        public bool DataSetsGridVisible
        {
            get
            {
                return Instance.DataSetsGridVisible;
            }
            set
            {
                Instance.DataSetsGridVisible = value;
            }
        }

        public SequenceMeasurement SequenceMeasurement
        {
            get
            {
                return SequenceMeasurement.Wrap(Instance.SequenceMeasurement);
            }
        }

        public bool AnalyzeFiles()
        {
            return Instance.AnalyzeFiles();
        }

        #endregion // IMeasurement Interface

        #region IMeasurementBase Interface
        public GraphCollection Graphs
        {
            get
            {
                return new GraphCollection(Instance.Graphs);
            }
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

        public System.DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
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

        #endregion // IMeasurementBase Interface


        #region ISaveAcquisitionToFileSettings Interface
        public bool SaveAcquisitionToFile
        {
            get
            {
                return Instance.SaveAcquisitionToFile;
            }
            set
            {
                Instance.SaveAcquisitionToFile = value;
            }
        }

        public RecordedAudioType SavedAcquisitionAudioType
        {
            get
            {
                return Instance.SavedAcquisitionAudioType;
            }
            set
            {
                Instance.SavedAcquisitionAudioType = value;
            }
        }
        #endregion // ISaveAcquisitionToFileSettings Interface


        #region ISaveDataToWavFileSettings Interface
        public bool ReplaceSavedFile
        {
            get
            {
                return Instance.ReplaceSavedFile;
            }
            set
            {
                Instance.ReplaceSavedFile = value;
            }
        }

        public SavedAcquisitionBitDepthType SavedAcquisitionBitDepth
        {
            get
            {
                return Instance.SavedAcquisitionBitDepth;
            }
            set
            {
                Instance.SavedAcquisitionBitDepth = value;
            }
        }

        public string SavedAcquisitionFolderName
        {
            get
            {
                return Instance.SavedAcquisitionFolderName;
            }
            set
            {
                Instance.SavedAcquisitionFolderName = value;
            }
        }

        public string SavedAcquisitionFileName
        {
            get
            {
                return Instance.SavedAcquisitionFileName;
            }
            set
            {
                Instance.SavedAcquisitionFileName = value;
            }
        }
        #endregion // ISaveDataToWavFileSettings Interface


        #region INoiseWeightingMeasurement Interface
        public WeightingFilterType NoiseWeighting
        {
            get
            {
                return Instance.NoiseWeighting;
            }
            set
            {
                Instance.NoiseWeighting = value;
            }
        }
        #endregion // INoiseWeightingMeasurement Interface


        #region ILowpassFilterMeasurement Interface
        public DoubleSetting LowpassFilterFrequency
        {
            get
            {
                return new DoubleSetting(Instance.LowpassFilterFrequency);
            }
        }

        public MeasurementLowpassFilterType LowpassFilterType
        {
            get
            {
                return Instance.LowpassFilterType;
            }
            set
            {
                Instance.LowpassFilterType = value;
            }
        }
        #endregion // ILowpassFilterMeasurement Interface


        #region IHighpassFilterMeasurement Interface
        public DoubleSetting HighpassFilterFrequency
        {
            get
            {
                return new DoubleSetting(Instance.HighpassFilterFrequency);
            }
        }

        public MeasurementHighpassFilterType HighpassFilterType
        {
            get
            {
                return Instance.HighpassFilterType;
            }
            set
            {
                Instance.HighpassFilterType = value;
            }
        }
        #endregion // IHighpassFilterMeasurement Interface

    }
}
