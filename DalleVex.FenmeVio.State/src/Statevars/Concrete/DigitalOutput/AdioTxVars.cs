using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The advanced digital output (AES3 transmitter impairments): the output level (fixed, or a
    /// custom level), a common-mode signal added to it, the rise time (minimum, a cable
    /// simulation or a custom time), added noise, inverted polarity, a parity error, the channel
    /// status fields that count up (local address, time of day), the channel status CRC of each
    /// subframe (computed, or a value given) and the ISIS test loop. The element names and
    /// defaults are those the 4.0 upgrades write.
    /// </summary>
    [KindTag("AdioTx")]
    public class AdioTxVars : ContainerKind
    {
        public AdioTxVars()
            : base("AdioTx")
        {
            OutputLevelMode = Add(new EnumKind<OutputLevelType>("OutputLevelMode", OutputLevelType.Fixed));
            OutputLevel = Add(new DoubleKind("OutputLevel", Unit.Volts, 5, null, 0));
            CommonModeOn = Add(new BoolKind("CommonModeOn"));
            CommonModeLevel = Add(new DoubleKind("CommonModeLevel", Unit.Volts, 1, null, 0));
            CommonModeFreq = Add(new DoubleKind("CommonModeFreq", Unit.Hertz, 1000, null, 0));
            RiseTimeMode = Add(new EnumKind<RiseTimeType>("RiseTimeMode", RiseTimeType.Minimum));
            RiseTime = Add(new DoubleKind("RiseTime", Unit.Seconds, 5e-9, null, 0));
            NoiseOn = Add(new BoolKind("NoiseOn"));
            NoiseLevel = Add(new DoubleKind("NoiseLevel", Unit.Volts, 0.01, null, 0));
            Invert = Add(new BoolKind("Invert"));
            ParityError = Add(new BoolKind("ParityError"));
            AutoIncLa = Add(new BoolKind("AutoIncLa"));
            AutoIncTod = Add(new BoolKind("AutoIncTod"));
            UserDefinedCrcChA = Add(new BoolKind("UserDefinedCrcChA"));
            CrcChA = Add(new IntKind("CrcChA", 0, 0, byte.MaxValue));
            UserDefinedCrcChB = Add(new BoolKind("UserDefinedCrcChB"));
            CrcChB = Add(new IntKind("CrcChB", 0, 0, byte.MaxValue));
            EnableIsisTestLoop = Add(new BoolKind("EnableIsisTestLoop"));
        }

        public EnumKind<OutputLevelType> OutputLevelMode { get; }

        /// <summary>The output level (peak to peak) when <see cref="OutputLevelMode"/> is not Fixed.</summary>
        public DoubleKind OutputLevel { get; }

        public BoolKind CommonModeOn { get; }

        public DoubleKind CommonModeLevel { get; }

        public DoubleKind CommonModeFreq { get; }

        public EnumKind<RiseTimeType> RiseTimeMode { get; }

        public DoubleKind RiseTime { get; }

        public BoolKind NoiseOn { get; }

        public DoubleKind NoiseLevel { get; }

        public BoolKind Invert { get; }

        public BoolKind ParityError { get; }

        /// <summary>Whether the local address counts up.</summary>
        public BoolKind AutoIncLa { get; }

        /// <summary>Whether the time of day counts up.</summary>
        public BoolKind AutoIncTod { get; }

        public BoolKind UserDefinedCrcChA { get; }

        /// <summary>The channel status CRC of subframe A when it is given.</summary>
        public IntKind CrcChA { get; }

        public BoolKind UserDefinedCrcChB { get; }

        public IntKind CrcChB { get; }

        public BoolKind EnableIsisTestLoop { get; }
    }
}
