/*
 * Checks the Windows audio output's device handling against a fake host. Selecting the host's only
 * playback device connects it and takes that device's single format, and a format the device does
 * not offer is refused. A device that vanishes on refresh marks the output disconnected and raises
 * the disconnect event exactly once.
 */
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using Xunit;

namespace DalleVex.FenmeVio.State.Tests
{
    public class WindowsAudioKindsTests
    {
        private sealed class Host : IWindowsAudioHost
        {
            /// <summary>
            /// Public and reassignable so the test can empty the device list between refreshes.
            /// </summary>
            public WindowsAudioDevice[] Devices = { new WindowsAudioDevice { Id = "{1}", Name = "Speakers" } };

            /// <summary>
            /// Capture requests always get no devices; playback gets the current list.
            /// </summary>
            public WindowsAudioDevice[] GetDevices(bool capture) => capture ? new WindowsAudioDevice[0] : Devices;

            public WindowsAudioFormat[] GetFormats(WindowsAudioDevice device, bool capture) =>
                new[] { new WindowsAudioFormat { SampleRate = 48000, NumberOfChannels = 2, BitDepth = 24, WordWidth = 32 } };
        }

        [Fact]
        public void TheChosenDeviceTakesItsFormatsAndCountsAsDisconnectedWhenItGoes()
        {
            OmManager.Initialize(null);
            var host = new Host();
            OmManager.Instance.WindowsAudioHost = host;
            WindowsAudioOutputKind output = OmManager.Instance.Statebase.ActiveSetup.WindowsAudioOutput;
            int disconnected = 0;
            output.SessionDisconnected += () => disconnected++;

            output.RefreshDevices();
            output.SetSelectedDevice(output.Devices.Single(), true);

            Assert.True(output.IsConnected);
            Assert.Equal(24u, output.GetSelectedFormat().BitDepth);
            // Two channels give mask 0x3, that is bits 0 and 1.
            Assert.Equal(0x3u, output.ChannelMask);
            // 44100 Hz at 16 bits is not among the device's formats, so selecting it throws.
            Assert.Throws<APException>(() => output.SetSelectedFormat(new WindowsAudioFormat { SampleRate = 44100, NumberOfChannels = 2, BitDepth = 16, WordWidth = 16 }));
            host.Devices = new WindowsAudioDevice[0];
            output.RefreshDevices();
            Assert.False(output.IsConnected);
            Assert.Equal(1, disconnected);
        }
    }
}
