using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The transmitter of the digital serial interface. By default the instrument drives the
    /// clocks and makes the master clock. It adds dither, how the generator's frequencies scale
    /// (by the output rate or a fixed rate), and which data lines carry the signal while all
    /// channels share one line.
    /// </summary>
    public class SerialTxVars : SerialVars
    {
        public const int DataLineCount = 4;

        /// <summary>The clock directions as the project files of older versions name them.</summary>
        public enum ClockDirectionEnum
        {
            In,
            Out
        }

        /// <summary>How the frequencies scale, as the project files of older versions name it (MeasuredRate is now OutputRate).</summary>
        public enum ScaleFrequencyByEnum
        {
            MeasuredRate,
            FixedRate
        }

        public SerialTxVars()
            : base("SerialTxVars", API.ClockDirection.Out, MasterClockSource.Internal, false, EdgeSync.RisingEdge, EdgeSync.FallingEdge)
        {
            Dither = Add(new BoolKind("Dither"));
            ScaleFreqBy = Add(new EnumKind<ScaleDigitalOutputFreqBy>("ScaleFreqBy", ScaleDigitalOutputFreqBy.OutputRate));
            FixedRate = Add(new DoubleKind("FixedRate", Unit.Hertz, 48000, null, 0));
            DataLineSelector = Add(new ArrayKind<BoolKind>("DataLineSelector", DataLineCount, (name, i) => new BoolKind(name, i == 0)));
            IsSlaveMode = AddTransient(new BoolKind("IsSlaveMode"));
            ComputedMckRateActive = AddTransient(new BoolKind("ComputedMckRateActive"));
            FixedRate.SetActiveRule(ActiveRuleType.Normal, () => ScaleFreqBy.Value == ScaleDigitalOutputFreqBy.FixedRate, ScaleFreqBy);
            InitializeSerialVars();
        }

        public BoolKind Dither { get; }

        public EnumKind<ScaleDigitalOutputFreqBy> ScaleFreqBy { get; }

        /// <summary>The rate the frequencies scale by when <see cref="ScaleFreqBy"/> is FixedRate.</summary>
        public DoubleKind FixedRate { get; }

        /// <summary>Per data line, whether it carries the signal while all channels share one line.</summary>
        public ArrayKind<BoolKind> DataLineSelector { get; }

        /// <summary>Whether the device drives the clocks (the transmitter follows them).</summary>
        public BoolKind IsSlaveMode { get; }

        /// <summary>Whether the master clock rate in use is read (the instrument makes the master clock).</summary>
        public BoolKind ComputedMckRateActive { get; }

        protected override void OnRunningValuesChanged()
        {
            Follow(IsSlaveMode, IsClockInput);
            Follow(ComputedMckRateActive, ComputedMckRate.IsActive(ActiveRuleType.StateActive));
        }
    }
}
