using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Turns the supply voltage (VDD) of a PDM module on or off and sets its level, 1.0 V to 3.6 V.</summary>
    [KindTag("SetVddOutput")]
    public class SetVddOutputStepKind : SequenceStepKind
    {
        public const double MinVdd = 1.0;

        public const double MaxVdd = 3.6;

        public SetVddOutputStepKind()
        {
            VddOn = Add(new BoolKind("VddOn", true));
            VddLevel = Add(new DoubleKind("VddLevel", Unit.VoltDc, 1.8, null, MinVdd, MaxVdd));
            ModuleSelection = Add(new EnumKind<PdmVddSelection>("ModuleSelection", PdmVddSelection.PDM));
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.SetVddOutput; }
        }

        public BoolKind VddOn { get; }

        /// <summary>The level, in volts DC.</summary>
        public DoubleKind VddLevel { get; }

        /// <summary>The PDM module whose supply the step sets.</summary>
        public EnumKind<PdmVddSelection> ModuleSelection { get; }

        public double MinVddLevel
        {
            get { return MinVdd; }
        }

        public double MaxVddLevel
        {
            get { return MaxVdd; }
        }
    }
}
