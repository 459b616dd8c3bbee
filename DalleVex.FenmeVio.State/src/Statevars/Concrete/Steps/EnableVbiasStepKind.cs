using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Turns the microphone bias voltage of the inputs on. It has no settings of its own.</summary>
    public class EnableVbiasStepKind : SequenceStepKind
    {
        public override SequenceStepType StepType
        {
            get { return SequenceStepType.EnableVBias; }
        }
    }
}
