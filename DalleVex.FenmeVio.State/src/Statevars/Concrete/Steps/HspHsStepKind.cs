using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Sends a command as headset (button press, open or close the audio link).</summary>
    public class HspHsStepKind : BluetoothStepKind
    {
        public HspHsStepKind()
        {
            Command = Add(new EnumKind<BluetoothHspHsCommand>("Command", BluetoothHspHsCommand.Button));
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.HspHeadset; }
        }

        /// <summary>The command the step sends.</summary>
        public EnumKind<BluetoothHspHsCommand> Command { get; }
    }
}
