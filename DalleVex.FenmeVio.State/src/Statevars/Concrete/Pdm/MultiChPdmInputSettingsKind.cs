using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The 16-channel PDM input: its bit clock (driven by the analyzer by default), the rate after
    /// decimation and the decimation ratio, and its own logic level, supply voltage (3.3 V) and
    /// whether the supply is on and limited. Element names as the project file has them.
    /// </summary>
    public class MultiChPdmInputSettingsKind : ContainerKind
    {
        public MultiChPdmInputSettingsKind()
            : base("MultiChPdmInputSettings")
        {
            BitClkDir = Add(new EnumKind<ClockDirection>("ClockDir", ClockDirection.Out));
            DecimatedRate = Add(new DoubleKind("DecimatedRate", Unit.Hertz, 48000, Add(new EnumKind<Unit>("DecimatedRateDisplayUnit", Unit.Hertz)), 0));
            PowerOn = Add(new BoolKind("PowerOn"));
            LogicLevel = Add(new DoubleKind("MultiChPdmLogicLevel", Unit.VoltDc, 3.3, null, 0));
            DcVoltage = Add(new DoubleKind("MultiChPdmDcVoltage", Unit.VoltDc, 3.3, null, 0));
            VoltageLimitOn = Add(new BoolKind("MultiChPdmVoltageLimit"));
            DecimationRatio = Add(new EnumKind<Pdm16DecimationRatio>("OverSamplingRatio", Pdm16DecimationRatio.X64));
            EnableClkOutputs = Add(new BoolKind("EnableClkOutputs", true));
            ChannelCount = Add(new IntKind("ChannelCount", 16, 1, 16, "Channel"));
        }

        public EnumKind<ClockDirection> BitClkDir { get; }

        public DoubleKind DecimatedRate { get; }

        public BoolKind PowerOn { get; }

        public DoubleKind LogicLevel { get; }

        public DoubleKind DcVoltage { get; }

        public BoolKind VoltageLimitOn { get; }

        public EnumKind<Pdm16DecimationRatio> DecimationRatio { get; }

        public BoolKind EnableClkOutputs { get; }

        /// <summary>The channels the input takes (all 16 unless fewer are set).</summary>
        public IntKind ChannelCount { get; }
    }
}
