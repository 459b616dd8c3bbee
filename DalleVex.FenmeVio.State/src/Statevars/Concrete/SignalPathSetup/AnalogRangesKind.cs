using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The analog ranges of the inputs (a measurement's AnalogInputRanges) or of the outputs (the
    /// signal path setup's AnalogOutputRanges): the unit they are shown in, whether every channel
    /// takes the first channel's range, one range a channel (16), and whether the instrument picks
    /// the ranges itself. Its element in the project XML holds DisplayUnit, TrackFirst, RangeArray
    /// and AutoRange, in that order.
    /// </summary>
    public class AnalogRangesKind : ContainerKind
    {
        public const int RangeCount = 16;

        /// <param name="defaultRange">The range of each channel, in volts (rms), until it is set.</param>
        public AnalogRangesKind(string name, double defaultRange)
            : base(name)
        {
            DisplayUnit = Add(new EnumKind<Unit>("DisplayUnit", Unit.Vrms));
            TrackFirst = Add(new BoolKind("TrackFirst", true));
            RangeArray = Add(new ArrayKind<DoubleKind>("RangeArray", RangeCount, (n, i) => new DoubleKind(n, Unit.Vrms, defaultRange, DisplayUnit, 0)));
            AutoRange = Add(new BoolKind("AutoRange", true));
        }

        /// <summary>The unit that the ranges are shown and typed in.</summary>
        public EnumKind<Unit> DisplayUnit { get; }

        /// <summary>Whether every channel takes the range of the first channel.</summary>
        public BoolKind TrackFirst { get; }

        /// <summary>The range of each channel, in volts (rms).</summary>
        public ArrayKind<DoubleKind> RangeArray { get; }

        /// <summary>Whether the instrument picks the ranges from the signal; the set ranges apply only when it does not.</summary>
        public BoolKind AutoRange { get; }

        /// <summary>The range a channel runs with: the first channel's while <see cref="TrackFirst"/> is on.</summary>
        public DoubleKind RangeOf(int channel)
        {
            return TrackFirst.Value ? RangeArray[0] : RangeArray[channel];
        }
    }
}
