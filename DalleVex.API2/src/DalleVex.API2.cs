using System;
using DalleVex.API;
using System.Collections;
using System.CodeDom.Compiler;
using System.Collections.Generic;
namespace DalleVex.API
{
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SetWindowsDeviceVolumeStep
	{
		internal readonly ISetWindowsDeviceVolumeStep Instance;
		internal SetWindowsDeviceVolumeStep(ISetWindowsDeviceVolumeStep instance)
		{
			Instance = instance;
		}
		public bool Enabled
		{
			get { return Instance.Enabled; }
			set { Instance.Enabled = value; }
		}
		public double[] GetVolume()
		{
			return Instance.GetVolume();
   		}
		public void SetVolume(double[] channelVolumes)
		{
			Instance.SetVolume(channelVolumes);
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
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SetWindowsInputDeviceVolumeStep
	{
		internal readonly ISetWindowsInputDeviceVolumeStep Instance;
		internal SetWindowsInputDeviceVolumeStep(ISetWindowsInputDeviceVolumeStep instance)
		{
			Instance = instance;
		}
		public bool Enabled
		{
			get { return ((ISetWindowsDeviceVolumeStep)Instance).Enabled; }
			set { ((ISetWindowsDeviceVolumeStep)Instance).Enabled = value; }
		}
		public double[] GetVolume()
		{
			return ((ISetWindowsDeviceVolumeStep)Instance).GetVolume();
   		}
		public void SetVolume(double[] channelVolumes)
		{
			((ISetWindowsDeviceVolumeStep)Instance).SetVolume(channelVolumes);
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
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SetWindowsInputDeviceVolumeStepCollection : IEnumerable
	{
		internal readonly ISetWindowsInputDeviceVolumeStepCollection Instance;
		internal SetWindowsInputDeviceVolumeStepCollection(ISetWindowsInputDeviceVolumeStepCollection instance)
		{
			Instance = instance;
		}
		public int Count { get { return Instance.Count; } }
		public SetWindowsInputDeviceVolumeStep this[int index] { get { return new SetWindowsInputDeviceVolumeStep(Instance[index]); } }
		public SetWindowsInputDeviceVolumeStep Add()
		{
			return new SetWindowsInputDeviceVolumeStep(Instance.Add());
   		}
		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}
	}
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SetWindowsOutputDeviceVolumeStep
	{
		internal readonly ISetWindowsOutputDeviceVolumeStep Instance;
		internal SetWindowsOutputDeviceVolumeStep(ISetWindowsOutputDeviceVolumeStep instance)
		{
			Instance = instance;
		}
		public bool Enabled
		{
			get { return ((ISetWindowsDeviceVolumeStep)Instance).Enabled; }
			set { ((ISetWindowsDeviceVolumeStep)Instance).Enabled = value; }
		}
		public double[] GetVolume()
		{
			return ((ISetWindowsDeviceVolumeStep)Instance).GetVolume();
   		}
		public void SetVolume(double[] channelVolumes)
		{
			((ISetWindowsDeviceVolumeStep)Instance).SetVolume(channelVolumes);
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
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SetWindowsOutputDeviceVolumeStepCollection : IEnumerable
	{
		internal readonly ISetWindowsOutputDeviceVolumeStepCollection Instance;
		internal SetWindowsOutputDeviceVolumeStepCollection(ISetWindowsOutputDeviceVolumeStepCollection instance)
		{
			Instance = instance;
		}
		public int Count { get { return Instance.Count; } }
		public SetWindowsOutputDeviceVolumeStep this[int index] { get { return new SetWindowsOutputDeviceVolumeStep(Instance[index]); } }
		public SetWindowsOutputDeviceVolumeStep Add()
		{
			return new SetWindowsOutputDeviceVolumeStep(Instance.Add());
   		}
		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}
	}
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SignalAcquisitionMeasurement
	{
		internal readonly ISignalAcquisitionMeasurement Instance;
		internal SignalAcquisitionMeasurement(ISignalAcquisitionMeasurement instance)
		{
			Instance = instance;
		}
		public AnalogInputRanges AnalogInputRanges { get { return new AnalogInputRanges(Instance.AnalogInputRanges); } }
		public SignalAnalyzerGenerator Generator { get { return new SignalAnalyzerGenerator(Instance.Generator); } }
		public AcquiredWaveformGraph AcquiredWaveform { get { return new AcquiredWaveformGraph(Instance.AcquiredWaveform); } }
		public CustomProcessingProperties Properties { get { return new CustomProcessingProperties(Instance.Properties); } }
		public CustomProcessingProperties GeneratorProperties { get { return new CustomProcessingProperties(Instance.GeneratorProperties); } }
		public bool Append
		{
			get { return ((IBatchMeasurementWithAppend)Instance).Append; }
			set { ((IBatchMeasurementWithAppend)Instance).Append = value; }
		}
		public bool Start()
		{
			return ((IBatchMeasurement)Instance).Start();
   		}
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
		public bool AnalyzeFiles()
		{
			return ((IMeasurement)Instance).AnalyzeFiles();
   		}
		public GraphCollection Graphs { get { return new GraphCollection(((IMeasurementBase)Instance).Graphs); } }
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
		public int Averages
		{
			get { return ((IAcquisitionSettings)Instance).Averages; }
			set { ((IAcquisitionSettings)Instance).Averages = value; }
		}
		public AcqLengthType AcquisitionType
		{
			get { return ((ITriggeredAcquisitionSettings)Instance).AcquisitionType; }
			set { ((ITriggeredAcquisitionSettings)Instance).AcquisitionType = value; }
		}
		public int AcquisitionSamples
		{
			get { return ((ITriggeredAcquisitionSettings)Instance).AcquisitionSamples; }
			set { ((ITriggeredAcquisitionSettings)Instance).AcquisitionSamples = value; }
		}
		public double AcquisitionSeconds
		{
			get { return ((ITriggeredAcquisitionSettings)Instance).AcquisitionSeconds; }
			set { ((ITriggeredAcquisitionSettings)Instance).AcquisitionSeconds = value; }
		}
		public TriggerType TriggerType
		{
			get { return ((ITriggeredAcquisitionSettings)Instance).TriggerType; }
			set { ((ITriggeredAcquisitionSettings)Instance).TriggerType = value; }
		}
		public InputChannelIndex TriggerChannel
		{
			get { return ((ITriggeredAcquisitionSettings)Instance).TriggerChannel; }
			set { ((ITriggeredAcquisitionSettings)Instance).TriggerChannel = value; }
		}
		public TelviRixInputSelection TriggerInput
		{
			get { return ((ITriggeredAcquisitionSettings)Instance).TriggerInput; }
			set { ((ITriggeredAcquisitionSettings)Instance).TriggerInput = value; }
		}
		public DoubleSetting TriggerLevel { get { return new DoubleSetting(((ITriggeredAcquisitionSettings)Instance).TriggerLevel); } }
		public LevelSlopeType LevelTriggerSlope
		{
			get { return ((ITriggeredAcquisitionSettings)Instance).LevelTriggerSlope; }
			set { ((ITriggeredAcquisitionSettings)Instance).LevelTriggerSlope = value; }
		}
		public double TriggerTimeout
		{
			get { return ((ITriggeredAcquisitionSettings)Instance).TriggerTimeout; }
			set { ((ITriggeredAcquisitionSettings)Instance).TriggerTimeout = value; }
		}
		public double DelayTimeInSeconds
		{
			get { return ((ITriggeredAcquisitionSettings)Instance).DelayTimeInSeconds; }
			set { ((ITriggeredAcquisitionSettings)Instance).DelayTimeInSeconds = value; }
		}
		public bool UseDelayTimeInSeconds
		{
			get { return ((ITriggeredAcquisitionSettings)Instance).UseDelayTimeInSeconds; }
			set { ((ITriggeredAcquisitionSettings)Instance).UseDelayTimeInSeconds = value; }
		}
		public double DelayTimeInSamples
		{
			get { return ((ITriggeredAcquisitionSettings)Instance).DelayTimeInSamples; }
			set { ((ITriggeredAcquisitionSettings)Instance).DelayTimeInSamples = value; }
		}
		public PdmSignalSource PdmSignalSource
		{
			get { return ((ITriggeredAcquisitionSettings)Instance).PdmSignalSource; }
			set { ((ITriggeredAcquisitionSettings)Instance).PdmSignalSource = value; }
		}
		public SignalAnalyzerBandwidthType AnalogInputBandwidth
		{
			get { return ((ITriggeredAcquisitionSettings)Instance).AnalogInputBandwidth; }
			set { ((ITriggeredAcquisitionSettings)Instance).AnalogInputBandwidth = value; }
		}
		public NestedSweepSettings NestedSweep { get { return new NestedSweepSettings(((ITriggeredAcquisitionSettings)Instance).NestedSweep); } }
		public SaveAcquisitionToFileSettings SaveToFileSettings { get { return new SaveAcquisitionToFileSettings(((ITriggeredAcquisitionSettings)Instance).SaveToFileSettings); } }
	}
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SignalAnalyzerGenerator
	{
		internal readonly ISignalAnalyzerGenerator Instance;
		internal SignalAnalyzerGenerator(ISignalAnalyzerGenerator instance)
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
		public NoiseShape NoiseShape
		{
			get { return Instance.NoiseShape; }
			set { Instance.NoiseShape = value; }
		}
		public SquarewaveGeneratorType Type { get { return ((IBatchSquareWithArbGenerator)Instance).Type; } }
		public DoubleSetting Frequency { get { return new DoubleSetting(((IBatchSineGenerator)Instance).Frequency); } }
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
		public GeneratorLevels Levels { get { return new GeneratorLevels(((IGenerator)Instance).Levels); } }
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
		public WaveformFileSettings WaveformFileSettings { get { return new WaveformFileSettings(((IArbitraryGenerator)Instance).WaveformFileSettings); } }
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
		public string[] WaveformNames { get { return ((IWaveformGenerator)Instance).WaveformNames; } }
		public SineDualGenerator SineDual { get { return new SineDualGenerator(((ISplitSineGenerator)Instance).SineDual); } }
		public SineVarPhaseGenerator SineVarPhase { get { return new SineVarPhaseGenerator(((ISplitSineGenerator)Instance).SineVarPhase); } }
		public SineBurstGeneratorSettings SineBurst { get { return new SineBurstGeneratorSettings(((ISineBurstGenerator)Instance).SineBurst); } }
	}
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SignalAnalyzerMeasurement
	{
		internal readonly ISignalAnalyzerMeasurement Instance;
		internal SignalAnalyzerMeasurement(ISignalAnalyzerMeasurement instance)
		{
			Instance = instance;
		}
		public AnalogInputRanges AnalogInputRanges { get { return new AnalogInputRanges(Instance.AnalogInputRanges); } }
		public SignalAnalyzerGenerator Generator { get { return new SignalAnalyzerGenerator(Instance.Generator); } }
		public bool Append
		{
			get { return ((IBatchMeasurementWithAppend)Instance).Append; }
			set { ((IBatchMeasurementWithAppend)Instance).Append = value; }
		}
		public bool Start()
		{
			return ((IBatchMeasurement)Instance).Start();
   		}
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
		public bool AnalyzeFiles()
		{
			return ((IMeasurement)Instance).AnalyzeFiles();
   		}
		public GraphCollection Graphs { get { return new GraphCollection(((IMeasurementBase)Instance).Graphs); } }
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
		public TimeDomainXYGraph Scope { get { return new TimeDomainXYGraph(((IFftResults)Instance).Scope); } }
		public XYGraph FFTSpectrum { get { return new XYGraph(((IFftResults)Instance).FFTSpectrum); } }
		public XYGraph AmplitudeSpectralDensity { get { return new XYGraph(((IFftResults)Instance).AmplitudeSpectralDensity); } }
		public XYGraph PowerSpectralDensity { get { return new XYGraph(((IFftResults)Instance).PowerSpectralDensity); } }
		public AveragingType AveragingType
		{
			get { return ((IFftSettings)Instance).AveragingType; }
			set { ((IFftSettings)Instance).AveragingType = value; }
		}
		public FFTLength FFTLength
		{
			get { return ((IFftSettings)Instance).FFTLength; }
			set { ((IFftSettings)Instance).FFTLength = value; }
		}
		public int FFTLengthSamples
		{
			get { return ((IFftSettings)Instance).FFTLengthSamples; }
			set { ((IFftSettings)Instance).FFTLengthSamples = value; }
		}
		public int Averages
		{
			get { return ((IFftSettings)Instance).Averages; }
			set { ((IFftSettings)Instance).Averages = value; }
		}
		public WindowType WindowType
		{
			get { return ((IFftSettings)Instance).WindowType; }
			set { ((IFftSettings)Instance).WindowType = value; }
		}
		public AcqLengthType AcquisitionType
		{
			get { return ((ITriggeredAcquisitionSettings)Instance).AcquisitionType; }
			set { ((ITriggeredAcquisitionSettings)Instance).AcquisitionType = value; }
		}
		public int AcquisitionSamples
		{
			get { return ((ITriggeredAcquisitionSettings)Instance).AcquisitionSamples; }
			set { ((ITriggeredAcquisitionSettings)Instance).AcquisitionSamples = value; }
		}
		public double AcquisitionSeconds
		{
			get { return ((ITriggeredAcquisitionSettings)Instance).AcquisitionSeconds; }
			set { ((ITriggeredAcquisitionSettings)Instance).AcquisitionSeconds = value; }
		}
		public TriggerType TriggerType
		{
			get { return ((ITriggeredAcquisitionSettings)Instance).TriggerType; }
			set { ((ITriggeredAcquisitionSettings)Instance).TriggerType = value; }
		}
		public InputChannelIndex TriggerChannel
		{
			get { return ((ITriggeredAcquisitionSettings)Instance).TriggerChannel; }
			set { ((ITriggeredAcquisitionSettings)Instance).TriggerChannel = value; }
		}
		public TelviRixInputSelection TriggerInput
		{
			get { return ((ITriggeredAcquisitionSettings)Instance).TriggerInput; }
			set { ((ITriggeredAcquisitionSettings)Instance).TriggerInput = value; }
		}
		public DoubleSetting TriggerLevel { get { return new DoubleSetting(((ITriggeredAcquisitionSettings)Instance).TriggerLevel); } }
		public LevelSlopeType LevelTriggerSlope
		{
			get { return ((ITriggeredAcquisitionSettings)Instance).LevelTriggerSlope; }
			set { ((ITriggeredAcquisitionSettings)Instance).LevelTriggerSlope = value; }
		}
		public double TriggerTimeout
		{
			get { return ((ITriggeredAcquisitionSettings)Instance).TriggerTimeout; }
			set { ((ITriggeredAcquisitionSettings)Instance).TriggerTimeout = value; }
		}
		public double DelayTimeInSeconds
		{
			get { return ((ITriggeredAcquisitionSettings)Instance).DelayTimeInSeconds; }
			set { ((ITriggeredAcquisitionSettings)Instance).DelayTimeInSeconds = value; }
		}
		public bool UseDelayTimeInSeconds
		{
			get { return ((ITriggeredAcquisitionSettings)Instance).UseDelayTimeInSeconds; }
			set { ((ITriggeredAcquisitionSettings)Instance).UseDelayTimeInSeconds = value; }
		}
		public double DelayTimeInSamples
		{
			get { return ((ITriggeredAcquisitionSettings)Instance).DelayTimeInSamples; }
			set { ((ITriggeredAcquisitionSettings)Instance).DelayTimeInSamples = value; }
		}
		public PdmSignalSource PdmSignalSource
		{
			get { return ((ITriggeredAcquisitionSettings)Instance).PdmSignalSource; }
			set { ((ITriggeredAcquisitionSettings)Instance).PdmSignalSource = value; }
		}
		public SignalAnalyzerBandwidthType AnalogInputBandwidth
		{
			get { return ((ITriggeredAcquisitionSettings)Instance).AnalogInputBandwidth; }
			set { ((ITriggeredAcquisitionSettings)Instance).AnalogInputBandwidth = value; }
		}
		public NestedSweepSettings NestedSweep { get { return new NestedSweepSettings(((ITriggeredAcquisitionSettings)Instance).NestedSweep); } }
		public SaveAcquisitionToFileSettings SaveToFileSettings { get { return new SaveAcquisitionToFileSettings(((ITriggeredAcquisitionSettings)Instance).SaveToFileSettings); } }
	}
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SignalMeters
	{
		internal readonly ISignalMeters Instance;
		internal SignalMeters(ISignalMeters instance)
		{
			Instance = instance;
		}
		public MeterValues LevelMeter { get { return new MeterValues(Instance.LevelMeter); } }
		public string LevelMeterUnit
		{
			get { return Instance.LevelMeterUnit; }
			set { Instance.LevelMeterUnit = value; }
		}
		public MeterValues ThdNMeter { get { return new MeterValues(Instance.ThdNMeter); } }
		public string ThdNMeterUnit
		{
			get { return Instance.ThdNMeterUnit; }
			set { Instance.ThdNMeterUnit = value; }
		}
		public MeterValues FrequencyMeter { get { return new MeterValues(Instance.FrequencyMeter); } }
		public string FrequencyMeterUnit
		{
			get { return Instance.FrequencyMeterUnit; }
			set { Instance.FrequencyMeterUnit = value; }
		}
		public void Activate()
		{
			Instance.Activate();
   		}
		public TelviRixInputSelection Input { get { return ((IPerInputSignalMonitor)Instance).Input; } }
	}
}
