using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Turns the generator of the measurement on before the measurement runs. It has no settings of its own.</summary>
    [KindTag("EnableGeneratorStepKind")]
    public class EnableGeneratorStepKind : SequenceStepKind
    {
        public override SequenceStepType StepType
        {
            get { return SequenceStepType.EnableGenerator; }
        }
    }
}
