/*
 * Checks two encoding details on a minimal EDID. A detailed timing with a pixel clock and sync
 * flags must be written back unchanged, and an HDMI data block's payload must fit the 5-bit length
 * field. The other descriptor slots are dummy descriptors, and the extension holds only the HDMI
 * block.
 */
using System;
using System.Linq;
using Xunit;

namespace DalleVex.EDID.Tests
{
    public class EdidTimingAndBlockTests
    {
        // A base block whose first descriptor is a 32.05 MHz timing with digital composite sync of
        // positive polarity (flags 0x12), and a CEA extension holding an HDMI block with no payload.
        private static byte[] BuildEdid()
        {
            var data = new byte[256];
            new byte[] { 0x00, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x00 }.CopyTo(data, 0);
            // Bytes 18 and 19 give EDID version 1.3.
            data[18] = 1;
            data[19] = 3;
            // The pixel clock is stored little-endian in units of 10 kHz, so 0x0C85 = 3205 gives
            // 32.05 MHz.
            new byte[] { 0x85, 0x0C, 0x80, 0x20, 0x20, 0xE0, 0x10, 0x10, 8, 16, 0x12, 0, 0, 0, 0, 0, 0, 0x12 }.CopyTo(data, 54);
            // Tag 0x10 marks the three remaining slots as dummy descriptors.
            data[72 + 3] = data[90 + 3] = data[108 + 3] = 0x10;
            data[126] = 1;
            new byte[] { 0x02, 0x03, 10, 0x00, 0x65, 0x03, 0x0C, 0x00, 0x10, 0x00 }.CopyTo(data, 128);
            // Each 128-byte block gets a last byte that makes the block sum to 0 modulo 256.
            foreach (int block in new[] { 0, 128 })
            {
                data[block + 127] = (byte)(-data.Skip(block).Take(127).Sum(b => b) & 0xFF);
            }
            return data;
        }

        [Fact]
        public void ATimingIsWrittenBackWithItsClockAndPolarity()
        {
            byte[] data = BuildEdid();
            using (var edid = new Edid(data, false, new EdidPropertyRules()))
            {
                var timing = (TimingDescriptorWithPixelClock)edid.Block0.TimingDescriptors[0];
                Assert.Equal("32.05", timing.PixelClockFrequency);
                Assert.Equal(TimingDescriptorDigitalCompositeSyncPolarity.Positive, timing.DigitalCompositeCompositeSyncPolarity);
                Assert.Equal(data.Skip(54).Take(18), edid.GetBytes().Skip(54).Take(18));
            }
        }

        [Fact]
        public void TheHdmiPayloadKeepsToTheBlockLengthField()
        {
            using (var edid = new Edid(BuildEdid(), false, new EdidPropertyRules()))
            {
                var hdmi = (HdmiVendorSpecificDataBlock)edid.TimingExtensionBlocks.Single().DataBlocks.Single();
                // The length field holds at most 31, and the OUI and address already use 5, so the
                // payload can add 26. A 27-byte payload would need 32, and the HDMI header becomes
                // 0x7F (tag 3, length 31).
                Assert.Throws<ArgumentException>(() => hdmi.VendorSpecificData.Bytes = new byte[27]);
                hdmi.VendorSpecificData.Bytes = new byte[26];
                Assert.Equal(0x7F, edid.GetBytes()[128 + 4]);
            }
        }
    }
}
