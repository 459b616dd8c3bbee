using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The project's limits on the output voltage per connector (Vmax): each a level in volts and
    /// whether it applies; the transducer interface has a level and two offset limits. All are
    /// off in a new project. <see cref="ApplyVmax"/> asks the generators to apply the limits: a
    /// change committed on it (forced) says whether levels above a limit are clipped to it.
    /// The element names are the project file's.
    /// </summary>
    public class GlobalVmaxKind : ContainerKind
    {
        /// <summary>What the generators do with levels above a limit when the limits are applied.</summary>
        public enum ApplyVmaxBehavior
        {
            /// <summary>Nothing is applied.</summary>
            None,

            /// <summary>Levels above a limit are clipped to it.</summary>
            ForceAndClipValues,

            /// <summary>Levels are kept; a level above its limit is shown as exceeding it.</summary>
            ForceVmaxWithoutClipping,
        }

        public GlobalVmaxKind()
            : base("GlobalVmax")
        {
            DisplayUnit = Add(new EnumKind<Unit>("DisplayUnit", Unit.Volts));
            OffsetUnit = Add(new EnumKind<Unit>("OffsetUnit", Unit.VoltDc));
            AnalogUnbalancedVmax = Add(new DoubleKind("AnalogUnbalancedVmax", Unit.Volts, 13.33, DisplayUnit, 0));
            AnalogUnbalancedVmaxEnabled = Add(new BoolKind("AnalogUnbalancedVmaxEnable"));
            AnalogBalancedVmax = Add(new DoubleKind("AnalogBalancedVmax", Unit.Volts, 26.66, DisplayUnit, 0));
            AnalogBalancedVmaxEnabled = Add(new BoolKind("AnalogBalancedVmaxEnable"));
            SpeakerVmax = Add(new DoubleKind("SpeakerVmax", Unit.Volts, 13.33, DisplayUnit, 0));
            SpeakerVmaxEnabled = Add(new BoolKind("SpeakerVmaxEnable"));
            AtaLevelVmax = Add(new DoubleKind("AtaLevelVmax", Unit.Volts, 31.82, DisplayUnit, 0));
            AtaLevelEnable = Add(new BoolKind("AtaLevelVmaxEnable"));
            AtaPositiveOffsetVmax = Add(new DoubleKind("AtaPosOffsetVmax", Unit.VoltDc, 40, OffsetUnit));
            AtaPositiveOffsetEnable = Add(new BoolKind("AtaPosOffsetVmaxEnable"));
            AtaNegativeOffsetVmax = Add(new DoubleKind("AtaNegOffsetVmax", Unit.VoltDc, -40, OffsetUnit));
            AtaNegativeOffsetEnable = Add(new BoolKind("AtaNegOffsetVmaxEnable"));
            PowerAmpVmax = Add(new DoubleKind("PowerAmpVmax", Unit.Volts, 17, DisplayUnit, 0));
            PowerAmpVmaxEnabled = Add(new BoolKind("PowerAmpVmaxEnabled"));
            HeadPhoneVmax = Add(new DoubleKind("HeadPhoneVmax", Unit.Volts, 9, DisplayUnit, 0));
            HeadPhoneAmpVmaxEnabled = Add(new BoolKind("HeadPhoneVmaxEnabled"));
            ApplyVmax = AddTransient(new EnumKind<ApplyVmaxBehavior>("ApplyVmax"));
        }

        public EnumKind<Unit> DisplayUnit { get; }

        public EnumKind<Unit> OffsetUnit { get; }

        public DoubleKind AnalogUnbalancedVmax { get; }

        public BoolKind AnalogUnbalancedVmaxEnabled { get; }

        public DoubleKind AnalogBalancedVmax { get; }

        public BoolKind AnalogBalancedVmaxEnabled { get; }

        public DoubleKind SpeakerVmax { get; }

        public BoolKind SpeakerVmaxEnabled { get; }

        public DoubleKind AtaLevelVmax { get; }

        public BoolKind AtaLevelEnable { get; }

        public DoubleKind AtaPositiveOffsetVmax { get; }

        public BoolKind AtaPositiveOffsetEnable { get; }

        public DoubleKind AtaNegativeOffsetVmax { get; }

        public BoolKind AtaNegativeOffsetEnable { get; }

        public DoubleKind PowerAmpVmax { get; }

        public BoolKind PowerAmpVmaxEnabled { get; }

        public DoubleKind HeadPhoneVmax { get; }

        public BoolKind HeadPhoneAmpVmaxEnabled { get; }

        /// <summary>Asks the generators to apply the limits (running state).</summary>
        public EnumKind<ApplyVmaxBehavior> ApplyVmax { get; }
    }
}
