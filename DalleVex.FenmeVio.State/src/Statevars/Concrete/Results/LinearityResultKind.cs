using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>
    /// The linearity of a level sweep: its gain relative to its gain at one level of the sweep
    /// (<see cref="RelativeLevel"/>, on the sweep's X axis: the generator's level, a jitter sweep's
    /// jitter level), normalized there or with the limits centred on it. The level and the limits
    /// are in the X axis's unit (<see cref="DisplayUnit"/>), as the schema transformers write them.
    /// </summary>
    [KindTag("Linearity")]
    public class LinearityResultKind : DataResultConfigKind
    {
        public LinearityResultKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            DataMode = Add(new EnumKind<RelativeDataMode>("DataMode", RelativeDataMode.Normalized));
            DisplayUnit = Add(new EnumKind<Unit>("DisplayUnit", Graph.XAxis.DisplayUnit.Value));
            Unit unit = DisplayUnit.Value.GetBaseUnit();
            RelativeLevel = Add(new DoubleKind("RelativeLevel", unit, 1, DisplayUnit));
            MinLimit = Add(new DoubleKind("MinLimit", unit, 0.001, DisplayUnit));
            MaxLimit = Add(new DoubleKind("MaxLimit", unit, 2, DisplayUnit));
        }

        public EnumKind<RelativeDataMode> DataMode { get; }

        /// <summary>The unit the relative level and the limits are shown in.</summary>
        public EnumKind<Unit> DisplayUnit { get; }

        /// <summary>The level of the sweep the gain is taken relative to.</summary>
        public DoubleKind RelativeLevel { get; }

        public DoubleKind MinLimit { get; }

        public DoubleKind MaxLimit { get; }
    }
}
