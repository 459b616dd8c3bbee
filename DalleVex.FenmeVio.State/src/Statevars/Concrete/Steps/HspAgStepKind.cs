using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Sends a command as headset audio gateway (open or close the audio link, ring).</summary>
    public class HspAgStepKind : BluetoothStepKind
    {
        public HspAgStepKind()
        {
            Command = Add(new EnumKind<BluetoothHspAgCommand>("Command", BluetoothHspAgCommand.OpenSco));
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.HspAudioGateway; }
        }

        /// <summary>The command the step sends.</summary>
        public EnumKind<BluetoothHspAgCommand> Command { get; }
    }
}
