using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The settings of the DCX module: its two DC voltage outputs (level in volts DC, on or off),
    /// its four 8-line digital ports, and its multimeter (mode, ranges, reading rate).
    /// </summary>
    public class DCxSettingsKind : ContainerKind
    {
        /// <summary>The lowest level a DC voltage output gives, in volts DC.</summary>
        public const double MinDcv = -10.5;

        /// <summary>The highest level a DC voltage output gives, in volts DC.</summary>
        public const double MaxDcv = 10.5;

        public DCxSettingsKind(string name = "DcxSettings")
            : base(name)
        {
            Dcv1Level = Add(new DoubleKind("Dcv1Level", Unit.VoltDc));
            Dcv1Enable = Add(new BoolKind("Dcv1Enable"));
            Dcv2Level = Add(new DoubleKind("Dcv2Level", Unit.VoltDc));
            Dcv2Enable = Add(new BoolKind("Dcv2Enable"));
            PortA = Add(new AuxControlKind("PortA", true));
            PortB = Add(new AuxControlKind("PortB", true));
            PortC = Add(new AuxControlKind("PortC", true));
            PortD = Add(new AuxControlKind("PortD", true));
            DmmMode = Add(new EnumKind<DcxDmmMode>("DmmMode", DcxDmmMode.None));
            DmmOhms = Add(new EnumKind<DcxOhmRange>("DmmOhms"));
            DmmVolts = Add(new EnumKind<DcxVoltRange>("DmmVolts"));
            Rate = Add(new EnumKind<DcxDmmRate>("Rate"));
        }

        public DoubleKind Dcv1Level { get; }

        public BoolKind Dcv1Enable { get; }

        public DoubleKind Dcv2Level { get; }

        public BoolKind Dcv2Enable { get; }

        public AuxControlKind PortA { get; }

        public AuxControlKind PortB { get; }

        public AuxControlKind PortC { get; }

        public AuxControlKind PortD { get; }

        public EnumKind<DcxDmmMode> DmmMode { get; }

        public EnumKind<DcxOhmRange> DmmOhms { get; }

        public EnumKind<DcxVoltRange> DmmVolts { get; }

        public EnumKind<DcxDmmRate> Rate { get; }
    }
}
