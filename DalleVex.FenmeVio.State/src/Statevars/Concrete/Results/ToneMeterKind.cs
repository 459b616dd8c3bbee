using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>A meter of one tone of a multitone signal (or of a pair of tones, for crosstalk), picked by its place among the signal's tones.</summary>
    public class ToneMeterKind : MeterKind
    {
        public ToneMeterKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            SelectedToneIndex = Add(new IntKind("SelectedToneIndex", 0));
            IsCrosstalkToneSelected = Add(new BoolKind("IsCrosstalkToneSelected"));
            ToneDisplayUnit = Add(new EnumKind<Unit>("ToneDisplayUnit", Unit.Hertz));
            SelectedToneA = Add(new DoubleKind("SelectedToneA", Unit.Hertz, 1000, ToneDisplayUnit, 0));
            SelectedToneB = Add(new DoubleKind("SelectedToneB", Unit.Hertz, 1000, ToneDisplayUnit, 0));
        }

        /// <summary>The place of the tone picked among the tones the meter offers.</summary>
        public IntKind SelectedToneIndex { get; }

        /// <summary>Whether the pick is a pair of crosstalk tones (<see cref="SelectedToneA"/> and <see cref="SelectedToneB"/>).</summary>
        public BoolKind IsCrosstalkToneSelected { get; }

        /// <summary>The unit the tones are shown in.</summary>
        public EnumKind<Unit> ToneDisplayUnit { get; }

        /// <summary>The frequency of the tone picked (the first of a crosstalk pair).</summary>
        public DoubleKind SelectedToneA { get; }

        /// <summary>The second tone of a crosstalk pair.</summary>
        public DoubleKind SelectedToneB { get; }
    }
}
