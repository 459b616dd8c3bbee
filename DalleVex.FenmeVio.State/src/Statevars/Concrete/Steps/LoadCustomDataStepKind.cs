using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Loads the measurement's custom data (the data a user-defined measurement shows) from its source. It has no settings of its own.</summary>
    public class LoadCustomDataStepKind : SequenceStepKind
    {
        public override SequenceStepType StepType
        {
            get { return SequenceStepType.LoadCustomData; }
        }
    }
}
