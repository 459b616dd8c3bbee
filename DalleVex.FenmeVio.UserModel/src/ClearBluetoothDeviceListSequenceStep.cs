/*
 * Exposes which Bluetooth device list a sequence step clears, reading and writing the ListType
 * value of the underlying step state through InvokeServices.DoInvoke.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using InvokeServices = DalleVex.Common.InvokeServices;

namespace DalleVex.FenmeVio.UserModel
{
    internal class ClearBluetoothDeviceListSequenceStep : BaseSequenceStep<ClearBluetoothDeviceListStepKind>, IClearBluetoothDeviceListStep
    {
        public ClearBluetoothDeviceListSequenceStep( ClearBluetoothDeviceListStepKind stepKind,
                                                     SequenceStepCollectionKind stepCollection )
            : base( stepKind, stepCollection )
        {
        }

        /// <summary>
        /// Nothing is cached here: each get and set goes straight to Step.ListType.Value.
        /// </summary>
        public BluetoothDeviceListType DeviceListType
        {
            get { return InvokeServices.DoInvoke( () => Step.ListType.Value ); }
            set { InvokeServices.DoInvoke( () => Step.ListType.Value = value ); }
        }
    }
}
