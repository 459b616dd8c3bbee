using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// Sets the eight aux control output lines (each On, Off or left as it is), shows a message in
    /// the sequence's progress, and then waits its delay.
    /// </summary>
    public class SetAuxControlOutputStepKind : DelayStepKind
    {
        public SetAuxControlOutputStepKind()
            : base(0)
        {
            AuxControl = Add(new AuxControlKind("AuxControl", true));
            Message = Add(new StringKind("Message"));
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.SetAuxControlOutput; }
        }

        /// <summary>The states the step sets the lines to.</summary>
        public AuxControlKind AuxControl { get; }

        /// <summary>A message shown while the step runs.</summary>
        public StringKind Message { get; }
    }
}
