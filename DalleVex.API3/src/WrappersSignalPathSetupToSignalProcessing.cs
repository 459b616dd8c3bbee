/*
 * Wraps the signal path setup, its generator, its settling parameters and the signal processing
 * entry point in COM-visible classes that forward every call to an inner DalleVex.API object. Each
 * class stores one inner instance. Getters either pass plain values and numerically cast enums
 * through, or wrap the inner sub-object in another API3 class. SignalPathSetup also casts its
 * single instance to settings, input, measurand and measurement interfaces, so one inner object
 * serves all of them. Impedance fitting flows from ComputeFreeAir into a results wrapper, whose
 * enum-keyed methods read individual parameters.
 */
namespace DalleVex.API3
{
    /// <summary>
    /// AutoDual exposes a class interface whose layout follows member order, so reordering, adding
    /// or removing public members changes the dispatch layout that early-bound COM clients compiled
    /// against.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class SignalPathSetup
    {
        /// <summary>
        /// The inner object this wrapper forwards to; it is set once in the constructor and never
        /// replaced, and each call reaches the live object rather than a copy.
        /// </summary>
        internal DalleVex.API.ISignalPathSetup Instance { get; }
        /// <summary>
        /// Internal, so COM clients cannot create this wrapper directly and only receive it from
        /// other wrappers.
        /// </summary>
        internal SignalPathSetup(DalleVex.API.ISignalPathSetup instance)
        {
            // Stores the reference without a null check, so a null inner setup is noticed only
            // when the first member dereferences it.
            this.Instance = instance;
        }
        /// <summary>
        /// Every getter in this class that returns a wrapper builds a new one on each read, so two
        /// reads give distinct objects over the same inner instance and reference comparison
        /// between them fails.
        /// </summary>
        public DalleVex.API3.SignalPathSetupGenerator Generator { get { return new DalleVex.API3.SignalPathSetupGenerator(this.Instance.Generator); } }

        /// <summary>
        /// Level, RmsLevelAcPlusDc, Gain, ThdNRatio, Frequency and ErrorRate all come back as
        /// MeterGraph, so only the inner property read tells them apart.
        /// </summary>
        public DalleVex.API3.MeterGraph Level { get { return new DalleVex.API3.MeterGraph(this.Instance.Level); } }

        public DalleVex.API3.MeterGraph RmsLevelAcPlusDc { get { return new DalleVex.API3.MeterGraph(this.Instance.RmsLevelAcPlusDc); } }

        public DalleVex.API3.MeterGraph Gain { get { return new DalleVex.API3.MeterGraph(this.Instance.Gain); } }

        /// <summary>
        /// ThdNRatio is a MeterGraph here, whereas the acoustic response results expose their
        /// ThdNRatio through ThdNRatioXyGraph.
        /// </summary>
        public DalleVex.API3.MeterGraph ThdNRatio { get { return new DalleVex.API3.MeterGraph(this.Instance.ThdNRatio); } }

        public DalleVex.API3.MeterGraph Frequency { get { return new DalleVex.API3.MeterGraph(this.Instance.Frequency); } }

        /// <summary>
        /// Bits is the one reading here with its own BitsGraph wrapper instead of MeterGraph.
        /// </summary>
        public DalleVex.API3.BitsGraph Bits { get { return new DalleVex.API3.BitsGraph(this.Instance.Bits); } }

        public DalleVex.API3.MeterGraph ErrorRate { get { return new DalleVex.API3.MeterGraph(this.Instance.ErrorRate); } }

        public DalleVex.API3.ReferenceLevelsSequenceSettings SequenceSettings { get { return new DalleVex.API3.ReferenceLevelsSequenceSettings(this.Instance.SequenceSettings); } }

        /// <summary>
        /// Reads and writes go straight to the inner setup and the wrapper keeps no copy, so the
        /// value read back is whatever the inner object holds after the set.
        /// </summary>
        public bool VerifyConnectionsVisible { get { return this.Instance.VerifyConnectionsVisible; } set { this.Instance.VerifyConnectionsVisible = value; } }

        public DalleVex.API3.AnalogInputRanges AnalogInputRanges { get { return new DalleVex.API3.AnalogInputRanges(this.Instance.AnalogInputRanges); } }

        /// <summary>
        /// DigitalInterfaceLevel is read-only through this wrapper, unlike the boolean settings
        /// around it.
        /// </summary>
        public double DigitalInterfaceLevel { get { return this.Instance.DigitalInterfaceLevel; } }

        /// <summary>
        /// Returns the grouping wrapper defined further down, whose Level, RmsLevelAcPlusDc, ThdN
        /// and Frequency settling parameters match the meters above.
        /// </summary>
        public DalleVex.API3.SignalPathSetupSettlingParametersCollection Settling { get { return new DalleVex.API3.SignalPathSetupSettlingParametersCollection(this.Instance.Settling); } }

        public DalleVex.API3.DcxSettings Dcx { get { return new DalleVex.API3.DcxSettings(this.Instance.Dcx); } }

        /// <summary>
        /// From here on the stored ISignalPathSetup is cast to other inner interfaces
        /// (ISignalPathSettings, ISignalPathInputSettings, ISignalPathMeasurandSettings,
        /// IMeasurement, IMeasurementBase). Each cast throws InvalidCastException if the wrapped
        /// object does not implement that interface.
        /// </summary>
        public DalleVex.API3.OutputConnector OutputConnector { get { return new DalleVex.API3.OutputConnector(((DalleVex.API.ISignalPathSettings)this.Instance).OutputConnector); } }

        /// <summary>
        /// The cast runs on every access rather than once, so a wrapped object lacking
        /// ISignalPathSettings raises InvalidCastException on the first such read, never at
        /// construction.
        /// </summary>
        public DalleVex.API3.SpdifDigitalOutputSettings DigitalOutput { get { return new DalleVex.API3.SpdifDigitalOutputSettings(((DalleVex.API.ISignalPathSettings)this.Instance).DigitalOutput); } }

        public DalleVex.API3.DigitalInputSettings DigitalInput { get { return new DalleVex.API3.DigitalInputSettings(((DalleVex.API.ISignalPathSettings)this.Instance).DigitalInput); } }

        /// <summary>
        /// Loopback and the two switcher flags are forwarded one by one. Nothing here coordinates
        /// them, so any dependency between them rests with the inner settings.
        /// </summary>
        public bool Loopback { get { return ((DalleVex.API.ISignalPathSettings)this.Instance).Loopback; } set { ((DalleVex.API.ISignalPathSettings)this.Instance).Loopback = value; } }

        public bool UseOutputSwitcher { get { return ((DalleVex.API.ISignalPathSettings)this.Instance).UseOutputSwitcher; } set { ((DalleVex.API.ISignalPathSettings)this.Instance).UseOutputSwitcher = value; } }

        public bool UseInputSwitcher { get { return ((DalleVex.API.ISignalPathSettings)this.Instance).UseInputSwitcher; } set { ((DalleVex.API.ISignalPathSettings)this.Instance).UseInputSwitcher = value; } }

        /// <summary>
        /// The output and input switcher configurations wrap separate inner collections, and each
        /// is rebuilt on every read.
        /// </summary>
        public DalleVex.API3.OutputSwitcherConfigurationCollection OutputSwitcherConfiguration { get { return new DalleVex.API3.OutputSwitcherConfigurationCollection(((DalleVex.API.ISignalPathSettings)this.Instance).OutputSwitcherConfiguration); } }

        public DalleVex.API3.InputSwitcherConfigurationCollection InputSwitcherConfiguration { get { return new DalleVex.API3.InputSwitcherConfigurationCollection(((DalleVex.API.ISignalPathSettings)this.Instance).InputSwitcherConfiguration); } }

        /// <summary>
        /// The HDMI, HDMI ARC, HDMI 2, eARC and ARC variants each map to their own inner property
        /// and wrapper type, and none of them shares a wrapper with another.
        /// </summary>
        public DalleVex.API3.HdmiOutputSettings HdmiOutput { get { return new DalleVex.API3.HdmiOutputSettings(((DalleVex.API.ISignalPathSettings)this.Instance).HdmiOutput); } }

        public DalleVex.API3.HdmiArcOutputSettings HdmiArcOutput { get { return new DalleVex.API3.HdmiArcOutputSettings(((DalleVex.API.ISignalPathSettings)this.Instance).HdmiArcOutput); } }

        public DalleVex.API3.HdmiInputSettings HdmiInput { get { return new DalleVex.API3.HdmiInputSettings(((DalleVex.API.ISignalPathSettings)this.Instance).HdmiInput); } }

        public DalleVex.API3.HdmiArcInputSettings HdmiArcInput { get { return new DalleVex.API3.HdmiArcInputSettings(((DalleVex.API.ISignalPathSettings)this.Instance).HdmiArcInput); } }

        public DalleVex.API3.Hdmi2OutputSettings Hdmi2Output { get { return new DalleVex.API3.Hdmi2OutputSettings(((DalleVex.API.ISignalPathSettings)this.Instance).Hdmi2Output); } }

        public DalleVex.API3.Hdmi2EArcOutputSettings Hdmi2EArcOutput { get { return new DalleVex.API3.Hdmi2EArcOutputSettings(((DalleVex.API.ISignalPathSettings)this.Instance).Hdmi2EArcOutput); } }

        public DalleVex.API3.Hdmi2ArcOutputSettings Hdmi2ArcOutput { get { return new DalleVex.API3.Hdmi2ArcOutputSettings(((DalleVex.API.ISignalPathSettings)this.Instance).Hdmi2ArcOutput); } }

        public DalleVex.API3.Hdmi2InputSettings Hdmi2Input { get { return new DalleVex.API3.Hdmi2InputSettings(((DalleVex.API.ISignalPathSettings)this.Instance).Hdmi2Input); } }

        public DalleVex.API3.Hdmi2eArcInputSettings Hdmi2EArcInput { get { return new DalleVex.API3.Hdmi2eArcInputSettings(((DalleVex.API.ISignalPathSettings)this.Instance).Hdmi2EArcInput); } }

        public DalleVex.API3.Hdmi2ArcInputSettings Hdmi2ArcInput { get { return new DalleVex.API3.Hdmi2ArcInputSettings(((DalleVex.API.ISignalPathSettings)this.Instance).Hdmi2ArcInput); } }

        public DalleVex.API3.SerialDigitalReceiverSettings SerialDigitalReceiver { get { return new DalleVex.API3.SerialDigitalReceiverSettings(((DalleVex.API.ISignalPathSettings)this.Instance).SerialDigitalReceiver); } }

        public DalleVex.API3.SerialDigitalTransmitterSettings SerialDigitalTransmitter { get { return new DalleVex.API3.SerialDigitalTransmitterSettings(((DalleVex.API.ISignalPathSettings)this.Instance).SerialDigitalTransmitter); } }

        public DalleVex.API3.PsioTxSettings ProgrammableSerialTransmitter { get { return new DalleVex.API3.PsioTxSettings(((DalleVex.API.ISignalPathSettings)this.Instance).ProgrammableSerialTransmitter); } }

        public DalleVex.API3.PsioRxSettings ProgrammableSerialReceiver { get { return new DalleVex.API3.PsioRxSettings(((DalleVex.API.ISignalPathSettings)this.Instance).ProgrammableSerialReceiver); } }

        public DalleVex.API3.BluetoothLeOutputSettings BluetoothLeOutput { get { return new DalleVex.API3.BluetoothLeOutputSettings(((DalleVex.API.ISignalPathSettings)this.Instance).BluetoothLeOutput); } }

        public DalleVex.API3.BluetoothLeInputSettings BluetoothLeInput { get { return new DalleVex.API3.BluetoothLeInputSettings(((DalleVex.API.ISignalPathSettings)this.Instance).BluetoothLeInput); } }

        /// <summary>
        /// Passed through as a plain double, with no range or sign check here.
        /// </summary>
        public double AnalogFileInputFullScaleVoltageRatio { get { return ((DalleVex.API.ISignalPathSettings)this.Instance).AnalogFileInputFullScaleVoltageRatio; } set { ((DalleVex.API.ISignalPathSettings)this.Instance).AnalogFileInputFullScaleVoltageRatio = value; } }

        public DalleVex.API3.BluetoothSignalPathSettings Bluetooth { get { return new DalleVex.API3.BluetoothSignalPathSettings(((DalleVex.API.ISignalPathSettings)this.Instance).Bluetooth); } }

        /// <summary>
        /// DeviceDelay, like BatteryVoltage further down, comes back as a DoubleSetting wrapper
        /// rather than a raw number, so clients reach the value through that wrapper's members.
        /// </summary>
        public DalleVex.API3.DoubleSetting DeviceDelay { get { return new DalleVex.API3.DoubleSetting(((DalleVex.API.ISignalPathSettings)this.Instance).DeviceDelay); } }

        /// <summary>
        /// A read-only count from ISignalPathSettings. InputChannelCount further down comes from
        /// ISignalPathInputSettings instead.
        /// </summary>
        public int OutputChannelCount { get { return ((DalleVex.API.ISignalPathSettings)this.Instance).OutputChannelCount; } }

        public DalleVex.API3.PdmOutputSettings PdmOutput { get { return new DalleVex.API3.PdmOutputSettings(((DalleVex.API.ISignalPathSettings)this.Instance).PdmOutput); } }

        public DalleVex.API3.PdmInputSettings PdmInput { get { return new DalleVex.API3.PdmInputSettings(((DalleVex.API.ISignalPathSettings)this.Instance).PdmInput); } }

        public DalleVex.API3.AsioSettings Asio { get { return new DalleVex.API3.AsioSettings(((DalleVex.API.ISignalPathSettings)this.Instance).Asio); } }

        public DalleVex.API3.WindowsAudioOutputSettings WindowsAudioOutput { get { return new DalleVex.API3.WindowsAudioOutputSettings(((DalleVex.API.ISignalPathSettings)this.Instance).WindowsAudioOutput); } }

        public DalleVex.API3.WindowsAudioInputSettings WindowsAudioInput { get { return new DalleVex.API3.WindowsAudioInputSettings(((DalleVex.API.ISignalPathSettings)this.Instance).WindowsAudioInput); } }

        public DalleVex.API3.AnalogOutputSettings AnalogOutput { get { return new DalleVex.API3.AnalogOutputSettings(((DalleVex.API.ISignalPathSettings)this.Instance).AnalogOutput); } }

        public DalleVex.API3.AnalogInputSettings AnalogInput { get { return new DalleVex.API3.AnalogInputSettings(((DalleVex.API.ISignalPathSettings)this.Instance).AnalogInput); } }

        public DalleVex.API3.PDM16InputSettings PDM16Input { get { return new DalleVex.API3.PDM16InputSettings(((DalleVex.API.ISignalPathSettings)this.Instance).PDM16Input); } }

        /// <summary>
        /// MicBiasVoltageOn and BatteryPowerOn are plain boolean pass-throughs, and setting one
        /// does not touch the other in this wrapper.
        /// </summary>
        public bool MicBiasVoltageOn { get { return ((DalleVex.API.ISignalPathSettings)this.Instance).MicBiasVoltageOn; } set { ((DalleVex.API.ISignalPathSettings)this.Instance).MicBiasVoltageOn = value; } }

        public bool BatteryPowerOn { get { return ((DalleVex.API.ISignalPathSettings)this.Instance).BatteryPowerOn; } set { ((DalleVex.API.ISignalPathSettings)this.Instance).BatteryPowerOn = value; } }

        public DalleVex.API3.DoubleSetting BatteryVoltage { get { return new DalleVex.API3.DoubleSetting(((DalleVex.API.ISignalPathSettings)this.Instance).BatteryVoltage); } }

        public DalleVex.API3.EqSettings OutputEq { get { return new DalleVex.API3.EqSettings(((DalleVex.API.ISignalPathSettings)this.Instance).OutputEq); } }

        public bool AcousticOutput { get { return ((DalleVex.API.ISignalPathSettings)this.Instance).AcousticOutput; } set { ((DalleVex.API.ISignalPathSettings)this.Instance).AcousticOutput = value; } }

        public DalleVex.API3.AdvancedDigitalOutputSettings AdvancedDigitalOutput { get { return new DalleVex.API3.AdvancedDigitalOutputSettings(((DalleVex.API.ISignalPathSettings)this.Instance).AdvancedDigitalOutput); } }

        public DalleVex.API3.ClockSyncSettings Clocks { get { return new DalleVex.API3.ClockSyncSettings(((DalleVex.API.ISignalPathSettings)this.Instance).Clocks); } }

        public DalleVex.API3.ExternalTriggerSettings Triggers { get { return new DalleVex.API3.ExternalTriggerSettings(((DalleVex.API.ISignalPathSettings)this.Instance).Triggers); } }

        public DalleVex.API3.BatteryCurrentInputSettings BatteryCurrentInput { get { return new DalleVex.API3.BatteryCurrentInputSettings(((DalleVex.API.ISignalPathSettings)this.Instance).BatteryCurrentInput); } }

        public DalleVex.API3.References References { get { return new DalleVex.API3.References(((DalleVex.API.ISignalPathSettings)this.Instance).References); } }

        public DalleVex.API3.ReferenceLevelsAutoGeneratorLevelSetter AutoGeneratorLevel { get { return new DalleVex.API3.ReferenceLevelsAutoGeneratorLevelSetter(((DalleVex.API.ISignalPathSettings)this.Instance).AutoGeneratorLevel); } }

        /// <summary>
        /// Read-only. The Loopback setter above does not consult this flag before forwarding.
        /// </summary>
        public bool IsAnalogLoopbackSupported { get { return ((DalleVex.API.ISignalPathSettings)this.Instance).IsAnalogLoopbackSupported; } }

        public DalleVex.API3.TransducerInputSetting TransducerInput { get { return new DalleVex.API3.TransducerInputSetting(((DalleVex.API.ISignalPathSettings)this.Instance).TransducerInput); } }

        public DalleVex.API3.TransducerOutputSetting TransducerOutput { get { return new DalleVex.API3.TransducerOutputSetting(((DalleVex.API.ISignalPathSettings)this.Instance).TransducerOutput); } }

        public DalleVex.API3.AdcTestSettings AdcTest { get { return new DalleVex.API3.AdcTestSettings(((DalleVex.API.ISignalPathSettings)this.Instance).AdcTest); } }

        public DalleVex.API3.PowerAmplifierSettings PowerAmplifier { get { return new DalleVex.API3.PowerAmplifierSettings(((DalleVex.API.ISignalPathSettings)this.Instance).PowerAmplifier); } }

        public DalleVex.API3.HeadphoneAmplifierSettings HeadphoneAmplifier { get { return new DalleVex.API3.HeadphoneAmplifierSettings(((DalleVex.API.ISignalPathSettings)this.Instance).HeadphoneAmplifier); } }

        public DalleVex.API3.MicInputSettings MicInput { get { return new DalleVex.API3.MicInputSettings(((DalleVex.API.ISignalPathSettings)this.Instance).MicInput); } }

        /// <summary>
        /// The input selection is cast to the inner TelviRixInputSelection by numeric value. The
        /// returned input settings are wrapped in a new SignalPathInputSettings on each call.
        /// </summary>
        public DalleVex.API3.SignalPathInputSettings InputSettings(DalleVex.API3.TelviRixInputSelection input)
        {
            return new DalleVex.API3.SignalPathInputSettings(((DalleVex.API.ISignalPathSettings)this.Instance).InputSettings((DalleVex.API.TelviRixInputSelection)input));
        }

        /// <summary>
        /// The inner array is returned as is, without an API3 wrapper, so clients get the inner
        /// interface type directly.
        /// </summary>
        public DalleVex.API.IMicrophonePowerModuleInfo[] ScanMicrophonePowerModules()
        {
            // Each call forwards to the inner method again, and the wrapper keeps no earlier
            // result.
            return ((DalleVex.API.ISignalPathSettings)this.Instance).ScanMicrophonePowerModules();
        }

        /// <summary>
        /// These members cast to ISignalPathInputSettings, a different interface from the
        /// ISignalPathSettings casts above, so they depend on the wrapped object implementing it as
        /// well.
        /// </summary>
        public DalleVex.API3.TelviRixInputSelection Input { get { return (TelviRixInputSelection)((DalleVex.API.ISignalPathInputSettings)this.Instance).Input; } }

        /// <summary>
        /// Read-only, so COM clients cannot change whether the input settings apply.
        /// </summary>
        public bool IsApplicable { get { return ((DalleVex.API.ISignalPathInputSettings)this.Instance).IsApplicable; } }

        public DalleVex.API3.InputConnector InputConnector { get { return new DalleVex.API3.InputConnector(((DalleVex.API.ISignalPathInputSettings)this.Instance).InputConnector); } }

        /// <summary>
        /// The filter mode enums are cast numerically both ways, so an undefined value is forwarded
        /// rather than rejected. The frequency doubles next to each mode are separate properties
        /// that this wrapper never checks against the mode.
        /// </summary>
        public DalleVex.API3.HighpassFilterMode HighpassFilter { get { return (HighpassFilterMode)((DalleVex.API.ISignalPathInputSettings)this.Instance).HighpassFilter; } set { ((DalleVex.API.ISignalPathInputSettings)this.Instance).HighpassFilter = (DalleVex.API.HighpassFilterMode)value; } }

        public double HighpassFilterFrequency { get { return ((DalleVex.API.ISignalPathInputSettings)this.Instance).HighpassFilterFrequency; } set { ((DalleVex.API.ISignalPathInputSettings)this.Instance).HighpassFilterFrequency = value; } }

        public DalleVex.API3.LowpassFilterModeAnalog LowpassFilterAnalog { get { return (LowpassFilterModeAnalog)((DalleVex.API.ISignalPathInputSettings)this.Instance).LowpassFilterAnalog; } set { ((DalleVex.API.ISignalPathInputSettings)this.Instance).LowpassFilterAnalog = (DalleVex.API.LowpassFilterModeAnalog)value; } }

        public double LowpassFilterFrequencyAnalog { get { return ((DalleVex.API.ISignalPathInputSettings)this.Instance).LowpassFilterFrequencyAnalog; } set { ((DalleVex.API.ISignalPathInputSettings)this.Instance).LowpassFilterFrequencyAnalog = value; } }

        public DalleVex.API3.AdcBandwidth LowpassFilterAnalogBandwidth { get { return (AdcBandwidth)((DalleVex.API.ISignalPathInputSettings)this.Instance).LowpassFilterAnalogBandwidth; } set { ((DalleVex.API.ISignalPathInputSettings)this.Instance).LowpassFilterAnalogBandwidth = (DalleVex.API.AdcBandwidth)value; } }

        public DalleVex.API3.LowpassFilterModeDigital LowpassFilterDigital { get { return (LowpassFilterModeDigital)((DalleVex.API.ISignalPathInputSettings)this.Instance).LowpassFilterDigital; } set { ((DalleVex.API.ISignalPathInputSettings)this.Instance).LowpassFilterDigital = (DalleVex.API.LowpassFilterModeDigital)value; } }

        public double LowpassFilterFrequencyDigital { get { return ((DalleVex.API.ISignalPathInputSettings)this.Instance).LowpassFilterFrequencyDigital; } set { ((DalleVex.API.ISignalPathInputSettings)this.Instance).LowpassFilterFrequencyDigital = value; } }

        public DalleVex.API3.SignalPathWeightingFilterType WeightingFilter { get { return (SignalPathWeightingFilterType)((DalleVex.API.ISignalPathInputSettings)this.Instance).WeightingFilter; } set { ((DalleVex.API.ISignalPathInputSettings)this.Instance).WeightingFilter = (DalleVex.API.SignalPathWeightingFilterType)value; } }

        /// <summary>
        /// The input channel count as reported by ISignalPathInputSettings. OutputChannelCount
        /// above uses a different interface.
        /// </summary>
        public int InputChannelCount { get { return ((DalleVex.API.ISignalPathInputSettings)this.Instance).InputChannelCount; } }

        /// <summary>
        /// The per-channel input EQ collection is wrapped afresh on every read.
        /// </summary>
        public DalleVex.API3.InputEqSettingsCollection InputEqChannels { get { return new DalleVex.API3.InputEqSettingsCollection(((DalleVex.API.ISignalPathInputSettings)this.Instance).InputEqChannels); } }

        /// <summary>
        /// The measurand members rely on the wrapped object also implementing
        /// ISignalPathMeasurandSettings.
        /// </summary>
        public bool AutoChannels { get { return ((DalleVex.API.ISignalPathMeasurandSettings)this.Instance).AutoChannels; } set { ((DalleVex.API.ISignalPathMeasurandSettings)this.Instance).AutoChannels = value; } }

        /// <summary>
        /// MeasurandType is converted by numeric value in both directions. AutoChannels and
        /// Channels are forwarded independently of it.
        /// </summary>
        public DalleVex.API3.MeasurandType Measure { get { return (MeasurandType)((DalleVex.API.ISignalPathMeasurandSettings)this.Instance).Measure; } set { ((DalleVex.API.ISignalPathMeasurandSettings)this.Instance).Measure = (DalleVex.API.MeasurandType)value; } }

        public DalleVex.API3.SignalPathMeasurandChannelCollection Channels { get { return new DalleVex.API3.SignalPathMeasurandChannelCollection(((DalleVex.API.ISignalPathMeasurandSettings)this.Instance).Channels); } }

        public DalleVex.API3.TedsCalibration TedsCalibration { get { return new DalleVex.API3.TedsCalibration(((DalleVex.API.ISignalPathMeasurandSettings)this.Instance).TedsCalibration); } }

        /// <summary>
        /// The measurement members from here cast to IMeasurement and, further down,
        /// IMeasurementBase.
        /// </summary>
        public bool PassedLimitChecks { get { return ((DalleVex.API.IMeasurement)this.Instance).PassedLimitChecks; } }

        public bool IsValid { get { return ((DalleVex.API.IMeasurement)this.Instance).IsValid; } }

        /// <summary>
        /// Read-only. The inner MeasurementType is cast to the API3 enum by numeric value.
        /// </summary>
        public DalleVex.API3.MeasurementType MeasurementType { get { return (MeasurementType)((DalleVex.API.IMeasurement)this.Instance).MeasurementType; } }

        /// <summary>
        /// The name string is forwarded as given, including null or empty, so any validation is
        /// left to the inner measurement.
        /// </summary>
        public string Name { get { return ((DalleVex.API.IMeasurement)this.Instance).Name; } set { ((DalleVex.API.IMeasurement)this.Instance).Name = value; } }

        public DalleVex.API3.FileAnalysisSettings FileAnalysisSettings { get { return new DalleVex.API3.FileAnalysisSettings(((DalleVex.API.IMeasurement)this.Instance).FileAnalysisSettings); } }

        public bool SelectorVisible { get { return ((DalleVex.API.IMeasurement)this.Instance).SelectorVisible; } set { ((DalleVex.API.IMeasurement)this.Instance).SelectorVisible = value; } }

        public bool DataSetsGridVisible { get { return ((DalleVex.API.IMeasurement)this.Instance).DataSetsGridVisible; } set { ((DalleVex.API.IMeasurement)this.Instance).DataSetsGridVisible = value; } }

        /// <summary>
        /// Unlike the other getters, this one goes through SequenceMeasurement.Wrap instead of a
        /// constructor, so Wrap decides what comes back for a given inner value.
        /// </summary>
        public DalleVex.API3.SequenceMeasurement SequenceMeasurement { get { return DalleVex.API3.SequenceMeasurement.Wrap(((DalleVex.API.IMeasurement)this.Instance).SequenceMeasurement); } }

        public bool AnalyzeFiles()
        {
            // Returns the inner result as is, with no error handling added around the analysis.
            return ((DalleVex.API.IMeasurement)this.Instance).AnalyzeFiles();
        }

        /// <summary>
        /// Graphs and the methods below cast to IMeasurementBase, the last of the inner interfaces
        /// this class relies on.
        /// </summary>
        public DalleVex.API3.GraphCollection Graphs { get { return new DalleVex.API3.GraphCollection(((DalleVex.API.IMeasurementBase)this.Instance).Graphs); } }

        /// <summary>
        /// ShowGraph is overloaded by index and by name. COM type library export gives later
        /// overloads a numbered suffix in declaration order, so reordering these two changes which
        /// name COM clients call.
        /// </summary>
        public void ShowGraph(int index)
        {
            ((DalleVex.API.IMeasurementBase)this.Instance).ShowGraph(index);
        }

        public void ShowGraph(string name)
        {
            ((DalleVex.API.IMeasurementBase)this.Instance).ShowGraph(name);
        }

        /// <summary>
        /// The visibility, notes, timestamp and clear methods all take a data type plus an index.
        /// The type is cast numerically to the inner SourceDataType, and the index is passed
        /// through unchecked.
        /// </summary>
        public void SetDataVisible(DalleVex.API3.SourceDataType dataType, int dataIndex, bool show)
        {
            ((DalleVex.API.IMeasurementBase)this.Instance).SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show);
        }

        public bool GetDataVisible(DalleVex.API3.SourceDataType dataType, int dataIndex)
        {
            return ((DalleVex.API.IMeasurementBase)this.Instance).GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Notes are forwarded as given, with no trimming or length limit applied here.
        /// </summary>
        public void SetDataNotes(DalleVex.API3.SourceDataType dataType, int dataIndex, string notes)
        {
            ((DalleVex.API.IMeasurementBase)this.Instance).SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes);
        }

        public string GetDataNotes(DalleVex.API3.SourceDataType dataType, int dataIndex)
        {
            return ((DalleVex.API.IMeasurementBase)this.Instance).GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// The timestamp comes straight from the inner measurement as a System.DateTime, and the
        /// wrapper does no time zone conversion.
        /// </summary>
        public System.DateTime GetDataTimestamp(DalleVex.API3.SourceDataType dataType, int dataIndex)
        {
            return ((DalleVex.API.IMeasurementBase)this.Instance).GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Clears one entry chosen by data type and index. The parameterless overload below calls
        /// the inner ClearData with no selection.
        /// </summary>
        public void ClearData(DalleVex.API3.SourceDataType dataType, int dataIndex)
        {
            ((DalleVex.API.IMeasurementBase)this.Instance).ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        public void ClearData()
        {
            ((DalleVex.API.IMeasurementBase)this.Instance).ClearData();
        }

        /// <summary>
        /// The file name and appendIfExists flag go through unchanged. The number-of-points choice
        /// is cast numerically to the inner enum.
        /// </summary>
        public void ExportData(string fileName, DalleVex.API3.NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            ((DalleVex.API.IMeasurementBase)this.Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
        }

        /// <summary>
        /// Works like the overload above but also passes an explicit pointCount, forwarded without
        /// a range check.
        /// </summary>
        public void ExportData(string fileName, DalleVex.API3.NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            ((DalleVex.API.IMeasurementBase)this.Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
        }

        /// <summary>
        /// Unwraps the settings through their Instance property, so passing null settings throws
        /// NullReferenceException here, before the inner ExportData is reached.
        /// </summary>
        public void ExportData(string fileName, DalleVex.API3.MeasurementExportSettings settings)
        {
            ((DalleVex.API.IMeasurementBase)this.Instance).ExportData(fileName, settings.Instance);
        }

        public DalleVex.API3.MeasurementExportSettings CreateExportSettings()
        {
            // Wraps a fresh inner settings object so a client can fill it and pass it back to
            // ExportData.
            return new DalleVex.API3.MeasurementExportSettings(((DalleVex.API.IMeasurementBase)this.Instance).CreateExportSettings());
        }
    }
}
namespace DalleVex.API3
{
#pragma warning disable 612
    /// <summary>
    /// Warning 612, use of an obsolete member, is suppressed around this class because some of the
    /// forwarded members carry the Obsolete attribute.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class SignalPathSetupGenerator
    {
        /// <summary>
        /// Holds the inner generator, fixed after construction and cast to various generator
        /// interfaces by the members below.
        /// </summary>
        internal DalleVex.API.ISignalPathSetupGenerator Instance { get; }
        internal SignalPathSetupGenerator(DalleVex.API.ISignalPathSetupGenerator instance)
        {
            this.Instance = instance;
        }
        /// <summary>
        /// The verification channel is cast numerically both ways between the API3 and inner
        /// SignalPathSetupOutputChannelIndex enums.
        /// </summary>
        public DalleVex.API3.SignalPathSetupOutputChannelIndex VerificationChannel { get { return (SignalPathSetupOutputChannelIndex)this.Instance.VerificationChannel; } set { this.Instance.VerificationChannel = (DalleVex.API.SignalPathSetupOutputChannelIndex)value; } }

        public DalleVex.API3.ConstantValues ConstantValues { get { return new DalleVex.API3.ConstantValues(this.Instance.ConstantValues); } }

        /// <summary>
        /// Forwarded without a range check, so zero or negative values reach the inner generator as
        /// given.
        /// </summary>
        public int SamplesPerStep { get { return this.Instance.SamplesPerStep; } set { this.Instance.SamplesPerStep = value; } }

        public DalleVex.API3.NoiseShape NoiseShape { get { return (NoiseShape)this.Instance.NoiseShape; } set { this.Instance.NoiseShape = (DalleVex.API.NoiseShape)value; } }

        /// <summary>
        /// AnalogType has no setter, unlike NoiseShape above, so clients can only read it.
        /// </summary>
        public DalleVex.API3.GeneratorType AnalogType { get { return (GeneratorType)this.Instance.AnalogType; } }

        /// <summary>
        /// Type, Frequency, On and the other members below cast the stored generator to further
        /// inner interfaces; a cast fails if the generator does not implement that interface.
        /// </summary>
        public DalleVex.API3.SplitSineWithFileGeneratorType Type { get { return (SplitSineWithFileGeneratorType)((DalleVex.API.ISplitSineWithArbGenerator)this.Instance).Type; } }

        /// <summary>
        /// Frequency, On, AnalogSineMode and PrecisionTune all cast to ISineGenerator, while Levels
        /// and the channel methods below cast to IGenerator.
        /// </summary>
        public DalleVex.API3.DoubleSetting Frequency { get { return new DalleVex.API3.DoubleSetting(((DalleVex.API.ISineGenerator)this.Instance).Frequency); } }

        public bool On { get { return ((DalleVex.API.ISineGenerator)this.Instance).On; } set { ((DalleVex.API.ISineGenerator)this.Instance).On = value; } }

        public DalleVex.API3.AnalogSineGeneratorMode AnalogSineMode { get { return (AnalogSineGeneratorMode)((DalleVex.API.ISineGenerator)this.Instance).AnalogSineMode; } set { ((DalleVex.API.ISineGenerator)this.Instance).AnalogSineMode = (DalleVex.API.AnalogSineGeneratorMode)value; } }

        public bool PrecisionTune { get { return ((DalleVex.API.ISineGenerator)this.Instance).PrecisionTune; } set { ((DalleVex.API.ISineGenerator)this.Instance).PrecisionTune = value; } }

        /// <summary>
        /// A new GeneratorLevels wrapper is built on every read over the inner Levels object.
        /// </summary>
        public DalleVex.API3.GeneratorLevels Levels { get { return new DalleVex.API3.GeneratorLevels(((DalleVex.API.IGenerator)this.Instance).Levels); } }

        /// <summary>
        /// The enum and int overloads are forwarded separately, and each goes to its own inner
        /// overload, so their index handling stays with the inner generator.
        /// </summary>
        public void SetChannelEnabled(DalleVex.API3.OutputChannelIndex ch, bool enabled)
        {
            ((DalleVex.API.IGenerator)this.Instance).SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled);
        }

        /// <summary>
        /// The int overload forwards the raw index, so an out-of-range number reaches the inner
        /// generator unchanged.
        /// </summary>
        public void SetChannelEnabled(int ch, bool enabled)
        {
            ((DalleVex.API.IGenerator)this.Instance).SetChannelEnabled(ch, enabled);
        }

        /// <summary>
        /// Mirrors SetChannelEnabled: the enum is cast numerically and sent to the matching inner
        /// overload.
        /// </summary>
        public bool GetChannelEnabled(DalleVex.API3.OutputChannelIndex ch)
        {
            return ((DalleVex.API.IGenerator)this.Instance).GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch);
        }

        public bool GetChannelEnabled(int ch)
        {
            return ((DalleVex.API.IGenerator)this.Instance).GetChannelEnabled(ch);
        }

        /// <summary>
        /// WaveformFileSettings and both LoadWaveformFile overloads cast to IArbitraryGenerator,
        /// while Waveform and WaveformNames use IWaveformGenerator.
        /// </summary>
        public DalleVex.API3.WaveformFileSettings WaveformFileSettings { get { return new DalleVex.API3.WaveformFileSettings(((DalleVex.API.IArbitraryGenerator)this.Instance).WaveformFileSettings); } }

        /// <summary>
        /// Without the replaceIfExists flag this forwards to the inner single-argument overload, so
        /// behaviour when a waveform of that name already exists is whatever that overload defines.
        /// </summary>
        public void LoadWaveformFile(string fileName)
        {
            ((DalleVex.API.IArbitraryGenerator)this.Instance).LoadWaveformFile(fileName);
        }

        /// <summary>
        /// replaceIfExists is forwarded as given, leaving the replacement decision to the inner
        /// generator.
        /// </summary>
        public void LoadWaveformFile(string fileName, bool replaceIfExists)
        {
            ((DalleVex.API.IArbitraryGenerator)this.Instance).LoadWaveformFile(fileName, replaceIfExists);
        }

        /// <summary>
        /// The waveform is chosen by a name string, and nothing here checks the name against
        /// WaveformNames before setting it.
        /// </summary>
        public string Waveform { get { return ((DalleVex.API.IWaveformGenerator)this.Instance).Waveform; } set { ((DalleVex.API.IWaveformGenerator)this.Instance).Waveform = value; } }

        /// <summary>
        /// The array is passed back as received; changes a client makes to it are not pushed back
        /// to the generator.
        /// </summary>
        public string[] WaveformNames { get { return ((DalleVex.API.IWaveformGenerator)this.Instance).WaveformNames; } }

        /// <summary>
        /// SineDual and SineVarPhase cast to ISplitSineGenerator, and SineBurst casts to
        /// ISineBurstGenerator.
        /// </summary>
        public DalleVex.API3.SineDualGenerator SineDual { get { return new DalleVex.API3.SineDualGenerator(((DalleVex.API.ISplitSineGenerator)this.Instance).SineDual); } }

        public DalleVex.API3.SineVarPhaseGenerator SineVarPhase { get { return new DalleVex.API3.SineVarPhaseGenerator(((DalleVex.API.ISplitSineGenerator)this.Instance).SineVarPhase); } }

        public DalleVex.API3.SineBurstGeneratorSettings SineBurst { get { return new DalleVex.API3.SineBurstGeneratorSettings(((DalleVex.API.ISineBurstGenerator)this.Instance).SineBurst); } }
    }
#pragma warning restore 612
}
namespace DalleVex.API3
{
    /// <summary>
    /// Groups the settling parameters per meter; each getter wraps the matching inner
    /// SettlingParameters afresh on every read.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class SignalPathSetupSettlingParametersCollection
    {
        /// <summary>
        /// Holds the inner settling collection, fixed at construction and read by each of the four
        /// getters.
        /// </summary>
        internal DalleVex.API.ISignalPathSetupSettlingParametersCollection Instance { get; }
        internal SignalPathSetupSettlingParametersCollection(DalleVex.API.ISignalPathSetupSettlingParametersCollection instance)
        {
            this.Instance = instance;
        }
        public DalleVex.API3.SettlingParameters Level { get { return new DalleVex.API3.SettlingParameters(this.Instance.Level); } }

        public DalleVex.API3.SettlingParameters RmsLevelAcPlusDc { get { return new DalleVex.API3.SettlingParameters(this.Instance.RmsLevelAcPlusDc); } }

        public DalleVex.API3.SettlingParameters ThdN { get { return new DalleVex.API3.SettlingParameters(this.Instance.ThdN); } }

        public DalleVex.API3.SettlingParameters Frequency { get { return new DalleVex.API3.SettlingParameters(this.Instance.Frequency); } }
    }
}
namespace DalleVex.API3
{
    /// <summary>
    /// The entry point to signal processing; so far it only exposes the Thiele-Small impedance
    /// fitting.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class SignalProcessing
    {
        /// <summary>
        /// Holds the inner signal processing object, set once and read only by
        /// ImpedanceThieleSmall.
        /// </summary>
        internal DalleVex.API.ISignalProcessing Instance { get; }
        internal SignalProcessing(DalleVex.API.ISignalProcessing instance)
        {
            this.Instance = instance;
        }
        /// <summary>
        /// Returns a new wrapper on every read, so the fitting object is fetched from the inner
        /// instance each time.
        /// </summary>
        public DalleVex.API3.SignalProcessingImpedanceThieleSmall ImpedanceThieleSmall { get { return new DalleVex.API3.SignalProcessingImpedanceThieleSmall(this.Instance.ImpedanceThieleSmall); } }
    }
}
namespace DalleVex.API3
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class SignalProcessingImpedanceThieleSmall
    {
        /// <summary>
        /// Holds the inner fitter, fixed at construction. ComputeFreeAir is the only member that
        /// uses it.
        /// </summary>
        internal DalleVex.API.ISignalProcessingImpedanceThieleSmall Instance { get; }
        internal SignalProcessingImpedanceThieleSmall(DalleVex.API.ISignalProcessingImpedanceThieleSmall instance)
        {
            this.Instance = instance;
        }
        /// <summary>
        /// The three arrays are marked In and passed by ref so COM clients can hand over SAFEARRAYs
        /// by reference; they are forwarded as they are, without copying or length checks, so any
        /// rule that the real, imaginary and frequency arrays line up index by index is left to the
        /// inner ComputeFreeAir.
        /// </summary>
        public DalleVex.API3.SignalProcessingImpedanceThieleSmallResults ComputeFreeAir([System.Runtime.InteropServices.In] ref double[] reImf, [System.Runtime.InteropServices.In] ref double[] imImp, [System.Runtime.InteropServices.In] ref double[] frImp, double fFtMin, double fFitMax, DalleVex.API3.ThieleSmallModelFit model, double dcResistance)
        {
            // The result is wrapped in a new results object on every call; the fit range, model
            // and DC resistance go through unchanged.
            return new DalleVex.API3.SignalProcessingImpedanceThieleSmallResults(this.Instance.ComputeFreeAir(reImf, imImp, frImp, fFtMin, fFitMax, (DalleVex.API.ThieleSmallModelFit)model, dcResistance));
        }
    }
}
namespace DalleVex.API3
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class SignalProcessingImpedanceThieleSmallResults
    {
        /// <summary>
        /// Holds the inner results, which Parameters, GetValue and GetText read afresh on each
        /// call.
        /// </summary>
        internal DalleVex.API.ISignalProcessingImpedanceThieleSmallResults Instance { get; }
        internal SignalProcessingImpedanceThieleSmallResults(DalleVex.API.ISignalProcessingImpedanceThieleSmallResults instance)
        {
            this.Instance = instance;
        }
        /// <summary>
        /// Each element is cast from the inner ThieleSmallParameter enum to the API3 enum by
        /// numeric value, so the two enums must keep matching underlying values or clients receive
        /// the wrong parameter. A fresh array is built on every read; an empty inner list yields an
        /// empty array, not null.
        /// </summary>
        public DalleVex.API3.ThieleSmallParameter[] Parameters { get { var result = new System.Collections.Generic.List<DalleVex.API3.ThieleSmallParameter>(); foreach (DalleVex.API.ThieleSmallParameter e in this.Instance.Parameters) { result.Add((DalleVex.API3.ThieleSmallParameter)e); } return result.ToArray(); } }

        /// <summary>
        /// There is no check that the parameter appears in Parameters, so any value, including one
        /// not listed there, is forwarded.
        /// </summary>
        public double GetValue(DalleVex.API3.ThieleSmallParameter parameter)
        {
            // The parameter is cast back to the inner enum by numeric value, the reverse of the
            // mapping used in Parameters, so values read from Parameters round-trip unchanged.
            return this.Instance.GetValue((DalleVex.API.ThieleSmallParameter)parameter);
        }

        /// <summary>
        /// Returns the inner text as is. As with GetValue, a parameter outside Parameters is
        /// forwarded without a check.
        /// </summary>
        public string GetText(DalleVex.API3.ThieleSmallParameter parameter, bool withUnitString)
        {
            // Passes the same numeric enum cast as GetValue; withUnitString is forwarded as given
            // and no formatting is done here.
            return this.Instance.GetText((DalleVex.API.ThieleSmallParameter)parameter, withUnitString);
        }
    }
}
