using System;
using System.CodeDom.Compiler;
using DalleVex.API;
namespace DalleVex.API {
[GeneratedCode("API2CodeGen", "1.0.0.0")]
public sealed class BenchModeMeasurement {
    internal readonly IBenchModeMeasurement Instance;
    internal BenchModeMeasurement(IBenchModeMeasurement instance) {
        Instance = instance;
    }
    public bool Append { get { return Instance.Append; } set { Instance.Append = value; } }
    public bool Repeat { get { return Instance.Repeat; } set { Instance.Repeat = value; } }
    public bool IsStarted { get { return Instance.IsStarted; } }
    public bool HasError { get { return Instance.HasError; } }
    public APError LastErrorCode { get { return Instance.LastErrorCode; } }
    public string LastErrorMessage { get { return Instance.LastErrorMessage; } }
    public BenchTestFunction Function { get { return Instance.Function; } }
    public void Start() { Instance.Start(); }
    public void Analyze() { Instance.Analyze(); }
    public void Stop() { Instance.Stop(); }
    public void Show() { Instance.Show(); }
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
}
[GeneratedCode("API2CodeGen", "1.0.0.0")]
public sealed class BenchModeMeasurementCollection {
    internal readonly IBenchModeMeasurementCollection Instance;
    internal BenchModeMeasurementCollection(IBenchModeMeasurementCollection instance) {
        Instance = instance;
    }
    public FftAnalyzer Fft { get { return new FftAnalyzer(Instance.Fft); } }
    public SteppedSweep SteppedSweep { get { return new SteppedSweep(Instance.SteppedSweep); } }
    public ContinuousSweep ContinuousSweep { get { return new ContinuousSweep(Instance.ContinuousSweep); } }
    public AcousticResponse AcousticResponse { get { return new AcousticResponse(Instance.AcousticResponse); } }
    public RecorderSettings Recorder { get { return new RecorderSettings(Instance.Recorder); } }
    public TransferFunction TransferFunction { get { return new TransferFunction(Instance.TransferFunction); } }
}
[GeneratedCode("API2CodeGen", "1.0.0.0")]
public sealed class BenchModeMeterCollection {
    internal readonly IBenchModeMeterCollection Instance;
    internal BenchModeMeterCollection(IBenchModeMeterCollection instance) {
        Instance = instance;
    }
    public int Count { get { return Instance.Count; } }
    public bool Enabled { get { return Instance.Enabled; } set { Instance.Enabled = value; } }
    public bool MetersVisible { get { return Instance.MetersVisible; } set { Instance.MetersVisible = value; } }
    public ActiveDataBitsType BitsMeterType { get { return Instance.BitsMeterType; } set { Instance.BitsMeterType = value; } }
    public BenchModeMeterType GetMeterType(int monitorIndex) { return Instance.GetMeterType(monitorIndex); }
    public void Add(BenchModeMeterType meterType) { Instance.Add(meterType); }
    public void Add(BenchModeMeterType meterType, TelviRixInputSelection input) { Instance.Add(meterType, input); }
    public void Remove(int monitorIndex) { Instance.Remove(monitorIndex); }
    public void Remove(BenchModeMeterType meterType) { Instance.Remove(meterType); }
    public void Remove(BenchModeMeterType meterType, TelviRixInputSelection input) { Instance.Remove(meterType, input); }
    public bool IsValid(BenchModeMeterType meterType) { return Instance.IsValid(meterType); }
    public bool IsValid(BenchModeMeterType meterType, TelviRixInputSelection input) { return Instance.IsValid(meterType, input); }
    public bool Contains(BenchModeMeterType meterType) { return Instance.Contains(meterType); }
    public bool Contains(BenchModeMeterType meterType, TelviRixInputSelection input) { return Instance.Contains(meterType, input); }
    public double[] GetReadings(BenchModeMeterType meterType, string unit) { return Instance.GetReadings(meterType, unit); }
    public double[] GetReadings(BenchModeMeterType meterType, TelviRixInputSelection input, string unit) { return Instance.GetReadings(meterType, input, unit); }
    public double[] GetReadings(BenchModeMeterType meterType) { return Instance.GetReadings(meterType); }
    public double[] GetReadings(BenchModeMeterType meterType, TelviRixInputSelection input) { return Instance.GetReadings(meterType, input); }
    public string[] GetWarnings(BenchModeMeterType meterType) { return Instance.GetWarnings(meterType); }
    public string[] GetWarnings(BenchModeMeterType meterType, TelviRixInputSelection input) { return Instance.GetWarnings(meterType, input); }
    public void SaveMeterData(string fileName, bool append) { Instance.SaveMeterData(fileName, append); }
    public void Show() { Instance.Show(); }
    public GraphAxis GetDisplaySettings(BenchModeMeterType meterType) { return new GraphAxis(Instance.GetDisplaySettings(meterType)); }
    public GraphAxis GetDisplaySettings(BenchModeMeterType meterType, TelviRixInputSelection input) { return new GraphAxis(Instance.GetDisplaySettings(meterType, input)); }
    public GraphAxis GetDisplaySettings(int meterIndex) { return new GraphAxis(Instance.GetDisplaySettings(meterIndex)); }
    public MeterLimits GetLimitSettings(BenchModeMeterType meterType) { return new MeterLimits(Instance.GetLimitSettings(meterType)); }
    public MeterLimits GetLimitSettings(BenchModeMeterType meterType, TelviRixInputSelection input) { return new MeterLimits(Instance.GetLimitSettings(meterType, input)); }
    public MeterLimits GetLimitSettings(int meterIndex) { return new MeterLimits(Instance.GetLimitSettings(meterIndex)); }
    public int GetChannelCount(BenchModeMeterType meterType) { return Instance.GetChannelCount(meterType); }
    public int GetChannelCount(BenchModeMeterType meterType, TelviRixInputSelection input) { return Instance.GetChannelCount(meterType, input); }
    public int GetChannelCount(int meterIndex) { return Instance.GetChannelCount(meterIndex); }
    public void ResetMinMax(BenchModeMeterType meterType) { Instance.ResetMinMax(meterType); }
    public void ResetMinMax(BenchModeMeterType meterType, TelviRixInputSelection input) { Instance.ResetMinMax(meterType, input); }
    public double[] GetMinValues(BenchModeMeterType meterType, string unit) { return Instance.GetMinValues(meterType, unit); }
    public double[] GetMinValues(BenchModeMeterType meterType, TelviRixInputSelection input, string unit) { return Instance.GetMinValues(meterType, input, unit); }
    public double[] GetMaxValues(BenchModeMeterType meterType, string unit) { return Instance.GetMaxValues(meterType, unit); }
    public double[] GetMaxValues(BenchModeMeterType meterType, TelviRixInputSelection input, string unit) { return Instance.GetMaxValues(meterType, input, unit); }
    public int GetReadingChannel(int meterIndex, BenchModeMeterReadingIndex readingIndex) { return Instance.GetReadingChannel(meterIndex, readingIndex); }
    public void SetReadingChannel(int meterIndex, BenchModeMeterReadingIndex readingIndex, int channelIndex) { Instance.SetReadingChannel(meterIndex, readingIndex, channelIndex); }
}
[GeneratedCode("API2CodeGen", "1.0.0.0")]
public sealed class BenchModeMonitorCollection {
    internal readonly IBenchModeMonitorCollection Instance;
    internal BenchModeMonitorCollection(IBenchModeMonitorCollection instance) {
        Instance = instance;
    }
    public ScopeSignalMonitorWindow Scope { get { return new ScopeSignalMonitorWindow(Instance.Scope); } }
    public FFTSpectrumSignalMonitorWindow Fft { get { return new FFTSpectrumSignalMonitorWindow(Instance.Fft); } }
    public bool XyMonitorsVisible { get { return Instance.XyMonitorsVisible; } set { Instance.XyMonitorsVisible = value; } }
}
[GeneratedCode("API2CodeGen", "1.0.0.0")]
public sealed class BenchModeSignalPathSettings {
    internal readonly IBenchModeSignalPathSettings Instance;
    internal BenchModeSignalPathSettings(IBenchModeSignalPathSettings instance) {
        Instance = instance;
    }
    public FileAnalysisSettings FileAnalysisSettings { get { return new FileAnalysisSettings(Instance.FileAnalysisSettings); } }
    public BenchModeDcxSettings Dcx { get { return new BenchModeDcxSettings(Instance.Dcx); } }
    public OutputConnector OutputConnector { get { return new OutputConnector(((ISignalPathSettings)Instance).OutputConnector); } }
    public SpdifDigitalOutputSettings DigitalOutput { get { return new SpdifDigitalOutputSettings(((ISignalPathSettings)Instance).DigitalOutput); } }
    public DigitalInputSettings DigitalInput { get { return new DigitalInputSettings(((ISignalPathSettings)Instance).DigitalInput); } }
    public bool Loopback { get { return ((ISignalPathSettings)Instance).Loopback; } set { ((ISignalPathSettings)Instance).Loopback = value; } }
    public bool UseOutputSwitcher { get { return ((ISignalPathSettings)Instance).UseOutputSwitcher; } set { ((ISignalPathSettings)Instance).UseOutputSwitcher = value; } }
    public bool UseInputSwitcher { get { return ((ISignalPathSettings)Instance).UseInputSwitcher; } set { ((ISignalPathSettings)Instance).UseInputSwitcher = value; } }
    public OutputSwitcherConfigurationCollection OutputSwitcherConfiguration { get { return new OutputSwitcherConfigurationCollection(((ISignalPathSettings)Instance).OutputSwitcherConfiguration); } }
    public InputSwitcherConfigurationCollection InputSwitcherConfiguration { get { return new InputSwitcherConfigurationCollection(((ISignalPathSettings)Instance).InputSwitcherConfiguration); } }
    public HdmiOutputSettings HdmiOutput { get { return new HdmiOutputSettings(((ISignalPathSettings)Instance).HdmiOutput); } }
    public HdmiArcOutputSettings HdmiArcOutput { get { return new HdmiArcOutputSettings(((ISignalPathSettings)Instance).HdmiArcOutput); } }
    public HdmiInputSettings HdmiInput { get { return new HdmiInputSettings(((ISignalPathSettings)Instance).HdmiInput); } }
    public HdmiArcInputSettings HdmiArcInput { get { return new HdmiArcInputSettings(((ISignalPathSettings)Instance).HdmiArcInput); } }
    public Hdmi2OutputSettings Hdmi2Output { get { return new Hdmi2OutputSettings(((ISignalPathSettings)Instance).Hdmi2Output); } }
    public Hdmi2EArcOutputSettings Hdmi2EArcOutput { get { return new Hdmi2EArcOutputSettings(((ISignalPathSettings)Instance).Hdmi2EArcOutput); } }
    public Hdmi2ArcOutputSettings Hdmi2ArcOutput { get { return new Hdmi2ArcOutputSettings(((ISignalPathSettings)Instance).Hdmi2ArcOutput); } }
    public Hdmi2InputSettings Hdmi2Input { get { return new Hdmi2InputSettings(((ISignalPathSettings)Instance).Hdmi2Input); } }
    public Hdmi2eArcInputSettings Hdmi2EArcInput { get { return new Hdmi2eArcInputSettings(((ISignalPathSettings)Instance).Hdmi2EArcInput); } }
    public Hdmi2ArcInputSettings Hdmi2ArcInput { get { return new Hdmi2ArcInputSettings(((ISignalPathSettings)Instance).Hdmi2ArcInput); } }
    public SerialDigitalReceiverSettings SerialDigitalReceiver { get { return new SerialDigitalReceiverSettings(((ISignalPathSettings)Instance).SerialDigitalReceiver); } }
    public SerialDigitalTransmitterSettings SerialDigitalTransmitter { get { return new SerialDigitalTransmitterSettings(((ISignalPathSettings)Instance).SerialDigitalTransmitter); } }
    public PsioTxSettings ProgrammableSerialTransmitter { get { return new PsioTxSettings(((ISignalPathSettings)Instance).ProgrammableSerialTransmitter); } }
    public PsioRxSettings ProgrammableSerialReceiver { get { return new PsioRxSettings(((ISignalPathSettings)Instance).ProgrammableSerialReceiver); } }
    public BluetoothLeOutputSettings BluetoothLeOutput { get { return new BluetoothLeOutputSettings(((ISignalPathSettings)Instance).BluetoothLeOutput); } }
    public BluetoothLeInputSettings BluetoothLeInput { get { return new BluetoothLeInputSettings(((ISignalPathSettings)Instance).BluetoothLeInput); } }
    public double AnalogFileInputFullScaleVoltageRatio { get { return ((ISignalPathSettings)Instance).AnalogFileInputFullScaleVoltageRatio; } set { ((ISignalPathSettings)Instance).AnalogFileInputFullScaleVoltageRatio = value; } }
    public BluetoothSignalPathSettings Bluetooth { get { return new BluetoothSignalPathSettings(((ISignalPathSettings)Instance).Bluetooth); } }
    public DoubleSetting DeviceDelay { get { return new DoubleSetting(((ISignalPathSettings)Instance).DeviceDelay); } }
    public int OutputChannelCount { get { return ((ISignalPathSettings)Instance).OutputChannelCount; } }
    public PdmOutputSettings PdmOutput { get { return new PdmOutputSettings(((ISignalPathSettings)Instance).PdmOutput); } }
    public PdmInputSettings PdmInput { get { return new PdmInputSettings(((ISignalPathSettings)Instance).PdmInput); } }
    public AsioSettings Asio { get { return new AsioSettings(((ISignalPathSettings)Instance).Asio); } }
    public WindowsAudioOutputSettings WindowsAudioOutput { get { return new WindowsAudioOutputSettings(((ISignalPathSettings)Instance).WindowsAudioOutput); } }
    public WindowsAudioInputSettings WindowsAudioInput { get { return new WindowsAudioInputSettings(((ISignalPathSettings)Instance).WindowsAudioInput); } }
    public AnalogOutputSettings AnalogOutput { get { return new AnalogOutputSettings(((ISignalPathSettings)Instance).AnalogOutput); } }
    public AnalogInputSettings AnalogInput { get { return new AnalogInputSettings(((ISignalPathSettings)Instance).AnalogInput); } }
    public PDM16InputSettings PDM16Input { get { return new PDM16InputSettings(((ISignalPathSettings)Instance).PDM16Input); } }
    public bool MicBiasVoltageOn { get { return ((ISignalPathSettings)Instance).MicBiasVoltageOn; } set { ((ISignalPathSettings)Instance).MicBiasVoltageOn = value; } }
    public bool BatteryPowerOn { get { return ((ISignalPathSettings)Instance).BatteryPowerOn; } set { ((ISignalPathSettings)Instance).BatteryPowerOn = value; } }
    public DoubleSetting BatteryVoltage { get { return new DoubleSetting(((ISignalPathSettings)Instance).BatteryVoltage); } }
    public EqSettings OutputEq { get { return new EqSettings(((ISignalPathSettings)Instance).OutputEq); } }
    public bool AcousticOutput { get { return ((ISignalPathSettings)Instance).AcousticOutput; } set { ((ISignalPathSettings)Instance).AcousticOutput = value; } }
    public AdvancedDigitalOutputSettings AdvancedDigitalOutput { get { return new AdvancedDigitalOutputSettings(((ISignalPathSettings)Instance).AdvancedDigitalOutput); } }
    public ClockSyncSettings Clocks { get { return new ClockSyncSettings(((ISignalPathSettings)Instance).Clocks); } }
    public ExternalTriggerSettings Triggers { get { return new ExternalTriggerSettings(((ISignalPathSettings)Instance).Triggers); } }
    public BatteryCurrentInputSettings BatteryCurrentInput { get { return new BatteryCurrentInputSettings(((ISignalPathSettings)Instance).BatteryCurrentInput); } }
    public References References { get { return new References(((ISignalPathSettings)Instance).References); } }
    public ReferenceLevelsAutoGeneratorLevelSetter AutoGeneratorLevel { get { return new ReferenceLevelsAutoGeneratorLevelSetter(((ISignalPathSettings)Instance).AutoGeneratorLevel); } }
    public bool IsAnalogLoopbackSupported { get { return ((ISignalPathSettings)Instance).IsAnalogLoopbackSupported; } }
    public TransducerInputSetting TransducerInput { get { return new TransducerInputSetting(((ISignalPathSettings)Instance).TransducerInput); } }
    public TransducerOutputSetting TransducerOutput { get { return new TransducerOutputSetting(((ISignalPathSettings)Instance).TransducerOutput); } }
    public AdcTestSettings AdcTest { get { return new AdcTestSettings(((ISignalPathSettings)Instance).AdcTest); } }
    public PowerAmplifierSettings PowerAmplifier { get { return new PowerAmplifierSettings(((ISignalPathSettings)Instance).PowerAmplifier); } }
    public HeadphoneAmplifierSettings HeadphoneAmplifier { get { return new HeadphoneAmplifierSettings(((ISignalPathSettings)Instance).HeadphoneAmplifier); } }
    public MicInputSettings MicInput { get { return new MicInputSettings(((ISignalPathSettings)Instance).MicInput); } }
    public SignalPathInputSettings InputSettings(TelviRixInputSelection input) { return new SignalPathInputSettings(((ISignalPathSettings)Instance).InputSettings(input)); }
    public IMicrophonePowerModuleInfo[] ScanMicrophonePowerModules() { return ((ISignalPathSettings)Instance).ScanMicrophonePowerModules(); }
    public TelviRixInputSelection Input { get { return ((ISignalPathInputSettings)Instance).Input; } }
    public bool IsApplicable { get { return ((ISignalPathInputSettings)Instance).IsApplicable; } }
    public InputConnector InputConnector { get { return new InputConnector(((ISignalPathInputSettings)Instance).InputConnector); } }
    public HighpassFilterMode HighpassFilter { get { return ((ISignalPathInputSettings)Instance).HighpassFilter; } set { ((ISignalPathInputSettings)Instance).HighpassFilter = value; } }
    public double HighpassFilterFrequency { get { return ((ISignalPathInputSettings)Instance).HighpassFilterFrequency; } set { ((ISignalPathInputSettings)Instance).HighpassFilterFrequency = value; } }
    public LowpassFilterModeAnalog LowpassFilterAnalog { get { return ((ISignalPathInputSettings)Instance).LowpassFilterAnalog; } set { ((ISignalPathInputSettings)Instance).LowpassFilterAnalog = value; } }
    public double LowpassFilterFrequencyAnalog { get { return ((ISignalPathInputSettings)Instance).LowpassFilterFrequencyAnalog; } set { ((ISignalPathInputSettings)Instance).LowpassFilterFrequencyAnalog = value; } }
    public AdcBandwidth LowpassFilterAnalogBandwidth { get { return ((ISignalPathInputSettings)Instance).LowpassFilterAnalogBandwidth; } set { ((ISignalPathInputSettings)Instance).LowpassFilterAnalogBandwidth = value; } }
    public LowpassFilterModeDigital LowpassFilterDigital { get { return ((ISignalPathInputSettings)Instance).LowpassFilterDigital; } set { ((ISignalPathInputSettings)Instance).LowpassFilterDigital = value; } }
    public double LowpassFilterFrequencyDigital { get { return ((ISignalPathInputSettings)Instance).LowpassFilterFrequencyDigital; } set { ((ISignalPathInputSettings)Instance).LowpassFilterFrequencyDigital = value; } }
    public SignalPathWeightingFilterType WeightingFilter { get { return ((ISignalPathInputSettings)Instance).WeightingFilter; } set { ((ISignalPathInputSettings)Instance).WeightingFilter = value; } }
    public int InputChannelCount { get { return ((ISignalPathInputSettings)Instance).InputChannelCount; } }
    public InputEqSettingsCollection InputEqChannels { get { return new InputEqSettingsCollection(((ISignalPathInputSettings)Instance).InputEqChannels); } }
    public bool AutoChannels { get { return ((ISignalPathMeasurandSettings)Instance).AutoChannels; } set { ((ISignalPathMeasurandSettings)Instance).AutoChannels = value; } }
    public MeasurandType Measure { get { return ((ISignalPathMeasurandSettings)Instance).Measure; } set { ((ISignalPathMeasurandSettings)Instance).Measure = value; } }
    public SignalPathMeasurandChannelCollection Channels { get { return new SignalPathMeasurandChannelCollection(((ISignalPathMeasurandSettings)Instance).Channels); } }
    public TedsCalibration TedsCalibration { get { return new TedsCalibration(((ISignalPathMeasurandSettings)Instance).TedsCalibration); } }
}
[GeneratedCode("API2CodeGen", "1.0.0.0")]
public sealed class BitsGraph {
    internal readonly IBitsGraph Instance;
    internal BitsGraph(IBitsGraph instance) {
        Instance = instance;
    }
    public ActiveDataBitsType BitsAnalysis { get { return Instance.BitsAnalysis; } set { Instance.BitsAnalysis = value; } }
    public int ChannelCount { get { return Instance.ChannelCount; } }
    public string[] ChannelNames { get { return Instance.ChannelNames; } }
    public int[] GetValues() { return Instance.GetValues(); }
    public void ExportData(string fileName, bool append) { Instance.ExportData(fileName, append); }
    public bool IsVisible { get { return ((IGraph)Instance).IsVisible; } }
    public GraphTitle Title { get { return new GraphTitle(((IGraph)Instance).Title); } }
    public DynamicResultGraph Result { get { return new DynamicResultGraph(((IGraph)Instance).Result); } }
    public TelviRixInputSelection Input { get { return ((IGraph)Instance).Input; } }
    public MeasurementResultType[] DerivedResultTypes { get { return ((IGraph)Instance).DerivedResultTypes; } }
    public string[] DerivedResultTypeNames { get { return ((IGraph)Instance).DerivedResultTypeNames; } }
    public DateTime TimeStamp { get { return ((IGraph)Instance).TimeStamp; } }
    public string Message { get { return ((IGraph)Instance).Message; } }
    public void Show() { ((IGraph)Instance).Show(); }
    public void Save(string filename, GraphImageType type) { ((IGraph)Instance).Save(filename, type); }
    public void Save(string filename, GraphImageType type, int width, int height) { ((IGraph)Instance).Save(filename, type, width, height); }
    public void SaveReport(string fileName, ReportExportFormat format) { ((IGraph)Instance).SaveReport(fileName, format); }
    public void CopyToClipboard() { ((IGraph)Instance).CopyToClipboard(); }
    public Graph AddDerivedResult(MeasurementResultType derivedResultType) { return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultType)); }
    public Graph AddDerivedResult(string derivedResultTypeName) { return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultTypeName)); }
    public void SetZoomPanToOriginal() { ((IGraph)Instance).SetZoomPanToOriginal(); }
    public string Name { get { return ((ISequenceResultGraph)Instance).Name; } set { ((ISequenceResultGraph)Instance).Name = value; } }
    public bool IsValid { get { return ((ISequenceResultGraph)Instance).IsValid; } }
    public MeasurementResultType ViewType { get { return ((ISequenceResultGraph)Instance).ViewType; } }
    public bool Checked { get { return ((ISequenceResultGraph)Instance).Checked; } set { ((ISequenceResultGraph)Instance).Checked = value; } }
    public bool IsSource { get { return ((ISequenceResultGraph)Instance).IsSource; } }
    public bool IsDerived { get { return ((ISequenceResultGraph)Instance).IsDerived; } }
    public bool IsDocked { get { return ((IDockableWindowBase)Instance).IsDocked; } }
    public void Dock() { ((IDockableWindowBase)Instance).Dock(); }
    public void Undock() { ((IDockableWindowBase)Instance).Undock(); }
}
[GeneratedCode("API2CodeGen", "1.0.0.0")]
public sealed class Bluetooth5Monitor {
    internal readonly IBluetooth5Monitor Instance;
    internal Bluetooth5Monitor(IBluetooth5Monitor instance) {
        Instance = instance;
    }
    public string PairedAddress { get { return Instance.PairedAddress; } }
    public string ConnectedProfile { get { return Instance.ConnectedProfile; } }
    public string GetStreamInfo(StreamInfoType infoType) { return Instance.GetStreamInfo(infoType); }
    public bool IsVisible { get { return ((ISignalMonitorWindow)Instance).IsVisible; } }
    public string Name { get { return ((ISignalMonitorWindow)Instance).Name; } }
    public void Show() { ((ISignalMonitorWindow)Instance).Show(); }
    public int UndockedWidth { get { return ((IDockableWindow)Instance).UndockedWidth; } set { ((IDockableWindow)Instance).UndockedWidth = value; } }
    public int UndockedHeight { get { return ((IDockableWindow)Instance).UndockedHeight; } set { ((IDockableWindow)Instance).UndockedHeight = value; } }
    public int UndockedLeft { get { return ((IDockableWindow)Instance).UndockedLeft; } set { ((IDockableWindow)Instance).UndockedLeft = value; } }
    public int UndockedTop { get { return ((IDockableWindow)Instance).UndockedTop; } set { ((IDockableWindow)Instance).UndockedTop = value; } }
    public void Minimize() { ((IDockableWindow)Instance).Minimize(); }
    public void Maximize() { ((IDockableWindow)Instance).Maximize(); }
    public void Restore() { ((IDockableWindow)Instance).Restore(); }
    public bool IsDocked { get { return ((IDockableWindowBase)Instance).IsDocked; } }
    public void Dock() { ((IDockableWindowBase)Instance).Dock(); }
    public void Undock() { ((IDockableWindowBase)Instance).Undock(); }
}
[GeneratedCode("API2CodeGen", "1.0.0.0")]
public sealed class BluetoothA2dpSinkSettings {
    internal readonly IBluetoothA2dpSinkSettings Instance;
    internal BluetoothA2dpSinkSettings(IBluetoothA2dpSinkSettings instance) {
        Instance = instance;
    }
    public BluetoothAvSyncReporting AvSyncReporting { get { return Instance.AvSyncReporting; } set { Instance.AvSyncReporting = value; } }
    public double AvSyncDelay { get { return Instance.AvSyncDelay; } set { Instance.AvSyncDelay = value; } }
}
}
