using System;
using System.CodeDom.Compiler;

namespace DalleVex.API
{
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ContinuousSweepMeasurement
    {
        internal readonly IContinuousSweepMeasurement Instance;

        internal ContinuousSweepMeasurement(IContinuousSweepMeasurement instance)
        {
            Instance = instance;
        }

        public AnalogInputRanges AnalogInputRanges => new AnalogInputRanges(Instance.AnalogInputRanges);

        public NestedSweepSettings NestedSweep => new NestedSweepSettings(Instance.NestedSweep);

        public ContinuousSweepPilotGenerator GeneratorWithPilot => new ContinuousSweepPilotGenerator(Instance.GeneratorWithPilot);

        public void Generate() => Instance.Generate();

        public void Analyze() => Instance.Analyze();

        public ChirpCrosstalkType CrosstalkType
        {
            get => ((IContinuousSweepSettingsWithCrosstalk)Instance).CrosstalkType;
            set => ((IContinuousSweepSettingsWithCrosstalk)Instance).CrosstalkType = value;
        }

        public DoubleSetting ChannelDelay => new DoubleSetting(((IContinuousSweepSettingsWithCrosstalk)Instance).ChannelDelay);

        public DoubleSetting AdditionalAcquisitionTime => new DoubleSetting(((IContinuousSweepSettingsWithAdditionalAcqTimeBase)Instance).AdditionalAcquisitionTime);

        public TriggerSettings TriggerSettings => new TriggerSettings(((IContinuousSweepSettingsWithAdditionalAcqTimeBase)Instance).TriggerSettings);

        public ContinuousSweepGenerator Generator => new ContinuousSweepGenerator(Instance.Generator);

        public bool OpenLoop
        {
            get => ((IContinuousSweepSettingsWithAdditionalAcqTimeBase)Instance).OpenLoop;
            set => ((IContinuousSweepSettingsWithAdditionalAcqTimeBase)Instance).OpenLoop = value;
        }

        public bool FrequencyCorrectionEnabled
        {
            get => ((IContinuousSweepSettingsWithAdditionalAcqTimeBase)Instance).FrequencyCorrectionEnabled;
            set => ((IContinuousSweepSettingsWithAdditionalAcqTimeBase)Instance).FrequencyCorrectionEnabled = value;
        }

        public bool HasWarnings => ((IContinuousSweepSettingsWithAdditionalAcqTimeBase)Instance).HasWarnings;

        public string Warnings => ((IContinuousSweepSettingsWithAdditionalAcqTimeBase)Instance).Warnings;

        public bool MeasureThdN
        {
            get => ((IFastFrequencyThdNSettings)Instance).MeasureThdN;
            set => ((IFastFrequencyThdNSettings)Instance).MeasureThdN = value;
        }

        public FastFrequencyResponseSweepType SweepType
        {
            get => ((IFastFrequencyResponseSettings)Instance).SweepType;
            set => ((IFastFrequencyResponseSettings)Instance).SweepType = value;
        }

        public FrequencySweepParameters FastSweepGeneratorSettings => new FrequencySweepParameters(((IFastFrequencyResponseSettings)Instance).FastSweepGeneratorSettings);

        public bool AutoDelayCompensation
        {
            get => ((IFastFrequencyResponseSettings)Instance).AutoDelayCompensation;
            set => ((IFastFrequencyResponseSettings)Instance).AutoDelayCompensation = value;
        }

        public TimingDistribution DiscardDistribution => new TimingDistribution(((IFastFrequencyResponseSettings)Instance).DiscardDistribution);

        public TimingDistribution TransitionDistribution => new TimingDistribution(((IFastFrequencyResponseSettings)Instance).TransitionDistribution);

        public TimingDistribution MeasureDistribution => new TimingDistribution(((IFastFrequencyResponseSettings)Instance).MeasureDistribution);

        public bool FastSweepAutoDuration
        {
            get => ((IFastFrequencyResponseSettings)Instance).FastSweepAutoDuration;
            set => ((IFastFrequencyResponseSettings)Instance).FastSweepAutoDuration = value;
        }

        public XYGraph Level => new XYGraph(((IContinuousSweepResults)Instance).Level);

        public XYGraph Gain => new XYGraph(((IContinuousSweepResults)Instance).Gain);

        public ImpulseResponseGraph ImpulseResponse => new ImpulseResponseGraph(((IContinuousSweepResults)Instance).ImpulseResponse);

        public XYGraph GroupDelay => new XYGraph(((IContinuousSweepResults)Instance).GroupDelay);

        public XYGraph ThdLevel => new XYGraph(((IContinuousSweepResults)Instance).ThdLevel);

        public NormalizedDistortionRatioXYGraph ThdRatio => new NormalizedDistortionRatioXYGraph(((IContinuousSweepResults)Instance).ThdRatio);

        public HarmonicXYGraph DistortionProductLevel => new HarmonicXYGraph(((IContinuousSweepResults)Instance).DistortionProductLevel);

        public NormalizedHarmonicRatioXYGraph DistortionProductRatio => new NormalizedHarmonicRatioXYGraph(((IContinuousSweepResults)Instance).DistortionProductRatio);

        public XYGraph CrosstalkOneChannelUndriven => new XYGraph(((IContinuousSweepResults)Instance).CrosstalkOneChannelUndriven);

        public XYGraph CrosstalkOneChannelDriven => new XYGraph(((IContinuousSweepResults)Instance).CrosstalkOneChannelDriven);

        public PhaseXYGraph Phase => new PhaseXYGraph(((IContinuousSweepResults)Instance).Phase);

        public AcquiredWaveformGraph AcquiredWaveform => new AcquiredWaveformGraph(((IContinuousSweepResults)Instance).AcquiredWaveform);

        public RelativeLevelXYGraph RelativeLevel => new RelativeLevelXYGraph(((IContinuousSweepResults)Instance).RelativeLevel);

        public DeviationMeterGraph Deviation => new DeviationMeterGraph(((IContinuousSweepResults)Instance).Deviation);

        public TimeDomainWithSourceChannel AcquiredCrosstalkWaveformOneChannelDriven => new TimeDomainWithSourceChannel(((IContinuousSweepResults)Instance).AcquiredCrosstalkWaveformOneChannelDriven);

        public TimeDomainXYGraph AcquiredCrosstalkWaveformOneChannelUndriven => new TimeDomainXYGraph(((IContinuousSweepResults)Instance).AcquiredCrosstalkWaveformOneChannelUndriven);

        public MeterGraph FrequencyShift => new MeterGraph(((IContinuousSweepResults)Instance).FrequencyShift);

        public XYGraph ReferenceWaveform => new XYGraph(((IContinuousSweepResults)Instance).ReferenceWaveform);

        public XYGraph CrossCorrelation => new XYGraph(((IContinuousSweepResults)Instance).CrossCorrelation);

        public XYGraph ThdNLevel => new XYGraph(((IContinuousSweepResults)Instance).ThdNLevel);

        public ThdNRatioXyGraph ThdNRatio => new ThdNRatioXyGraph(((IContinuousSweepResults)Instance).ThdNRatio);

        public bool Append
        {
            get => ((IBatchMeasurementWithAppend)Instance).Append;
            set => ((IBatchMeasurementWithAppend)Instance).Append = value;
        }

        public bool Start() => ((IBatchMeasurement)Instance).Start();

        public bool PassedLimitChecks => ((IMeasurement)Instance).PassedLimitChecks;

        public bool IsValid => ((IMeasurement)Instance).IsValid;

        public MeasurementType MeasurementType => ((IMeasurement)Instance).MeasurementType;

        public string Name
        {
            get => ((IMeasurement)Instance).Name;
            set => ((IMeasurement)Instance).Name = value;
        }

        public FileAnalysisSettings FileAnalysisSettings => new FileAnalysisSettings(((IMeasurement)Instance).FileAnalysisSettings);

        public bool SelectorVisible
        {
            get => ((IMeasurement)Instance).SelectorVisible;
            set => ((IMeasurement)Instance).SelectorVisible = value;
        }

        public bool DataSetsGridVisible
        {
            get => ((IMeasurement)Instance).DataSetsGridVisible;
            set => ((IMeasurement)Instance).DataSetsGridVisible = value;
        }

        public SequenceMeasurement SequenceMeasurement => SequenceMeasurement.Wrap(((IMeasurement)Instance).SequenceMeasurement);

        public bool AnalyzeFiles() => ((IMeasurement)Instance).AnalyzeFiles();

        public GraphCollection Graphs => new GraphCollection(((IMeasurementBase)Instance).Graphs);

        public void ShowGraph(int index) => ((IMeasurementBase)Instance).ShowGraph(index);

        public void ShowGraph(string name) => ((IMeasurementBase)Instance).ShowGraph(name);

        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show) => ((IMeasurementBase)Instance).SetDataVisible(dataType, dataIndex, show);

        public bool GetDataVisible(SourceDataType dataType, int dataIndex) => ((IMeasurementBase)Instance).GetDataVisible(dataType, dataIndex);

        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes) => ((IMeasurementBase)Instance).SetDataNotes(dataType, dataIndex, notes);

        public string GetDataNotes(SourceDataType dataType, int dataIndex) => ((IMeasurementBase)Instance).GetDataNotes(dataType, dataIndex);

        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex) => ((IMeasurementBase)Instance).GetDataTimestamp(dataType, dataIndex);

        public void ClearData(SourceDataType dataType, int dataIndex) => ((IMeasurementBase)Instance).ClearData(dataType, dataIndex);

        public void ClearData() => ((IMeasurementBase)Instance).ClearData();

        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists) => ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, appendIfExists);

        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists) => ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);

        public void ExportData(string fileName, MeasurementExportSettings settings) => ((IMeasurementBase)Instance).ExportData(fileName, settings.Instance);

        public MeasurementExportSettings CreateExportSettings() => new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings());

        public WeightingFilterType NoiseWeighting
        {
            get => ((INoiseWeightingMeasurement)Instance).NoiseWeighting;
            set => ((INoiseWeightingMeasurement)Instance).NoiseWeighting = value;
        }

        public DoubleSetting LowpassFilterFrequency => new DoubleSetting(((ILowpassFilterMeasurement)Instance).LowpassFilterFrequency);

        public MeasurementLowpassFilterType LowpassFilterType
        {
            get => ((ILowpassFilterMeasurement)Instance).LowpassFilterType;
            set => ((ILowpassFilterMeasurement)Instance).LowpassFilterType = value;
        }

        public DoubleSetting HighpassFilterFrequency => new DoubleSetting(((IHighpassFilterMeasurement)Instance).HighpassFilterFrequency);

        public MeasurementHighpassFilterType HighpassFilterType
        {
            get => ((IHighpassFilterMeasurement)Instance).HighpassFilterType;
            set => ((IHighpassFilterMeasurement)Instance).HighpassFilterType = value;
        }
    }
}
