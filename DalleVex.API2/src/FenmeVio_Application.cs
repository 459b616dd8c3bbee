namespace DalleVex.API
{
  using System;
  using System.CodeDom.Compiler;

  [GeneratedCode("API2CodeGen", "1.0.0.0")]
  public sealed class FenmeVio_Application
  {
    internal readonly IApplication Instance;
    internal FenmeVio_Application(IApplication instance)
    {
      Instance = instance;
    }
    public FenmeVio_Application()
      : this(new FenmeVio())
    {
    }
    public FenmeVio_Application(bool updateFirmwareIfNecessary)
      : this(new FenmeVio(updateFirmwareIfNecessary))
    {
    }
    public FenmeVio_Application(string cmdLine)
      : this(new FenmeVio(cmdLine))
    {
    }
    public FenmeVio_Application(bool updateFirmwareIfNecessary, string cmdLine)
      : this(new FenmeVio(updateFirmwareIfNecessary, cmdLine))
    {
    }
    public FenmeVio_Application(TelviRixOperatingMode mode)
      : this(new FenmeVio(mode))
    {
    }
    public FenmeVio_Application(TelviRixOperatingMode mode, bool updateFirmwareIfNecessary)
      : this(new FenmeVio(mode, updateFirmwareIfNecessary))
    {
    }
    public FenmeVio_Application(TelviRixOperatingMode mode, string cmdLine)
      : this(new FenmeVio(mode, cmdLine))
    {
    }
    public FenmeVio_Application(TelviRixOperatingMode mode, bool updateFirmwareIfNecessary, string cmdLine)
      : this(new FenmeVio(mode, updateFirmwareIfNecessary, cmdLine))
    {
    }
    public string ProjectFileName { get { return Instance.ProjectFileName; } }
    public bool IsProjectModified { get { return Instance.IsProjectModified; } }
    public Sequence Sequence { get { return new Sequence(Instance.Sequence); } }
    public bool Visible { get { return Instance.Visible; } set { Instance.Visible = value; } }
    public int Width { get { return Instance.Width; } set { Instance.Width = value; } }
    public int Height { get { return Instance.Height; } set { Instance.Height = value; } }
    public int Left { get { return Instance.Left; } set { Instance.Left = value; } }
    public int Top { get { return Instance.Top; } set { Instance.Top = value; } }
    public bool IsDemoMode { get { return Instance.IsDemoMode; } }
    public VersionInfo Version { get { return new VersionInfo(Instance.Version); } }
    public double InputSampleRate { get { return Instance.InputSampleRate; } }
    public double OutputSampleRate { get { return Instance.OutputSampleRate; } }
    public double[] AnalogInputRange { get { return Instance.AnalogInputRange; } }
    public bool SignalMonitorsEnabled { get { return Instance.SignalMonitorsEnabled; } set { Instance.SignalMonitorsEnabled = value; } }
    public int ActiveSignalPathIndex { get { return Instance.ActiveSignalPathIndex; } }
    public string ActiveSignalPathName { get { return Instance.ActiveSignalPathName; } }
    public MeasurementType ActiveMeasurementType { get { return Instance.ActiveMeasurementType; } }
    public int ActiveMeasurementIndex { get { return Instance.ActiveMeasurementIndex; } }
    public string ActiveMeasurementName { get { return Instance.ActiveMeasurementName; } }
    public Measurement ActiveMeasurement { get { return new Measurement(Instance.ActiveMeasurement); } }
    public ProjectItemCollection AttachedProjectItems { get { return new ProjectItemCollection(Instance.AttachedProjectItems); } }
    public AudibleSignalMonitor AudibleSignalMonitor { get { return new AudibleSignalMonitor(Instance.AudibleSignalMonitor); } }
    public ScopeSignalMonitorWindow ScopeSignalMonitor { get { return new ScopeSignalMonitorWindow(Instance.ScopeSignalMonitor); } }
    public FFTSpectrumSignalMonitorWindow FftSpectrumSignalMonitor { get { return new FFTSpectrumSignalMonitorWindow(Instance.FftSpectrumSignalMonitor); } }
    public SignalMetersWindow SignalMeters { get { return new SignalMetersWindow(Instance.SignalMeters); } }
    public StatusBitsMonitor StatusBitsMonitor { get { return new StatusBitsMonitor(Instance.StatusBitsMonitor); } }
    public HdmiMonitor HdmiAudioInfoFramesMonitor { get { return new HdmiMonitor(Instance.HdmiAudioInfoFramesMonitor); } }
    public AuxControlMonitor AuxControlMonitor { get { return new AuxControlMonitor(Instance.AuxControlMonitor); } }
    public BluetoothMonitor BluetoothMonitor { get { return new BluetoothMonitor(Instance.BluetoothMonitor); } }
    public PdmMonitor PdmMonitor { get { return new PdmMonitor(Instance.PdmMonitor); } }
    public Pdm16Monitor Pdm16Monitor { get { return new Pdm16Monitor(Instance.Pdm16Monitor); } }
    public DigitalSerialMonitor DigitalSerialMonitor { get { return new DigitalSerialMonitor(Instance.DigitalSerialMonitor); } }
    public PsioMonitor PsioMonitor { get { return new PsioMonitor(Instance.PsioMonitor); } }
    public Bluetooth5Monitor Bluetooth5Monitor { get { return new Bluetooth5Monitor(Instance.Bluetooth5Monitor); } }
    public AnalogOutputMonitor AnalogOutputMonitor { get { return new AnalogOutputMonitor(Instance.AnalogOutputMonitor); } }
    public APException LastException { get { return Instance.LastException; } }
    public BluetoothSettings BluetoothSettings { get { return new BluetoothSettings(Instance.BluetoothSettings); } }
    public ProjectSettings ProjectSettings { get { return new ProjectSettings(Instance.ProjectSettings); } }
    public bool NavigatorVisible { get { return Instance.NavigatorVisible; } set { Instance.NavigatorVisible = value; } }
    public bool IsProjectLocked { get { return Instance.IsProjectLocked; } }
    public TelviRixOperatingMode OperatingMode { get { return Instance.OperatingMode; } set { Instance.OperatingMode = value; } }
    public BenchMode BenchMode { get { return new BenchMode(Instance.BenchMode); } }
    public string DigitalInputStreamType { get { return Instance.DigitalInputStreamType; } }
    public string DigitalInputStreamMetadata { get { return Instance.DigitalInputStreamMetadata; } }
    public bool IsProcessingSuspended { get { return Instance.IsProcessingSuspended; } }
    public Variables Variables { get { return new Variables(Instance.Variables); } }
    public TelviRix1701 TelviRix1701 { get { return new TelviRix1701(Instance.TelviRix1701); } }
    public TelviRix517Faults TelviRix517Fault { get { return new TelviRix517Faults(Instance.TelviRix517Fault); } }
    public TelviRix516Faults TelviRix516Fault { get { return new TelviRix516Faults(Instance.TelviRix516Fault); } }
    public SignalProcessing SignalProcessing { get { return new SignalProcessing(Instance.SignalProcessing); } }
    public string AuthorizationMessage { get { return Instance.AuthorizationMessage; } }
    public string ExpirationMessages { get { return Instance.ExpirationMessages; } }
    public SignalPathSetup SignalPathSetup { get { return new SignalPathSetup(Instance.SignalPathSetup); } }
    public LevelAndGainMeasurement LevelAndGain { get { return new LevelAndGainMeasurement(Instance.LevelAndGain); } }
    public ThdNMeasurement ThdN { get { return new ThdNMeasurement(Instance.ThdN); } }
    public FrequencyResponseMeasurement FrequencyResponse { get { return new FrequencyResponseMeasurement(Instance.FrequencyResponse); } }
    public SignalToNoiseRatioMeasurement SignalToNoiseRatio { get { return new SignalToNoiseRatioMeasurement(Instance.SignalToNoiseRatio); } }
    public CrosstalkOneChannelDrivenMeasurement CrosstalkOneChannelDriven { get { return new CrosstalkOneChannelDrivenMeasurement(Instance.CrosstalkOneChannelDriven); } }
    public CrosstalkOneChannelUndrivenMeasurement CrosstalkOneChannelUndriven { get { return new CrosstalkOneChannelUndrivenMeasurement(Instance.CrosstalkOneChannelUndriven); } }
    public CrosstalkCustomMeasurement CrosstalkCustom { get { return new CrosstalkCustomMeasurement(Instance.CrosstalkCustom); } }
    public InterchannelPhaseMeasurement InterchannelPhase { get { return new InterchannelPhaseMeasurement(Instance.InterchannelPhase); } }
    public DCLevelMeasurement DCLevel { get { return new DCLevelMeasurement(Instance.DCLevel); } }
    public ContinuousSweepMeasurement ContinuousSweep { get { return new ContinuousSweepMeasurement(Instance.ContinuousSweep); } }
    public BandpassFrequencySweepMeasurement BandpassFrequencySweep { get { return new BandpassFrequencySweepMeasurement(Instance.BandpassFrequencySweep); } }
    public SteppedFrequencySweepMeasurement SteppedFrequencySweep { get { return new SteppedFrequencySweepMeasurement(Instance.SteppedFrequencySweep); } }
    public SteppedLevelSweepMeasurement SteppedLevelSweep { get { return new SteppedLevelSweepMeasurement(Instance.SteppedLevelSweep); } }
    public BandpassLevelSweepMeasurement BandpassLevelSweep { get { return new BandpassLevelSweepMeasurement(Instance.BandpassLevelSweep); } }
    public SignalAnalyzerMeasurement SignalAnalyzer { get { return new SignalAnalyzerMeasurement(Instance.SignalAnalyzer); } }
    public MeasurementRecorderMeasurement MeasurementRecorder { get { return new MeasurementRecorderMeasurement(Instance.MeasurementRecorder); } }
    public MetadataRecorderMeasurement MetadataRecorder { get { return new MetadataRecorderMeasurement(Instance.MetadataRecorder); } }
    public MultitoneAnalyzerMeasurement MultitoneAnalyzer { get { return new MultitoneAnalyzerMeasurement(Instance.MultitoneAnalyzer); } }
    public RegulatedFrequencySweepMeasurement RegulatedFrequencySweep { get { return new RegulatedFrequencySweepMeasurement(Instance.RegulatedFrequencySweep); } }
    public MaxOutputMeasurement MaxOutput { get { return new MaxOutputMeasurement(Instance.MaxOutput); } }
    public MaxOutputBurstMeasurement MaxOutputBurst { get { return new MaxOutputBurstMeasurement(Instance.MaxOutputBurst); } }
    public CmrrMeasurement Cmrr { get { return new CmrrMeasurement(Instance.Cmrr); } }
    public CmrrIecMeasurement CmrrIec { get { return new CmrrIecMeasurement(Instance.CmrrIec); } }
    public NoiseMeasurement Noise { get { return new NoiseMeasurement(Instance.Noise); } }
    public FrequencyMeasurement Frequency { get { return new FrequencyMeasurement(Instance.Frequency); } }
    public DigitalErrorRateMeasurement DigitalErrorRate { get { return new DigitalErrorRateMeasurement(Instance.DigitalErrorRate); } }
    public DynamicRangeMeasurement DynamicRange { get { return new DynamicRangeMeasurement(Instance.DynamicRange); } }
    public AcousticResponseMeasurement AcousticResponse { get { return new AcousticResponseMeasurement(Instance.AcousticResponse); } }
    public DimImdMeasurement DimImd { get { return new DimImdMeasurement(Instance.DimImd); } }
    public ImdMeasurement Imd { get { return new ImdMeasurement(Instance.Imd); } }
    public ImdLevelSweepMeasurement ImdLevelSweep { get { return new ImdLevelSweepMeasurement(Instance.ImdLevelSweep); } }
    public DimLevelSweepMeasurement DimLevelSweep { get { return new DimLevelSweepMeasurement(Instance.DimLevelSweep); } }
    public BandpassLevelMeasurement BandpassLevel { get { return new BandpassLevelMeasurement(Instance.BandpassLevel); } }
    public PassFailMeasurement PassFail { get { return new PassFailMeasurement(Instance.PassFail); } }
    public SinadMeasurement Sinad { get { return new SinadMeasurement(Instance.Sinad); } }
    public QpeakNoiseMeasurement QpeakNoise { get { return new QpeakNoiseMeasurement(Instance.QpeakNoise); } }
    public NoiseRecorderMeasurement NoiseRecorder { get { return new NoiseRecorderMeasurement(Instance.NoiseRecorder); } }
    public ImdFrequencySweepMeasurement ImdFrequencySweep { get { return new ImdFrequencySweepMeasurement(Instance.ImdFrequencySweep); } }
    public CrosstalkFrequencySweepOneChannelUndrivenMeasurement CrosstalkFrequencySweepOneChannelUndriven { get { return new CrosstalkFrequencySweepOneChannelUndrivenMeasurement(Instance.CrosstalkFrequencySweepOneChannelUndriven); } }
    public CrosstalkFrequencySweepOneChannelDrivenMeasurement CrosstalkFrequencySweepOneChannelDriven { get { return new CrosstalkFrequencySweepOneChannelDrivenMeasurement(Instance.CrosstalkFrequencySweepOneChannelDriven); } }
    public CrosstalkFrequencySweepCustomMeasurement CrosstalkFrequencySweepCustom { get { return new CrosstalkFrequencySweepCustomMeasurement(Instance.CrosstalkFrequencySweepCustom); } }
    public PsrMeasurement Psr { get { return new PsrMeasurement(Instance.Psr); } }
    public PsrSweepMeasurement PsrSweep { get { return new PsrSweepMeasurement(Instance.PsrSweep); } }
    public PesqMeasurement Pesq { get { return new PesqMeasurement(Instance.Pesq); } }
    public PesqAverageMeasurement PesqAverage { get { return new PesqAverageMeasurement(Instance.PesqAverage); } }
    public PolqaMeasurement Polqa { get { return new PolqaMeasurement(Instance.Polqa); } }
    public PolqaAverageMeasurement PolqaAverage { get { return new PolqaAverageMeasurement(Instance.PolqaAverage); } }
    public CompareEncodedBitstreamMeasurement CompareEncodedBitstream { get { return new CompareEncodedBitstreamMeasurement(Instance.CompareEncodedBitstream); } }
    public DcLevelSweepMeasurement DcLevelSweep { get { return new DcLevelSweepMeasurement(Instance.DcLevelSweep); } }
    public VddRampMeasurement VddRamp { get { return new VddRampMeasurement(Instance.VddRamp); } }
    public ModulatedNoiseMeasurement ModulatedNoise { get { return new ModulatedNoiseMeasurement(Instance.ModulatedNoise); } }
    public ImpedanceThieleSmallMeasurement ImpedanceThieleSmall { get { return new ImpedanceThieleSmallMeasurement(Instance.ImpedanceThieleSmall); } }
    public LoudspeakerProductionTestMeasurement LoudspeakerProductionTest { get { return new LoudspeakerProductionTestMeasurement(Instance.LoudspeakerProductionTest); } }
    public DcLevelDcxMeasurement DcLevelDcx { get { return new DcLevelDcxMeasurement(Instance.DcLevelDcx); } }
    public ResistanceDcxMeasurement ResistanceDcx { get { return new ResistanceDcxMeasurement(Instance.ResistanceDcx); } }
    public JitterFrequencySweepMeasurement JitterFrequencySweep { get { return new JitterFrequencySweepMeasurement(Instance.JitterFrequencySweep); } }
    public JitterLevelSweepMeasurement JitterLevelSweep { get { return new JitterLevelSweepMeasurement(Instance.JitterLevelSweep); } }
    public LevelRatioMeasurement LevelRatio { get { return new LevelRatioMeasurement(Instance.LevelRatio); } }
    public SampleRateMeasurement SampleRate { get { return new SampleRateMeasurement(Instance.SampleRate); } }
    public TedsDataMeasurement TedsData { get { return new TedsDataMeasurement(Instance.TedsData); } }
    public SignalAcquisitionMeasurement SignalAcquisition { get { return new SignalAcquisitionMeasurement(Instance.SignalAcquisition); } }
    public DutDelayMeasurement DutDelay { get { return new DutDelayMeasurement(Instance.DutDelay); } }
    public TransferFunctionMeasurement TransferFunction { get { return new TransferFunctionMeasurement(Instance.TransferFunction); } }
    public AnsiS322ImdFrequencySweepMeasurement AnsiS322ImdFrequencySweep { get { return new AnsiS322ImdFrequencySweepMeasurement(Instance.AnsiS322ImdFrequencySweep); } }
    public Iec60118ImdFrequencySweepMeasurement Iec60118ImdFrequencySweep { get { return new Iec60118ImdFrequencySweepMeasurement(Instance.Iec60118ImdFrequencySweep); } }
    public DelayCalibrationMeasurement DelayCalibration { get { return new DelayCalibrationMeasurement(Instance.DelayCalibration); } }
    public DelayChirpCalibrationMeasurement DelayChirpCalibration { get { return new DelayChirpCalibrationMeasurement(Instance.DelayChirpCalibration); } }
    public void OpenProject(string fileName)
    {
      Instance.OpenProject(fileName);
    }
    public void SaveProject(string fileName)
    {
      Instance.SaveProject(fileName);
    }
    public void ShowMeasurement(string signalPath, string measurement)
    {
      Instance.ShowMeasurement(signalPath, measurement);
    }
    public void ShowMeasurement(string signalPath, int measurement)
    {
      Instance.ShowMeasurement(signalPath, measurement);
    }
    public void ShowMeasurement(int signalPath, int measurement)
    {
      Instance.ShowMeasurement(signalPath, measurement);
    }
    public void ShowMeasurement(int signalPath, string measurement)
    {
      Instance.ShowMeasurement(signalPath, measurement);
    }
    public void Minimize()
    {
      Instance.Minimize();
    }
    public void Maximize()
    {
      Instance.Maximize();
    }
    public void Restore()
    {
      Instance.Restore();
    }
    public void Exit()
    {
      Instance.Exit();
    }
    public double GetInputSampleRate(TelviRixInputSelection input)
    {
      return Instance.GetInputSampleRate(input);
    }
    public void ClearLastException()
    {
      Instance.ClearLastException();
    }
    public void CancelOperation()
    {
      Instance.CancelOperation();
    }
    public void CreateNewProject()
    {
      Instance.CreateNewProject();
    }
    public SignalPath AddSignalPath()
    {
      return new SignalPath(Instance.AddSignalPath());
    }
    public void DeleteSignalPath(int index)
    {
      Instance.DeleteSignalPath(index);
    }
    public void DeleteSignalPath(string name)
    {
      Instance.DeleteSignalPath(name);
    }
    public Measurement AddMeasurement(int signalPathIndex, MeasurementType measurementType)
    {
      return new Measurement(Instance.AddMeasurement(signalPathIndex, measurementType));
    }
    public Measurement AddMeasurement(string signalPathName, MeasurementType measurementType)
    {
      return new Measurement(Instance.AddMeasurement(signalPathName, measurementType));
    }
    public Measurement AddMeasurement(int signalPathIndex, string measurementName)
    {
      return new Measurement(Instance.AddMeasurement(signalPathIndex, measurementName));
    }
    public Measurement AddMeasurement(string signalPathName, string measurementName)
    {
      return new Measurement(Instance.AddMeasurement(signalPathName, measurementName));
    }
    public Measurement AddMeasurement(int signalPathIndex, int insertPosition, MeasurementType measurementType)
    {
      return new Measurement(Instance.AddMeasurement(signalPathIndex, insertPosition, measurementType));
    }
    public Measurement AddMeasurement(string signalPathName, int insertPosition, MeasurementType measurementType)
    {
      return new Measurement(Instance.AddMeasurement(signalPathName, insertPosition, measurementType));
    }
    public Measurement AddMeasurement(int signalPathIndex, int insertPosition, string measurementName)
    {
      return new Measurement(Instance.AddMeasurement(signalPathIndex, insertPosition, measurementName));
    }
    public Measurement AddMeasurement(string signalPathName, int insertPosition, string measurementName)
    {
      return new Measurement(Instance.AddMeasurement(signalPathName, insertPosition, measurementName));
    }
    public string[] GetAllMeasurementNames()
    {
      return Instance.GetAllMeasurementNames();
    }
    public void DeleteMeasurement(int signalPathIndex, int measurementIndex)
    {
      Instance.DeleteMeasurement(signalPathIndex, measurementIndex);
    }
    public void DeleteMeasurement(int signalPathIndex, string measurementName)
    {
      Instance.DeleteMeasurement(signalPathIndex, measurementName);
    }
    public void DeleteMeasurement(string signalPathName, int measurementIndex)
    {
      Instance.DeleteMeasurement(signalPathName, measurementIndex);
    }
    public void DeleteMeasurement(string signalPathName, string measurementName)
    {
      Instance.DeleteMeasurement(signalPathName, measurementName);
    }
    public Graph AddResult(int signalPathIndex, int measurementIndex, MeasurementResultType resultType)
    {
      return new Graph(Instance.AddResult(signalPathIndex, measurementIndex, resultType));
    }
    public Graph AddResult(int signalPathIndex, int measurementIndex, MeasurementResultType resultType, int inputIndex)
    {
      return new Graph(Instance.AddResult(signalPathIndex, measurementIndex, resultType, inputIndex));
    }
    public Graph AddResult(int signalPathIndex, string measurementName, MeasurementResultType resultType)
    {
      return new Graph(Instance.AddResult(signalPathIndex, measurementName, resultType));
    }
    public Graph AddResult(int signalPathIndex, string measurementName, MeasurementResultType resultType, int inputIndex)
    {
      return new Graph(Instance.AddResult(signalPathIndex, measurementName, resultType, inputIndex));
    }
    public Graph AddResult(string signalPathName, int measurementIndex, MeasurementResultType resultType)
    {
      return new Graph(Instance.AddResult(signalPathName, measurementIndex, resultType));
    }
    public Graph AddResult(string signalPathName, int measurementIndex, MeasurementResultType resultType, int inputIndex)
    {
      return new Graph(Instance.AddResult(signalPathName, measurementIndex, resultType, inputIndex));
    }
    public Graph AddResult(string signalPathName, string measurementName, MeasurementResultType resultType)
    {
      return new Graph(Instance.AddResult(signalPathName, measurementName, resultType));
    }
    public Graph AddResult(string signalPathName, string measurementName, MeasurementResultType resultType, int inputIndex)
    {
      return new Graph(Instance.AddResult(signalPathName, measurementName, resultType, inputIndex));
    }
    public void DeleteResult(int signalPathIndex, int measurementIndex, int resultIndex)
    {
      Instance.DeleteResult(signalPathIndex, measurementIndex, resultIndex);
    }
    public void DeleteResult(string signalPathName, string measurementName, string resultName)
    {
      Instance.DeleteResult(signalPathName, measurementName, resultName);
    }
    public void DeleteResult(string signalPathName, string measurementName, int resultIndex)
    {
      Instance.DeleteResult(signalPathName, measurementName, resultIndex);
    }
    public void DeleteResult(int signalPathIndex, string measurementName, int resultIndex)
    {
      Instance.DeleteResult(signalPathIndex, measurementName, resultIndex);
    }
    public void DeleteResult(int signalPathIndex, string measurementName, string resultName)
    {
      Instance.DeleteResult(signalPathIndex, measurementName, resultName);
    }
    public void DeleteResult(string signalPathName, int measurementIndex, int resultIndex)
    {
      Instance.DeleteResult(signalPathName, measurementIndex, resultIndex);
    }
    public void DeleteResult(string signalPathName, int measurementIndex, string resultName)
    {
      Instance.DeleteResult(signalPathName, measurementIndex, resultName);
    }
    public StateChangeCollection CreateStateChangeCollection()
    {
      return new StateChangeCollection(Instance.CreateStateChangeCollection());
    }
    public void DeleteUncheckedItems(bool deleteSignalPaths, bool deleteMeasurements, bool deleteResults, bool deleteSequenceSteps)
    {
      Instance.DeleteUncheckedItems(deleteSignalPaths, deleteMeasurements, deleteResults, deleteSequenceSteps);
    }
    public void LockProject(string password, bool productionTest, bool showApplicationWindow)
    {
      Instance.LockProject(password, productionTest, showApplicationWindow);
    }
    public void UnlockProject(string password)
    {
      Instance.UnlockProject(password);
    }
    public void CopySignalPathToClipboard(string signalPath)
    {
      Instance.CopySignalPathToClipboard(signalPath);
    }
    public void CopySignalPathToClipboard(int signalPath)
    {
      Instance.CopySignalPathToClipboard(signalPath);
    }
    public void CopyMeasurementToClipboard(string signalPath, string measurement)
    {
      Instance.CopyMeasurementToClipboard(signalPath, measurement);
    }
    public void CopyMeasurementToClipboard(int signalPath, string measurement)
    {
      Instance.CopyMeasurementToClipboard(signalPath, measurement);
    }
    public void CopyMeasurementToClipboard(string signalPath, int measurement)
    {
      Instance.CopyMeasurementToClipboard(signalPath, measurement);
    }
    public void CopyMeasurementToClipboard(int signalPath, int measurement)
    {
      Instance.CopyMeasurementToClipboard(signalPath, measurement);
    }
    public void PasteFromClipboard()
    {
      Instance.PasteFromClipboard();
    }
    public void SuspendProcessing()
    {
      Instance.SuspendProcessing();
    }
    public void ResumeProcessing()
    {
      Instance.ResumeProcessing();
    }
    public void ApplyLicenseFile(string licenseFileName)
    {
      Instance.ApplyLicenseFile(licenseFileName);
    }
  }
}
