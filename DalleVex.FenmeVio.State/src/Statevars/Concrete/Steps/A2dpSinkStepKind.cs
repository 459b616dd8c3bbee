using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// As A2DP sink, sends an AVRCP command to the source under test (play, pause, volume ...),
    /// and then waits its delay, in seconds.
    /// </summary>
    public class A2dpSinkStepKind : BluetoothStepKind
    {
        public A2dpSinkStepKind()
        {
            Command = Add(new EnumKind<BluetoothAvrcpCommand>("Command", BluetoothAvrcpCommand.VolumeUp));
            Delay = Add(new DoubleKind("Delay", Unit.Seconds, 0, null, 0));
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.A2dpSink; }
        }

        public EnumKind<BluetoothAvrcpCommand> Command { get; }

        /// <summary>The time the step waits after the command, in seconds.</summary>
        public DoubleKind Delay { get; }
    }
}
