/*
 * Holds a level trigger as three children: the display unit, the level in volts and the slope. The
 * container is named LevelTrigger unless another name is passed.
 */
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>A trigger on the input level: the level and the slope it is crossed with.</summary>
    public class LevelTriggerKind : ContainerKind
    {
        public LevelTriggerKind(string name = "LevelTrigger")
            : base(name)
        {
            // Must come first: TriggerLevel's constructor receives this kind, and before this line
            // the property is still null.
            TriggerLevelDisplayUnit = Add(new EnumKind<Unit>("TriggerLevelDisplayUnit", Unit.Volts));
            // The level is stored in volts and starts at 0.01; the slope starts as positive.
            TriggerLevel = Add(new DoubleKind("TriggerLevel", Unit.Volts, 0.01, TriggerLevelDisplayUnit));
            LevelSlope = Add(new EnumKind<LevelSlopeType>("LevelSlope", LevelSlopeType.Positive));
        }

        public EnumKind<Unit> TriggerLevelDisplayUnit { get; }

        public DoubleKind TriggerLevel { get; }

        public EnumKind<LevelSlopeType> LevelSlope { get; }
    }
}
