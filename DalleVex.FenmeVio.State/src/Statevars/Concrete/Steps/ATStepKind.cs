using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// Sends an AT command over a hands-free or headset link, in the role of the concrete step;
    /// it waits for the answer as <see cref="Wait"/> says, and then waits its delay, in seconds.
    /// </summary>
    public abstract class ATStepKind : BluetoothStepKind
    {
        protected ATStepKind()
        {
            AtCommand = Add(new StringKind("AtCommand"));
            Delay = Add(new DoubleKind("Delay", Unit.Seconds, 0, null, 0));
            Wait = Add(new EnumKind<BluetoothAtCommandWait>("Wait", BluetoothAtCommandWait.Auto));
        }

        /// <summary>The command sent, as the link carries it.</summary>
        public StringKind AtCommand { get; }

        /// <summary>The time the step waits after the command, in seconds.</summary>
        public DoubleKind Delay { get; }

        /// <summary>Whether the step waits for the device's answer.</summary>
        public EnumKind<BluetoothAtCommandWait> Wait { get; }
    }
}
