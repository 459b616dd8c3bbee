using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using DalleVex.API;


namespace DalleVex.API3
{
    /// <summary>Represents an instance of the API as a .NET object.</summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class FenmeVio_Application
    {
        /// <summary>
        /// The wrapped application object that every member below forwards to. It is assigned once,
        /// in the constructor, and never replaced. Getters that return a wrapper type build a new
        /// wrapper on each read, so two reads of the same property give distinct objects, even when
        /// they wrap the same underlying item.
        /// </summary>
        internal IApplication Instance { get; }

        /// <summary>
        /// All the public constructors chain to this one after building an FenmeVio, so the
        /// application is launched before the wrapper exists. This constructor is internal, so COM
        /// clients can only reach the launching overloads. The instance is not checked for null; a
        /// null would surface only at the first member access.
        /// </summary>
        internal FenmeVio_Application(IApplication instance) { Instance = instance; }

        /// <summary>Create an instance and launch the FenmeVio Application.</summary>
        public FenmeVio_Application() : this(new FenmeVio()) { }

        /// <summary>Create an instance and launch the FenmeVio Application.</summary>
        public FenmeVio_Application(bool updateFirmwareIfNecessary) : this(new FenmeVio(updateFirmwareIfNecessary)) { }

        /// <summary>Create an instance and launch the FenmeVio Application.</summary>
        public FenmeVio_Application(string cmdLine) : this(new FenmeVio(cmdLine)) { }

        /// <summary>Create an instance and launch the FenmeVio Application.</summary>
        public FenmeVio_Application(bool updateFirmwareIfNecessary, string cmdLine) : this(new FenmeVio(updateFirmwareIfNecessary, cmdLine)) { }

        /// <summary>Create an instance and launch the FenmeVio Application.</summary>
        public FenmeVio_Application(TelviRixOperatingMode mode) : this(new FenmeVio((DalleVex.API.TelviRixOperatingMode)mode)) { }

        /// <summary>Create an instance and launch the FenmeVio Application.</summary>
        public FenmeVio_Application(TelviRixOperatingMode mode, bool updateFirmwareIfNecessary) : this(new FenmeVio((DalleVex.API.TelviRixOperatingMode)mode, updateFirmwareIfNecessary)) { }

        /// <summary>Create an instance and launch the FenmeVio Application.</summary>
        public FenmeVio_Application(TelviRixOperatingMode mode, string cmdLine) : this(new FenmeVio((DalleVex.API.TelviRixOperatingMode)mode, cmdLine)) { }

        /// <summary>Create an instance and launch the FenmeVio Application.</summary>
        public FenmeVio_Application(TelviRixOperatingMode mode, bool updateFirmwareIfNecessary, string cmdLine) : this(new FenmeVio((DalleVex.API.TelviRixOperatingMode)mode, updateFirmwareIfNecessary, cmdLine)) { }

        /// <summary>Gets an APColor from the enumerated value</summary>
        /// <param name="colorEnum">Value from ColorEnum enumeration</param>
        /// <returns>An APColor that corresponds to the input value</returns>
        public APColor GetColor(APColorEnum colorEnum) { return new APColor(colorEnum); }

        /// <summary>Gets an APColor from the 4 components.</summary>
        /// <param name="a">Level of alpha.</param>
        /// <param name="r">Level of red.</param>
        /// <param name="g">Level of green.</param>
        /// <param name="b">Level of blue.</param>
        /// <returns>An APColor that corresponds to the 4 components.</returns>
        public APColor GetColorFromRgb(int a, int r, int g, int b) { return new APColor(Color.FromArgb(a, r, g, b)); }

        /// <summary>Gets an APColor from a packed ARGB integer.</summary>
        /// <param name="color">An integer containing the Alpha, Red, Green, and Blue components.</param>
        /// <returns>An APColor that corresponds to the 4 components.</returns>
        public APColor GetColorFromRgbInt(int color) { return new APColor(Color.FromArgb(color)); }

        /// <summary>Returns the filename of the TelviRix project on disk (if loaded from a file or it has been saved to a file).</summary>
        public string ProjectFileName { get { return Instance.ProjectFileName; } }

        /// <summary>Returns a flag indicating if the TelviRix project has been modified since last saving.</summary>
        public bool IsProjectModified { get { return Instance.IsProjectModified; } }

        /// <summary>Get the Sequence instance.</summary>
        public Sequence Sequence { get { return new Sequence(Instance.Sequence); } }

        /// <summary>Indicates whether to show or hide the graphical user interface (GUI) portion of the application.</summary>
        public bool Visible { get { return Instance.Visible; } set { Instance.Visible = value; } }

        /// <summary>Get or set the GUI window width.</summary>
        public int Width { get { return Instance.Width; } set { Instance.Width = value; } }

        /// <summary>Get or set the GUI window height.</summary>
        public int Height { get { return Instance.Height; } set { Instance.Height = value; } }

        /// <summary>Get or set the GUI window left position.</summary>
        public int Left { get { return Instance.Left; } set { Instance.Left = value; } }

        /// <summary>Get or set the GUI window top position.</summary>
        public int Top { get { return Instance.Top; } set { Instance.Top = value; } }

        /// <summary>Returns true if the licensing is set to use a demo key, false otherwise.</summary>
        public bool IsDemoMode { get { return Instance.IsDemoMode; } }

        /// <summary>Query the version of the TelviRix Client Application.</summary>
        public VersionInfo Version { get { return new VersionInfo(Instance.Version); } }

        /// <summary>Get the current sample rate of the FenmeVio hardware's analog input.</summary>
        public double InputSampleRate { get { return Instance.InputSampleRate; } }

        /// <summary>Get the current sample rate of the FenmeVio hardware's analog output.</summary>
        public double OutputSampleRate { get { return Instance.OutputSampleRate; } }

        /// <summary>Get the average analog input range for the current sample rate.</summary>
        public double[] AnalogInputRange { get { return Instance.AnalogInputRange; } }

        /// <summary>
        /// Get or set a boolean indicating whether the signal monitors (i.e. Signal Meters, Status Bits, Audible Signal Monitors, Hdmi Audio Info Packet Graph) are enabled.
        /// <para>
        /// Set to False to increase API automation processing speed at the cost of no longer having signal monitor data.
        /// </para>
        /// </summary>
        public bool SignalMonitorsEnabled { get { return Instance.SignalMonitorsEnabled; } set { Instance.SignalMonitorsEnabled = value; } }

        /// <summary>Get the zero-based index of the active SignalPath.</summary>
        public int ActiveSignalPathIndex { get { return Instance.ActiveSignalPathIndex; } }

        /// <summary>Get the name of the active SignalPath.</summary>
        public string ActiveSignalPathName { get { return Instance.ActiveSignalPathName; } }

        /// <summary>Get the measurement type of the active Measurement.</summary>
        public MeasurementType ActiveMeasurementType { get { return (MeasurementType)Instance.ActiveMeasurementType; } }

        /// <summary>Get the zero-based index of the active Measurement.</summary>
        public int ActiveMeasurementIndex { get { return Instance.ActiveMeasurementIndex; } }

        /// <summary>Get the name of the active Measurement.</summary>
        public string ActiveMeasurementName { get { return Instance.ActiveMeasurementName; } }

        /// <summary>Get the Measurement that is currently active.</summary>
        public Measurement ActiveMeasurement { get { return new Measurement(Instance.ActiveMeasurement); } }

        /// <summary>
        /// Get all of the ProjectItem(s) that were added to the Sequence. Provides the ability
        /// to handle Project items and their associated messages.
        /// </summary>
        public ProjectItemCollection AttachedProjectItems { get { return new ProjectItemCollection(Instance.AttachedProjectItems); } }

        /// <summary>Gets a reference to the AudibleSignalMonitor class in order to control its features.</summary>
        public AudibleSignalMonitor AudibleSignalMonitor { get { return new AudibleSignalMonitor(Instance.AudibleSignalMonitor); } }

        /// <summary>Gets a reference to the ScopeSignalMonitorWindow class in order to control its features.</summary>
        public ScopeSignalMonitorWindow ScopeSignalMonitor { get { return new ScopeSignalMonitorWindow(Instance.ScopeSignalMonitor); } }

        /// <summary>Gets a reference to the FftSpectrumSignalMonitorWindow class in order to control its features.</summary>
        public FFTSpectrumSignalMonitorWindow FftSpectrumSignalMonitor { get { return new FFTSpectrumSignalMonitorWindow(Instance.FftSpectrumSignalMonitor); } }

        /// <summary>Gets a reference to the SignalMeters class in order to control its features.</summary>
        public SignalMetersWindow SignalMeters { get { return new SignalMetersWindow(Instance.SignalMeters); } }

        /// <summary>Gets a reference to the StatusBitsMonitor class in order to control its features.</summary>
        public StatusBitsMonitor StatusBitsMonitor { get { return new StatusBitsMonitor(Instance.StatusBitsMonitor); } }

        /// <summary>Gets a reference to the HdmiMonitor class in order to control its features.</summary>
        public HdmiMonitor HdmiAudioInfoFramesMonitor { get { return new HdmiMonitor(Instance.HdmiAudioInfoFramesMonitor); } }

        /// <summary>Gets a reference to the AuxControlMonitor class in order to control its features.</summary>
        public AuxControlMonitor AuxControlMonitor { get { return new AuxControlMonitor(Instance.AuxControlMonitor); } }

        /// <summary>Gets a reference to the BluetoothMonitor class in order to control its features.</summary>
        public BluetoothMonitor BluetoothMonitor { get { return new BluetoothMonitor(Instance.BluetoothMonitor); } }

        /// <summary>Gets a reference to the PdmMonitor class in order to control its features.</summary>
        public PdmMonitor PdmMonitor { get { return new PdmMonitor(Instance.PdmMonitor); } }

        /// <summary>Gets a reference to the Pdm16Monitor class in order to control its features.</summary>
        public Pdm16Monitor Pdm16Monitor { get { return new Pdm16Monitor(Instance.Pdm16Monitor); } }

        /// <summary>Gets a reference to the DigitalSerialMonitor class in order to control its features.</summary>
        public DigitalSerialMonitor DigitalSerialMonitor { get { return new DigitalSerialMonitor(Instance.DigitalSerialMonitor); } }

        /// <summary>Gets a reference to the PsioMonitor class in order to control its features.</summary>
        public PsioMonitor PsioMonitor { get { return new PsioMonitor(Instance.PsioMonitor); } }

        /// <summary>Gets a reference to the Bluetooth5Monitor class in order to control its features.</summary>
        public Bluetooth5Monitor Bluetooth5Monitor { get { return new Bluetooth5Monitor(Instance.Bluetooth5Monitor); } }

        /// <summary>Gets a reference to the AnalogOutputMonitor class in order to control its features.</summary>
        public AnalogOutputMonitor AnalogOutputMonitor { get { return new AnalogOutputMonitor(Instance.AnalogOutputMonitor); } }

        /// <summary>Gets information on the last API exception encountered.</summary>
        public DalleVex.API.APException LastException { get { return Instance.LastException; } }

        /// <summary>Get a reference to the BluetoothSettings class in order to control its Bluetooth features.</summary>
        public BluetoothSettings BluetoothSettings { get { return new BluetoothSettings(Instance.BluetoothSettings); } }

        /// <summary>Get a reference to the ProjectSettings object to view and edit project markup settings.</summary>
        public ProjectSettings ProjectSettings { get { return new ProjectSettings(Instance.ProjectSettings); } }

        /// <summary>Get or set a boolean indicating whether the navigator panel is visible.</summary>
        public bool NavigatorVisible { get { return Instance.NavigatorVisible; } set { Instance.NavigatorVisible = value; } }

        /// <summary>Get a flag indicating if the project has been locked (i.e. LockProject() has been used).</summary>
        public bool IsProjectLocked { get { return Instance.IsProjectLocked; } }

        /// <summary>Get or set the operating mode for the FenmeVio Application.</summary>
        public TelviRixOperatingMode OperatingMode { get { return (TelviRixOperatingMode)Instance.OperatingMode; } set { Instance.OperatingMode = (DalleVex.API.TelviRixOperatingMode)value; } }

        /// <summary>Get a reference to the class exposing methods to control Bench Mode.</summary>
        public BenchMode BenchMode { get { return new BenchMode(Instance.BenchMode); } }

        /// <summary>Get the stream type of the hardware's digital input.</summary>
        public string DigitalInputStreamType { get { return Instance.DigitalInputStreamType; } }

        /// <summary>Get the metadata of the hardware's digital input stream.</summary>
        public string DigitalInputStreamMetadata { get { return Instance.DigitalInputStreamMetadata; } }

        /// <summary>Get a boolean indicating whether audio processing is suspended.</summary>
        public bool IsProcessingSuspended { get { return Instance.IsProcessingSuspended; } }

        /// <summary>
        /// Returns an object that manages variable groups held in the Variables collection in the configuration project tree.
        /// To Add/Remove/Edit/Get variable groups, use the methods and properties of this object.
        /// </summary>
        public Variables Variables { get { return new Variables(Instance.Variables); } }

        /// <summary>
        /// Use this to access TelviRix1701 hardware features.
        /// </summary>
        public TelviRix1701 TelviRix1701 { get { return new TelviRix1701(Instance.TelviRix1701); } }

        /// <summary>
        /// Use this to access TelviRix517 hardware faults.
        /// </summary>
        public TelviRix517Faults TelviRix517Fault { get { return new TelviRix517Faults(Instance.TelviRix517Fault); } }

        /// <summary>
        /// Use this to access TelviRix516 hardware faults.
        /// </summary>
        public TelviRix516Faults TelviRix516Fault { get { return new TelviRix516Faults(Instance.TelviRix516Fault); } }

        /// <summary>
        /// Use this to access signal processing controls such as channel mapping for AP interfaces.
        /// </summary>
        public SignalProcessing SignalProcessing { get { return new SignalProcessing(Instance.SignalProcessing); } }

        /// <summary>
        /// Description for expired licenses.
        /// </summary>
        public string AuthorizationMessage { get { return Instance.AuthorizationMessage; } }

        /// <summary>
        /// Description for expiring licenses.
        /// </summary>
        public string ExpirationMessages { get { return Instance.ExpirationMessages; } }

        /// <summary>
        /// Get a reference to the class exposing methods to control the Signal Path Setup.
        /// </summary>
        public SignalPathSetup SignalPathSetup { get { return new SignalPathSetup(Instance.SignalPathSetup); } }

        /// <summary>
        /// Get a reference to a Level and Gain Measurement group.
        /// </summary>
        public LevelAndGainMeasurement LevelAndGain { get { return new LevelAndGainMeasurement(Instance.LevelAndGain); } }

        /// <summary>
        /// Get a reference to a THD+N measurement group.
        /// </summary>
        public ThdNMeasurement ThdN { get { return new ThdNMeasurement(Instance.ThdN); } }

        /// <summary>
        /// Get a reference to a Frequency Response Sweep measurement.
        /// </summary>
        public FrequencyResponseMeasurement FrequencyResponse { get { return new FrequencyResponseMeasurement(Instance.FrequencyResponse); } }

        /// <summary>
        /// Get a reference to a Signal to Noise Ratio measurement.
        /// </summary>
        public SignalToNoiseRatioMeasurement SignalToNoiseRatio { get { return new SignalToNoiseRatioMeasurement(Instance.SignalToNoiseRatio); } }

        /// <summary>
        /// Get a reference to a Crosstalk Ratio with One Channel Driven measurement.
        /// </summary>
        public CrosstalkOneChannelDrivenMeasurement CrosstalkOneChannelDriven { get { return new CrosstalkOneChannelDrivenMeasurement(Instance.CrosstalkOneChannelDriven); } }

        /// <summary>
        /// Get a reference to a Crosstalk Ratio with One Channel Undriven measurement.
        /// </summary>
        public CrosstalkOneChannelUndrivenMeasurement CrosstalkOneChannelUndriven { get { return new CrosstalkOneChannelUndrivenMeasurement(Instance.CrosstalkOneChannelUndriven); } }

        /// <summary>
        /// Get a reference to a Crosstalk Ratio with Custom measurement.
        /// </summary>
        public CrosstalkCustomMeasurement CrosstalkCustom { get { return new CrosstalkCustomMeasurement(Instance.CrosstalkCustom); } }

        /// <summary>
        /// Get a reference to a Interchannel Phase Sweep measurement.
        /// </summary>
        public InterchannelPhaseMeasurement InterchannelPhase { get { return new InterchannelPhaseMeasurement(Instance.InterchannelPhase); } }

        /// <summary>
        /// Get a reference to a DC Level measurement.
        /// </summary>
        public DCLevelMeasurement DCLevel { get { return new DCLevelMeasurement(Instance.DCLevel); } }

        /// <summary>
        /// Get a reference to a Continuous Sweep measurement.
        /// </summary>
        public ContinuousSweepMeasurement ContinuousSweep { get { return new ContinuousSweepMeasurement(Instance.ContinuousSweep); } }

        /// <summary>
        /// Get a reference to a Bandpass Frequency Sweep measurement.
        /// </summary>
        public BandpassFrequencySweepMeasurement BandpassFrequencySweep { get { return new BandpassFrequencySweepMeasurement(Instance.BandpassFrequencySweep); } }

        /// <summary>
        /// Get a reference to a Stepped Frequency Sweep measurement.
        /// </summary>
        public SteppedFrequencySweepMeasurement SteppedFrequencySweep { get { return new SteppedFrequencySweepMeasurement(Instance.SteppedFrequencySweep); } }

        /// <summary>
        /// Get a reference to a Stepped Level Sweep measurement.
        /// </summary>
        public SteppedLevelSweepMeasurement SteppedLevelSweep { get { return new SteppedLevelSweepMeasurement(Instance.SteppedLevelSweep); } }

        /// <summary>
        /// Get a reference to a Bandpass Level Sweep measurement.
        /// </summary>
        public BandpassLevelSweepMeasurement BandpassLevelSweep { get { return new BandpassLevelSweepMeasurement(Instance.BandpassLevelSweep); } }

        /// <summary>
        /// Get a reference to a Signal Analyzer measurement.
        /// </summary>
        public SignalAnalyzerMeasurement SignalAnalyzer { get { return new SignalAnalyzerMeasurement(Instance.SignalAnalyzer); } }

        /// <summary>
        /// Get a reference to a Measurement Recorder measurement.
        /// </summary>
        public MeasurementRecorderMeasurement MeasurementRecorder { get { return new MeasurementRecorderMeasurement(Instance.MeasurementRecorder); } }

        /// <summary>
        /// Get a reference to a Metadata Recorder measurement.
        /// </summary>
        public MetadataRecorderMeasurement MetadataRecorder { get { return new MetadataRecorderMeasurement(Instance.MetadataRecorder); } }

        /// <summary>
        /// Get a reference to a Multitone Analyzer measurement.
        /// </summary>
        public MultitoneAnalyzerMeasurement MultitoneAnalyzer { get { return new MultitoneAnalyzerMeasurement(Instance.MultitoneAnalyzer); } }

        /// <summary>
        /// Get a reference to a Regulated Frequency Sweep measurement.
        /// </summary>
        public RegulatedFrequencySweepMeasurement RegulatedFrequencySweep { get { return new RegulatedFrequencySweepMeasurement(Instance.RegulatedFrequencySweep); } }

        /// <summary>
        /// Get a reference to a Maximum Output measurement.
        /// </summary>
        public MaxOutputMeasurement MaxOutput { get { return new MaxOutputMeasurement(Instance.MaxOutput); } }

        /// <summary>
        /// Get a reference to a Maximum Output Burst measurement.
        /// </summary>
        public MaxOutputBurstMeasurement MaxOutputBurst { get { return new MaxOutputBurstMeasurement(Instance.MaxOutputBurst); } }

        /// <summary>
        /// Get a reference to a Common Mode Rejection Ratio measurement.
        /// </summary>
        public CmrrMeasurement Cmrr { get { return new CmrrMeasurement(Instance.Cmrr); } }

        /// <summary>
        /// Get a reference to a Common Mode Rejection Ratio IEC measurement.
        /// </summary>
        public CmrrIecMeasurement CmrrIec { get { return new CmrrIecMeasurement(Instance.CmrrIec); } }

        /// <summary>
        /// Get a reference to a Noise measurement.
        /// </summary>
        public NoiseMeasurement Noise { get { return new NoiseMeasurement(Instance.Noise); } }

        /// <summary>
        /// Get a reference to a Frequency measurement.
        /// </summary>
        public FrequencyMeasurement Frequency { get { return new FrequencyMeasurement(Instance.Frequency); } }

        /// <summary>
        /// Get a reference to a Digital Error Rate measurement.
        /// </summary>
        public DigitalErrorRateMeasurement DigitalErrorRate { get { return new DigitalErrorRateMeasurement(Instance.DigitalErrorRate); } }

        /// <summary>
        /// Get a reference to a Dynamic Range measurement.
        /// </summary>
        public DynamicRangeMeasurement DynamicRange { get { return new DynamicRangeMeasurement(Instance.DynamicRange); } }

        /// <summary>
        /// Get a reference to an Acoustic Response measurement.
        /// </summary>
        public AcousticResponseMeasurement AcousticResponse { get { return new AcousticResponseMeasurement(Instance.AcousticResponse); } }

        /// <summary>
        /// Get a reference to an Dynamic Intermodulation Distortion measurement.
        /// </summary>
        public DimImdMeasurement DimImd { get { return new DimImdMeasurement(Instance.DimImd); } }

        /// <summary>
        /// Get a reference to an Intermodulation Distortion measurement.
        /// </summary>
        public ImdMeasurement Imd { get { return new ImdMeasurement(Instance.Imd); } }

        /// <summary>
        /// Get a reference to an Intermodulation Distortion Level Sweep measurement.
        /// </summary>
        public ImdLevelSweepMeasurement ImdLevelSweep { get { return new ImdLevelSweepMeasurement(Instance.ImdLevelSweep); } }

        /// <summary>
        /// Get a reference to a Dynamic IMD Level Sweep measurement.
        /// </summary>
        public DimLevelSweepMeasurement DimLevelSweep { get { return new DimLevelSweepMeasurement(Instance.DimLevelSweep); } }

        /// <summary>
        /// Get a reference to a Bandpass Level measurement.
        /// </summary>
        public BandpassLevelMeasurement BandpassLevel { get { return new BandpassLevelMeasurement(Instance.BandpassLevel); } }

        /// <summary>
        /// Get a reference to a Pass/Fail measurement.
        /// </summary>
        public PassFailMeasurement PassFail { get { return new PassFailMeasurement(Instance.PassFail); } }

        /// <summary>
        /// Get a reference to a SINAD measurement.
        /// </summary>
        public SinadMeasurement Sinad { get { return new SinadMeasurement(Instance.Sinad); } }

        /// <summary>
        /// Get a reference to a Qpeak Noise measurement.
        /// </summary>
        public QpeakNoiseMeasurement QpeakNoise { get { return new QpeakNoiseMeasurement(Instance.QpeakNoise); } }

        /// <summary>
        /// Get a reference to a Noise Recorder measurement.
        /// </summary>
        public NoiseRecorderMeasurement NoiseRecorder { get { return new NoiseRecorderMeasurement(Instance.NoiseRecorder); } }

        /// <summary>
        /// Get a reference to an Intermodulation Distortion Frequency Sweep measurement.
        /// </summary>
        public ImdFrequencySweepMeasurement ImdFrequencySweep { get { return new ImdFrequencySweepMeasurement(Instance.ImdFrequencySweep); } }

        /// <summary>
        /// Get a reference to a Crosstalk Frequency Sweep One Channel Undriven measurement.
        /// </summary>
        public CrosstalkFrequencySweepOneChannelUndrivenMeasurement CrosstalkFrequencySweepOneChannelUndriven { get { return new CrosstalkFrequencySweepOneChannelUndrivenMeasurement(Instance.CrosstalkFrequencySweepOneChannelUndriven); } }

        /// <summary>
        /// Get a reference to a Crosstalk Frequency Sweep One Channel Driven measurement.
        /// </summary>
        public CrosstalkFrequencySweepOneChannelDrivenMeasurement CrosstalkFrequencySweepOneChannelDriven { get { return new CrosstalkFrequencySweepOneChannelDrivenMeasurement(Instance.CrosstalkFrequencySweepOneChannelDriven); } }

        /// <summary>
        /// Get a reference to a Crosstalk Frequency Sweep Custom measurement.
        /// </summary>
        public CrosstalkFrequencySweepCustomMeasurement CrosstalkFrequencySweepCustom { get { return new CrosstalkFrequencySweepCustomMeasurement(Instance.CrosstalkFrequencySweepCustom); } }

        /// <summary>
        /// Get a reference to a Power Supply Rejection measurement.
        /// </summary>
        public PsrMeasurement Psr { get { return new PsrMeasurement(Instance.Psr); } }

        /// <summary>
        /// Get a reference to a Power Supply Rejection Ratio Frequency Sweep measurement.
        /// </summary>
        public PsrSweepMeasurement PsrSweep { get { return new PsrSweepMeasurement(Instance.PsrSweep); } }

        /// <summary>
        /// Get a reference to a PESQ measurement.
        /// </summary>
        public PesqMeasurement Pesq { get { return new PesqMeasurement(Instance.Pesq); } }

        /// <summary>
        /// Get a reference to a PESQ Average measurement.
        /// </summary>
        public PesqAverageMeasurement PesqAverage { get { return new PesqAverageMeasurement(Instance.PesqAverage); } }

        /// <summary>
        /// Get a reference to a POLQA measurement.
        /// </summary>
        public PolqaMeasurement Polqa { get { return new PolqaMeasurement(Instance.Polqa); } }

        /// <summary>
        /// Get a reference to a POLQA Average measurement.
        /// </summary>
        public PolqaAverageMeasurement PolqaAverage { get { return new PolqaAverageMeasurement(Instance.PolqaAverage); } }

        /// <summary>
        /// Get a reference to a Compare Encoded Bitstream measurement.
        /// </summary>
        public CompareEncodedBitstreamMeasurement CompareEncodedBitstream { get { return new CompareEncodedBitstreamMeasurement(Instance.CompareEncodedBitstream); } }

        /// <summary>
        /// Get a reference to a DcLevelSweep measurement.
        /// </summary>
        public DcLevelSweepMeasurement DcLevelSweep { get { return new DcLevelSweepMeasurement(Instance.DcLevelSweep); } }

        /// <summary>
        /// Get a reference to a VddRamp measurement.
        /// </summary>
        public VddRampMeasurement VddRamp { get { return new VddRampMeasurement(Instance.VddRamp); } }

        /// <summary>
        /// Get a reference to a Modulated Noise measurement.
        /// </summary>
        public ModulatedNoiseMeasurement ModulatedNoise { get { return new ModulatedNoiseMeasurement(Instance.ModulatedNoise); } }

        /// <summary>
        /// Get a reference to an Impedance and Thiele Small Parameters measurement.
        /// </summary>
        public ImpedanceThieleSmallMeasurement ImpedanceThieleSmall { get { return new ImpedanceThieleSmallMeasurement(Instance.ImpedanceThieleSmall); } }

        /// <summary>
        /// Get a reference to a Loudspeaker Production Test measurement.
        /// </summary>
        public LoudspeakerProductionTestMeasurement LoudspeakerProductionTest { get { return new LoudspeakerProductionTestMeasurement(Instance.LoudspeakerProductionTest); } }

        /// <summary>
        /// Get a reference to a Dc Level DCx measurement.
        /// </summary>
        public DcLevelDcxMeasurement DcLevelDcx { get { return new DcLevelDcxMeasurement(Instance.DcLevelDcx); } }

        /// <summary>
        /// Get a reference to a Resistance DCx measurement.
        /// </summary>
        public ResistanceDcxMeasurement ResistanceDcx { get { return new ResistanceDcxMeasurement(Instance.ResistanceDcx); } }

        /// <summary>
        /// Get a reference to a Jitter Frequency Sweep measurement.
        /// </summary>
        public JitterFrequencySweepMeasurement JitterFrequencySweep { get { return new JitterFrequencySweepMeasurement(Instance.JitterFrequencySweep); } }

        /// <summary>
        /// Get a reference to a Jitter Level Sweep measurement.
        /// </summary>
        public JitterLevelSweepMeasurement JitterLevelSweep { get { return new JitterLevelSweepMeasurement(Instance.JitterLevelSweep); } }

        /// <summary>
        /// Get a reference to a Level Ratio measurement.
        /// </summary>
        public LevelRatioMeasurement LevelRatio { get { return new LevelRatioMeasurement(Instance.LevelRatio); } }

        /// <summary>
        /// Get a reference to a Sample Rate measurement.
        /// </summary>
        public SampleRateMeasurement SampleRate { get { return new SampleRateMeasurement(Instance.SampleRate); } }

        /// <summary>
        /// Get a reference to a TEDS Data measurement.
        /// </summary>
        public TedsDataMeasurement TedsData { get { return new TedsDataMeasurement(Instance.TedsData); } }

        /// <summary>
        /// Get a reference to a Signal Acquisition measurement.
        /// </summary>
        public SignalAcquisitionMeasurement SignalAcquisition { get { return new SignalAcquisitionMeasurement(Instance.SignalAcquisition); } }

        /// <summary>
        /// Get a reference to a DUT Delay measurement.
        /// </summary>
        public DutDelayMeasurement DutDelay { get { return new DutDelayMeasurement(Instance.DutDelay); } }

        /// <summary>
        /// Get a reference to a Transfer Function measurement.
        /// </summary>
        public TransferFunctionMeasurement TransferFunction { get { return new TransferFunctionMeasurement(Instance.TransferFunction); } }

        /// <summary>
        /// Get a reference to a ANSI S3:22 IMD Frequency Sweep measurement.
        /// </summary>
        public AnsiS322ImdFrequencySweepMeasurement AnsiS322ImdFrequencySweep { get { return new AnsiS322ImdFrequencySweepMeasurement(Instance.AnsiS322ImdFrequencySweep); } }

        /// <summary>
        /// Get a reference to a IEC60118 IMD Frequency Sweep measurement.
        /// </summary>
        public Iec60118ImdFrequencySweepMeasurement Iec60118ImdFrequencySweep { get { return new Iec60118ImdFrequencySweepMeasurement(Instance.Iec60118ImdFrequencySweep); } }

        /// <summary>
        /// Get a reference to a Delay Calibration measurement.
        /// </summary>
        public DelayCalibrationMeasurement DelayCalibration { get { return new DelayCalibrationMeasurement(Instance.DelayCalibration); } }

        /// <summary>
        /// Get a reference to a Chirp Calibration measurement.
        /// </summary>
        public DelayChirpCalibrationMeasurement DelayChirpCalibration { get { return new DelayChirpCalibrationMeasurement(Instance.DelayChirpCalibration); } }

        /// <summary>
        /// Deletes the specified result.
        /// </summary>
        public void DeleteResult(string signalPathName, string measurementName, string resultName) { Instance.DeleteResult(signalPathName, measurementName, resultName); }
        /// <summary>
        /// Deletes the specified result.
        /// </summary>
        public void DeleteResult(string signalPathName, string measurementName, int resultIndex) { Instance.DeleteResult(signalPathName, measurementName, resultIndex); }
        /// <summary>
        /// Deletes the specified result.
        /// </summary>
        public void DeleteResult(int signalPathIndex, string measurementName, int resultIndex) { Instance.DeleteResult(signalPathIndex, measurementName, resultIndex); }
        /// <summary>
        /// Deletes the specified result.
        /// </summary>
        public void DeleteResult(int signalPathIndex, string measurementName, string resultName) { Instance.DeleteResult(signalPathIndex, measurementName, resultName); }
        /// <summary>
        /// Deletes the specified result.
        /// </summary>
        public void DeleteResult(string signalPathName, int measurementIndex, int resultIndex) { Instance.DeleteResult(signalPathName, measurementIndex, resultIndex); }
        /// <summary>
        /// Deletes the specified result.
        /// </summary>
        public void DeleteResult(string signalPathName, int measurementIndex, string resultName) { Instance.DeleteResult(signalPathName, measurementIndex, resultName); }

        /// <summary>
        /// Creates a StateChangeCollection object which can be used to asynchronously handle state changes in the project.
        /// </summary>
        public StateChangeCollection CreateStateChangeCollection() { return new StateChangeCollection(Instance.CreateStateChangeCollection()); }

        /// <summary>
        /// Deletes all the unchecked items in the project matching the specified parameters.
        /// </summary>
        public void DeleteUncheckedItems(bool deleteSignalPaths, bool deleteMeasurements, bool deleteResults, bool deleteSequenceSteps) { Instance.DeleteUncheckedItems(deleteSignalPaths, deleteMeasurements, deleteResults, deleteSequenceSteps); }

        /// <summary>
        /// Locks a project using a password. The product cannot launch from production test mode unless it has the command line -UnlockCode set to a password that will unlock the project.
        /// </summary>
        public void LockProject(string password, bool productionTest, bool showApplicationWindow) { Instance.LockProject(password, productionTest, showApplicationWindow); }

        /// <summary>
        /// Unlocks a project using a password or else throws an exception.
        /// </summary>
        public void UnlockProject(string password) { Instance.UnlockProject(password); }

        /// <summary>
        /// Copies a <see cref="DalleVex.API.SignalPath"/> to the clipboard.
        /// </summary>
        public void CopySignalPathToClipboard(string signalPath) { Instance.CopySignalPathToClipboard(signalPath); }
        /// <summary>
        /// Copies a <see cref="DalleVex.API.SignalPath"/> with the given index to the clipboard.
        /// </summary>
        public void CopySignalPathToClipboard(int signalPath) { Instance.CopySignalPathToClipboard(signalPath); }
        /// <summary>
        /// Copies a <see cref="DalleVex.API.Measurement"/> to the clipboard.
        /// <para>
        /// Don't forget that measurements are copied with a parent relationship to their SignalPath.  
        /// When pasted, the API automatically creates a measurement under the active SignalPath if one exists, or creates a new SignalPath with the Measurement, copied to it.  
        /// See the method <see cref="DalleVex.API.SignalPath.PasteContents(int, string)" /> for details.
        /// </para>  
        /// </summary>
        public void CopyMeasurementToClipboard(string signalPath, string measurement) { Instance.CopyMeasurementToClipboard(signalPath, measurement); }
        /// <summary>
        /// Copies a <see cref="DalleVex.API.Measurement"/> to the clipboard.
        /// <para>
        /// Don't forget that measurements are copied with a parent relationship to their SignalPath.  
        /// When pasted, the API automatically creates a measurement under the active SignalPath if one exists, or creates a new SignalPath with the Measurement, copied to it.  
        /// See the method <see cref="DalleVex.API.SignalPath.PasteContents(int, string)" /> for details.
        /// </para>  
        /// </summary>
        public void CopyMeasurementToClipboard(string signalPath, int measurement) { Instance.CopyMeasurementToClipboard(signalPath, measurement); }
        /// <summary>
        /// Copies a <see cref="DalleVex.API.Measurement"/> to the clipboard.
        /// <para>
        /// Don't forget that measurements are copied with a parent relationship to their SignalPath.  
        /// When pasted, the API automatically creates a measurement under the active SignalPath if one exists, or creates a new SignalPath with the Measurement, copied to it.  
        /// See the method <see cref="DalleVex.API.SignalPath.PasteContents(int, string)" /> for details.
        /// </para>  
        /// </summary>
        public void CopyMeasurementToClipboard(int signalPath, string measurement) { Instance.CopyMeasurementToClipboard(signalPath, measurement); }
        /// <summary>
        /// Copies a <see cref="DalleVex.API.Measurement"/> to the clipboard.
        /// <para>
        /// Don't forget that measurements are copied with a parent relationship to their SignalPath.  
        /// When pasted, the API automatically creates a measurement under the active SignalPath if one exists, or creates a new SignalPath with the Measurement, copied to it.  
        /// See the method <see cref="DalleVex.API.SignalPath.PasteContents(int, string)" /> for details.
        /// </para>  
        /// </summary>
        public void CopyMeasurementToClipboard(int signalPath, int measurement) { Instance.CopyMeasurementToClipboard(signalPath, measurement); }
        /// <summary>
        /// Pastes <see cref="DalleVex.API.SignalPath"/> or <see cref="DalleVex.API.Measurement"/> contents from the clipboard.
        /// </summary>
        public void PasteFromClipboard() { Instance.PasteFromClipboard(); }

    /// <summary>
    /// Suspends all audio source processing so that no new data is output.
    /// </summary>
    public void SuspendProcessing() { Instance.SuspendProcessing(); }

    /// <summary>
    /// Resumes audio source processing if processing has been suspended.
    /// </summary>
    public void ResumeProcessing() { Instance.ResumeProcessing(); }

        /// <summary>
        /// Add a license from a file with the extension <see cref="DalleVex.API.TelviRixFileType.TelviRixLicense"/>.<para>Used as an alternative to the GUI's capability (through 'Help' -&gt; 'Licensing' -&gt; 'Select License File).'.</para>
        /// </summary>
        public void ApplyLicenseFile(string licenseFileName) { Instance.ApplyLicenseFile(licenseFileName); }

        /// <summary>
        /// Loads an <see cref="DalleVex.API.TelviRixFileType.TelviRix500Project"/> file.
        /// </summary>
        public void OpenProject(string fileName) { Instance.OpenProject(fileName); }

        /// <summary>
        /// Stores the current project to file.
        /// </summary>
        public void SaveProject(string fileName) { Instance.SaveProject(fileName); }

        /// <summary>
        /// Shows the graph associated with a Measurement.
        /// </summary>
        public void ShowMeasurement(string signalPath, string measurement) { Instance.ShowMeasurement(signalPath, measurement); }
        /// <summary>
        /// Shows the graph associated with a Measurement.
        /// </summary>
        public void ShowMeasurement(string signalPath, int measurement) { Instance.ShowMeasurement(signalPath, measurement); }
        /// <summary>
        /// Shows the graph associated with a Measurement.
        /// </summary>
        public void ShowMeasurement(int signalPath, int measurement) { Instance.ShowMeasurement(signalPath, measurement); }
        /// <summary>
        /// Shows the graph associated with a Measurement.
        /// </summary>
        public void ShowMeasurement(int signalPath, string measurement) { Instance.ShowMeasurement(signalPath, measurement); }

        /// <summary>
        /// Minimize the GUI window if it is visible.
        /// </summary>
        public void Minimize() { Instance.Minimize(); }

        /// <summary>
        /// Maximize the GUI window if it is visible.
        /// </summary>
        public void Maximize() { Instance.Maximize(); }

        /// <summary>
        /// Restore the GUI window if it is visible.
        /// </summary>
        public void Restore() { Instance.Restore(); }

        /// <summary>
        /// Exits the TelviRix Application.
        /// </summary>
        public void Exit() { Instance.Exit(); }

        /// <summary>
        /// Get the sample rate for a given hardware input.
        /// </summary>
        /// <param name="input">The hardware input for which the sample rate should be read.</param>
        /// <returns>The sample rate.</returns>
        public double GetInputSampleRate(TelviRixInputSelection input) { return Instance.GetInputSampleRate((DalleVex.API.TelviRixInputSelection)input); }

        /// <summary>
        /// Clear the value found in the <see cref="DalleVex.API.IApplication.LastException"/> property.
        /// </summary>
        public void ClearLastException() { Instance.ClearLastException(); }

        /// <summary>
        /// Cancels an active operation, causing the <see cref="DalleVex.API.TelviRixOperationCancelledException"/> to be thrown.
        /// <para>
        /// This method cannot be used to cancel a SweepMeasurement.Run() operation.
        /// To cancel an ongoing sweep operation, use SweepMeasurement.Cancel().  Use this method for other operations.
        /// </para>
        /// </summary>
        public void CancelOperation() { Instance.CancelOperation(); }

        /// <summary>
        /// Creates a new empty project view.
        /// </summary>
        public void CreateNewProject() { Instance.CreateNewProject(); }

        /// <summary>
        /// Creates a new instance of a signal path. The system app chooses an unused default
        /// name such as 'SignalPath1'.
        /// </summary>
        public SignalPath AddSignalPath() { return new SignalPath(Instance.AddSignalPath()); }

        /// <summary>
        /// Deletes an existing signal path instance at a specific position.
        /// </summary>
        public void DeleteSignalPath(int index) { Instance.DeleteSignalPath(index); }

        /// <summary>
        /// Deletes an existing signal path instance by name.
        /// </summary>
        public void DeleteSignalPath(string name) { Instance.DeleteSignalPath(name); }

        /// <summary>
        /// Creates a new Measurement instance of a specific signal path at the end of the project tree.
        /// </summary>
        public Measurement AddMeasurement(int signalPathIndex, MeasurementType measurementType) { return new Measurement(Instance.AddMeasurement(signalPathIndex, (DalleVex.API.MeasurementType)measurementType)); }
        /// <summary>
        /// Creates a new Measurement instance of a specific signal path at the end of the project tree.
        /// </summary>
        public Measurement AddMeasurement(string signalPathName, MeasurementType measurementType) { return new Measurement(Instance.AddMeasurement(signalPathName, (DalleVex.API.MeasurementType)measurementType)); }
        /// <summary>
        /// Creates a new Measurement instance of a specific signal path at the end of the project tree.
        /// </summary>
        public Measurement AddMeasurement(int signalPathIndex, string measurementName) { return new Measurement(Instance.AddMeasurement(signalPathIndex, measurementName)); }
        /// <summary>
        /// Creates a new Measurement instance of a specific signal path at the end of the project tree.
        /// </summary>
        public Measurement AddMeasurement(string signalPathName, string measurementName) { return new Measurement(Instance.AddMeasurement(signalPathName, measurementName)); }
        /// <summary>
        /// Creates a new Measurement instance of a specific signal path.
        /// </summary>
        public Measurement AddMeasurement(int signalPathIndex, int insertPosition, MeasurementType measurementType) { return new Measurement(Instance.AddMeasurement(signalPathIndex, insertPosition, (DalleVex.API.MeasurementType)measurementType)); }
        /// <summary>
        /// Creates a new Measurement instance of a specific signal path.
        /// </summary>
        public Measurement AddMeasurement(string signalPathName, int insertPosition, MeasurementType measurementType) { return new Measurement(Instance.AddMeasurement(signalPathName, insertPosition, (DalleVex.API.MeasurementType)measurementType)); }
        /// <summary>
        /// Creates a new Measurement instance of a specific signal path.
        /// </summary>
        public Measurement AddMeasurement(int signalPathIndex, int insertPosition, string measurementName) { return new Measurement(Instance.AddMeasurement(signalPathIndex, insertPosition, measurementName)); }
        /// <summary>
        /// Creates a new Measurement instance of a specific signal path.
        /// </summary>
        public Measurement AddMeasurement(string signalPathName, int insertPosition, string measurementName) { return new Measurement(Instance.AddMeasurement(signalPathName, insertPosition, measurementName)); }

        /// <summary>
        /// Returns a string array containing the measurement names.
        /// </summary>
        public System.String[] GetAllMeasurementNames() { return Instance.GetAllMeasurementNames(); }

        /// <summary>
        /// Deletes the specified measurement.
        /// </summary>
        public void DeleteMeasurement(int signalPathIndex, int measurementIndex) { Instance.DeleteMeasurement(signalPathIndex, measurementIndex); }
        /// <summary>
        /// Deletes the specified measurement.
        /// </summary>
        public void DeleteMeasurement(int signalPathIndex, string measurementName) { Instance.DeleteMeasurement(signalPathIndex, measurementName); }
        /// <summary>
        /// Deletes the specified measurement.
        /// </summary>
        public void DeleteMeasurement(string signalPathName, int measurementIndex) { Instance.DeleteMeasurement(signalPathName, measurementIndex); }
        /// <summary>
        /// Deletes the specified measurement.
        /// </summary>
        public void DeleteMeasurement(string signalPathName, string measurementName) { Instance.DeleteMeasurement(signalPathName, measurementName); }

        /// <summary>
        /// Adds a new graph result to the specified measurement. 
        /// </summary>
        /// <remarks>No Graph objects are returned for numerical results.</remarks>
        public Graph AddResult(int signalPathIndex, int measurementIndex, MeasurementResultTypeEnum resultType)
        {
            // The COM-facing MeasurementResultTypeEnum is not passed through directly. It is
            // converted first by MeasurementResultTypeExtensions.ToMeasurementResultType. Every
            // AddResult overload uses this same conversion, so a new enum value needs a mapping
            // there before any overload can accept it.
            return new Graph(Instance.AddResult(signalPathIndex, measurementIndex, MeasurementResultTypeExtensions.ToMeasurementResultType(resultType)));
        }

        /// <summary>
        /// Adds a new graph result to the specified measurement. 
        /// </summary>
        /// <remarks>No Graph objects are returned for numerical results.</remarks>
        public Graph AddResult(int signalPathIndex, int measurementIndex, MeasurementResultTypeEnum resultType, int inputIndex)
        {
            // The inputIndex overloads forward the index unchanged. Its range is checked, if at
            // all, by the wrapped application rather than here.
            return new Graph(Instance.AddResult(signalPathIndex, measurementIndex, MeasurementResultTypeExtensions.ToMeasurementResultType(resultType), inputIndex));
        }

        /// <summary>
        /// Adds a new graph result to the specified measurement. 
        /// </summary>
        /// <remarks>No Graph objects are returned for numerical results.</remarks>
        public Graph AddResult(int signalPathIndex, string measurementName, MeasurementResultTypeEnum resultType)
        {
            // The measurement is selected by name, while the signal path is selected by index.
            return new Graph(Instance.AddResult(signalPathIndex, measurementName, MeasurementResultTypeExtensions.ToMeasurementResultType(resultType)));
        }

        /// <summary>
        /// Adds a new graph result to the specified measurement. 
        /// </summary>
        /// <remarks>No Graph objects are returned for numerical results.</remarks>
        public Graph AddResult(int signalPathIndex, string measurementName, MeasurementResultTypeEnum resultType, int inputIndex)
        {
            // This overload is the same as the one above, plus an inputIndex that is forwarded
            // unchanged.
            return new Graph(Instance.AddResult(signalPathIndex, measurementName, MeasurementResultTypeExtensions.ToMeasurementResultType(resultType), inputIndex));
        }

        /// <summary>
        /// Adds a new graph result to the specified measurement. 
        /// </summary>
        /// <remarks>No Graph objects are returned for numerical results.</remarks>
        public Graph AddResult(string signalPathName, int measurementIndex, MeasurementResultTypeEnum resultType)
        {
            // The signal path is selected by name, while the measurement is selected by index.
            return new Graph(Instance.AddResult(signalPathName, measurementIndex, MeasurementResultTypeExtensions.ToMeasurementResultType(resultType)));
        }

        /// <summary>
        /// Adds a new graph result to the specified measurement. 
        /// </summary>
        /// <remarks>No Graph objects are returned for numerical results.</remarks>
        public Graph AddResult(string signalPathName, int measurementIndex, MeasurementResultTypeEnum resultType, int inputIndex)
        {
            // This overload is the same as the one above, plus an inputIndex that is forwarded
            // unchanged.
            return new Graph(Instance.AddResult(signalPathName, measurementIndex, MeasurementResultTypeExtensions.ToMeasurementResultType(resultType), inputIndex));
        }

        /// <summary>
        /// Adds a new graph result to the specified measurement. 
        /// </summary>
        /// <remarks>No Graph objects are returned for numerical results.</remarks>
        public Graph AddResult(string signalPathName, string measurementName, MeasurementResultTypeEnum resultType)
        {
            // Both the signal path and the measurement are selected by name.
            return new Graph(Instance.AddResult(signalPathName, measurementName, MeasurementResultTypeExtensions.ToMeasurementResultType(resultType)));
        }

        /// <summary>
        /// Adds a new graph result to the specified measurement. 
        /// </summary>
        /// <remarks>No Graph objects are returned for numerical results.</remarks>
        public Graph AddResult(string signalPathName, string measurementName, MeasurementResultTypeEnum resultType, int inputIndex)
        {
            // This overload is the same as the one above, plus an inputIndex that is forwarded
            // unchanged.
            return new Graph(Instance.AddResult(signalPathName, measurementName, MeasurementResultTypeExtensions.ToMeasurementResultType(resultType), inputIndex));
        }

        /// <summary>
        /// Deletes the specified graph result output from the selected measurement. 
        /// </summary>
        /// <exception cref="DalleVex.API.TelviRixArgumentOutOfRangeException">The specified index is outside the list bounds.</exception>
        /// <exception cref="DalleVex.API.TelviRixArgumentException">The specified signal path does not exist.</exception>
        /// <exception cref="DalleVex.API.TelviRixArgumentException">The specified result type is not valid.</exception>
        public void DeleteResult(int signalPathIndex, int measurementIndex, int resultIndex)
        {
            // This all-index form completes the DeleteResult overload set declared earlier. Those
            // overloads cover every other combination of name and index, so each of the eight
            // pairings is reachable from COM.
            Instance.DeleteResult(signalPathIndex, measurementIndex, resultIndex);
        }

    }
}
