using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Clears the analyzer's list of Bluetooth devices: all of them, the paired or the unpaired ones.</summary>
    public class ClearBluetoothDeviceListStepKind : BluetoothStepKind
    {
        public ClearBluetoothDeviceListStepKind()
        {
            ListType = Add(new EnumKind<BluetoothDeviceListType>("ListType", BluetoothDeviceListType.All));
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.ClearBluetoothDeviceList; }
        }

        public EnumKind<BluetoothDeviceListType> ListType { get; }
    }
}
