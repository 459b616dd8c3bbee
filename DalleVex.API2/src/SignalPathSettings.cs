namespace DalleVex.API
{
    using System.CodeDom.Compiler;
    using System.Windows.Forms;
    using DalleVex.API;
    
    [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class SignalPathSettings
    {
        
        internal readonly ISignalPathSettings Instance;

        internal SignalPathSettings(ISignalPathSettings instance)
        {
            Instance = instance;
        }

        public OutputConnector OutputConnector
        {
            get
            {
                return new OutputConnector(Instance.OutputConnector);
            }
        }

        public SpdifDigitalOutputSettings DigitalOutput
        {
            get
            {
                return new SpdifDigitalOutputSettings(Instance.DigitalOutput);
            }
        }

        public DigitalInputSettings DigitalInput
        {
            get
            {
                return new DigitalInputSettings(Instance.DigitalInput);
            }
        }

        public bool Loopback
        {
            get
            {
                return Instance.Loopback;
            }
            set
            {
                Instance.Loopback = value;
            }
        }

        public bool UseOutputSwitcher
        {
            get
            {
                return Instance.UseOutputSwitcher;
            }
            set
            {
                Instance.UseOutputSwitcher = value;
            }
        }

        public bool UseInputSwitcher
        {
            get
            {
                return Instance.UseInputSwitcher;
            }
            set
            {
                Instance.UseInputSwitcher = value;
            }
        }

        public OutputSwitcherConfigurationCollection OutputSwitcherConfiguration
        {
            get
            {
                return new OutputSwitcherConfigurationCollection(Instance.OutputSwitcherConfiguration);
            }
        }

        public InputSwitcherConfigurationCollection InputSwitcherConfiguration
        {
            get
            {
                return new InputSwitcherConfigurationCollection(Instance.InputSwitcherConfiguration);
            }
        }

        public HdmiOutputSettings HdmiOutput
        {
            get
            {
                return new HdmiOutputSettings(Instance.HdmiOutput);
            }
        }

        public HdmiArcOutputSettings HdmiArcOutput
        {
            get
            {
                return new HdmiArcOutputSettings(Instance.HdmiArcOutput);
            }
        }

        public HdmiInputSettings HdmiInput
        {
            get
            {
                return new HdmiInputSettings(Instance.HdmiInput);
            }
        }

        public HdmiArcInputSettings HdmiArcInput
        {
            get
            {
                return new HdmiArcInputSettings(Instance.HdmiArcInput);
            }
        }

        public Hdmi2OutputSettings Hdmi2Output
        {
            get
            {
                return new Hdmi2OutputSettings(Instance.Hdmi2Output);
            }
        }

        public Hdmi2EArcOutputSettings Hdmi2EArcOutput
        {
            get
            {
                return new Hdmi2EArcOutputSettings(Instance.Hdmi2EArcOutput);
            }
        }

        public Hdmi2ArcOutputSettings Hdmi2ArcOutput
        {
            get
            {
                return new Hdmi2ArcOutputSettings(Instance.Hdmi2ArcOutput);
            }
        }

        public Hdmi2InputSettings Hdmi2Input
        {
            get
            {
                return new Hdmi2InputSettings(Instance.Hdmi2Input);
            }
        }

        public Hdmi2eArcInputSettings Hdmi2EArcInput
        {
            get
            {
                return new Hdmi2eArcInputSettings(Instance.Hdmi2EArcInput);
            }
        }

        public Hdmi2ArcInputSettings Hdmi2ArcInput
        {
            get
            {
                return new Hdmi2ArcInputSettings(Instance.Hdmi2ArcInput);
            }
        }

        public SerialDigitalReceiverSettings SerialDigitalReceiver
        {
            get
            {
                return new SerialDigitalReceiverSettings(Instance.SerialDigitalReceiver);
            }
        }

        public SerialDigitalTransmitterSettings SerialDigitalTransmitter
        {
            get
            {
                return new SerialDigitalTransmitterSettings(Instance.SerialDigitalTransmitter);
            }
        }

        public PsioTxSettings ProgrammableSerialTransmitter
        {
            get
            {
                return new PsioTxSettings(Instance.ProgrammableSerialTransmitter);
            }
        }

        public PsioRxSettings ProgrammableSerialReceiver
        {
            get
            {
                return new PsioRxSettings(Instance.ProgrammableSerialReceiver);
            }
        }

        public BluetoothLeOutputSettings BluetoothLeOutput
        {
            get
            {
                return new BluetoothLeOutputSettings(Instance.BluetoothLeOutput);
            }
        }

        public BluetoothLeInputSettings BluetoothLeInput
        {
            get
            {
                return new BluetoothLeInputSettings(Instance.BluetoothLeInput);
            }
        }

        public double AnalogFileInputFullScaleVoltageRatio
        {
            get
            {
                return Instance.AnalogFileInputFullScaleVoltageRatio;
            }
            set
            {
                Instance.AnalogFileInputFullScaleVoltageRatio = value;
            }
        }

        public BluetoothSignalPathSettings Bluetooth
        {
            get
            {
                return new BluetoothSignalPathSettings(Instance.Bluetooth);
            }
        }

        public DoubleSetting DeviceDelay
        {
            get
            {
                return new DoubleSetting(Instance.DeviceDelay);
            }
        }

        public int OutputChannelCount
        {
            get
            {
                return Instance.OutputChannelCount;
            }
        }

        public PdmOutputSettings PdmOutput
        {
            get
            {
                return new PdmOutputSettings(Instance.PdmOutput);
            }
        }

        public PdmInputSettings PdmInput
        {
            get
            {
                return new PdmInputSettings(Instance.PdmInput);
            }
        }

        public AsioSettings Asio
        {
            get
            {
                return new AsioSettings(Instance.Asio);
            }
        }

        public WindowsAudioOutputSettings WindowsAudioOutput
        {
            get
            {
                return new WindowsAudioOutputSettings(Instance.WindowsAudioOutput);
            }
        }

        public WindowsAudioInputSettings WindowsAudioInput
        {
            get
            {
                return new WindowsAudioInputSettings(Instance.WindowsAudioInput);
            }
        }

        public AnalogOutputSettings AnalogOutput
        {
            get
            {
                return new AnalogOutputSettings(Instance.AnalogOutput);
            }
        }

        public AnalogInputSettings AnalogInput
        {
            get
            {
                return new AnalogInputSettings(Instance.AnalogInput);
            }
        }

        public PDM16InputSettings PDM16Input
        {
            get
            {
                return new PDM16InputSettings(Instance.PDM16Input);
            }
        }

        public bool MicBiasVoltageOn
        {
            get
            {
                return Instance.MicBiasVoltageOn;
            }
            set
            {
                Instance.MicBiasVoltageOn = value;
            }
        }

        public bool BatteryPowerOn
        {
            get
            {
                return Instance.BatteryPowerOn;
            }
            set
            {
                Instance.BatteryPowerOn = value;
            }
        }

        public DoubleSetting BatteryVoltage
        {
            get
            {
                return new DoubleSetting(Instance.BatteryVoltage);
            }
        }

        public EqSettings OutputEq
        {
            get
            {
                return new EqSettings(Instance.OutputEq);
            }
        }

        public bool AcousticOutput
        {
            get
            {
                return Instance.AcousticOutput;
            }
            set
            {
                Instance.AcousticOutput = value;
            }
        }

        public AdvancedDigitalOutputSettings AdvancedDigitalOutput
        {
            get
            {
                return new AdvancedDigitalOutputSettings(Instance.AdvancedDigitalOutput);
            }
        }

        public ClockSyncSettings Clocks
        {
            get
            {
                return new ClockSyncSettings(Instance.Clocks);
            }
        }

        public ExternalTriggerSettings Triggers
        {
            get
            {
                return new ExternalTriggerSettings(Instance.Triggers);
            }
        }

        public BatteryCurrentInputSettings BatteryCurrentInput
        {
            get
            {
                return new BatteryCurrentInputSettings(Instance.BatteryCurrentInput);
            }
        }

        public References References
        {
            get
            {
                return new References(Instance.References);
            }
        }

        public ReferenceLevelsAutoGeneratorLevelSetter AutoGeneratorLevel
        {
            get
            {
                return new ReferenceLevelsAutoGeneratorLevelSetter(Instance.AutoGeneratorLevel);
            }
        }

        public bool IsAnalogLoopbackSupported
        {
            get
            {
                return Instance.IsAnalogLoopbackSupported;
            }
        }

        public TransducerInputSetting TransducerInput
        {
            get
            {
                return new TransducerInputSetting(Instance.TransducerInput);
            }
        }

        public TransducerOutputSetting TransducerOutput
        {
            get
            {
                return new TransducerOutputSetting(Instance.TransducerOutput);
            }
        }

        public AdcTestSettings AdcTest
        {
            get
            {
                return new AdcTestSettings(Instance.AdcTest);
            }
        }

        public PowerAmplifierSettings PowerAmplifier
        {
            get
            {
                return new PowerAmplifierSettings(Instance.PowerAmplifier);
            }
        }

        public HeadphoneAmplifierSettings HeadphoneAmplifier
        {
            get
            {
                return new HeadphoneAmplifierSettings(Instance.HeadphoneAmplifier);
            }
        }

        public MicInputSettings MicInput
        {
            get
            {
                return new MicInputSettings(Instance.MicInput);
            }
        }

        public SignalPathInputSettings InputSettings(TelviRixInputSelection input)
        {
            return new SignalPathInputSettings(Instance.InputSettings(input));
        }

        public IMicrophonePowerModuleInfo[] ScanMicrophonePowerModules()
        {
            return Instance.ScanMicrophonePowerModules();
        }

        public TelviRixInputSelection Input
        {
            get
            {
                return ((ISignalPathInputSettings)Instance).Input;
            }
        }

        public bool IsApplicable
        {
            get
            {
                return ((ISignalPathInputSettings)Instance).IsApplicable;
            }
        }

        public InputConnector InputConnector
        {
            get
            {
                return new InputConnector(((ISignalPathInputSettings)Instance).InputConnector);
            }
        }

        public HighpassFilterMode HighpassFilter
        {
            get
            {
                return ((ISignalPathInputSettings)Instance).HighpassFilter;
            }
            set
            {
                ((ISignalPathInputSettings)Instance).HighpassFilter = value;
            }
        }

        public double HighpassFilterFrequency
        {
            get
            {
                return ((ISignalPathInputSettings)Instance).HighpassFilterFrequency;
            }
            set
            {
                ((ISignalPathInputSettings)Instance).HighpassFilterFrequency = value;
            }
        }

        public LowpassFilterModeAnalog LowpassFilterAnalog
        {
            get
            {
                return ((ISignalPathInputSettings)Instance).LowpassFilterAnalog;
            }
            set
            {
                ((ISignalPathInputSettings)Instance).LowpassFilterAnalog = value;
            }
        }

        public double LowpassFilterFrequencyAnalog
        {
            get
            {
                return ((ISignalPathInputSettings)Instance).LowpassFilterFrequencyAnalog;
            }
            set
            {
                ((ISignalPathInputSettings)Instance).LowpassFilterFrequencyAnalog = value;
            }
        }

        public AdcBandwidth LowpassFilterAnalogBandwidth
        {
            get
            {
                return ((ISignalPathInputSettings)Instance).LowpassFilterAnalogBandwidth;
            }
            set
            {
                ((ISignalPathInputSettings)Instance).LowpassFilterAnalogBandwidth = value;
            }
        }

        public LowpassFilterModeDigital LowpassFilterDigital
        {
            get
            {
                return ((ISignalPathInputSettings)Instance).LowpassFilterDigital;
            }
            set
            {
                ((ISignalPathInputSettings)Instance).LowpassFilterDigital = value;
            }
        }

        public double LowpassFilterFrequencyDigital
        {
            get
            {
                return ((ISignalPathInputSettings)Instance).LowpassFilterFrequencyDigital;
            }
            set
            {
                ((ISignalPathInputSettings)Instance).LowpassFilterFrequencyDigital = value;
            }
        }

        public SignalPathWeightingFilterType WeightingFilter
        {
            get
            {
                return ((ISignalPathInputSettings)Instance).WeightingFilter;
            }
            set
            {
                ((ISignalPathInputSettings)Instance).WeightingFilter = value;
            }
        }

        public int InputChannelCount
        {
            get
            {
                return ((ISignalPathInputSettings)Instance).InputChannelCount;
            }
        }

        public InputEqSettingsCollection InputEqChannels
        {
            get
            {
                return new InputEqSettingsCollection(((ISignalPathInputSettings)Instance).InputEqChannels);
            }
        }

        public bool AutoChannels
        {
            get
            {
                return ((ISignalPathMeasurandSettings)Instance).AutoChannels;
            }
            set
            {
                ((ISignalPathMeasurandSettings)Instance).AutoChannels = value;
            }
        }

        public MeasurandType Measure
        {
            get
            {
                return ((ISignalPathMeasurandSettings)Instance).Measure;
            }
            set
            {
                ((ISignalPathMeasurandSettings)Instance).Measure = value;
            }
        }

        public SignalPathMeasurandChannelCollection Channels
        {
            get
            {
                return new SignalPathMeasurandChannelCollection(((ISignalPathMeasurandSettings)Instance).Channels);
            }
        }

        public TedsCalibration TedsCalibration
        {
            get
            {
                return new TedsCalibration(((ISignalPathMeasurandSettings)Instance).TedsCalibration);
            }
        }
    }
}
