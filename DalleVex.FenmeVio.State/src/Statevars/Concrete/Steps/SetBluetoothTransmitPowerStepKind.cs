using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Sets the transmit power of the analyzer's Bluetooth radio, in dBm steps of 4.</summary>
    public class SetBluetoothTransmitPowerStepKind : BluetoothStepKind
    {
        public SetBluetoothTransmitPowerStepKind()
        {
            Power = Add(new EnumKind<BluetoothTransmitPower>("Power", BluetoothTransmitPower.Zero));
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.SetBluetoothTransmitPower; }
        }

        public EnumKind<BluetoothTransmitPower> Power { get; }
    }
}
