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
    /// One direction of the programmable serial interface (PSIO), under the signal path setup and
    /// in its settings files (ProgrammableSerialEnvelope). The element names are those the
    /// settings of the older serial interface are converted to.
    /// <para>
    /// As source the interface drives the bit and frame clocks: from its own master clock at
    /// SampleRate (the master clock is MasterClockFrameClockRatio times faster), or from a master
    /// clock from outside. As sink the device drives them, and with its own master clock the
    /// interface runs it at MasterClockRate. The calculated values are what the interface runs at;
    /// a rate that only the instrument can measure is NaN until it has.
    /// </para>
    /// </summary>
    public abstract class PsioSettingsKind : ContainerKind, IPsioSettingsKind
    {
        /// <summary>The fastest bit clock the interface drives or follows.</summary>
        public const double MaxBitClockRate = 49152000;

        /// <summary>The most sample bits a second the interface moves over all its data lines.</summary>
        public const double MaxDataThroughput = 98304000;

        protected PsioSettingsKind(string name, BitClockAndFrameDir direction)
            : base(name)
        {
            ConfigName = Add(new StringKind("ConfigName"));
            SampleRate = Add(new DoubleKind("SampleRate", Unit.Hertz, 48000, null, 0));
            WordWidth = Add(new IntKind("WordWidth", 32, 1, 32));
            BitDepth = Add(new IntKind("BitDepth", 24, 1, 32));
            Format = Add(new EnumKind<PsioFormat>("Format", PsioFormat.I2S));
            Justification = Add(new EnumKind<PsioJustification>("Justification", PsioJustification.Left));
            IsMsbFirst = Add(new BoolKind("IsMsbFirst", true));
            FrameShift = Add(new EnumKind<FrameShift>("FrameShift", API.FrameShift.OneBitShift));
            FrameDelay = Add(new IntKind("FrameDelay", 2, 0, 511));
            FrameDutyCycle = Add(new EnumKind<FrameDutyCycle>("FrameDutyCycle", API.FrameDutyCycle.FiftyPercentFrameDutyCycle));
            FrameDutyCycleNumBits = Add(new IntKind("FrameDutyCycleNumBits", 32, 1, 512));
            IsFrameInverted = Add(new BoolKind("FrameInvert"));
            BitClockEdgeSyncIns = Add(new EnumKind<BitClockEdgeSync>("BitClockEdgeSyncIns", BitClockEdgeSync.Rising));
            BitClockEdgeSyncOuts = Add(new EnumKind<BitClockEdgeSync>("BitClockEdgeSyncOuts", BitClockEdgeSync.Falling));
            NumDataLines = Add(new IntKind("NumDataLines", 1, 1, 8));
            NumChsPerDataLine = Add(new IntKind("NumChannelsPerDataLine", 2, 1, 16));
            BitClkAndFrameDir = Add(new EnumKind<BitClockAndFrameDir>("BitClockAndFrameDirection", direction));
            MasterClockSource = Add(new EnumKind<PSIOMasterClockSource>("MasterClockSource", PSIOMasterClockSource.Internal));
            IsMckInverted = Add(new BoolKind("MckInvert"));
            MasterClockFrameClockRatio = Add(new IntKind("MasterClockFrameClockRatio", 256, 1, 1024));
            MasterClockRate = Add(new DoubleKind("MasterClockRate", Unit.Hertz, 12288000, null, 0));
            Voltage = Add(new EnumKind<PsioVoltage>("Voltage", PsioVoltage.ThreePointThree));
            CustomVoltage = Add(new DoubleKind("CustomVoltage", Unit.Volts, 3.3, null, 1.2, 3.3));
            EnableOutputs = Add(new BoolKind("EnableOutputs"));

            FrameDelayEnabled = AddTransient(new BoolKind("FrameDelayEnabled"));
            FrameDutyCycleNumBitsEnabled = AddTransient(new BoolKind("FrameDutyCycleNumBitsEnabled"));
            CalculatedSampleRate = AddTransient(new DoubleKind("CalculatedSampleRate", Unit.Hertz, double.NaN));
            CalculatedMasterClockRate = AddTransient(new DoubleKind("CalculatedMasterClockRate", Unit.Hertz, double.NaN));
            CalculatedMasterClockFrameClockRatio = AddTransient(new DoubleKind("CalculatedMasterClockFrameClockRatio", Unit.None, double.NaN));
            CalculatedBitRate = AddTransient(new DoubleKind("CalculatedBitRate", Unit.Hertz, double.NaN));
            IsClockRateValid = AddTransient(new BoolKind("IsClockRateValid", true));
            IsMasterClockFrameClockRatioValid = AddTransient(new BoolKind("IsMasterClockFrameClockRatioValid", true));
            IsDataThroughputValid = AddTransient(new BoolKind("IsDataThroughputValid", true));
        }

        /// <summary>The name of the settings file the settings were last loaded from.</summary>
        public StringKind ConfigName { get; }

        public DoubleKind SampleRate { get; }

        public IntKind WordWidth { get; }

        public IntKind BitDepth { get; }

        public EnumKind<PsioFormat> Format { get; }

        public EnumKind<PsioJustification> Justification { get; }

        public BoolKind IsMsbFirst { get; }

        public EnumKind<FrameShift> FrameShift { get; }

        /// <summary>The frame clock's delay in bit clocks, when <see cref="FrameShift"/> is ShiftCustom.</summary>
        public IntKind FrameDelay { get; }

        public BoolKind FrameDelayEnabled { get; }

        public EnumKind<FrameDutyCycle> FrameDutyCycle { get; }

        /// <summary>The frame clock's pulse width in bit clocks, when <see cref="FrameDutyCycle"/> is custom.</summary>
        public IntKind FrameDutyCycleNumBits { get; }

        public BoolKind FrameDutyCycleNumBitsEnabled { get; }

        public BoolKind IsFrameInverted { get; }

        public EnumKind<BitClockEdgeSync> BitClockEdgeSyncIns { get; }

        public EnumKind<BitClockEdgeSync> BitClockEdgeSyncOuts { get; }

        public IntKind NumDataLines { get; }

        public IntKind NumChsPerDataLine { get; }

        public EnumKind<BitClockAndFrameDir> BitClkAndFrameDir { get; }

        public EnumKind<PSIOMasterClockSource> MasterClockSource { get; }

        public BoolKind IsMckInverted { get; }

        public IntKind MasterClockFrameClockRatio { get; }

        public DoubleKind MasterClockRate { get; }

        public EnumKind<PsioVoltage> Voltage { get; }

        public DoubleKind CustomVoltage { get; }

        public BoolKind EnableOutputs { get; }

        public DoubleKind CalculatedSampleRate { get; }

        public DoubleKind CalculatedMasterClockRate { get; }

        public DoubleKind CalculatedMasterClockFrameClockRatio { get; }

        /// <summary>The bit clock rate: the frame rate times the bits of a frame on one data line.</summary>
        public DoubleKind CalculatedBitRate { get; }

        /// <summary>Whether the bit clock is within <see cref="MaxBitClockRate"/>.</summary>
        public BoolKind IsClockRateValid { get; }

        /// <summary>Whether the master clock has at least one period per bit of a frame.</summary>
        public BoolKind IsMasterClockFrameClockRatioValid { get; }

        /// <summary>Whether the sample bits of all data lines are within <see cref="MaxDataThroughput"/>.</summary>
        public BoolKind IsDataThroughputValid { get; }

        /// <summary>Whether the interface drives the bit and frame clocks (the older names In/Out count as Sink/Source).</summary>
        public bool IsSource
        {
            get
            {
                BitClockAndFrameDir dir = BitClkAndFrameDir.Value;
                return dir == BitClockAndFrameDir.Source || dir == BitClockAndFrameDir.Out || dir == BitClockAndFrameDir.Output;
            }
        }

        private bool InternalMasterClock
        {
            get { return MasterClockSource.Value == PSIOMasterClockSource.Internal; }
        }

        private int BitsPerFrame
        {
            get { return NumChsPerDataLine.Value * WordWidth.Value; }
        }

        public string GetDataThroughputWarning()
        {
            return IsDataThroughputValid.Value ? string.Empty : APError.DataThroughputOverload.MakeException().Message;
        }

        /// <summary>Sets the active rules and keeps the calculated values up to date; the subclass calls it once its own kinds are added.</summary>
        protected void InitializePsioSettings()
        {
            SampleRate.SetActiveRule(ActiveRuleType.Normal, () => IsSource && InternalMasterClock, BitClkAndFrameDir, MasterClockSource);
            MasterClockFrameClockRatio.SetActiveRule(ActiveRuleType.Normal, () => IsSource, BitClkAndFrameDir);
            MasterClockRate.SetActiveRule(ActiveRuleType.Normal, () => !IsSource && InternalMasterClock, BitClkAndFrameDir, MasterClockSource);
            CustomVoltage.SetActiveRule(ActiveRuleType.Normal, () => Voltage.Value == PsioVoltage.Custom, Voltage);
            FrameDelay.SetActiveRule(ActiveRuleType.Normal, () => FrameShift.Value == API.FrameShift.ShiftCustom, FrameShift);
            FrameDutyCycleNumBits.SetActiveRule(ActiveRuleType.Normal, () => FrameDutyCycle.Value == API.FrameDutyCycle.CustomFrameDutyCycle, FrameDutyCycle);
            foreach (ScalarKind setting in ScalarDescendants)
                setting.ValueChanged += (s, e) => UpdateCalculatedValues();
            UpdateCalculatedValues();
        }

        private void UpdateCalculatedValues()
        {
            double sampleRate = double.NaN;
            double masterClockRate = double.NaN;
            if (IsSource && InternalMasterClock)
            {
                sampleRate = SampleRate.Value;
                masterClockRate = sampleRate * MasterClockFrameClockRatio.Value;
            }
            else if (!IsSource && InternalMasterClock)
            {
                masterClockRate = MasterClockRate.Value;
            }
            double ratio = IsSource ? MasterClockFrameClockRatio.Value : masterClockRate / sampleRate;
            double bitRate = sampleRate * BitsPerFrame;
            double throughput = sampleRate * NumDataLines.Value * NumChsPerDataLine.Value * BitDepth.Value;

            Follow(FrameDelayEnabled, FrameShift.Value == API.FrameShift.ShiftCustom);
            Follow(FrameDutyCycleNumBitsEnabled, FrameDutyCycle.Value == API.FrameDutyCycle.CustomFrameDutyCycle);
            Follow(CalculatedSampleRate, sampleRate);
            Follow(CalculatedMasterClockRate, masterClockRate);
            Follow(CalculatedMasterClockFrameClockRatio, ratio);
            Follow(CalculatedBitRate, bitRate);
            // A rate that is not known (NaN) breaks no limit.
            Follow(IsClockRateValid, !(bitRate > MaxBitClockRate));
            Follow(IsMasterClockFrameClockRatioValid, !(ratio < BitsPerFrame));
            Follow(IsDataThroughputValid, !(throughput > MaxDataThroughput));
        }

        protected static void Follow<T>(ScalarKind<T> kind, T value)
        {
            if (!EqualityComparer<T>.Default.Equals(kind.Value, value))
                ChangeBatch.Commit(new ScalarChange(kind, value));
        }
    }
}
