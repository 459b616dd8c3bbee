/*
 * Builds a two-block EDID by hand and checks that Edid parses it into base block and CEA extension
 * fields, writes the same bytes back, and keeps checksums right after edits. Setters report
 * refused values and checksum warnings through the EdidPropertyRules passed in, and GetBytes
 * rebuilds every block with a fresh checksum. Other tests add and replace descriptors and data
 * blocks within the 128-byte block space, check which fields the property editor shows for each
 * revision, and save and load files.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using DalleVex.API;
using Xunit;

namespace DalleVex.EDID.Tests
{
    public class EdidTests
    {
        /// <summary>
        /// Makes an 18-byte descriptor with the tag at byte 3 and the text from byte 5, ended by a
        /// newline and space padding to 13 bytes. "DVX TEST" (8 characters) gets "\n" plus four
        /// spaces; a 13-character text loses the newline, and longer text makes PadRight throw.
        /// </summary>
        private static byte[] Descriptor(byte tag, string text)
        {
            var d = new byte[18];
            d[3] = tag;
            var chars = Encoding.ASCII.GetBytes(text + "\n".PadRight(13 - text.Length));
            Array.Copy(chars, 0, d, 5, 13);
            return d;
        }

        /// <summary>
        /// Sets the last byte of a 128-byte block so that the whole block sums to 0 modulo 256. For
        /// example, if the first 127 bytes sum to 300, -300 &amp; 0xFF is 212, and 300 + 212 = 512.
        /// </summary>
        private static void SetChecksum(byte[] data, int block)
        {
            int sum = data.Skip(block * 128).Take(127).Sum(b => b);
            data[block * 128 + 127] = (byte)(-sum & 0xFF);
        }

        // A base block (EDID 1.3, a 1080p timing, monitor name, range limits, serial number) and a CEA
        // extension (video, audio, speaker, HDMI, video capability and colorimetry blocks, a 720p timing).
        private static byte[] BuildEdid()
        {
            var data = new byte[256];
            new byte[] { 0x00, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x00 }.CopyTo(data, 0);
            new byte[] { 0x12, 0xD8, 0x34, 0x12, 0x04, 0x03, 0x02, 0x01, 12, 30, 1, 3 }.CopyTo(data, 8);
            new byte[] { 0x80, 60, 34, 0x78, 0x0A }.CopyTo(data, 20);
            new byte[] { 0xEE, 0x91, 0xA3, 0x54, 0x4C, 0x99, 0x26, 0x0F, 0x50, 0x54 }.CopyTo(data, 25);
            new byte[] { 0x21, 0x08, 0x00, 0x81, 0xC0 }.CopyTo(data, 35);
            for (int i = 40; i < 54; i++)
            {
                data[i] = 0x01;
            }
            new byte[] { 0x02, 0x3A, 0x80, 0x18, 0x71, 0x38, 0x2D, 0x40, 0x58, 0x2C, 0x45, 0x00, 0x56, 0x50, 0x21, 0x00, 0x00, 0x1E }.CopyTo(data, 54);
            Descriptor(0xFC, "DVX TEST").CopyTo(data, 72);
            new byte[] { 0, 0, 0, 0xFD, 0, 0x38, 0x4C, 0x1E, 0x53, 0x11, 0, 0x0A, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20 }.CopyTo(data, 90);
            Descriptor(0xFF, "12345").CopyTo(data, 108);
            // Byte 126 holds the number of extension blocks, so the parser reads one CEA block at
            // offset 128.
            data[126] = 1;
            SetChecksum(data, 0);

            new byte[]
            {
                0x02, 0x03, 29, 0xF1,
                0x43, 0x90, 0x04, 0x03,              // video: 1080p native, 720p, 480p
                0x23, 0x09, 0x07, 0x07,              // audio: LPCM 2 ch
                0x83, 0x01, 0x00, 0x00,              // speaker allocation: FL/FR
                0x65, 0x03, 0x0C, 0x00, 0x10, 0x00,  // HDMI, physical address 1.0.0.0
                0xE2, 0x00, 0x8A,                    // video capability
                0xE3, 0x05, 0x03, 0x01,              // colorimetry
                0x01, 0x1D, 0x00, 0x72, 0x51, 0xD0, 0x1E, 0x20, 0x6E, 0x28, 0x55, 0x00, 0xC4, 0x8E, 0x21, 0x00, 0x00, 0x1E
            }.CopyTo(data, 128);
            SetChecksum(data, 1);
            return data;
        }

        /// <summary>
        /// Every whole 128-byte block must sum to 0 modulo 256; leftover bytes shorter than a block
        /// are not checked.
        /// </summary>
        private static void AssertChecksums(byte[] bytes)
        {
            for (int block = 0; block < bytes.Length / 128; block++)
            {
                Assert.Equal(0, bytes.Skip(block * 128).Take(128).Sum(b => b) % 256);
            }
        }

        [Fact]
        public void EdidIsReadIntoItsFieldsAndWrittenBackUnchanged()
        {
            byte[] data = BuildEdid();
            var rules = new EdidPropertyRules();
            using (var edid = new Edid(data, false, rules))
            {
                // A well-formed image must load without recording any warning.
                Assert.Empty(rules.Warnings);
                EdidBaseBlock block0 = edid.Block0;
                Assert.Equal("DVX", block0.ManufacturerName);
                Assert.Equal("1234", block0.ProductCode);
                Assert.Equal("01020304", block0.SerialNumber);
                Assert.Equal(WeekOfManufacture.Week_12, block0.WeekOfManufacture);
                Assert.Equal("2020", block0.YearOfManufacture);
                Assert.Equal("3", block0.RevisionNumber);
                Assert.Equal(TimingDescriptorVideoInputType.Digital, block0.BasicDisplayParameters.VideoInputType);
                Assert.Equal("60", block0.BasicDisplayParameters.MaxHorzImageSizeInCm);
                Assert.Equal("2.20", block0.BasicDisplayParameters.Gamma);
                Assert.Equal("1280 x 720 @ 60 Hz", block0.StandardTimingIdentification1.ToString());
                Assert.True(block0.StandardTimingIdentification2.Unused);
                Assert.Equal(new[] { 0x2F, 0xFC, 0xFD, 0xFF }, block0.TimingDescriptors.Select(d => (int)d.BlockType));
                Assert.Equal("1920 x 1080", block0.TimingDescriptors[0].ToString());
                Assert.Equal("DVX TEST", block0.TimingDescriptors[1].ToString());
                Assert.Equal("170", ((TimingDescriptorMonitorRangeLimits)block0.TimingDescriptors[2]).MaxSupportedPixelClock);

                TimingExtensionBlock cea = edid.TimingExtensionBlocks.Single();
                Assert.True(cea.BasicAudio);
                Assert.Equal("1", cea.NativeDetailedTimings);
                Assert.Equal(new[] { typeof(VideoDataBlock), typeof(AudioDataBlock), typeof(SpeakerAllocationDataBlock), typeof(HdmiVendorSpecificDataBlock), typeof(VideoCapabilityDataBlock), typeof(ColorimetryDataBlock) },
                    cea.DataBlocks.Select(b => b.GetType()));
                ShortVideoDescriptor first = ((VideoDataBlock)cea.DataBlocks[0]).First();
                Assert.Equal(StandardVideoTimings.Timing16_1920x1080p, first.VideoTiming);
                Assert.True(first.Native);
                Assert.Equal("2", ((AudioDataBlock)cea.DataBlocks[1]).Single().MaxChannels);
                Assert.Equal("1.0.0.0", ((HdmiVendorSpecificDataBlock)cea.DataBlocks[3]).SourcePhysicalAddress);
                Assert.Equal(VideoCapabilityQuantization.SelectableVIA_QS_or_QS_RGB, ((VideoCapabilityDataBlock)cea.DataBlocks[4]).Quantization);
                Assert.Equal("1280 x 720", cea.TimingDescriptors.Single().ToString());
                // The data blocks fill bytes 4 to 28 and the single 18-byte timing fills 29 to 46,
                // which leaves bytes 47 to 126 free before the checksum: 80 bytes.
                Assert.Equal(80, cea.GetAvailableBytes());

                // Parsing and then writing without changes must reproduce the input byte for byte,
                // checksums included.
                Assert.Equal(data, edid.GetBytes());
            }
        }

        [Fact]
        public void AnEditChangesOnlyItsBytesAndTheChecksum()
        {
            byte[] data = BuildEdid();
            var rules = new EdidPropertyRules();
            using (var edid = new Edid(data, false, rules))
            {
                int changes = 0;
                // Each setter below is expected to raise PropertyChanged on the Edid once.
                edid.PropertyChanged += (s, e) => changes++;
                ((TimingDescriptorString)edid.Block0.TimingDescriptors[1]).StringData = "NEW NAME";
                ((HdmiVendorSpecificDataBlock)edid.TimingExtensionBlocks.Single().DataBlocks[3]).SourcePhysicalAddress = "2.1.0.0";

                byte[] expected = (byte[])data.Clone();
                // "NEW NAME" is as long as "DVX TEST", so only the text bytes change and the
                // padding stays.
                Encoding.ASCII.GetBytes("NEW NAME").CopyTo(expected, 72 + 5);
                expected[128 + 20] = 0x21;
                SetChecksum(expected, 0);
                SetChecksum(expected, 1);
                byte[] written = edid.GetBytes();
                Assert.Equal(expected, written);
                // The edit touched block 0, so its checksum byte must change as well.
                Assert.NotEqual(data[127], written[127]);
                AssertChecksums(written);
                Assert.Equal(2, changes);
            }
        }

        [Fact]
        public void InvalidValuesAreRefusedAndBadChecksumsWarned()
        {
            byte[] data = BuildEdid();
            // A wrong checksum still loads, but a warning naming block 0 is recorded.
            data[127] ^= 0xFF;
            var rules = new EdidPropertyRules();
            using (var edid = new Edid(data, false, rules))
            {
                Assert.Equal("Block 0 checksum", rules.Warnings.Single().PropertyName);

                // The setter refuses the digit by keeping the old name and recording a ValueError
                // instead of throwing.
                edid.Block0.ManufacturerName = "D1X";
                Assert.Equal("DVX", edid.Block0.ManufacturerName);
                Assert.Equal(APError.ValueError, rules.Error.ErrorCode);

                // Clearing errors here means the next check sees only the error from the year
                // setter.
                rules.ClearErrors();
                edid.Block0.YearOfManufacture = "1989";
                Assert.Equal("2020", edid.Block0.YearOfManufacture);
                Assert.NotNull(rules.Error);

                // GetBytes writes valid checksums even though block 0 was loaded with a wrong one.
                AssertChecksums(edid.GetBytes());
            }

            // A broken fixed header and an image shorter than one 128-byte block both make the
            // constructor throw instead of warn.
            data[1] = 0;
            Assert.Equal(APError.InvalidEdidFile, Assert.Throws<APException>(() => new Edid(data, false, new EdidPropertyRules())).ErrorCode);
            Assert.Equal(APError.EdidSizeError, Assert.Throws<APException>(() => new Edid(new byte[100], false, new EdidPropertyRules())).ErrorCode);
        }

        [Fact]
        public void DescriptorsAndDataBlocksAreAddedAndReplacedWithinTheBlockSpace()
        {
            using (var edid = new Edid(BuildEdid(), false, new EdidPropertyRules()))
            {
                TimingExtensionBlock cea = edid.TimingExtensionBlocks.Single();
                for (int i = 0; i < 4; i++)
                {
                    // Each text descriptor takes 18 bytes, so four of them use 72 of the 80 free
                    // bytes and leave 8, too few for a fifth.
                    cea.AddTimingDescriptor(TimingDescriptorBlockType.Text);
                }
                Assert.False(cea.AreBytesAvailable(18));
                Assert.Equal(APError.EdidBlockDoesNotFit, Assert.Throws<APException>(() => cea.AddTimingDescriptor(TimingDescriptorBlockType.Text)).ErrorCode);
                cea.TimingDescriptors.Last().Delete();
                // Deleting one descriptor frees 18 bytes again, enough room for a new data block.
                Assert.True(cea.CanAddDataBlock(DataBlockType.VendorSpecificDataBlock, ExtendedBlockTag.None));
                cea.AddDataBlock(DataBlockType.VendorSpecificDataBlock, ExtendedBlockTag.None);

                // Replaces the descriptor at offset 108 in place with a data-string descriptor,
                // tag 0xFE.
                edid.Block0.TimingDescriptors[3].ReplaceWith(TimingDescriptorBlockType.DataString);

                byte[] bytes = edid.GetBytes();
                AssertChecksums(bytes);
                Assert.Equal(0xFE, bytes[108 + 3]);
                // The new vendor-specific block goes after the existing blocks, which moves the
                // timing offset in byte 2 from 29 to 33. Its header 0x63 at byte 29 packs tag 3
                // into the top three bits and length 3 into the low five.
                Assert.Equal(33, bytes[128 + 2]);
                Assert.Equal(0x63, bytes[128 + 29]);

                // The written bytes read back to the same model.
                using (var reread = new Edid(bytes, false, new EdidPropertyRules()))
                {
                    // The six original data blocks plus the new one make 7; one timing plus four
                    // text descriptors minus the deleted one make 4.
                    Assert.Equal(7, reread.TimingExtensionBlocks.Single().DataBlocks.Count);
                    Assert.Equal(4, reread.TimingExtensionBlocks.Single().TimingDescriptors.Count);
                    Assert.Equal(bytes, reread.GetBytes());
                }
            }
        }

        [Fact]
        public void TheEditorListsItemsInOrderAndOnlyTheSizeFieldsOfTheRevision()
        {
            using (var edid = new Edid(BuildEdid(), false, new EdidPropertyRules()))
            {
                EdidBaseBlock block0 = edid.Block0;
                // The converter lists block properties in declaration order, with ManufacturerName
                // first. Collection items show as their 1-based position plus the descriptor kind.
                Assert.Equal("ManufacturerName", TypeDescriptor.GetConverter(block0).GetProperties(block0)[0].Name);
                PropertyDescriptorCollection descriptors = TypeDescriptor.GetConverter(block0.TimingDescriptors).GetProperties(block0.TimingDescriptors);
                Assert.Equal("2. MonitorName", descriptors[1].DisplayName);
                Assert.Same(block0.TimingDescriptors[1], descriptors[1].GetValue(block0.TimingDescriptors));

                BasicDisplayParameters display = block0.BasicDisplayParameters;
                Func<string[]> shown = () => TypeDescriptor.GetConverter(display).GetProperties(display).Cast<PropertyDescriptor>().Select(p => p.Name).ToArray();
                Assert.Contains("MaxHorzImageSizeInCm", shown());
                Assert.DoesNotContain("LandscapeAspectRatio", shown());

                // Under revision 4 with landscape chosen, the image size fields are hidden and the
                // aspect ratio field is shown.
                block0.RevisionNumber = "4";
                display.SizeAspectRatio = TimingDescriptorSizeAspectRatio.Landscape;
                display.LandscapeAspectRatio = "1.78";
                Assert.Contains("LandscapeAspectRatio", shown());
                Assert.DoesNotContain("MaxHorzImageSizeInCm", shown());
                byte[] bytes = edid.GetBytes();
                // Byte 19 now holds revision 4 and byte 20 keeps the input flags. EDID 1.4 stores
                // a landscape ratio r as r × 100 − 99 in byte 21 with byte 22 zero, so 1.78 gives
                // 79.
                Assert.Equal(new byte[] { 4, 0x80, 79, 0 }, bytes.Skip(19).Take(4));
            }
        }

        [Fact]
        public void EdidIsSavedAndLoadedAsBinaryAndAsHexText()
        {
            byte[] data = BuildEdid();
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            using (var edid = new Edid(data, false, new EdidPropertyRules()))
            {
                // Every save format gets its own file, and the same path constructor has to load
                // each of them back.
                foreach (Edid.SaveFileType type in Enum.GetValues(typeof(Edid.SaveFileType)))
                {
                    string file = Path.Combine(folder, type + ".edid");
                    edid.Save(type, file);
                    using (var loaded = new Edid(file, new EdidPropertyRules()))
                    {
                        Assert.Equal(data, loaded.GetBytes());
                    }
                }
                // The text form writes each byte as two uppercase hex digits, separated by spaces.
                Assert.StartsWith("00 FF FF FF FF FF FF 00 12 D8", File.ReadAllText(Path.Combine(folder, "Text.edid")));
            }
        }
    }
}
