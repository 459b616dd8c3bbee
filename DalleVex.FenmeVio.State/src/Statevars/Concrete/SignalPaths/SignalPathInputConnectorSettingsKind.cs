using System;
using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// One input of a signal path setup: its connector, what it measures (analog or acoustic,
    /// jitter), its channels and their names, and its filters. The domain of the signal follows
    /// from the connector and the measurand. The class is partial: another subject (EQ,
    /// sensitivities) adds its children in its own file as auto-properties with an initializer.
    /// </summary>
    public partial class SignalPathInputConnectorSettingsKind : ContainerKind, ISignalPathSetupInputVars
    {
        public const int MaxChannels = 16;

        public SignalPathInputConnectorSettingsKind()
            : this(0)
        {
        }

        public SignalPathInputConnectorSettingsKind(int inputIndex)
            : base("InputSettings" + (inputIndex + 1))
        {
            InputIndex = inputIndex;
            InputConnector = Add(new EnumKind<InputConnectorType>("InputConnector", inputIndex == 0 ? InputConnectorType.AnalogBalanced : InputConnectorType.None));
            Measure = Add(new EnumKind<MeasurandType>("Measure", MeasurandType.Analog));
            MeasureJitter = Add(new EnumKind<MeasureJitterInputSignal>("MeasureJitter", MeasureJitterInputSignal.Audio));
            GenMon = Add(new BoolKind("GenMon"));
            NumTraces = Add(new IntKind("NumTraces", 2, 1, MaxChannels, "Channel"));
            AutoChannels = Add(new BoolKind("AutoChannels"));
            ChannelNamesKind = Add(new CustomKind<string[]>("ChannelNames", new string[0]));
            SignalPathWeighting = Add(new EnumKind<SignalPathWeightingFilterType>("SignalPathWeighting"));
            HpFilterMode = Add(new EnumKind<HighpassFilterMode>("HpFilterMode"));
            HpFilterFreq = Add(new DoubleKind("HpFilterFreq", Unit.Hertz, 10, null, 0));
            LpFilterModeAnalog = Add(new EnumKind<LowpassFilterModeAnalog>("LpFilterModeAnalog"));
            LpFilterFreqAnalog = Add(new DoubleKind("LpFilterFreqAnalog", Unit.Hertz, 20000, null, 0));
            LpFilterModeDigital = Add(new EnumKind<LowpassFilterModeDigital>("LpFilterModeDigital"));
            LpFilterFreqDigital = Add(new DoubleKind("LpFilterFreqDigital", Unit.Hertz, 20000, null, 0));
            LpFilterBandwidth = Add(new EnumKind<AdcBandwidth>("LpFilterBandwidth", AdcBandwidth.bw20k));
            EffectiveInputConnector = AddTransient(new EnumKind<InputConnectorType>("EffectiveInputConnector", InputConnector.Value));
            InputDomain = AddTransient(new EnumKind<InputDomain>("InputDomain", DomainOf(InputConnector.Value, Measure.Value, MeasureJitter.Value)));
            IsInputDigital = AddTransient(new BoolKind("IsInputDigital", InputDomain.Value.IsDigital()));
            AcousticInputs = AddTransient(new BoolKind("AcousticInputs", Measure.Value == MeasurandType.Acoustic));
            InputConnectorValid = AddTransient(new BoolKind("InputConnectorValid", true));
            ForceChange = AddTransient(new BoolKind("ForceChange"));
            SingleInputChannel = Add(new EnumKind<SingleInputChannelIndex>("SingleInputChannel", SingleInputChannelIndex.Ch1));
            AddDeclaredChildren();

            InputConnector.ValueChanged += (s, e) => UpdateDerived();
            Measure.ValueChanged += (s, e) => UpdateDerived();
            MeasureJitter.ValueChanged += (s, e) => UpdateDerived();
            GenMon.ValueChanged += (s, e) => UpdateDerived();
            NumTraces.ValueChanged += (s, e) => ChannelNamesChanged?.Invoke(this, EventArgs.Empty);
            ChannelNamesKind.ValueChanged += (s, e) => ChannelNamesChanged?.Invoke(this, EventArgs.Empty);
            LpFilterBandwidth.SetActiveRule(ActiveRuleType.OrInactiveNonDefault, () => InputDomain.Value == Om.Common.InputDomain.Analog, InputDomain);
        }

        /// <summary>The position of the input in its setup (0 for the first).</summary>
        public int InputIndex { get; }

        /// <summary>The connector the user chose.</summary>
        public EnumKind<InputConnectorType> InputConnector { get; }

        /// <summary>The connector the input measures, as the running state shows it (the chosen one).</summary>
        public EnumKind<InputConnectorType> EffectiveInputConnector { get; }

        /// <summary>Whether the input measures the generator's output (loopback) instead of its connector.</summary>
        public BoolKind GenMon { get; }

        public EnumKind<MeasurandType> Measure { get; }

        public EnumKind<MeasureJitterInputSignal> MeasureJitter { get; }

        public EnumKind<InputDomain> InputDomain { get; }

        public BoolKind IsInputDigital { get; }

        /// <summary>Whether the input measures acoustic signals (through a transducer).</summary>
        public BoolKind AcousticInputs { get; }

        /// <summary>Whether the instrument offers the chosen connector; the instrument's part sets it.</summary>
        public BoolKind InputConnectorValid { get; }

        /// <summary>Set in a commit to make the instrument apply the input again although nothing changed.</summary>
        public BoolKind ForceChange { get; }

        public IntKind NumTraces { get; }

        /// <summary>The channel of the input that a one-channel (single trace) setup measures.</summary>
        public EnumKind<SingleInputChannelIndex> SingleInputChannel { get; }

        IIntKind_ReadOnly ISignalPathSetupInputVars.NumTraces
        {
            get { return NumTraces; }
        }

        /// <summary>Whether the number of channels follows the connector.</summary>
        public BoolKind AutoChannels { get; }

        /// <summary>The names the user gave the channels (an empty name takes the default).</summary>
        public CustomKind<string[]> ChannelNamesKind { get; }

        public EnumKind<SignalPathWeightingFilterType> SignalPathWeighting { get; }

        public EnumKind<HighpassFilterMode> HpFilterMode { get; }

        public DoubleKind HpFilterFreq { get; }

        public EnumKind<LowpassFilterModeAnalog> LpFilterModeAnalog { get; }

        public DoubleKind LpFilterFreqAnalog { get; }

        public EnumKind<LowpassFilterModeDigital> LpFilterModeDigital { get; }

        public DoubleKind LpFilterFreqDigital { get; }

        /// <summary>The bandwidth of the analog input, which sets the rate it samples at (48 kHz for 20 kHz, as a run has played and acquired at); inactive for other domains.</summary>
        public EnumKind<AdcBandwidth> LpFilterBandwidth { get; }

        /// <summary>The name of each channel: the user's, or "Ch1", "Ch2", ...</summary>
        public string[] ChannelNames
        {
            get
            {
                string[] given = ChannelNamesKind.Value ?? new string[0];
                return Enumerable.Range(0, NumTraces.Value)
                    .Select(i => i < given.Length && !string.IsNullOrEmpty(given[i]) ? given[i] : "Ch" + (i + 1))
                    .ToArray();
            }
        }

        public event EventHandler ChannelNamesChanged;

        /// <summary>Whether the input may take a connector: the first input always has one, the others may have none.</summary>
        public bool IncludeConnectorType(InputConnectorType connector)
        {
            return connector != InputConnectorType.None || InputIndex > 0;
        }

        /// <summary>Sets the chosen connector in its own transaction.</summary>
        public void SetInputConnector(InputConnectorType connector)
        {
            if (!IncludeConnectorType(connector))
                throw new ArgumentException("Input " + (InputIndex + 1) + " cannot use " + connector + ".", nameof(connector));
            ChangeBatch.Commit(new ScalarChange(InputConnector, connector));
        }

        /// <summary>
        /// The domain of the signal on a connector for a measurand. A digital input that measures
        /// jitter gives the jitter (in unit intervals or seconds); an ASIO input is analog or
        /// digital as its scaling says.
        /// </summary>
        public static InputDomain DomainOf(InputConnectorType connector, MeasurandType measurand,
            MeasureJitterInputSignal measureJitter = MeasureJitterInputSignal.Audio, AsioScalingMode asioScaling = AsioScalingMode.Digital)
        {
            bool acoustic = measurand == MeasurandType.Acoustic || measurand == MeasurandType.AcousticMeasurement;
            if (connector == InputConnectorType.ASIO)
            {
                if (asioScaling == AsioScalingMode.Analog)
                    return acoustic ? Om.Common.InputDomain.AnalogAcoustic : Om.Common.InputDomain.Analog;
                return acoustic ? Om.Common.InputDomain.DigitalAcoustic : Om.Common.InputDomain.Digital;
            }
            if ((measureJitter == MeasureJitterInputSignal.JitterUI || measureJitter == MeasureJitterInputSignal.JitterSec)
                && DomainOf(connector, MeasurandType.Analog).IsDigital())
                return measureJitter == MeasureJitterInputSignal.JitterUI ? Om.Common.InputDomain.JitterUI : Om.Common.InputDomain.JitterSec;
            switch (connector)
            {
                case InputConnectorType.DigitalUnbalanced:
                case InputConnectorType.DigitalBalanced:
                case InputConnectorType.DigitalOptical:
                case InputConnectorType.DigitalHdmi:
                case InputConnectorType.DigitalHdmi2:
                case InputConnectorType.HdmiArc:
                case InputConnectorType.Hdmi2EArc:
                case InputConnectorType.Hdmi2Arc:
                case InputConnectorType.Bluetooth:
                case InputConnectorType.BluetoothLe:
                case InputConnectorType.DigitalSerial:
                case InputConnectorType.PSIO:
                case InputConnectorType.ASIO:
                case InputConnectorType.DigitalFile:
                case InputConnectorType.WindowsAudio:
                    return acoustic ? Om.Common.InputDomain.DigitalAcoustic : Om.Common.InputDomain.Digital;
                case InputConnectorType.PDM:
                case InputConnectorType.PDM16:
                    return Om.Common.InputDomain.Pdm;
                case InputConnectorType.BatteryCurrent:
                case InputConnectorType.TelecoilCurrent:
                case InputConnectorType.CurrentMonitor:
                    return acoustic ? Om.Common.InputDomain.CurrentAcoustic : Om.Common.InputDomain.Current;
                default:
                    return acoustic ? Om.Common.InputDomain.AnalogAcoustic : Om.Common.InputDomain.Analog;
            }
        }

        /// <summary>Works the input's running state out again (when the setup's ASIO scaling changed).</summary>
        internal void Refresh()
        {
            UpdateDerived();
        }

        /// <summary>Brings the effective connector, domain and acoustic flag in line with the chosen connector and measurand.</summary>
        private void UpdateDerived()
        {
            AsioScalingMode asioScaling = FindAncestor<SignalPathSetupContext>()?.AsioInputScalingMode.Value ?? AsioScalingMode.Digital;
            InputDomain domain = DomainOf(InputConnector.Value, Measure.Value, MeasureJitter.Value, asioScaling);
            ChangeBatch.Commit(
                new ScalarChange(EffectiveInputConnector, InputConnector.Value),
                new ScalarChange(InputDomain, domain),
                new ScalarChange(IsInputDigital, domain.IsDigital()),
                new ScalarChange(AcousticInputs, Measure.Value == MeasurandType.Acoustic || Measure.Value == MeasurandType.AcousticMeasurement));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                ChannelNamesChanged = null;
            base.Dispose(disposing);
        }
    }
}
