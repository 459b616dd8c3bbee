using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>An AT command sent by the analyzer as hands-free unit.</summary>
    [KindTag("HfpHfStep")]
    public class HfpHfATStepKind : ATStepKind
    {
        public override SequenceStepType StepType
        {
            get { return SequenceStepType.HfpHandsFree; }
        }
    }
}
