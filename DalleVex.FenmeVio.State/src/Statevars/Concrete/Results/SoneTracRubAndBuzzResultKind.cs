/*
 * Adds the settings of a SoneTrac rub and buzz result to its SoneTracResultKind base. There are
 * three enumerated choices (decimation, detector and window type, starting at None, Rms and
 * Hanning) and four numbers: FadeIn, PreMask and PostMask in seconds, and Fraction without a unit.
 * Each setting is created in the constructor, passed through Add and kept in a getter-only
 * property, so the set of settings is fixed once the kind exists.
 */
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>The SoneTrac rub and buzz loudness: decimation, detector, the window and its masks.</summary>
    public class SoneTracRubAndBuzzResultKind : SoneTracResultKind
    {
        public SoneTracRubAndBuzzResultKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            Decimation = Add(new EnumKind<SoneTracDecimation>("Decimation", SoneTracDecimation.None));
            Detector = Add(new EnumKind<DetectorType>("Detector", DetectorType.Rms));
            WindowType = Add(new EnumKind<SoneTracWindowType>("WindowType", SoneTracWindowType.Hanning));
            FadeIn = Add(new DoubleKind("FadeIn", Unit.Seconds, 0.0025, null, 0));
            Fraction = Add(new DoubleKind("Fraction", Unit.NoUnit, 0.005, null, 0, 1));
            PreMask = Add(new DoubleKind("PreMask", Unit.Seconds, 0.01, null, 0));
            PostMask = Add(new DoubleKind("PostMask", Unit.Seconds, 0.001, null, 0));
        }

        public EnumKind<SoneTracDecimation> Decimation { get; }

        public EnumKind<DetectorType> Detector { get; }

        public EnumKind<SoneTracWindowType> WindowType { get; }

        /// <summary>The fade-in of a Hanning window.</summary>
        public DoubleKind FadeIn { get; }

        /// <summary>The tapered fraction of a Tukey window.</summary>
        public DoubleKind Fraction { get; }

        public DoubleKind PreMask { get; }

        public DoubleKind PostMask { get; }
    }
}
