/*
 * Covers the Bluetooth module state under Statebase.Bluetooth and Statebase.Bluetooth5 together
 * with a signal path's Bluetooth settings. The first test changes settings, writes the project
 * XML, re-initializes the manager and reads the XML back, expecting the same text and values; the
 * found device list is runtime state and is not written. The second test runs with no Bluetooth
 * module, so a connect attempt fails through its error callback and the profile validity flags
 * report the state.
 */
using System.Xml;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using Xunit;

namespace DalleVex.FenmeVio.State.Tests
{
    /// <summary>The Bluetooth modules' state (Statebase.Bluetooth, Statebase.Bluetooth5) and a signal path's Bluetooth settings.</summary>
    public class BluetoothModuleKindsTests
    {
        public BluetoothModuleKindsTests()
        {
            OmManager.Initialize(null);
        }

        private static CoronaKind Statebase => OmManager.Instance.Statebase;

        [Fact]
        public void ModuleSettingsNotifyAndRoundTripThroughTheProjectXmlWithoutTheirRunningState()
        {
            BluetoothKind bluetooth = Statebase.Bluetooth;
            SignalPathSetupContext setup = Statebase.SignalPaths[0].SignalPathSetup;
            int nameChanges = 0;
            bluetooth.FriendlyNameChanged += (s, e) => nameChanges++;

            // Setting the friendly name raises FriendlyNameChanged once.
            bluetooth.FriendlyName = "Bench analyzer";
            bluetooth.SetProfiles(BluetoothProfileSet.Source_HSP);
            bluetooth.InquiryTimeout.Value = 20;
            bluetooth.DeviceList.Value = new[] { new BTDeviceInfo { Addr = new BTAddr("00:1A:7D:DA:71:13"), FriendlyName = "Headset" } };
            Statebase.Bluetooth5.PairingStrategy.Value = BlePairingStrategy.BREDR;
            setup.UnicastMusicSettings.LatencyProfile.Value = BleUCastMusicLatency.LowLatency;
            setup.BluetoothProfile.Value = BluetoothProfile.HSPAudioGateway;

            Assert.Equal(1, nameChanges);
            // The LowLatency profile is expected to set the unicast QoS set to 48_2_1.
            Assert.Equal("48_2_1", setup.UnicastMusicSettings.QosSet.Value);
            string written = Write();
            // The device name's absence from the written XML shows that the device list is not
            // serialized; after reading, the list is empty.
            Assert.DoesNotContain("Headset", written);

            OmManager.Initialize(null);
            var document = new XmlDocument();
            document.LoadXml(written);
            OmManager.Instance.DeserializeFromXml(document.DocumentElement.FirstChild, 1, Statebase);

            Assert.Equal(written, Write());
            Assert.Equal("Bench analyzer", Statebase.Bluetooth.FriendlyName);
            Assert.Equal(BluetoothProfileSet.Source_HSP, Statebase.Bluetooth.Profiles.Value);
            Assert.Equal(20, Statebase.Bluetooth.InquiryTimeout.Value);
            Assert.Empty(Statebase.Bluetooth.DeviceList.Value);
            Assert.Equal(BlePairingStrategy.BREDR, Statebase.Bluetooth5.PairingStrategy.Value);
            Assert.Equal(BluetoothProfile.HSPAudioGateway, Statebase.SignalPaths[0].SignalPathSetup.BluetoothProfile.Value);
        }

        [Fact]
        public void WithoutABluetoothModuleAConnectFailsWithTheReasonAndTheProfileStaysInvalid()
        {
            BluetoothKind bluetooth = Statebase.Bluetooth;
            SignalPathSetupContext setup = Statebase.SignalPaths[0].SignalPathSetup;
            bluetooth.SetProfiles(BluetoothProfileSet.Source_HFP);
            setup.BluetoothProfile.Value = BluetoothProfile.HFPAudioGateway;
            string reason = null;

            // The last callback receives the failure reason; the progress callback is ignored.
            bluetooth.ConnectToDevice("00:1A:7D:DA:71:13", BluetoothConnectProfile.ConnectAllEnabled, null, null, null, (p, m) => { }, m => reason = m);

            Assert.False(string.IsNullOrEmpty(reason));
            Assert.Null(bluetooth.ConnectedDevice.Value);
            Assert.False(bluetooth.IsHfpConnected.Value);
            // Without a connection the output profile is flagged only NotConnected.
            Assert.Equal(BluetoothProfileValidFlags.NotConnected, setup.OutputBluetoothProfileValid.Value);

            // Disabling HFP/HSP adds ProfileNotEnabled to the input validity flags on top of
            // NotConnected.
            bluetooth.SetHfpHspEnabled(false);

            Assert.Equal(BluetoothProfileValidFlags.NotConnected | BluetoothProfileValidFlags.ProfileNotEnabled, setup.InputBluetoothProfileValid.Value);
        }

        private static string Write()
        {
            var document = new XmlDocument();
            XmlElement envelope = document.CreateElement("OmEnvelope");
            document.AppendChild(envelope);
            OmManager.Instance.SerializeToXml(envelope, new XmlProtectedDocument(document));
            return document.OuterXml;
        }
    }
}
