/*
 * Holds two enum settings that SequencerKind commits in one batch to the active setup's
 * HeadphoneChannels and ImpedanceChannel.
 */
using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Selects the output of the headphone amplifier and the channel whose current is sensed.</summary>
    public class SetHeadphoneAmpOutputStepKind : SequenceStepKind
    {
        public SetHeadphoneAmpOutputStepKind()
        {
            // By default both outputs are used and the left channel is sensed.
            Output = Add(new EnumKind<HeadphoneAmplifierOutput>("Output", HeadphoneAmplifierOutput.Both));
            SenseChannel = Add(new EnumKind<AmplifierSenseChannel>("SenseChannel", AmplifierSenseChannel.Left));
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.SetHeadphoneAmpOutput; }
        }

        public EnumKind<HeadphoneAmplifierOutput> Output { get; }

        public EnumKind<AmplifierSenseChannel> SenseChannel { get; }
    }
}
