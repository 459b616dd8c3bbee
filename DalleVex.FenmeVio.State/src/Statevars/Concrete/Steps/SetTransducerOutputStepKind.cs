using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Switches the transducer interface's two amplifier outputs (A and B) on or off.</summary>
    public class SetTransducerOutputStepKind : SequenceStepKind
    {
        public SetTransducerOutputStepKind()
        {
            AmpA = Add(new BoolKind("AmpA"));
            AmpB = Add(new BoolKind("AmpB"));
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.SetTransducerOutput; }
        }

        public BoolKind AmpA { get; }

        public BoolKind AmpB { get; }
    }
}
