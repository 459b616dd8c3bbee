using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>
    /// The level of a sweep relative to its level at one frequency (<see cref="RelativeLevelFrequency"/>),
    /// normalized there or with the limits centred on it.
    /// </summary>
    [KindTag("RelativeLevel")]
    public class RelativeLevelResultKind : DataResultConfigKind
    {
        public RelativeLevelResultKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            DataMode = Add(new EnumKind<RelativeDataMode>("DataMode", RelativeDataMode.Normalized));
            RelativeFrequencyDisplayUnit = Add(new EnumKind<Unit>("RelativeFrequencyDisplayUnit", Unit.Hertz));
            RelativeLevelFrequency = Add(new DoubleKind("RelativeLevelFrequency", Unit.Hertz, 1000, RelativeFrequencyDisplayUnit, 0));
            MinLimit = Add(new DoubleKind("MinLimit", Unit.dB, -1, null));
            MaxLimit = Add(new DoubleKind("MaxLimit", Unit.dB, 1, null));
        }

        public EnumKind<RelativeDataMode> DataMode { get; }

        /// <summary>The unit the reference frequency is shown in.</summary>
        public EnumKind<Unit> RelativeFrequencyDisplayUnit { get; }

        /// <summary>The frequency the level is taken relative to.</summary>
        public DoubleKind RelativeLevelFrequency { get; }

        /// <summary>The lower limit, relative to the level at the reference frequency.</summary>
        public DoubleKind MinLimit { get; }

        /// <summary>The upper limit, relative to the level at the reference frequency.</summary>
        public DoubleKind MaxLimit { get; }
    }
}
