using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Sends a command as hands-free audio gateway (dial, ring, open the audio link ...).</summary>
    public class HfpAgStepKind : BluetoothStepKind
    {
        public HfpAgStepKind()
        {
            Command = Add(new EnumKind<BluetoothHfpAgCommand>("Command", BluetoothHfpAgCommand.Dial));
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.HfpAudioGateway; }
        }

        /// <summary>The command the step sends.</summary>
        public EnumKind<BluetoothHfpAgCommand> Command { get; }
    }
}
