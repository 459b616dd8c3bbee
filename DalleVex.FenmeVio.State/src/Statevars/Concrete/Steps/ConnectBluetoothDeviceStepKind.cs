using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Finds and connects the Bluetooth device under test as its settings say.</summary>
    public class ConnectBluetoothDeviceStepKind : BluetoothStepKind
    {
        public ConnectBluetoothDeviceStepKind()
        {
            ConnectSettings = Add(new BluetoothAutoConnectSettingsKind());
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.ConnectBluetoothDevice; }
        }

        public BluetoothAutoConnectSettingsKind ConnectSettings { get; }
    }
}
