/*
 * Starts the model with a preferences host and a Bluetooth radio defined in the environment. It
 * connects in demo mode as a model that has the classic Bluetooth host module but not the second
 * one. It then scans, pairs and connects a device, and reads the connection monitor's fields. The
 * Bluetooth 5 module's inquiry is expected to fail on this model. In finally, the radio variable
 * is cleared and the model reconnects in demo mode as another model.
 */
using System;
using System.IO;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.Om.Csm;
using Xunit;

namespace DalleVex.FenmeVio.UserModel.Tests
{
    /// <summary>The classic Bluetooth module of a model that carries one (and no Bluetooth 5 module), on the stand-in's radio in demo mode.</summary>
    public class BluetoothModuleTests
    {
        [Fact]
        public void AScanFindsTheDevicesInRangeAndAPairedDeviceConnectsAsTheMonitorShows()
        {
            // Clearing the instrument variable keeps the demo model chosen through FinishConnect
            // from being overridden.
            Environment.SetEnvironmentVariable("FENMEVIO_INSTRUMENT", null);
            // Each entry pairs a device address with a friendly name, separated by ';', and the
            // scan is expected to report the names in this order.
            Environment.SetEnvironmentVariable("FENMEVIO_BLUETOOTH", "00:1A:7D:DA:71:13=Headset;00:1B:DC:0F:55:21=Speaker");
            UserModel model = MeasurementRunTests.Started(() => new ProjectFileTests.Host(Path.Combine(Path.GetTempPath(), "um-bluetooth-preferences.xml")));
            try
            {
                model.FinishConnect(new SystemOptions { DeviceOptions = new DeviceOptions { IsDemoMode = true, DemoModel = HwModel.TelviRix525 } });
                model.TelviRix.CreateNewProject();
                ProjectFile project = model.Project;
                Assert.True(model.TelviRix.Version.IsOptionPresent(TelviRixOption.BluetoothHostModule));
                Assert.False(model.TelviRix.Version.IsOptionPresent(TelviRixOption.BluetoothHostModule2));
                IBluetoothSettings bluetooth = project.BluetoothSettings;

                // The scan finds both devices the environment variable defines, which the
                // friendly-name check below relies on.
                IBluetoothDeviceCollection found = bluetooth.ScanForDevices(1);

                Assert.Equal(new[] { "Headset", "Speaker" }, Enumerable.Range(0, found.Count).Select(i => found[i].FriendlyName));
                // Pairing comes before the A2DP connection, and the connection check below depends
                // on it.
                Assert.True(bluetooth.PairWithDevice("00:1A:7D:DA:71:13"));
                bluetooth.ConnectA2dp("00:1A:7D:DA:71:13");
                Assert.True(bluetooth.IsConnected);
                var monitor = (IBluetoothMonitor)project.BluetoothMonitor;
                // The monitor's fields are read by index: 0 is the friendly name and 1 is the
                // address.
                var shown = Enumerable.Range(0, monitor.FieldCount).Select(i => monitor.GetFieldValue(i)).ToList();
                Assert.Equal("Headset", shown[0]);
                Assert.Equal("00:1A:7D:DA:71:13", shown[1]);
                // The connected text comes from the model assembly's own resources, so the check
                // follows whatever text the build carries.
                Assert.Contains(new System.Resources.ResourceManager("DalleVex.FenmeVio.UserModel.Properties.UserModelResources", typeof(UserModel).Assembly).GetString("ConnectedToHw"), shown);

                // The model has the classic module only: its Bluetooth 5 module's scan finds no radio.
                Assert.ThrowsAny<Exception>(() => project.Statebase.Bluetooth5.InquiryAsync(1).Wait());

                bluetooth.Disconnect();
                Assert.False(bluetooth.IsConnected);
            }
            finally
            {
                Environment.SetEnvironmentVariable("FENMEVIO_BLUETOOTH", null);
                // The model reconnects as a different demo model, so the one with the Bluetooth
                // module does not stay connected after this test.
                model.FinishConnect(new SystemOptions { DeviceOptions = new DeviceOptions { IsDemoMode = true, DemoModel = HwModel.AP2722 } });
            }
        }
    }
}
