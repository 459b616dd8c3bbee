using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// Sets the eight digital lines of one DCX port (each On, Off or left as it is), shows a
    /// message, and then waits its delay.
    /// </summary>
    public class SetDcxControlOutputStepKind : DelayStepKind
    {
        public SetDcxControlOutputStepKind()
            : base(0)
        {
            Port = Add(new EnumKind<DcxPort>("Port", DcxPort.PortA));
            PortControl = Add(new AuxControlKind("PortControl", true));
            Message = Add(new StringKind("Message"));
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.SetDcxControlOutput; }
        }

        /// <summary>The port whose lines the step sets.</summary>
        public EnumKind<DcxPort> Port { get; }

        /// <summary>The states the step sets the port's lines to.</summary>
        public AuxControlKind PortControl { get; }

        /// <summary>A message shown while the step runs.</summary>
        public StringKind Message { get; }
    }
}
