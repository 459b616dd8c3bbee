using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace DalleVex.API3 {
	/// <summary>
	/// Interface describing the settings of the input and output instruments connected to an analyzer and of the signal path they form when connected.
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class BenchModeSignalPathSettings {
		/// <summary>
		/// use when cast from IBenchModeSignalPathSettings is not possible
		/// </summary>
		/// <param name="instance">wrapped implementation instance</param>
		internal BenchModeSignalPathSettings(DalleVex.API.IBenchModeSignalPathSettings instance) {
			// The wrapped instance is stored without a null check. Because nearly every member
			// here dereferences it, a null shows up at the first property read rather than here.
			Instance = instance;
		}
		/// <summary>
		/// wrapped implementation instance
		/// </summary>
		internal DalleVex.API.IBenchModeSignalPathSettings Instance {
			// Each settings property below constructs a new wrapper per read over the sub-object
			// the instance returns. Caching a wrapper therefore caches only the reference it was
			// given, and reference equality between two reads is never meaningful.
			get;
			// The private setter keeps every property of this object bound to one signal path
			// instance. Changing it would make wrappers obtained earlier and later refer to
			// different settings.
			private set;
		}
		/// <summary>
		/// Gets the type of a dual-channel file that contains the setup and measurement
		/// results from the analysis.
		/// This setting does not modify the signal path, and can be set even when the Bench
		/// has AnalysisMode==False.
		/// </summary>
		public FileAnalysisSettings FileAnalysisSettings { get { return new FileAnalysisSettings(Instance.FileAnalysisSettings); } }
		/// <summary>
		/// Settings for the DCX accessory available for some instruments.
		/// The DCX box is connected to the instruments using a smaller connector and can
		/// be used to measure and source dynamic signals with a higher common mode component,
		/// as well as dynamic signals that are not referenced to ground (earth).
		/// This setting does not modify the signal path, and can be set even when the Bench
		/// has AnalysisMode==False.
		/// </summary>
		public BenchModeDcxSettings Dcx { get { return new BenchModeDcxSettings(Instance.Dcx); } }
		/// <summary>
		/// Shortcut to the output connector of the current generator.
		/// </summary>
		public OutputConnector OutputConnector { get { return new OutputConnector(Instance.OutputConnector); } }
		/// <summary>
		/// Can be used to control format, source and clock parameters of the AES/SPDIF
		/// digital output.
		/// </summary>
		public SpdifDigitalOutputSettings DigitalOutput { get { return new SpdifDigitalOutputSettings(Instance.DigitalOutput); } }
		/// <summary>
		/// Can be used to control format and clock parameters of the AES/SPDIF digital input.
		/// </summary>
		public DigitalInputSettings DigitalInput { get { return new DigitalInputSettings(Instance.DigitalInput); } }
		/// <summary>
		/// Some instruments support no internal loopback (Analog devices) so it will depend
		/// on a physical cable connection
		/// </summary>
		public Boolean Loopback { get { return Instance.Loopback; } set { Instance.Loopback = value; } }
		/// <summary>
		/// Channel Reference for a mechanic output switch mode. Switching happens when starting
		/// and stopping a measurement. See Measurements and measurement Configurations.
		/// Set this for each Channel. When UseOutputSwitcher is a true in a Measurement, the
		/// Generator doesn’t have to support a mechanical switch.
		/// </summary>
		public Boolean UseOutputSwitcher { get { return Instance.UseOutputSwitcher; } set { Instance.UseOutputSwitcher = value; } }
		/// <summary>
		/// Channel Reference for a mechanic input switch mode. Switching happens when starting
		/// and stopping a measurement. See Measurements and measurement Configurations.
		/// Set this for each Channel. When UseInputSwitcher is a true in a Measurement,
		/// the measuring input does not have to support a mechanical switch.
		/// </summary>
		public Boolean UseInputSwitcher { get { return Instance.UseInputSwitcher; } set { Instance.UseInputSwitcher = value; } }
		/// <summary>
		/// Set specific output connector per channel when mechanical switcher is used.
		/// </summary>
		public OutputSwitcherConfigurationCollection OutputSwitcherConfiguration { get { return new OutputSwitcherConfigurationCollection(Instance.OutputSwitcherConfiguration); } }
		/// <summary>
		/// Set specific input connector per channel when mechanical switcher is used.
		/// </summary>
		public InputSwitcherConfigurationCollection InputSwitcherConfiguration { get { return new InputSwitcherConfigurationCollection(Instance.InputSwitcherConfiguration); } }
		/// <summary>
		/// Settings for the HDMI Output source.
		/// </summary>
		public HdmiOutputSettings HdmiOutput { get { return new HdmiOutputSettings(Instance.HdmiOutput); } }
		/// <summary>
		/// Settings for the HDMI ARC output.
		/// </summary>
		public HdmiArcOutputSettings HdmiArcOutput { get { return new HdmiArcOutputSettings(Instance.HdmiArcOutput); } }
		/// <summary>
		/// Settings for the HDMI input.
		/// </summary>
		public HdmiInputSettings HdmiInput { get { return new HdmiInputSettings(Instance.HdmiInput); } }
		/// <summary>
		/// Settings for the HDMI ARC input.
		/// </summary>
		public HdmiArcInputSettings HdmiArcInput { get { return new HdmiArcInputSettings(Instance.HdmiArcInput); } }
		/// <summary>
		/// Settings for the HDMI 2.0 Output source.
		/// </summary>
		public Hdmi2OutputSettings Hdmi2Output { get { return new Hdmi2OutputSettings(Instance.Hdmi2Output); } }
		/// <summary>
		/// Settings for the HDMI 2.1 eARC Output source.
		/// </summary>
		public Hdmi2EArcOutputSettings Hdmi2EArcOutput { get { return new Hdmi2EArcOutputSettings(Instance.Hdmi2EArcOutput); } }
		/// <summary>
		/// Settings for the HDMI 2.0 ARC Output source.
		/// </summary>
		public Hdmi2ArcOutputSettings Hdmi2ArcOutput { get { return new Hdmi2ArcOutputSettings(Instance.Hdmi2ArcOutput); } }
		/// <summary>
		/// Settings for the HDMI 2.0 Input source.
		/// </summary>
		public Hdmi2InputSettings Hdmi2Input { get { return new Hdmi2InputSettings(Instance.Hdmi2Input); } }
		/// <summary>
		/// Settings for the HDMI 2.1 eARC Input source generation and analysis.
		/// </summary>
		public Hdmi2eArcInputSettings Hdmi2EArcInput { get { return new Hdmi2eArcInputSettings(Instance.Hdmi2EArcInput); } }
		/// <summary>
		/// Settings for the HDMI 2.0 ARC Input source generation and analysis.
		/// </summary>
		public Hdmi2ArcInputSettings Hdmi2ArcInput { get { return new Hdmi2ArcInputSettings(Instance.Hdmi2ArcInput); } }
		/// <summary>
		/// Settings for the Serial Digital Receiver.
		/// </summary>
		public SerialDigitalReceiverSettings SerialDigitalReceiver { get { return new SerialDigitalReceiverSettings(Instance.SerialDigitalReceiver); } }
		/// <summary>
		/// Settings for the Serial Digital Transmitter.
		/// </summary>
		public SerialDigitalTransmitterSettings SerialDigitalTransmitter { get { return new SerialDigitalTransmitterSettings(Instance.SerialDigitalTransmitter); } }
		/// <summary>
		/// Settings for the Programmable Serial Transmitter.
		/// </summary>
		public PsioTxSettings ProgrammableSerialTransmitter { get { return new PsioTxSettings(Instance.ProgrammableSerialTransmitter); } }
		/// <summary>
		/// Settings for the Programmable Serial Receiver.
		/// </summary>
		public PsioRxSettings ProgrammableSerialReceiver { get { return new PsioRxSettings(Instance.ProgrammableSerialReceiver); } }
		/// <summary>
		/// Settings for the Bluetooth LE (Low Energy) Output.
		/// </summary>
		public BluetoothLeOutputSettings BluetoothLeOutput { get { return new BluetoothLeOutputSettings(Instance.BluetoothLeOutput); } }
		/// <summary>
		/// Settings for the Bluetooth LE (Low Energy) Input.
		/// </summary>
		public BluetoothLeInputSettings BluetoothLeInput { get { return new BluetoothLeInputSettings(Instance.BluetoothLeInput); } }
		/// <summary>
		/// Sets the ratio that converts the ratio of the full-scale sample values read
		/// from the audio file input to volts.
		/// </summary>
		public Double AnalogFileInputFullScaleVoltageRatio { get { return Instance.AnalogFileInputFullScaleVoltageRatio; } set { Instance.AnalogFileInputFullScaleVoltageRatio = value; } }
		/// <summary>
		/// Settings for the S/PDIF device's Bluetooth transmitter.
		/// </summary>
		public BluetoothSignalPathSettings Bluetooth { get { return new BluetoothSignalPathSettings(Instance.Bluetooth); } }
		/// <summary>
		/// Some instruments contain conversion devices which have a delay through them.
		/// This is very often true for a Bluetooth transmitter or receiver which contain
		/// many buffers and compression/decompression conversions. Setting this value will
		/// take into account all delays from generator to measurement.
		/// </summary>
		public DoubleSetting DeviceDelay { get { return new DoubleSetting(Instance.DeviceDelay); } }
		/// <summary>
		/// Number of output channels the instrument has.
		/// </summary>
		public Int32 OutputChannelCount { get { return Instance.OutputChannelCount; } }
		/// <summary>
		/// Settings for the PDM Generator.
		/// </summary>
		public PdmOutputSettings PdmOutput { get { return new PdmOutputSettings(Instance.PdmOutput); } }
		/// <summary>
		/// Settings for the PDM Input.
		/// </summary>
		public PdmInputSettings PdmInput { get { return new PdmInputSettings(Instance.PdmInput); } }
		/// <summary>
		/// Settings for the ASIO signal path.
		/// </summary>
		public AsioSettings Asio { get { return new AsioSettings(Instance.Asio); } }
		/// <summary>
		/// Settings for the Windows audio output.
		/// </summary>
		public WindowsAudioOutputSettings WindowsAudioOutput { get { return new WindowsAudioOutputSettings(Instance.WindowsAudioOutput); } }
		/// <summary>
		/// Settings for the Windows audio input.
		/// </summary>
		public WindowsAudioInputSettings WindowsAudioInput { get { return new WindowsAudioInputSettings(Instance.WindowsAudioInput); } }
		/// <summary>
		/// Shortcut to generator settings from IOutputConnectorSettings.
		/// </summary>
		public AnalogOutputSettings AnalogOutput { get { return new AnalogOutputSettings(Instance.AnalogOutput); } }
		/// <summary>
		/// Shortcut to the measuring part of an instrument from IInputConnectorSettings.
		/// </summary>
		public AnalogInputSettings AnalogInput { get { return new AnalogInputSettings(Instance.AnalogInput); } }
		/// <summary>
		/// Settings for the PDM16 Input.
		/// </summary>
		public PDM16InputSettings PDM16Input { get { return new PDM16InputSettings(Instance.PDM16Input); } }
		/// <summary>
		/// Some instruments have an option for microphone bias supply. Microphone bias
		/// supply is active after turning ON. By default, it is OFF.
		/// </summary>
		public Boolean MicBiasVoltageOn { get { return Instance.MicBiasVoltageOn; } set { Instance.MicBiasVoltageOn = value; } }
		/// <summary>
		/// Some instruments have the ability to run from a battery voltage in
		/// order to save power and avoid ground loops in critical applications such as
		/// phone testing. See the appropriate hardware manual for details.
		/// </summary>
		public Boolean BatteryPowerOn { get { return Instance.BatteryPowerOn; } set { Instance.BatteryPowerOn = value; } }
		/// <summary>
		/// Allows for the setting of a voltage for either the left, right or both channels
		/// of the battery output if installed.
		/// </summary>
		public DoubleSetting BatteryVoltage { get { return new DoubleSetting(Instance.BatteryVoltage); } }
		/// <summary>
		/// Sets the specifications for the output equalizer. Adds an Equalizer table that
		/// shows a table of frequencies and their equalization settings. With an Equalizer
		/// unit attached, an Equalizer table will be available for each additional output
		/// channel.
		/// </summary>
		public EqSettings OutputEq { get { return new EqSettings(Instance.OutputEq); } }
		/// <summary>
		/// Turns the acoustic mode on or off.
		/// </summary>
		public Boolean AcousticOutput { get { return Instance.AcousticOutput; } set { Instance.AcousticOutput = value; } }
		/// <summary>
		/// Settings for the advanced digital output.
		/// </summary>
		public AdvancedDigitalOutputSettings AdvancedDigitalOutput { get { return new AdvancedDigitalOutputSettings(Instance.AdvancedDigitalOutput); } }
		/// <summary>
		/// Settings for the reference clocks and word clock synchronization.
		/// </summary>
		public ClockSyncSettings Clocks { get { return new ClockSyncSettings(Instance.Clocks); } }
		/// <summary>
		/// Settings for the triggers that can be received from an external instrument
		/// or send to one.
		/// </summary>
		public ExternalTriggerSettings Triggers { get { return new ExternalTriggerSettings(Instance.Triggers); } }
		/// <summary>
		/// Settings of the battery current input. 
		/// </summary>
		public BatteryCurrentInputSettings BatteryCurrentInput { get { return new BatteryCurrentInputSettings(Instance.BatteryCurrentInput); } }
		/// <summary>
		/// Settings for the instrument's top-level reference level setting.
		/// </summary>
		public References References { get { return new References(Instance.References); } }
		/// <summary>
		/// Controls the signal path auto generator level feature.
		/// </summary>
		public ReferenceLevelsAutoGeneratorLevelSetter AutoGeneratorLevel { get { return new ReferenceLevelsAutoGeneratorLevelSetter(Instance.AutoGeneratorLevel); } }
		/// <summary>
		/// Indicates if an analog output connector has been detected and can loop back to the analog analyzer.
		/// </summary>
		public Boolean IsAnalogLoopbackSupported { get { return Instance.IsAnalogLoopbackSupported; } }
		/// <summary>
		/// Settings for the audio input/measurement instrument.
		/// Measurements made in Audio Bench mode are taken with values set here. As opposed
		/// to the per-channel InputSettings, the values for the whole Instrument are taken
		/// from this setting.
		/// </summary>
		public TransducerInputSetting TransducerInput { get { return new TransducerInputSetting(Instance.TransducerInput); } }
		/// <summary>
		/// Settings for the audio output/generation instrument.
		/// Signals from the generator in Audio Bench mode are created with values set here.
		/// As opposed to the per-channel GeneratorSettings, the values for the whole Instrument
		/// are taken from this setting.
		/// </summary>
		public TransducerOutputSetting TransducerOutput { get { return new TransducerOutputSetting(Instance.TransducerOutput); } }
		/// <summary>
		/// Settings for an ADC.
		/// </summary>
		public AdcTestSettings AdcTest { get { return new AdcTestSettings(Instance.AdcTest); } }
		/// <summary>
		/// Settings for the power amplifier.
		/// </summary>
		public PowerAmplifierSettings PowerAmplifier { get { return new PowerAmplifierSettings(Instance.PowerAmplifier); } }
		/// <summary>
		/// Settings for the headphone amplifier.
		/// </summary>
		public HeadphoneAmplifierSettings HeadphoneAmplifier { get { return new HeadphoneAmplifierSettings(Instance.HeadphoneAmplifier); } }
		/// <summary>
		/// Settings for the microphone input.
		/// </summary>
		public MicInputSettings MicInput { get { return new MicInputSettings(Instance.MicInput); } }
		/// <summary>
		/// Controls the settings of a single input of this bench configuration.
		/// </summary>
		/// <param name="input">Chosen input.</param>
		/// <returns>The input settings.</returns>
		public SignalPathInputSettings InputSettings(TelviRixInputSelection input) { return new SignalPathInputSettings(Instance.InputSettings((DalleVex.API.TelviRixInputSelection)input)); }
		/// <summary>
		/// For instruments with digital Microphone Power Modules A or D, rescan the system
		/// for available modules.
		/// </summary>
		/// <returns>The modified array of modules.</returns>
		public DalleVex.API.IMicrophonePowerModuleInfo[] ScanMicrophonePowerModules() { return Instance.ScanMicrophonePowerModules(); }
		/// <summary>
		/// Hardware input connector setting.
		/// </summary>
		public TelviRixInputSelection Input { get { return (TelviRixInputSelection)Instance.Input; } }
		/// <summary>
		/// true if any of the instrument’s input will actually use this input setting,
		/// false otherwise.
		/// </summary>
		public Boolean IsApplicable { get { return Instance.IsApplicable; } }
		/// <summary>
		/// Gets the setting of the active input connector. Returns the connector as a unique
		/// value.
		/// </summary>
		public InputConnector InputConnector { get { return new InputConnector(Instance.InputConnector); } }
		/// <summary>
		/// Turns high pass filter in or out.
		/// </summary>
		public HighpassFilterMode HighpassFilter { get { return (HighpassFilterMode)Instance.HighpassFilter; } set { Instance.HighpassFilter = (DalleVex.API.HighpassFilterMode)value; } }
		/// <summary>
		/// Allows you to set the analog high pass filter corner frequency.
		/// </summary>
		public Double HighpassFilterFrequency { get { return Instance.HighpassFilterFrequency; } set { Instance.HighpassFilterFrequency = value; } }
		/// <summary>
		/// Sets or shows which settings are on or off. Optionally sets the analog lowpass
		/// bandwidth filter bandwidth.
		/// </summary>
		public LowpassFilterModeAnalog LowpassFilterAnalog { get { return (LowpassFilterModeAnalog)Instance.LowpassFilterAnalog; } set { Instance.LowpassFilterAnalog = (DalleVex.API.LowpassFilterModeAnalog)value; } }
		/// <summary>
		/// Changes the analog bandwidth filter characteristics instrument wide and is specified
		/// in Hz.
		/// Available options depend on the specific instrument.
		/// </summary>
		public Double LowpassFilterFrequencyAnalog { get { return Instance.LowpassFilterFrequencyAnalog; } set { Instance.LowpassFilterFrequencyAnalog = value; } }
		/// <summary>
		/// Sets the ADC bandwidth across all input channels.
		/// Wideband: Bandwidth extends to the full ADC bandwidth.
		/// Narrow: nominal audio measurement bandwidth defined by the decimation filter.
		/// Full: Analog filters off: bandwidth extends to the full ADC bandwidth.
		/// Enhanced18k: Fixed 18 kHz bandwidth above analog filters.
		/// This method is only valid for instruments that have a flexible ADC bandwidth.
		/// </summary>
		public AdcBandwidth LowpassFilterAnalogBandwidth { get { return (AdcBandwidth)Instance.LowpassFilterAnalogBandwidth; } set { Instance.LowpassFilterAnalogBandwidth = (DalleVex.API.AdcBandwidth)value; } }
		/// <summary>
		/// Sets or shows which settings are on or off. Optionally sets the digital lowpass
		/// bandwidth filter centre frequency up to the maximum bandwidth.
		/// </summary>
		public LowpassFilterModeDigital LowpassFilterDigital { get { return (LowpassFilterModeDigital)Instance.LowpassFilterDigital; } set { Instance.LowpassFilterDigital = (DalleVex.API.LowpassFilterModeDigital)value; } }
		/// <summary>
		/// Allows you to set the bandwidth filter center frequency, up to the maximum bandwidth.
		/// </summary>
		public Double LowpassFilterFrequencyDigital { get { return Instance.LowpassFilterFrequencyDigital; } set { Instance.LowpassFilterFrequencyDigital = value; } }
		/// <summary>
		/// Selects the operation of the weighting filter with settings A, B or C, M, IEC61672, or Custom.
		/// </summary>
		public SignalPathWeightingFilterType WeightingFilter { get { return (SignalPathWeightingFilterType)Instance.WeightingFilter; } set { Instance.WeightingFilter = (DalleVex.API.SignalPathWeightingFilterType)value; } }
		/// <summary>
		/// Number of input channels the instrument has.
		/// </summary>
		public Int32 InputChannelCount { get { return Instance.InputChannelCount; } }
		/// <summary>
		/// Settings for input Equalizer channels.
		/// </summary>
		public InputEqSettingsCollection InputEqChannels { get { return new InputEqSettingsCollection(Instance.InputEqChannels); } }
		/// <summary>
		/// Allows to read or set if the indicated number of channels should be applied.
		/// </summary>
		public Boolean AutoChannels { get { return Instance.AutoChannels; } set { Instance.AutoChannels = value; } }
		/// <summary>
		/// Determines whether to decode the incoming signals to their differential components.
		/// </summary>
		public MeasurandType Measure { get { return (MeasurandType)Instance.Measure; } set { Instance.Measure = (DalleVex.API.MeasurandType)value; } }
		/// <summary>
		/// Settings for a measurand channel
		/// </summary>
		public SignalPathMeasurandChannelCollection Channels { get { return new SignalPathMeasurandChannelCollection(Instance.Channels); } }
		/// <summary>
		/// Settings for TEDS calibration of sensors and transducers.
		/// </summary>
		public TedsCalibration TedsCalibration { get { return new TedsCalibration(Instance.TedsCalibration); } }
	}
}
