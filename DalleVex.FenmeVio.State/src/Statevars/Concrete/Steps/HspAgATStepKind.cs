using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>An AT command sent by the analyzer as headset audio gateway.</summary>
    [KindTag("HspAgAtStep")]
    public class HspAgATStepKind : ATStepKind
    {
        public override SequenceStepType StepType
        {
            get { return SequenceStepType.HspAgAtCommand; }
        }
    }
}
