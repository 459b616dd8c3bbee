using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>A meter of the level of one tone of a multitone signal against the signal's RMS or highest level.</summary>
    public class RatioToneMeterKind : ToneMeterKind
    {
        public RatioToneMeterKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            RatioType = Add(new EnumKind<MultitoneLevelRatioType>("RatioType", MultitoneLevelRatioType.RmsLevel));
        }

        /// <summary>What the tone's level is held against.</summary>
        public EnumKind<MultitoneLevelRatioType> RatioType { get; }
    }
}
