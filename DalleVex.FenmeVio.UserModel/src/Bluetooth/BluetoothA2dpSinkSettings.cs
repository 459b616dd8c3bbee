/*
 * Exposes an A2DP sink's AV sync reporting mode and AV sync delay as plain properties, each
 * reading and writing the Value of a setting object built over the matching field of the given
 * Bluetooth state. Dispose releases both settings and sets them to null, so the properties must
 * not be used afterwards.
 */
using System;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Om.Common;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel.Bluetooth
{
    public class BluetoothA2dpSinkSettings : MarshalByRefObject, IBluetoothA2dpSinkSettings, IDisposable
    {
        public EnumSetting<BluetoothAvSyncReporting> AvSyncReportingSetting { get; private set; }
        public DoubleSetting AvSyncDelaySetting { get; private set; }

        /// <summary>
        /// Only the delay setting receives unitRefs; the reporting setting is built without them,
        /// and both get null as their last argument.
        /// </summary>
        public BluetoothA2dpSinkSettings(BluetoothKind bt, ICustomKind_ReadOnly<ReferencedValues> unitRefs)
        {

            AvSyncReportingSetting =
                new EnumSetting<BluetoothAvSyncReporting>(bt.AvSyncReportingType, null);
            AvSyncDelaySetting = new DoubleSetting(bt.AvSyncDelay, unitRefs, null);
        }


        public BluetoothAvSyncReporting AvSyncReporting
        {
            get => AvSyncReportingSetting.Value;
            set => AvSyncReportingSetting.Value = value;
        }

        public double AvSyncDelay
        {
            get => AvSyncDelaySetting.Value;
            set => AvSyncDelaySetting.Value = value;
        }

        public void Dispose()
        {
            AvSyncDelaySetting.Dispose();
            AvSyncDelaySetting = null;
            AvSyncReportingSetting.Dispose();
            AvSyncReportingSetting = null;
        }
    }
}
