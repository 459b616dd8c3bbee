using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>An AT command sent by the analyzer as hands-free audio gateway.</summary>
    [KindTag("HfpAgAtStep")]
    public class HfpAgATStepKind : ATStepKind
    {
        public override SequenceStepType StepType
        {
            get { return SequenceStepType.HfpAgAtCommand; }
        }
    }
}
