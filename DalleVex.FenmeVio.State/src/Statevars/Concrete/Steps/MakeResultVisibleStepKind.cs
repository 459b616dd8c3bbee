using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Shows a chosen result of the measurement when the step runs.</summary>
    public class MakeResultVisibleStepKind : ResultStepKindBase
    {
        public override SequenceStepType StepType
        {
            get { return SequenceStepType.MakeResultVisible; }
        }
    }
}
