using System;
using System.Drawing;
using System.Collections;
using DalleVex.API;
using System.CodeDom.Compiler;

namespace DalleVex.API {
[GeneratedCode("API2CodeGen", "1.0.0.0")]
public sealed class TransferFunctionMeasurement
{
	internal readonly ITransferFunctionMeasurement Instance;

	internal TransferFunctionMeasurement(ITransferFunctionMeasurement instance)
	{
		Instance = instance;
	}

	public AnalogInputRanges AnalogInputRanges => new AnalogInputRanges(Instance.AnalogInputRanges);
	public TransferFunctionGenerator Generator => new TransferFunctionGenerator(Instance.Generator);
	public NestedSweepSettings NestedSweep => new NestedSweepSettings(Instance.NestedSweep);
	public void Generate() => Instance.Generate();
	public bool Append { get => ((IBatchMeasurementWithAppend)Instance).Append; set => ((IBatchMeasurementWithAppend)Instance).Append = value; }
	public bool Start() => ((IBatchMeasurement)Instance).Start();
	public bool PassedLimitChecks => ((IMeasurement)Instance).PassedLimitChecks;
	public bool IsValid => ((IMeasurement)Instance).IsValid;
	public MeasurementType MeasurementType => ((IMeasurement)Instance).MeasurementType;
	public string Name { get => ((IMeasurement)Instance).Name; set => ((IMeasurement)Instance).Name = value; }
	public FileAnalysisSettings FileAnalysisSettings => new FileAnalysisSettings(((IMeasurement)Instance).FileAnalysisSettings);
	public bool SelectorVisible { get => ((IMeasurement)Instance).SelectorVisible; set => ((IMeasurement)Instance).SelectorVisible = value; }
	public bool DataSetsGridVisible { get => ((IMeasurement)Instance).DataSetsGridVisible; set => ((IMeasurement)Instance).DataSetsGridVisible = value; }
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
	public FFTLength FFTLength { get => ((ITransferFunctionSettings)Instance).FFTLength; set => ((ITransferFunctionSettings)Instance).FFTLength = value; }
	public int Averages { get => ((ITransferFunctionSettings)Instance).Averages; set => ((ITransferFunctionSettings)Instance).Averages = value; }
	public TransferFunctionOverlapPercent OverlapPercent { get => ((ITransferFunctionSettings)Instance).OverlapPercent; set => ((ITransferFunctionSettings)Instance).OverlapPercent = value; }
	public WindowType WindowType { get => ((ITransferFunctionSettings)Instance).WindowType; set => ((ITransferFunctionSettings)Instance).WindowType = value; }
	public InputChannelIndex MatchChannel { get => ((ITransferFunctionSettings)Instance).MatchChannel; set => ((ITransferFunctionSettings)Instance).MatchChannel = value; }
	public TelviRixInputSelection MatchInput { get => ((ITransferFunctionSettings)Instance).MatchInput; set => ((ITransferFunctionSettings)Instance).MatchInput = value; }
	public TransferFunctionSignalMatchConfidence Match { get => ((ITransferFunctionSettings)Instance).Match; set => ((ITransferFunctionSettings)Instance).Match = value; }
	public double MatchTimeout { get => ((ITransferFunctionSettings)Instance).MatchTimeout; set => ((ITransferFunctionSettings)Instance).MatchTimeout = value; }
	public TransferFunctionTriggerType Trigger { get => ((ITransferFunctionSettings)Instance).Trigger; set => ((ITransferFunctionSettings)Instance).Trigger = value; }
	public TelviRixInputSelection TriggerInput { get => ((ITransferFunctionSettings)Instance).TriggerInput; set => ((ITransferFunctionSettings)Instance).TriggerInput = value; }
	public DoubleSetting TriggerLevel => new DoubleSetting(((ITransferFunctionSettings)Instance).TriggerLevel);
	public LevelSlopeType LevelTriggerSlope { get => ((ITransferFunctionSettings)Instance).LevelTriggerSlope; set => ((ITransferFunctionSettings)Instance).LevelTriggerSlope = value; }
	public InputChannelIndex TriggerChannel { get => ((ITransferFunctionSettings)Instance).TriggerChannel; set => ((ITransferFunctionSettings)Instance).TriggerChannel = value; }
	public double TriggerTimeout { get => ((ITransferFunctionSettings)Instance).TriggerTimeout; set => ((ITransferFunctionSettings)Instance).TriggerTimeout = value; }
	public TransferFunctionCalculationMode CalculationMode { get => ((ITransferFunctionSettings)Instance).CalculationMode; set => ((ITransferFunctionSettings)Instance).CalculationMode = value; }
	public string ReferenceType { get => ((ITransferFunctionSettings)Instance).ReferenceType; set => ((ITransferFunctionSettings)Instance).ReferenceType = value; }
	public string[] ReferenceTypes => ((ITransferFunctionSettings)Instance).ReferenceTypes;
	public string[] ReferenceWaveforms => ((ITransferFunctionSettings)Instance).ReferenceWaveforms;
	public OutputChannelIndex GeneratorReferenceChannel { get => ((ITransferFunctionSettings)Instance).GeneratorReferenceChannel; set => ((ITransferFunctionSettings)Instance).GeneratorReferenceChannel = value; }
	public InputChannelIndex ReferenceInputChannel { get => ((ITransferFunctionSettings)Instance).ReferenceInputChannel; set => ((ITransferFunctionSettings)Instance).ReferenceInputChannel = value; }
	public TelviRixInputSelection ReferenceInput { get => ((ITransferFunctionSettings)Instance).ReferenceInput; set => ((ITransferFunctionSettings)Instance).ReferenceInput = value; }
	public TransferFunctionTimeAlignType TimeAlign { get => ((ITransferFunctionSettings)Instance).TimeAlign; set => ((ITransferFunctionSettings)Instance).TimeAlign = value; }
	public InputChannelIndex TimeAlignChannel { get => ((ITransferFunctionSettings)Instance).TimeAlignChannel; set => ((ITransferFunctionSettings)Instance).TimeAlignChannel = value; }
	public TelviRixInputSelection TimeAlignInput { get => ((ITransferFunctionSettings)Instance).TimeAlignInput; set => ((ITransferFunctionSettings)Instance).TimeAlignInput = value; }
	public SaveAcquisitionToFileSettings SaveToFileSettings => new SaveAcquisitionToFileSettings(((ITransferFunctionSettings)Instance).SaveToFileSettings);
	public SaveAcquisitionToFileSettings SaveImpulseResponseToFileSettings => new SaveAcquisitionToFileSettings(((ITransferFunctionSettings)Instance).SaveImpulseResponseToFileSettings);
	public double FrequencyResolution => ((ITransferFunctionSettings)Instance).FrequencyResolution;
	public double AcquisitionLength => ((ITransferFunctionSettings)Instance).AcquisitionLength;
	public void LoadReferenceWaveformFile(string fileName, bool replaceIfExists) => ((ITransferFunctionSettings)Instance).LoadReferenceWaveformFile(fileName, replaceIfExists);
	public XYGraph FFTSpectrum => new XYGraph(((ITransferFunctionResults)Instance).FFTSpectrum);
	public XYGraph FFTSpectrumReference => new XYGraph(((ITransferFunctionResults)Instance).FFTSpectrumReference);
	public XYGraph AmplitudeSpectralDensity => new XYGraph(((ITransferFunctionResults)Instance).AmplitudeSpectralDensity);
	public XYGraph AmplitudeSpectralDensityReference => new XYGraph(((ITransferFunctionResults)Instance).AmplitudeSpectralDensityReference);
	public XYGraph PowerSpectralDensity => new XYGraph(((ITransferFunctionResults)Instance).PowerSpectralDensity);
	public XYGraph PowerSpectralDensityReference => new XYGraph(((ITransferFunctionResults)Instance).PowerSpectralDensityReference);
	public WaveformDataGraph ImpulseResponse => new WaveformDataGraph(((ITransferFunctionResults)Instance).ImpulseResponse);
	public AcquiredWaveformGraph AcquiredWaveform => new AcquiredWaveformGraph(((ITransferFunctionResults)Instance).AcquiredWaveform);
	public XYGraph ReferenceWaveform => new XYGraph(((ITransferFunctionResults)Instance).ReferenceWaveform);
	public MeterGraph Delay => new MeterGraph(((ITransferFunctionResults)Instance).Delay);
	public XYGraph FrfMagnitudeSpectrum => new XYGraph(((ITransferFunctionResults)Instance).FrfMagnitudeSpectrum);
	public FrfPhaseSpectrum FrfPhaseSpectrum => new FrfPhaseSpectrum(((ITransferFunctionResults)Instance).FrfPhaseSpectrum);
	public XYGraph FrfRealSpectrum => new XYGraph(((ITransferFunctionResults)Instance).FrfRealSpectrum);
	public XYGraph FrfImaginarySpectrum => new XYGraph(((ITransferFunctionResults)Instance).FrfImaginarySpectrum);
	public XYGraph Coherence => new XYGraph(((ITransferFunctionResults)Instance).Coherence);
	public XYGraph Correlation => new XYGraph(((ITransferFunctionResults)Instance).Correlation);
}

[GeneratedCode("API2CodeGen", "1.0.0.0")]
public sealed class TransferFunctionResults
{
	internal readonly ITransferFunctionResults Instance;

	internal TransferFunctionResults(ITransferFunctionResults instance)
	{
		Instance = instance;
	}

	public XYGraph FFTSpectrum => new XYGraph(Instance.FFTSpectrum);
	public XYGraph FFTSpectrumReference => new XYGraph(Instance.FFTSpectrumReference);
	public XYGraph AmplitudeSpectralDensity => new XYGraph(Instance.AmplitudeSpectralDensity);
	public XYGraph AmplitudeSpectralDensityReference => new XYGraph(Instance.AmplitudeSpectralDensityReference);
	public XYGraph PowerSpectralDensity => new XYGraph(Instance.PowerSpectralDensity);
	public XYGraph PowerSpectralDensityReference => new XYGraph(Instance.PowerSpectralDensityReference);
	public WaveformDataGraph ImpulseResponse => new WaveformDataGraph(Instance.ImpulseResponse);
	public AcquiredWaveformGraph AcquiredWaveform => new AcquiredWaveformGraph(Instance.AcquiredWaveform);
	public XYGraph ReferenceWaveform => new XYGraph(Instance.ReferenceWaveform);
	public MeterGraph Delay => new MeterGraph(Instance.Delay);
	public XYGraph FrfMagnitudeSpectrum => new XYGraph(Instance.FrfMagnitudeSpectrum);
	public FrfPhaseSpectrum FrfPhaseSpectrum => new FrfPhaseSpectrum(Instance.FrfPhaseSpectrum);
	public XYGraph FrfRealSpectrum => new XYGraph(Instance.FrfRealSpectrum);
	public XYGraph FrfImaginarySpectrum => new XYGraph(Instance.FrfImaginarySpectrum);
	public XYGraph Coherence => new XYGraph(Instance.Coherence);
	public XYGraph Correlation => new XYGraph(Instance.Correlation);
}

[GeneratedCode("API2CodeGen", "1.0.0.0")]
public sealed class TransferFunctionSettings
{
	internal readonly ITransferFunctionSettings Instance;

	internal TransferFunctionSettings(ITransferFunctionSettings instance)
	{
		Instance = instance;
	}

	public FFTLength FFTLength { get => Instance.FFTLength; set => Instance.FFTLength = value; }
	public int Averages { get => Instance.Averages; set => Instance.Averages = value; }
	public TransferFunctionOverlapPercent OverlapPercent { get => Instance.OverlapPercent; set => Instance.OverlapPercent = value; }
	public WindowType WindowType { get => Instance.WindowType; set => Instance.WindowType = value; }
	public InputChannelIndex MatchChannel { get => Instance.MatchChannel; set => Instance.MatchChannel = value; }
	public TelviRixInputSelection MatchInput { get => Instance.MatchInput; set => Instance.MatchInput = value; }
	public TransferFunctionSignalMatchConfidence Match { get => Instance.Match; set => Instance.Match = value; }
	public double MatchTimeout { get => Instance.MatchTimeout; set => Instance.MatchTimeout = value; }
	public TransferFunctionTriggerType Trigger { get => Instance.Trigger; set => Instance.Trigger = value; }
	public TelviRixInputSelection TriggerInput { get => Instance.TriggerInput; set => Instance.TriggerInput = value; }
	public DoubleSetting TriggerLevel => new DoubleSetting(Instance.TriggerLevel);
	public LevelSlopeType LevelTriggerSlope { get => Instance.LevelTriggerSlope; set => Instance.LevelTriggerSlope = value; }
	public InputChannelIndex TriggerChannel { get => Instance.TriggerChannel; set => Instance.TriggerChannel = value; }
	public double TriggerTimeout { get => Instance.TriggerTimeout; set => Instance.TriggerTimeout = value; }
	public TransferFunctionCalculationMode CalculationMode { get => Instance.CalculationMode; set => Instance.CalculationMode = value; }
	public string ReferenceType { get => Instance.ReferenceType; set => Instance.ReferenceType = value; }
	public string[] ReferenceTypes => Instance.ReferenceTypes;
	public string[] ReferenceWaveforms => Instance.ReferenceWaveforms;
	public OutputChannelIndex GeneratorReferenceChannel { get => Instance.GeneratorReferenceChannel; set => Instance.GeneratorReferenceChannel = value; }
	public InputChannelIndex ReferenceInputChannel { get => Instance.ReferenceInputChannel; set => Instance.ReferenceInputChannel = value; }
	public TelviRixInputSelection ReferenceInput { get => Instance.ReferenceInput; set => Instance.ReferenceInput = value; }
	public TransferFunctionTimeAlignType TimeAlign { get => Instance.TimeAlign; set => Instance.TimeAlign = value; }
	public InputChannelIndex TimeAlignChannel { get => Instance.TimeAlignChannel; set => Instance.TimeAlignChannel = value; }
	public TelviRixInputSelection TimeAlignInput { get => Instance.TimeAlignInput; set => Instance.TimeAlignInput = value; }
	public SaveAcquisitionToFileSettings SaveToFileSettings => new SaveAcquisitionToFileSettings(Instance.SaveToFileSettings);
	public SaveAcquisitionToFileSettings SaveImpulseResponseToFileSettings => new SaveAcquisitionToFileSettings(Instance.SaveImpulseResponseToFileSettings);
	public double FrequencyResolution => Instance.FrequencyResolution;
	public double AcquisitionLength => Instance.AcquisitionLength;
	public void LoadReferenceWaveformFile(string fileName, bool replaceIfExists) => Instance.LoadReferenceWaveformFile(fileName, replaceIfExists);
}

[GeneratedCode("API2CodeGen", "1.0.0.0")]
public sealed class TriggeredAcquisitionSettings
{
	internal readonly ITriggeredAcquisitionSettings Instance;

	internal TriggeredAcquisitionSettings(ITriggeredAcquisitionSettings instance)
	{
		Instance = instance;
	}

	public AcqLengthType AcquisitionType { get => Instance.AcquisitionType; set => Instance.AcquisitionType = value; }
	public int AcquisitionSamples { get => Instance.AcquisitionSamples; set => Instance.AcquisitionSamples = value; }
	public double AcquisitionSeconds { get => Instance.AcquisitionSeconds; set => Instance.AcquisitionSeconds = value; }
	public TriggerType TriggerType { get => Instance.TriggerType; set => Instance.TriggerType = value; }
	public InputChannelIndex TriggerChannel { get => Instance.TriggerChannel; set => Instance.TriggerChannel = value; }
	public TelviRixInputSelection TriggerInput { get => Instance.TriggerInput; set => Instance.TriggerInput = value; }
	public DoubleSetting TriggerLevel => new DoubleSetting(Instance.TriggerLevel);
	public LevelSlopeType LevelTriggerSlope { get => Instance.LevelTriggerSlope; set => Instance.LevelTriggerSlope = value; }
	public double TriggerTimeout { get => Instance.TriggerTimeout; set => Instance.TriggerTimeout = value; }
	public double DelayTimeInSeconds { get => Instance.DelayTimeInSeconds; set => Instance.DelayTimeInSeconds = value; }
	public bool UseDelayTimeInSeconds { get => Instance.UseDelayTimeInSeconds; set => Instance.UseDelayTimeInSeconds = value; }
	public double DelayTimeInSamples { get => Instance.DelayTimeInSamples; set => Instance.DelayTimeInSamples = value; }
	public PdmSignalSource PdmSignalSource { get => Instance.PdmSignalSource; set => Instance.PdmSignalSource = value; }
	public SignalAnalyzerBandwidthType AnalogInputBandwidth { get => Instance.AnalogInputBandwidth; set => Instance.AnalogInputBandwidth = value; }
	public NestedSweepSettings NestedSweep => new NestedSweepSettings(Instance.NestedSweep);
	public SaveAcquisitionToFileSettings SaveToFileSettings => new SaveAcquisitionToFileSettings(Instance.SaveToFileSettings);
}

[GeneratedCode("API2CodeGen", "1.0.0.0")]
public sealed class TriggerSettings
{
	internal readonly ITriggerSettings Instance;

	internal TriggerSettings(ITriggerSettings instance)
	{
		Instance = instance;
	}

	public DoubleSetting LevelThreshold => new DoubleSetting(Instance.LevelThreshold);
	public InputChannelIndex Channel { get => Instance.Channel; set => Instance.Channel = value; }
	public TelviRixInputSelection Input { get => Instance.Input; set => Instance.Input = value; }
	public DoubleSetting Timeout => new DoubleSetting(Instance.Timeout);
}

[GeneratedCode("API2CodeGen", "1.0.0.0")]
public sealed class UnitSettings
{
	internal readonly IUnitSettings Instance;

	internal UnitSettings(IUnitSettings instance)
	{
		Instance = instance;
	}

	public string TextWithoutUnit => Instance.TextWithoutUnit;
	public string TextWithReferenceValue => Instance.TextWithReferenceValue;
	public string Unit { get => Instance.Unit; set => Instance.Unit = value; }
	public string[] UnitList => Instance.UnitList;
	public bool IsLogUnit => Instance.IsLogUnit;
}

[GeneratedCode("API2CodeGen", "1.0.0.0")]
public sealed class UserEvaluationOfResultStep
{
	internal readonly IUserEvaluationOfResultStep Instance;

	internal UserEvaluationOfResultStep(IUserEvaluationOfResultStep instance)
	{
		Instance = instance;
	}

	public string ResultName { get => Instance.ResultName; set => Instance.ResultName = value; }
	public string[] ResultNames => Instance.ResultNames;
	public bool UserPassed => Instance.UserPassed;
	public bool PlayAlertSound { get => ((IPromptStepBase)Instance).PlayAlertSound; set => ((IPromptStepBase)Instance).PlayAlertSound = value; }
	public bool TimeoutEnabled { get => ((IPromptStepBase)Instance).TimeoutEnabled; set => ((IPromptStepBase)Instance).TimeoutEnabled = value; }
	public double TimeoutInSeconds { get => ((IPromptStepBase)Instance).TimeoutInSeconds; set => ((IPromptStepBase)Instance).TimeoutInSeconds = value; }
	public MessageBoxIcon Icon { get => ((IPromptStepBase)Instance).Icon; set => ((IPromptStepBase)Instance).Icon = value; }
	public bool Enabled { get => ((IMessageStepBase)Instance).Enabled; set => ((IMessageStepBase)Instance).Enabled = value; }
	public string Text { get => ((IMessageStepBase)Instance).Text; set => ((IMessageStepBase)Instance).Text = value; }
	public string RTF { get => ((IMessageStepBase)Instance).RTF; set => ((IMessageStepBase)Instance).RTF = value; }
	public string SelectedImage { get => ((IMessageStepBase)Instance).SelectedImage; set => ((IMessageStepBase)Instance).SelectedImage = value; }
	public void LoadImageFile(string fileName, bool replaceIfExists) => ((IMessageStepBase)Instance).LoadImageFile(fileName, replaceIfExists);
	public string Name { get => ((ISequenceStep)Instance).Name; set => ((ISequenceStep)Instance).Name = value; }
	public SequenceStepType StepType => ((ISequenceStep)Instance).StepType;
	public bool CanDelete => ((ISequenceStep)Instance).CanDelete;
	public int StepIndex => ((ISequenceStep)Instance).StepIndex;
	public void Delete() => ((ISequenceStep)Instance).Delete();
	public bool CopyToClipboard() => ((ISequenceStep)Instance).CopyToClipboard();
	public void MoveTo(int index) => ((ISequenceStep)Instance).MoveTo(index);
}

[GeneratedCode("API2CodeGen", "1.0.0.0")]
public sealed class UserEvaluationOfResultStepCollection : IEnumerable
{
	internal readonly IUserEvaluationOfResultStepCollection Instance;

	internal UserEvaluationOfResultStepCollection(IUserEvaluationOfResultStepCollection instance)
	{
		Instance = instance;
	}

	public int Count => Instance.Count;
	public UserEvaluationOfResultStep this[int index] => new UserEvaluationOfResultStep(Instance[index]);
	public UserEvaluationOfResultStep Add() => new UserEvaluationOfResultStep(Instance.Add());
	public IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
}

[GeneratedCode("API2CodeGen", "1.0.0.0")]
public sealed class Variables
{
	internal readonly IVariables Instance;

	internal Variables(IVariables instance)
	{
		Instance = instance;
	}

	public string GetSystemFolder(System.Environment.SpecialFolder folder) => Instance.GetSystemFolder(folder);
	public string GetEnvironmentVariable(string varName) => Instance.GetEnvironmentVariable(varName);
	public string[] GetEnvironmentVariables() => Instance.GetEnvironmentVariables();
	public string GetUserDefinedVariable(string varName) => Instance.GetUserDefinedVariable(varName);
	public void SetUserDefinedVariable(string varName, string value) => Instance.SetUserDefinedVariable(varName, value);
	public string[] GetUserDefinedVariables() => Instance.GetUserDefinedVariables();
	public void DeleteUserDefinedVariable(string varName) => Instance.DeleteUserDefinedVariable(varName);
	public string[] GetTelviRixSystemVariables() => Instance.GetTelviRixSystemVariables();
	public string GetTelviRixSystemVariable(string varName) => Instance.GetTelviRixSystemVariable(varName);
	public string ExpandVariableString(string input) => Instance.ExpandVariableString(input);
	public string[] GetTelviRixMeasurementVariables() => Instance.GetTelviRixMeasurementVariables();
	public string GetTelviRixMeasurementVariable(string varName) => Instance.GetTelviRixMeasurementVariable(varName);
}
}
