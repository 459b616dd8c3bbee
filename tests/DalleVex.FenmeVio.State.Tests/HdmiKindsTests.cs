/*
 * Checks the HDMI state kinds: the two built-in EDIDs, a custom EDID surviving a project round
 * trip, and how both HDMI outputs derive speaker allocation, channel count and a mismatch warning
 * from the audio InfoFrame bytes. Each test starts from a freshly initialized OmManager, and the
 * round trip borrows MeterContextTests.Write and ReadBack.
 */
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Om.DigitalMetaData;
using Xunit;

namespace DalleVex.FenmeVio.State.Tests
{
    public class HdmiKindsTests
    {
        public HdmiKindsTests()
        {
            OmManager.Initialize(null);
        }

        [Fact]
        public void TheDefaultEdidsAreValidAndACustomEdidRoundTripsThroughTheProject()
        {
            // Each built-in EDID must be two 128-byte blocks, start with the standard EDID header,
            // and have the bytes of each block sum to a multiple of 256, as the EDID checksum rule
            // requires.
            foreach (byte[] edid in new[] { HdmiInputKind.DefaultTelviRixEDID, HdmiOutputKind.DefaultArcEDID })
            {
                Assert.Equal(256, edid.Length);
                Assert.Equal(new byte[] { 0, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0 }, edid.Take(8));
                Assert.Equal(0, edid.Take(128).Sum(b => b) % 256);
                Assert.Equal(0, edid.Skip(128).Sum(b => b) % 256);
            }
            // The low three bits of byte 133 tell the two tables apart: 7 in the input's table and
            // 1 in the output's.
            Assert.Equal(7, HdmiInputKind.DefaultTelviRixEDID[133] & 0x07);
            Assert.Equal(1, HdmiOutputKind.DefaultArcEDID[133] & 0x07);

            SignalPathSetupContext setup = OmManager.Instance.Statebase.SignalPaths[0].SignalPathSetup;
            // In a fresh project, the input's custom EDID starts as the input's default table.
            Assert.Equal(HdmiInputKind.DefaultTelviRixEDID, setup.HdmiInput.CustomEdid.Value);
            setup.HdmiInput.SinkEdidType.Value = HdmiSinkEdidType.Custom;
            setup.HdmiInput.CustomEdid.Value = new byte[] { 1, 2, 3 };
            string written = MeterContextTests.Write();

            // Writing the re-read project must give identical XML, and both the three custom bytes
            // and the Custom sink type must survive it.
            Assert.Equal(written, MeterContextTests.ReadBack(written));
            setup = OmManager.Instance.Statebase.SignalPaths[0].SignalPathSetup;
            Assert.Equal(new byte[] { 1, 2, 3 }, setup.HdmiInput.CustomEdid.Value);
            Assert.Equal(HdmiSinkEdidType.Custom, setup.HdmiInput.SinkEdidType.Value);
        }

        [Fact]
        public void TheAudioInfoFrameNamesTheSpeakerAllocationAndWarnsWhenItsChannelCountDisagrees()
        {
            SignalPathSetupContext setup = OmManager.Instance.Statebase.SignalPaths[0].SignalPathSetup;
            foreach (HdmiOutputAdapterKind output in new HdmiOutputAdapterKind[] { setup.HdmiOutput, setup.Hdmi2Output })
            {
                // Allocation 0x0B is FL FR LFE FC RL RR: six channels, coded as 5.
                output.AudioInfoFrame.Value = new byte[] { 5, 0, 0, 0x0B, 0, 0, 0, 0, 0, 0 };
                // Byte 3 alone selects the allocation and byte 0 the channel count; six channels
                // agree with allocation 0x0B, so no warning is raised.
                Assert.Equal(HdmiSpeakerAllocation.Speaker0B, output.SpeakerAllocation.Value);
                Assert.Equal(AudioInfoFrameChannelCount.SixChannel, output.ChannelCount.Value);
                Assert.Equal(HdmiSpeakerAllocationWarning.None, output.SpeakerAllocationWarning.Value);

                // Code 7 gives a channel count other than the six that 0x0B carries, so the
                // mismatch warning appears.
                output.AudioInfoFrame.Value = new byte[] { 7, 0, 0, 0x0B, 0, 0, 0, 0, 0, 0 };
                Assert.Equal(HdmiSpeakerAllocationWarning.ChannelCountMismatch, output.SpeakerAllocationWarning.Value);

                // A count that refers to the stream header agrees with any allocation.
                output.AudioInfoFrame.Value = new byte[] { 0, 0, 0, 0x0B, 0, 0, 0, 0, 0, 0 };
                Assert.Equal(HdmiSpeakerAllocationWarning.None, output.SpeakerAllocationWarning.Value);
            }
        }
    }
}
