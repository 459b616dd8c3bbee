using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The bias voltage (V-bias) the analog output puts on channel 1 for an ADC under test, and the
    /// pin-voltage protection that keeps the output between a negative and a positive maximum.
    /// The defaults are those the project file's transforms give: 0.5 V, on with the generator,
    /// protection on between 0 V and 1 V. Each value has a clipping twin that sets it held to
    /// its range; <see cref="ForceVbiasClipping"/> goes with a change the user accepted although
    /// it clips the output.
    /// </summary>
    public class AdcTestKind : ContainerKind
    {
        public AdcTestKind(string name = "VBiasSettings")
            : base(name)
        {
            DisplayUnit = Add(new EnumKind<Unit>("DisplayUnit", Unit.Volts));
            Enable1 = Add(new BoolKind("Enable1"));
            VBias1 = Add(new DoubleKind("VBias1", Unit.VoltDc, 0.5, DisplayUnit));
            AutoOn = Add(new BoolKind("AutoOn", true));
            EnableProtection = Add(new BoolKind("Protection", true));
            NegativePMax1 = Add(new DoubleKind("NegativePMax1", Unit.VoltDc, 0, DisplayUnit));
            PositivePMax1 = Add(new DoubleKind("PositivePMax1", Unit.VoltDc, 1, DisplayUnit));
            VBias1Clip = AddTransient(new DoubleKind("VBias1Clip", Unit.VoltDc, VBias1.Value, DisplayUnit));
            NegativePMax1Clip = AddTransient(new DoubleKind("NegativePMax1Clip", Unit.VoltDc, NegativePMax1.Value, DisplayUnit));
            PositivePMax1Clip = AddTransient(new DoubleKind("PositivePMax1Clip", Unit.VoltDc, PositivePMax1.Value, DisplayUnit));
            ForceVbiasClipping = AddTransient(new BoolKind("ForceVbiasClipping"));
            AdcTestAllowed = AddTransient(new BoolKind("AdcTestAllowed", true));
            AdcTestActive = AddTransient(new BoolKind("AdcTestActive"));
            Twin(VBias1, VBias1Clip);
            Twin(NegativePMax1, NegativePMax1Clip);
            Twin(PositivePMax1, PositivePMax1Clip);
            Enable1.ValueChanged += (s, e) => AdcTestActive.Value = Enable1.Value && AdcTestAllowed.Value;
            AdcTestAllowed.ValueChanged += (s, e) => AdcTestActive.Value = Enable1.Value && AdcTestAllowed.Value;
        }

        public EnumKind<Unit> DisplayUnit { get; }

        /// <summary>Whether the bias is on channel 1.</summary>
        public BoolKind Enable1 { get; }

        /// <summary>The bias, in volts DC.</summary>
        public DoubleKind VBias1 { get; }

        /// <summary>Whether the bias comes on with the generator.</summary>
        public BoolKind AutoOn { get; }

        /// <summary>Whether the pin-voltage protection holds the output within its limits.</summary>
        public BoolKind EnableProtection { get; }

        public DoubleKind NegativePMax1 { get; }

        public DoubleKind PositivePMax1 { get; }

        public DoubleKind VBias1Clip { get; }

        public DoubleKind NegativePMax1Clip { get; }

        public DoubleKind PositivePMax1Clip { get; }

        /// <summary>Set with a change that clips the output; the instrument's part applies it.</summary>
        public BoolKind ForceVbiasClipping { get; }

        /// <summary>Whether the instrument can put a bias on the output.</summary>
        public BoolKind AdcTestAllowed { get; }

        /// <summary>Whether the bias is on (enabled and allowed).</summary>
        public BoolKind AdcTestActive { get; }

        /// <summary>Keeps a value and its clipping twin the same, whichever is set.</summary>
        private static void Twin(DoubleKind value, DoubleKind clip)
        {
            value.ValueChanged += (s, e) => clip.Value = value.Value;
            clip.ValueChanged += (s, e) => value.Value = clip.Value;
        }
    }
}
