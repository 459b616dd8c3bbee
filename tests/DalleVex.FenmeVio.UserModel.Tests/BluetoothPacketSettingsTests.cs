/*
 * Checks two Bluetooth user-model types by building them directly from kinds and text.
 * BluetoothPacketSettings reads and writes each packet type as one bit of the integer mask held in
 * the packets kind. BluetoothDeviceClass parses a hex class-of-device string into its major and
 * minor class. The constructor initializes the state engine before each test, because xUnit builds
 * a new instance of the class for every test.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.Bluetooth;
using DalleVex.Om.Bluetooth2;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using Xunit;

namespace DalleVex.FenmeVio.UserModel.Tests
{
    public class BluetoothPacketSettingsTests
    {
        public BluetoothPacketSettingsTests()
        {
            // A setting commits its changes through the state engine.
            OmManager.Initialize(null);
        }

        [Fact]
        public void PacketTypesAreBitsOfTheStoredMaskAndChangeOneAtATime()
        {
            // The packets kind is kept in a local so that its Value can be read after the setters
            // have written the mask back into it.
            var packets = new IntKind("eScoPackets", 101);
            var settings = new BluetoothPacketSettings(new IntKind("eScoLatency", 10),
                new EnumKind<BluetoothRetransmissionEffort>("eScoRetx", BluetoothRetransmissionEffort.PowerSavingOptimized), packets);

            Assert.True(settings.GetPacketTypeEnabled(BluetoothPacketType.HV1));
            Assert.True(settings.GetPacketTypeEnabled(BluetoothPacketType.EV3_2));
            Assert.False(settings.GetPacketTypeEnabled(BluetoothPacketType.HV2));

            settings.SetPacketTypeEnabled(BluetoothPacketType.HV3, false);
            settings.SetPacketTypeEnabled(BluetoothPacketType.EV5_3, true);

            // Each setter changes only its own bit. Clearing HV3 removes 4 and setting EV5_3 adds
            // 512, so the mask goes from 101 to 609, and the HV1 and EV3_2 bits read above stay
            // set.
            Assert.Equal(101 - 4 + 512, packets.Value);
        }

        [Fact]
        public void AClassOfDeviceInLimitedDiscoverableModeKeepsItsMajorAndMinorClass()
        {
            // 0x242404: limited discoverable mode, rendering and audio services, an audio/video device, a headset.
            using (var deviceClass = new BluetoothDeviceClass("242404", true))
            {
                Assert.Equal(MajorClassOfDevice.Audio_Video, deviceClass.MajorDevice);
                Assert.Equal(0x04, deviceClass.MinorDeviceClass.IntValue);
                Assert.True(deviceClass.ValidateDeviceClass());
                // Text gives back the hex string exactly as it was passed to the constructor.
                Assert.Equal("242404", deviceClass.Text);
            }
        }
    }
}
