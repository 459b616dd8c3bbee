using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class SignalPathSetupContext
    {
        public PdmInputSettingsKind PdmInputSettings { get; } = new PdmInputSettingsKind();

        public PdmOutputSettingsKind PdmOutputSettings { get; } = new PdmOutputSettingsKind();

        public MultiChPdmInputSettingsKind MultiChPdmInputSettings { get; } = new MultiChPdmInputSettingsKind();

        /// <summary>The PDM interface's logic level, in volts (3.3 V).</summary>
        public DoubleKind PdmLogicLevel { get; } = new DoubleKind("PdmLogicLevel", Unit.VoltDc, 3.3, null, 0);

        /// <summary>The supply (VDD) the PDM interface gives the device, in volts.</summary>
        public DoubleKind PdmDcVoltage { get; } = new DoubleKind("PdmDcVoltage", Unit.VoltDc, 3.3, null, 0);

        /// <summary>Whether the supply is limited to the logic level.</summary>
        public BoolKind PdmVoltageLimitOn { get; } = new BoolKind("PdmVoltageLimit");

        /// <summary>Whether the supply is on.</summary>
        public BoolKind PdmPowerOn { get; } = new BoolKind("PdmPowerOn");
    }
}
