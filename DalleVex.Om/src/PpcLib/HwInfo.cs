using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using SecuritySupport.KeyBoxOptionInfo;

namespace DalleVex.Om.PpcLib
{
    /// <summary>
    /// What the connected instrument is and can do: its model, the hardware that the model carries
    /// (analyzer and generator channels, digital, HDMI, PDM, Bluetooth and the other modules), and the
    /// options its key box licenses. In demo mode it describes the demo model with an empty key box.
    /// The hardware checks follow the model; the option checks read the key box by the instrument's
    /// clock, so an expired option counts as absent.
    /// </summary>
    public class HwInfo
    {
        /// <summary>The highest level of the power amplifier output (517), in Vrms.</summary>
        public const double MaxPowerAmpOutLevel = 20.0;

        /// <summary>The highest level of the headphone amplifier output (517), in Vrms.</summary>
        public const double MaxHeadPhoneOutLevel = 5.0;

        /// <summary>The hardware a model carries.</summary>
        [Flags]
        private enum Hw : long
        {
            None = 0,
            AnalogIn = 1L << 0,
            AnalogOut = 1L << 1,
            Videre = 1L << 2,
            Videre2 = 1L << 3,
            HdmiArc = 1L << 4,
            Sirius = 1L << 5,
            Spdif = 1L << 6,
            DigitalOutputPro = 1L << 7,
            Ag52 = 1L << 8,
            HighBandwidth = 1L << 9,
            Pdm = 1L << 10,
            MultiChPdm = 1L << 11,
            PdmJitter = 1L << 12,
            PdmLowVoltage = 1L << 13,
            PdmExtendedVdd = 1L << 14,
            Eag = 1L << 15,
            Adio = 1L << 16,
            Dcx = 1L << 17,
            Sellwood = 1L << 18,
            SellwoodMonitor = 1L << 19,
            Asio = 1L << 20,
            Jitter = 1L << 21,
            ExtSync = 1L << 22,
            ExtTrig = 1L << 23,
            Dars = 1L << 24,
            Cmrr = 1L << 25,
            CmrrIec = 1L << 26,
            BrFilter = 1L << 27,
            CecPing = 1L << 28,
            AuxOut = 1L << 29,
            AnalogGenMon = 1L << 30,
            TwoByteMode = 1L << 31,
            Bluetooth5 = 1L << 32,
            Ata1701 = 1L << 33,
            Torus = 1L << 34,
            Veles = 1L << 35,
            Psio = 1L << 36,
            // The classic Bluetooth module (kept apart from the Bluetooth 5 module): the first one has
            // the source radio, the second the source and sink radios.
            Azul = 1L << 37,
            Azul2 = 1L << 38,

            Analog = AnalogIn | AnalogOut | Videre | AuxOut | BrFilter | AnalogGenMon,
            Digital = Sirius | Spdif | DigitalOutputPro | TwoByteMode | Jitter,
            Hdmi = HdmiArc | CecPing,
            PdmAll = Pdm | PdmJitter | PdmLowVoltage | PdmExtendedVdd,
        }

        private sealed class ModelSpec
        {
            public ModelSpec(int inputs, int outputs, double maxUnbalPeak, Hw hw)
            {
                AnalogInputs = inputs;
                AnalogOutputs = outputs;
                MaxUnbalPeak = maxUnbalPeak;
                Hardware = hw;
            }

            public int AnalogInputs { get; }
            public int AnalogOutputs { get; }
            public double MaxUnbalPeak { get; }
            public Hw Hardware { get; }
        }

        private static readonly Dictionary<HwModel, ModelSpec> Models = new Dictionary<HwModel, ModelSpec>
        {
            { HwModel.TelviRix515, new ModelSpec(2, 2, 16.26, Hw.Analog) },
            { HwModel.TelviRix515_A, new ModelSpec(2, 2, 16.26, Hw.Analog | Hw.Ata1701) },
            { HwModel.TelviRix525, new ModelSpec(2, 2, 16.26, Hw.Analog | Hw.Digital | Hw.Azul2) },
            { HwModel.TelviRix525_A, new ModelSpec(2, 2, 16.26, Hw.Analog | Hw.Digital | Hw.Ata1701) },
            { HwModel.TelviRix526, new ModelSpec(2, 2, 16.26, Hw.Analog | Hw.Digital | Hw.Ag52 | Hw.Hdmi | Hw.Azul2) },
            { HwModel.TelviRix555, new ModelSpec(2, 2, 22.63, Hw.Analog | Hw.Digital | Hw.Ag52 | Hw.HighBandwidth | Hw.Eag | Hw.Cmrr | Hw.CmrrIec | Hw.ExtSync | Hw.ExtTrig | Hw.Dars | Hw.Azul2 | Hw.Bluetooth5) },
            { HwModel.TelviRix582, new ModelSpec(2, 2, 16.26, Hw.Analog | Hw.Digital | Hw.ExtTrig | Hw.Azul) },
            { HwModel.TelviRix585, new ModelSpec(8, 8, 16.26, Hw.Analog | Hw.Digital | Hw.ExtTrig | Hw.Azul) },
            { HwModel.TelviRix586, new ModelSpec(16, 8, 16.26, Hw.Analog | Hw.Digital | Hw.ExtTrig | Hw.Azul) },
            { HwModel.TelviRix511, new ModelSpec(2, 2, 16.26, Hw.Analog | Hw.PdmAll | Hw.MultiChPdm) },
            { HwModel.TelviRix581, new ModelSpec(2, 2, 16.26, Hw.Analog) },
            { HwModel.TelviRix517, new ModelSpec(2, 2, 16.26, Hw.Analog | Hw.Torus) },
            { HwModel.TelviRix516, new ModelSpec(2, 2, 16.26, Hw.Analog | Hw.Veles) },
            { HwModel.TelviRix500Flex, new ModelSpec(0, 0, 0, Hw.Asio) },
            { HwModel.Scorpion, new ModelSpec(0, 0, 0, Hw.Asio) },
            { HwModel.AP2722, new ModelSpec(2, 2, 16.26, Hw.Analog | Hw.Digital | Hw.HighBandwidth | Hw.ExtSync | Hw.ExtTrig) },
            { HwModel.HwmAuxInOut, new ModelSpec(2, 2, 16.26, Hw.Analog) },
            { HwModel.MiniAndBroom, new ModelSpec(2, 2, 16.26, Hw.Analog) },
            { HwModel.Sa, new ModelSpec(2, 0, 0, Hw.AnalogIn | Hw.Videre | Hw.BrFilter) },
        };

        private static readonly ModelSpec Unknown = new ModelSpec(0, 0, 0, Hw.None);

        private readonly ModelSpec _spec;
        private readonly OptionInfo[] _options;
        private readonly DateTime _clock;

        /// <param name="model">The instrument's model.</param>
        /// <param name="options">The key box of the instrument (empty in demo mode).</param>
        /// <param name="clock">The instrument's clock, by which options expire.</param>
        /// <param name="authStatusMessage">What the licence check found (empty when licensed or in demo mode).</param>
        public HwInfo(HwModel model, IEnumerable<OptionInfo> options, DateTime clock, string authStatusMessage)
        {
            Model = model;
            _spec = Models.TryGetValue(model, out var spec) ? spec : Unknown;
            _options = (options ?? Enumerable.Empty<OptionInfo>()).ToArray();
            _clock = clock;
            AuthStatusMessage = authStatusMessage ?? string.Empty;
        }

        public HwModel Model { get; }

        /// <summary>Un-activated, locked or expired licences and options; empty when there is nothing to tell.</summary>
        public string AuthStatusMessage { get; }

        private bool Has(Hw hw) => (_spec.Hardware & hw) == hw;

        #region Options

        /// <summary>The key box options that have not expired by <paramref name="now"/>.</summary>
        public IEnumerable<OptionInfo> GetNonExpiredOptions(DateTime now)
        {
            return _options.Where(o => o.ExpirationDate > now).ToArray();
        }

        /// <summary>Whether the key box licenses a software option, unexpired by the instrument's clock.</summary>
        public bool IsSoftwareOptionInstalled(TelviRixOption option)
        {
            int code = OptionInfo.CodeOf(option);
            return GetNonExpiredOptions(_clock).Any(o => o.Type == OptionType.TelviRix && o.Code == code);
        }

        /// <summary>PESQ and POLQA measure as many channels as the analyzer has when POLQA is licensed.</summary>
        public int MaxPolqaChannels => IsSoftwareOptionInstalled(TelviRixOption.Polqa) ? MaxAnalogInputChannels : 0;

        public bool AllowAdcTest => IsSoftwareOptionInstalled(TelviRixOption.ADCMeasurements);

        #endregion

        #region Inputs and outputs

        public int MaxAnalogInputChannels => _spec.AnalogInputs;
        public int MaxAnalogOutputChannels => _spec.AnalogOutputs;

        /// <summary>The channels an input can take: the analog channels, or two for a digital-only instrument.</summary>
        public int MaxInputChannels => Math.Max(_spec.AnalogInputs, Has(Hw.Sirius) || Has(Hw.Asio) ? 2 : 0);

        /// <summary>The analyzer inputs that run at once: two where the instrument has both analog and digital inputs.</summary>
        public int MaxInputs => Has(Hw.Sirius) || Has(Hw.Pdm) || Has(Hw.Asio) ? 2 : (_spec.AnalogInputs > 0 ? 1 : 0);

        public bool IsAnalogInPresent => Has(Hw.AnalogIn);
        public bool IsAnalogOutPresent => Has(Hw.AnalogOut);

        /// <summary>The highest unbalanced analog output amplitude, rms or peak, in volts.</summary>
        public double MaxUnbalAnalogOutputAmpl(bool rms)
        {
            return rms ? _spec.MaxUnbalPeak / Math.Sqrt(2) : _spec.MaxUnbalPeak;
        }

        /// <summary>Whether the generator can drive a connector on this instrument.</summary>
        public bool IsValidOutputConnector(OutputConnectorType connector)
        {
            switch (connector)
            {
                case OutputConnectorType.None:
                    return true;
                case OutputConnectorType.AnalogUnbalanced:
                case OutputConnectorType.AnalogBalanced:
                    return Has(Hw.AnalogOut);
                case OutputConnectorType.AnalogBalancedAdcTest:
                    return Has(Hw.AnalogOut) && AllowAdcTest;
                case OutputConnectorType.DigitalUnbalanced:
                case OutputConnectorType.DigitalBalanced:
                case OutputConnectorType.DigitalOptical:
                case OutputConnectorType.DigitalSerial:
                    return Has(Hw.Sirius);
                case OutputConnectorType.DigitalHdmi:
                case OutputConnectorType.HdmiArc:
                    return Has(Hw.HdmiArc);
                case OutputConnectorType.DigitalHdmi2:
                case OutputConnectorType.Hdmi2Arc:
                case OutputConnectorType.Hdmi2EArc:
                    return Has(Hw.Videre2);
                case OutputConnectorType.Bluetooth:
                    return AzulVersion > 0;
                case OutputConnectorType.BluetoothLe:
                    return Has(Hw.Bluetooth5);
                case OutputConnectorType.PSIO:
                    return Has(Hw.Psio);
                case OutputConnectorType.PDM:
                    return Has(Hw.Pdm);
                case OutputConnectorType.ASIO:
                case OutputConnectorType.WindowsAudio:
                    return true;
                case OutputConnectorType.PowerAmp:
                case OutputConnectorType.HeadphoneAmp:
                case OutputConnectorType.Speaker:
                case OutputConnectorType.Telecoil:
                    return Has(Hw.Torus);
                case OutputConnectorType.TransducerInterface:
                    return Has(Hw.Ata1701);
                default:
                    return false;
            }
        }

        /// <summary>The lowest sample rate the generator runs at on a connector, in Hz.</summary>
        public double MinOutputSampleRate(OutputConnectorType connector)
        {
            return SampleRateRange(connector).Item1;
        }

        /// <summary>The highest sample rate the generator runs at on a connector, in Hz.</summary>
        public double MaxOutputSampleRate(OutputConnectorType connector)
        {
            return SampleRateRange(connector).Item2;
        }

        private Tuple<double, double> SampleRateRange(OutputConnectorType connector)
        {
            switch (connector)
            {
                case OutputConnectorType.DigitalUnbalanced:
                case OutputConnectorType.DigitalBalanced:
                case OutputConnectorType.DigitalOptical:
                case OutputConnectorType.DigitalSerial:
                    return Tuple.Create(22000.0, 216000.0);
                case OutputConnectorType.DigitalHdmi:
                case OutputConnectorType.DigitalHdmi2:
                case OutputConnectorType.HdmiArc:
                case OutputConnectorType.Hdmi2Arc:
                case OutputConnectorType.Hdmi2EArc:
                    return Tuple.Create(32000.0, 192000.0);
                case OutputConnectorType.Bluetooth:
                case OutputConnectorType.BluetoothLe:
                    return Tuple.Create(8000.0, 96000.0);
                case OutputConnectorType.PDM:
                    return Tuple.Create(8000.0, 384000.0);
                default:
                    return Tuple.Create(8000.0, Has(Hw.HighBandwidth) ? 1248000.0 : 216000.0);
            }
        }

        /// <summary>The balanced output configurations the generator has: Normal everywhere, the common mode test ones with CMRR.</summary>
        public bool IncludeAnalogBalancedConfig(AnalogBalancedOutputConfigurationType config)
        {
            switch (config)
            {
                case AnalogBalancedOutputConfigurationType.Normal:
                    return true;
                case AnalogBalancedOutputConfigurationType.CMTST:
                case AnalogBalancedOutputConfigurationType.CMTST_Pin2:
                case AnalogBalancedOutputConfigurationType.CMTST_Pin3:
                    return SupportsCmrr || SupportsCmrrIec;
                default:
                    return Has(Hw.Eag);
            }
        }

        /// <summary>Balanced source impedances: 40, 100, 150, 200 and 600 ohms; the low ones with the EAG generator.</summary>
        public bool IsSupportedAnalogBalOutputTerm(AnalogBalancedSourceImpedance term)
        {
            switch (term)
            {
                case AnalogBalancedSourceImpedance.SourceImpedance_40:
                case AnalogBalancedSourceImpedance.SourceImpedance_100:
                case AnalogBalancedSourceImpedance.SourceImpedance_150:
                case AnalogBalancedSourceImpedance.SourceImpedance_200:
                case AnalogBalancedSourceImpedance.SourceImpedance_600:
                    return Has(Hw.AnalogOut);
                default:
                    return Has(Hw.Eag);
            }
        }

        /// <summary>Unbalanced source impedances: 20, 50, 75, 100 and 600 ohms; the low ones with the EAG generator.</summary>
        public bool IsSupportedAnalogUnbalOutputTerm(AnalogUnbalancedSourceImpedance term)
        {
            switch (term)
            {
                case AnalogUnbalancedSourceImpedance.SourceImpedance_20:
                case AnalogUnbalancedSourceImpedance.SourceImpedance_50:
                case AnalogUnbalancedSourceImpedance.SourceImpedance_75:
                case AnalogUnbalancedSourceImpedance.SourceImpedance_100:
                case AnalogUnbalancedSourceImpedance.SourceImpedance_600:
                    return Has(Hw.AnalogOut);
                default:
                    return Has(Hw.Eag);
            }
        }

        /// <summary>Unbalanced input terminations: automatic, auto load and fixed load.</summary>
        public bool IsSupportedAnalogUnbalInputTerm(AnalogInputTermination term)
        {
            return Has(Hw.AnalogIn)
                   && (term == AnalogInputTermination.Auto || term == AnalogInputTermination.AutoLoad || term == AnalogInputTermination.FixedLoad);
        }

        /// <summary>Balanced input terminations: automatic and auto load, auto balanced on the high bandwidth analyzers.</summary>
        public bool IsSupportedAnalogBalInputTerm(AnalogInputTermination term)
        {
            return Has(Hw.AnalogIn)
                   && (term == AnalogInputTermination.Auto || term == AnalogInputTermination.AutoLoad
                       || (term == AnalogInputTermination.AutoBalanced && Has(Hw.HighBandwidth)));
        }

        #endregion

        #region Modules

        public bool IsViderePresent => Has(Hw.Videre);
        public bool IsVidere2Present => Has(Hw.Videre2);
        public bool IsHdmiArcPresent => Has(Hw.HdmiArc);
        public bool IsSiriusPresent => Has(Hw.Sirius);
        public bool HasSpdif => Has(Hw.Spdif);
        public bool HasStatusBits => Has(Hw.Sirius) || Has(Hw.HdmiArc) || Has(Hw.Videre2);
        public bool HasCecPing => Has(Hw.CecPing) || Has(Hw.Videre2);
        public bool HasAuxOut => Has(Hw.AuxOut);
        public bool HasBrFilter => Has(Hw.BrFilter);
        public bool IsAg52Present => Has(Hw.Ag52);
        public bool IsEagPresent => Has(Hw.Eag);
        public bool IsADIO => Has(Hw.Adio);
        public bool IsDcxPresent => Has(Hw.Dcx);
        public bool IsSellwoodPresent => Has(Hw.Sellwood);
        public bool SellwoodHasMonitorCapabilities => Has(Hw.SellwoodMonitor);
        public bool IsAsioPresent => Has(Hw.Asio);
        public bool IsPdmPresent => Has(Hw.Pdm);
        public bool IsMultiChPdmPresent => Has(Hw.MultiChPdm);
        public bool PdmSupportsJitter => Has(Hw.PdmJitter);
        public bool PdmSupportsLowVoltage => Has(Hw.PdmLowVoltage);
        public bool PdmExtendedVdd => Has(Hw.PdmExtendedVdd);
        public bool IsBluetooth5Present => Has(Hw.Bluetooth5);
        public bool TelviRix1701Supported => Has(Hw.Ata1701);
        public bool SupportsHighBandwidth => Has(Hw.HighBandwidth);
        public bool SupportsDigitalOutputPro => Has(Hw.DigitalOutputPro);
        public bool SupportsTwoByteMode => Has(Hw.TwoByteMode);
        public bool SupportsJitter => Has(Hw.Jitter);
        public bool SupportsExtSync => Has(Hw.ExtSync);
        public bool SupportsExtTrig => Has(Hw.ExtTrig);
        public bool SupportsDars => Has(Hw.Dars);
        public bool SupportsCmrr => Has(Hw.Cmrr);
        public bool SupportsCmrrIec => Has(Hw.CmrrIec);
        public bool SupportsAnalogGenMon => Has(Hw.AnalogGenMon);
        public bool SupportsBluetoothWidebandSpeech => Has(Hw.Bluetooth5);

        #endregion

        #region Bluetooth

        /// <summary>The version of the classic Bluetooth module (0 without one); the Bluetooth 5 module is <see cref="IsBluetooth5Present"/>.</summary>
        public int AzulVersion => Has(Hw.Azul2) ? 2 : Has(Hw.Azul) ? 1 : 0;

        /// <summary>The addresses of the Bluetooth module's two radios (empty without one).</summary>
        public string AzulAddress1 { get; } = string.Empty;
        public string AzulAddress2 { get; } = string.Empty;

        /// <summary>The radios' roles: the source radio plays to a sink device, the sink radio takes from a source.</summary>
        public bool AzulSourceEnabled => AzulVersion > 0;
        public bool AzulSinkEnabled => AzulVersion > 1;

        /// <summary>The profile sets the Bluetooth module can take.</summary>
        public bool IsValidBluetoothProfileSet(BluetoothProfileSet profileSet)
        {
            if (profileSet == BluetoothProfileSet.None)
            {
                return true;
            }
            return AzulVersion > 0;
        }

        #endregion
    }
}
