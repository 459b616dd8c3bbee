/*
 * Sets up a sequence step that picks which power amplifier output connector is used, held as a
 * single enum setting.
 */
using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Selects the output connector (speakON A or B) of the power amplifier.</summary>
    public class SetPowerAmpOutputStepKind : SequenceStepKind
    {
        public SetPowerAmpOutputStepKind()
        {
            // The setting is created through Add, which returns it for the property to keep; a new
            // step starts on SpeakOnA.
            Output = Add(new EnumKind<PowerAmplifierOutput>("Output", PowerAmplifierOutput.SpeakOnA));
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.SetPowerAmpOutput; }
        }

        public EnumKind<PowerAmplifierOutput> Output { get; }
    }
}
