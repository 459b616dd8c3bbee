/*
 * Holds an input and an output switcher configuration; when the step runs, each is copied setting
 * by setting, by position, into the active setup's matching switchers in one batch.
 */
using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Sets the input and output switchers to the configurations the step holds.</summary>
    public class SetSwitcherConfigurationStepKind : SequenceStepKind
    {
        public SetSwitcherConfigurationStepKind()
        {
            InputSwitchers = Add(new SwitchersConfigurationKind("InputSwitchers"));
            OutputSwitchers = Add(new SwitchersConfigurationKind("OutputSwitchers"));
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.SetSwitcherConfiguration; }
        }

        public SwitchersConfigurationKind InputSwitchers { get; }

        public SwitchersConfigurationKind OutputSwitchers { get; }
    }
}
