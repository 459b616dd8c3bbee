using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Clears the value of a user variable of the project, named by <see cref="VariableName"/>.</summary>
    public class ClearVariableValueStepKind : SequenceStepKind
    {
        public ClearVariableValueStepKind()
        {
            VariableName = Add(new StringKind("VariableName"));
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.ClearVariableValue; }
        }

        public StringKind VariableName { get; }
    }
}
