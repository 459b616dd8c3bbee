using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Properties;

namespace DalleVex.FenmeVio.UserModel.Monitors
{
    /// <summary>
    /// The Bluetooth 5 monitor: the device the LE audio module is paired with, the profile its
    /// link runs and what the module reports of the stream (Statebase.Bluetooth5).
    /// </summary>
    public class BluetoothLeMonitorSettings : SignalMonitorModelBase, IBluetooth5Monitor
    {
        private const string MonitorGuid = "{774977CA-4AC9-4005-9829-D946E902F992}";
        private readonly Bluetooth5Kind _bluetooth5;

        internal BluetoothLeMonitorSettings(Bluetooth5Kind bluetooth5)
            : base(UserModelResources.SignalMonitor_Bluetooth5, PreferencesType.Signal)
        {
            _bluetooth5 = bluetooth5;
        }

        protected override IEnumerable<string> Guids { get { yield return MonitorGuid; } }

        public string PairedAddress => InvokeServices.DoInvoke(() => _bluetooth5.PairedAddress.Value);

        public string ConnectedProfile => InvokeServices.DoInvoke(() => ResourceService.GetString(_bluetooth5.ConnectedProfile.Value));

        public string GetStreamInfo(StreamInfoType infoType) => InvokeServices.DoInvoke(() => _bluetooth5.GetStreamInfo(infoType));
    }
}
