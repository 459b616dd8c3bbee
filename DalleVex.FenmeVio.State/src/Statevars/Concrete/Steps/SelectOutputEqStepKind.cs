using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Applies an EQ curve to the generator's output.</summary>
    [KindTag("ImportOutputEqStep")]
    public class SelectOutputEqStepKind : InputOutputEqStepKindBase
    {
        public override SequenceStepType StepType
        {
            get { return SequenceStepType.ImportOutputEqCurve; }
        }
    }
}
