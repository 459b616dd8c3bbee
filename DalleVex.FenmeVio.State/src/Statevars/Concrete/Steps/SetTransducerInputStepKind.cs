using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// Sets up the transducer interface's inputs: the path of each microphone input, which
    /// amplifier output's current is sensed, microphone power and CCP (constant current) power.
    /// </summary>
    public class SetTransducerInputStepKind : SequenceStepKind
    {
        public SetTransducerInputStepKind()
        {
            Mic1 = Add(new EnumKind<TransducerMic1>("Mic1", TransducerMic1.Mic1Balanced));
            Mic2 = Add(new EnumKind<TransducerMic2>("Mic2", TransducerMic2.Mic2Balanced));
            Sense = Add(new EnumKind<CurrentSense>("Sense", CurrentSense.AmplifierOutput1));
            MicPower = Add(new BoolKind("MicPower"));
            CcpPower = Add(new BoolKind("CcpPower"));
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.SetTransducerInput; }
        }

        public EnumKind<TransducerMic1> Mic1 { get; }

        public EnumKind<TransducerMic2> Mic2 { get; }

        /// <summary>The amplifier output whose current is sensed.</summary>
        public EnumKind<CurrentSense> Sense { get; }

        public BoolKind MicPower { get; }

        public BoolKind CcpPower { get; }
    }
}
