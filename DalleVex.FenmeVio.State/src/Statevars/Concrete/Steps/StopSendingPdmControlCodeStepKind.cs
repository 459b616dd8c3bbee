using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Stops the PDM control code that a step sends indefinitely. It has no settings of its own.</summary>
    public class StopSendingPdmControlCodeStepKind : SequenceStepKind
    {
        public override SequenceStepType StepType
        {
            get { return SequenceStepType.StopSendingPdmControlCode; }
        }
    }
}
