using System;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The settings of one direction of the digital serial interface (a receiver, SerialRxVars,
    /// or the transmitter, SerialTxVars), under the signal path setup and in the serial settings
    /// files (SerialEnvelope). Beside the settings it holds what follows from them while it runs:
    /// the frame clock rate, and the master clock rate and its ratio to the frame clock.
    /// <para>
    /// The master clock comes from the instrument (MckSource Internal: SampleRate times
    /// MckMultiplier) or from outside (External: the rate MckRate gives), or it is off (MckOff).
    /// ClockDirection Out: the instrument drives the bit and frame clocks at SampleRate; In: the
    /// device does, and the sample rate is the frame clock rate it gives.
    /// </para>
    /// </summary>
    public abstract class SerialVars : ContainerKind
    {
        /// <summary>The sample rates the interface can run at; a rate outside is held to them (SampleRateClip).</summary>
        public const double MinSampleRate = 8000;

        public const double MaxSampleRate = 216000;

        /// <summary>The master clock rate the files of older versions start with (256 times 48 kHz).</summary>
        public const double DefaultMckRate = 12288000;

        private readonly List<ScalarKind> _settings = new List<ScalarKind>();

        protected SerialVars(string name, ClockDirection clockDirection, MasterClockSource mckSource, bool mckOff, EdgeSync sendEdge, EdgeSync receiveEdge)
            : base(name)
        {
            ConfigName = Add(new StringKind("ConfigName"));
            NumChannels = Add(new EnumKind<SerialChannels>("NumChannels", SerialChannels.Two));
            WordWidth = Add(new IntKind("WordWidth", 32, 8, 32));
            BitDepth = Add(new IntKind("BitDepth", 24, 8, 32));
            SampleRate = Add(new DoubleKind("SampleRate", Unit.Hertz, 48000, null, 0));
            MckMultiplier = Add(new IntKind("MckMultiplier", 256, 1, 1024));
            Format = Add(new EnumKind<SerialFormat>("Format", SerialFormat.I2S));
            InvertMck = Add(new BoolKind("InvertMck"));
            SingleDataLine = Add(new BoolKind("SingleDataLine", true));
            EnableOutputs = Add(new BoolKind("EnableOutputs"));
            LogicLevel = Add(new EnumKind<SerialLogicLevel>("LogicLevel", SerialLogicLevel.V1p8));
            BitClkSendEdge = Add(new EnumKind<EdgeSync>("BitClkSendEdge", sendEdge));
            BitClkRcvEdge = Add(new EnumKind<EdgeSync>("BitClkRcvEdge", receiveEdge));
            MckOff = Add(new BoolKind("MckOff", mckOff));
            ClockDirection = Add(new EnumKind<ClockDirection>("ClockDirection", clockDirection));
            MckSource = Add(new EnumKind<MasterClockSource>("MckSource", mckSource));
            MckRate = Add(new DoubleKind("MckRate", Unit.Hertz, DefaultMckRate, null, 0));
            MsbFirst = Add(new BoolKind("MsbFirst", true));
            FckInverted = Add(new BoolKind("FckInverted"));
            FckPulseWidth = Add(new EnumKind<FrameClockPulseWidth>("FckClockPulseWidth", FrameClockPulseWidth.OneSubframe));
            Justification = Add(new EnumKind<SerialCustomDataJustification>("Justification", SerialCustomDataJustification.LeftJustified));
            FrameAlignAdvanceOneBit = Add(new BoolKind("FrameAlignAdvanceOneBit"));

            SampleRateClip = AddTransient(new DoubleKind("SampleRateClip", Unit.Hertz, ClipSampleRate(SampleRate.Value)));
            DoubleClippedKind.Link(SampleRate, SampleRateClip, ClipSampleRate);
            FrameClkRate = AddTransient(new DoubleKind("FrameClkRate", Unit.Hertz, double.NaN));
            ComputedMckRate = AddTransient(new DoubleKind("ComputedMckRate", Unit.Hertz, double.NaN));
            ComputedMckMultiplier = AddTransient(new IntKind("ComputedMckMultiplier", -1));
            MckMultiplierValid = AddTransient(new BoolKind("MckMultiplierValid", true));
        }

        /// <summary>Raised once a change to one of the settings (not the running values) is committed.</summary>
        public event EventHandler ValuesChanged;

        /// <summary>The name of the settings file the settings were last loaded from.</summary>
        public StringKind ConfigName { get; }

        public EnumKind<SerialChannels> NumChannels { get; }

        /// <summary>The bits of a channel's slot in the frame.</summary>
        public IntKind WordWidth { get; }

        /// <summary>The bits of a sample that the interface checks and passes on.</summary>
        public IntKind BitDepth { get; }

        /// <summary>The sample rate asked for; <see cref="SampleRateClip"/> is the one in use.</summary>
        public DoubleKind SampleRate { get; }

        /// <summary>The sample rate held to <see cref="MinSampleRate"/>..<see cref="MaxSampleRate"/>.</summary>
        public DoubleKind SampleRateClip { get; }

        /// <summary>The master clock rate as a multiple of the sample rate, when the instrument makes the master clock.</summary>
        public IntKind MckMultiplier { get; }

        public EnumKind<SerialFormat> Format { get; }

        public BoolKind InvertMck { get; }

        /// <summary>Whether all channels share one data line.</summary>
        public BoolKind SingleDataLine { get; }

        public BoolKind EnableOutputs { get; }

        public EnumKind<SerialLogicLevel> LogicLevel { get; }

        public EnumKind<EdgeSync> BitClkSendEdge { get; }

        public EnumKind<EdgeSync> BitClkRcvEdge { get; }

        public BoolKind MckOff { get; }

        /// <summary>Out: the instrument drives the bit and frame clocks; In: the device does.</summary>
        public EnumKind<ClockDirection> ClockDirection { get; }

        public EnumKind<MasterClockSource> MckSource { get; }

        /// <summary>The rate of the master clock that comes from outside (MckSource External).</summary>
        public DoubleKind MckRate { get; }

        public BoolKind MsbFirst { get; }

        public BoolKind FckInverted { get; }

        public EnumKind<FrameClockPulseWidth> FckPulseWidth { get; }

        public EnumKind<SerialCustomDataJustification> Justification { get; }

        public BoolKind FrameAlignAdvanceOneBit { get; }

        /// <summary>The frame clock rate: the sample rate in use. Read (StateActive) while the device drives the clocks.</summary>
        public DoubleKind FrameClkRate { get; }

        /// <summary>The master clock rate in use; NaN while the master clock is off. Read (StateActive) while the instrument makes it.</summary>
        public DoubleKind ComputedMckRate { get; }

        /// <summary>The master clock rate in use over the frame clock rate, or -1 where that is no whole number. Read (StateActive) for a master clock from outside.</summary>
        public IntKind ComputedMckMultiplier { get; }

        /// <summary>Whether the master clock runs at a whole multiple of the frame clock (or is off); the serial settings pages mark the multiplier while not.</summary>
        public BoolKind MckMultiplierValid { get; }

        /// <summary>Whether the device drives the bit and frame clocks.</summary>
        protected bool IsClockInput
        {
            get { return ClockDirection.Value == API.ClockDirection.In; }
        }

        private bool MckInternal
        {
            get { return MckSource.Value == MasterClockSource.Internal; }
        }

        /// <summary>
        /// Joins the settings added so far (every child that is saved) to <see cref="ValuesChanged"/>,
        /// sets the active rules and works the running values out; the subclass calls it once its
        /// own kinds are added.
        /// </summary>
        protected void InitializeSerialVars()
        {
            foreach (ScalarKind setting in ScalarDescendants)
            {
                _settings.Add(setting);
                setting.ValueChanged += OnSettingChanged;
            }
            SampleRate.SetActiveRule(ActiveRuleType.Normal, () => !IsClockInput, ClockDirection);
            MckMultiplier.SetActiveRule(ActiveRuleType.Normal, () => MckInternal && !MckOff.Value, MckSource, MckOff);
            MckRate.SetActiveRule(ActiveRuleType.Normal, () => !MckInternal && !MckOff.Value, MckSource, MckOff);
            FrameClkRate.SetActiveRule(ActiveRuleType.StateActive, () => IsClockInput, ClockDirection);
            ComputedMckRate.SetActiveRule(ActiveRuleType.StateActive, () => MckInternal && !MckOff.Value, MckSource, MckOff);
            ComputedMckMultiplier.SetActiveRule(ActiveRuleType.StateActive, () => !MckInternal && !MckOff.Value, MckSource, MckOff);
            UpdateRunningValues();
        }

        private void OnSettingChanged(object sender, EventArgs e)
        {
            UpdateRunningValues();
            ValuesChanged?.Invoke(this, EventArgs.Empty);
        }

        private void UpdateRunningValues()
        {
            double frameRate = SampleRateClip.Value;
            double mckRate = MckOff.Value ? double.NaN : MckInternal ? frameRate * MckMultiplier.Value : MckRate.Value;
            double ratio = mckRate / frameRate;
            Follow(FrameClkRate, frameRate);
            Follow(ComputedMckRate, mckRate);
            Follow(ComputedMckMultiplier, !double.IsNaN(ratio) && !double.IsInfinity(ratio) && Math.Abs(ratio - Math.Round(ratio)) < 1e-6 ? (int)Math.Round(ratio) : -1);
            Follow(MckMultiplierValid, MckOff.Value || ComputedMckMultiplier.Value != -1);
            OnRunningValuesChanged();
        }

        /// <summary>Lets a subclass work out running values of its own after the common ones.</summary>
        protected virtual void OnRunningValuesChanged()
        {
        }

        protected static void Follow<T>(ScalarKind<T> kind, T value)
        {
            if (!EqualityComparer<T>.Default.Equals(kind.Value, value))
                ChangeBatch.Commit(new ScalarChange(kind, value));
        }

        private static double ClipSampleRate(double rate)
        {
            return Math.Max(MinSampleRate, Math.Min(MaxSampleRate, rate));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (ScalarKind setting in _settings)
                    setting.ValueChanged -= OnSettingChanged;
                _settings.Clear();
                ValuesChanged = null;
            }
            base.Dispose(disposing);
        }
    }
}
