using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Disconnects the Bluetooth device under test. It has no settings of its own.</summary>
    public class DisconnectBluetoothDeviceStepKind : BluetoothStepKind
    {
        public override SequenceStepType StepType
        {
            get { return SequenceStepType.DisconnectBluetoothDevice; }
        }
    }
}
