using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Sends a command as hands-free unit (answer, hang up ...).</summary>
    public class HfpHfCommandStepKind : BluetoothStepKind
    {
        public HfpHfCommandStepKind()
        {
            Command = Add(new EnumKind<BluetoothHfpHfCommand>("Command", BluetoothHfpHfCommand.Answer));
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.HfpHandsFreeCommand; }
        }

        /// <summary>The command the step sends.</summary>
        public EnumKind<BluetoothHfpHfCommand> Command { get; }
    }
}
