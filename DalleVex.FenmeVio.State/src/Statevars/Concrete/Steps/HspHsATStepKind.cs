using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>An AT command sent by the analyzer as headset.</summary>
    [KindTag("HspHsAtStep")]
    public class HspHsATStepKind : ATStepKind
    {
        public override SequenceStepType StepType
        {
            get { return SequenceStepType.HspHsAtCommand; }
        }
    }
}
