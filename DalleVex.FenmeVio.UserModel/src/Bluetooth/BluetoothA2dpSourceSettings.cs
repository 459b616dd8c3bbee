/*
 * Exposes one A2DP source flag, whether the AV sync delay is used in the signal path delay, as a
 * bool property that reads and writes a BoolSetting built over the Bluetooth state's
 * UseAvSyncInSignalPath field; Dispose releases that setting and sets it to null, so the property
 * must not be used afterwards.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Bluetooth
{
    public class BluetoothA2dpSourceSettings : MarshalByRefObject, IBluetoothA2dpSourceSettings, IDisposable
    {
        public BoolSetting UseSyncDelaySetting { get; private set; }

        public BluetoothA2dpSourceSettings(DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.BluetoothKind bt) {
            UseSyncDelaySetting = new BoolSetting(bt.UseAvSyncInSignalPath);
        } 

        public bool UseAvSyncDelayForSignalPathDelay
        {
            get => UseSyncDelaySetting.Value;
            set => UseSyncDelaySetting.Value = value;
        }

        public void Dispose()
        {
            UseSyncDelaySetting.Dispose();
            UseSyncDelaySetting = null;
        }
    }
}
