/*
 * Checks the TEDS parser. BasicTeds decodes identification fields from bytes that are bit-packed
 * least significant bit first, in both of its layouts. ManId looks up maker names in a manid.xdl
 * list. FamilyCodeFile runs its built-in template for family 0x2D page by page: NexCommand hands
 * out the next command, LoadData takes the page read back, and the page's checksum is checked.
 * Script errors are reported along with their line numbers. Pack and Page build the device memory
 * that the tests feed in.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace TedsParser.Tests
{
    public class TedsParserTests
    {
        // Packs (value, width) fields least significant bit first, as a TEDS memory holds them.
        private static byte[] Pack(params (int value, int width)[] fields)
        {
            var bits = new BitArray(fields.Sum(f => f.width));
            var index = 0;
            foreach (var (value, width) in fields)
            {
                for (var i = 0; i < width; i++)
                {
                    bits[index++] = ((value >> i) & 1) != 0;
                }
            }
            // Rounds up to whole bytes. For example, the basic layout's 14+15+5+6+24 = 64 bits
            // fill exactly 8 bytes.
            var bytes = new byte[(bits.Count + 7) / 8];
            bits.CopyTo(bytes, 0);
            return bytes;
        }

        private static byte[] BasicTedsBytes() => Pack((0x1ABC, 14), (12345, 15), (3, 5), (7, 6), (0x123456, 24));

        // A 32-byte page: a checksum byte that brings the byte sum to zero, then the data.
        private static byte[] Page(byte[] data)
        {
            var page = new byte[32];
            Array.Copy(data, 0, page, 1, data.Length);
            // The & is applied after the subtraction, so page[0] is (256 - sum of the data) mod
            // 256 and the sum of the whole page is 0 mod 256.
            page[0] = (byte)(0x100 - page.Sum(b => b) & 0xFF);
            return page;
        }

        [Fact]
        public void BasicTedsDecodesTheIdentificationFields()
        {
            var teds = new BasicTeds(BasicTedsBytes());
            var table = teds.GetTabularData();

            Assert.Equal(new[] { "Manufacturer ID", "Manufacturer", "Model Number", "Version Letter", "Version Number", "Serial Number" },
                teds.KeyValues.Select(kv => kv.Name));
            // 0x1ABC is 6844 and 0x123456 is 1193046. No manid list is found, so the maker's name
            // comes out as Unknown.
            Assert.Equal(new[] { "6844", "Unknown", "12345", "3", "7", "1193046" }, teds.KeyValues.Select(kv => kv.Value));
            Assert.Equal("1193046", TedsUtils.FindValue(table, TedsUtils.TedsSerialNumber));
            // A variable the basic TEDS does not hold is looked up as an empty string, with no
            // exception.
            Assert.Equal(string.Empty, teds.LookupVariable("Sensitivity"));

            // The other layout takes 12 bits for the maker and 16 for the model.
            var other = new BasicTeds(Pack((0xABC, 12), (54321, 16), (1, 5), (2, 6), (42, 24)), false);
            Assert.Equal("2748", other.LookupVariable("Manufacturer ID"));
            Assert.Equal("54321", other.LookupVariable("Model Number"));
            Assert.Equal("42", other.LookupVariable("Serial Number"));
        }

        [Fact]
        public void ManufacturerNameComesFromTheList()
        {
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Each line of the list holds a hex ID, a comma and a name. 0x1AB comes first, so the
            // lookup has to match the whole ID and not just its beginning.
            File.WriteAllText(Path.Combine(folder, "manid.xdl"), "0x1AB, Other Maker\r\n0x1ABC, Maker One\r\n");

            Assert.Equal("Maker One", ManId.LookupManName(0x1ABC, folder));
            Assert.Equal("Unknown", ManId.LookupManName(0x2B, folder));
        }

        [Fact]
        public void FamilyTemplateReadsTheDevicePageByPage()
        {
            var fc = FamilyCodeFile.LoadFamilyCodeForDevice(0x2D);
            Assert.Equal("DS2431", fc.Device);

            // Four pages of 31 data bytes give 124 bytes in total. Their first 8 bytes are
            // overwritten with the basic TEDS, so that it can be decoded at the end.
            var memory = Enumerable.Range(0, 4 * 31).Select(i => (byte)i).ToArray();
            Array.Copy(BasicTedsBytes(), memory, 8);
            var commands = 0;
            // The loop asks for commands until IsComplete becomes true, and each command is
            // answered with exactly one page.
            for (var cmd = fc.NexCommand(); !fc.IsComplete; cmd = fc.NexCommand())
            {
                // Reset and skip ROM, read memory from page start, read one page.
                Assert.Equal(new byte[] { 0x53, 0x57, 3, 0xF0, (byte)(commands * 32), 0, 0x52, 32 }, cmd);
                // Page adds a checksum byte in front of the 31 data bytes, which makes each answer
                // 32 bytes long.
                fc.LoadData(Page(memory.Skip(commands * 31).Take(31).ToArray()));
                commands++;
            }

            Assert.Equal(4, commands);
            // GetBytes holds only the data bytes of each page, joined together without their
            // checksum bytes.
            Assert.Equal(memory, fc.GetBytes);
            Assert.Equal("1193046", fc.GetBasicTeds().LookupVariable("Serial Number"));
        }

        [Fact]
        public void FamilyTemplateRejectsABadChecksum()
        {
            var fc = FamilyCodeFile.LoadFamilyCodeForDevice(0x2D);
            fc.NexCommand();
            var page = Page(BasicTedsBytes());
            // Flipping a single bit is enough to stop the page's bytes from summing to zero.
            page[5] ^= 1;
            fc.LoadData(page);

            // A bad page is not reported by LoadData. It shows up on the next NexCommand, as the
            // inner exception of the one thrown there.
            var ex = Assert.Throws<Exception>(() => fc.NexCommand());
            Assert.Equal("The checksum of the data read is not valid.", ex.InnerException.Message);
            // No built-in template exists for family 0x77, so the lookup throws.
            Assert.Throws<Exception>(() => FamilyCodeFile.LoadFamilyCodeForDevice(0x77));
        }

        [Theory]
        [InlineData("PAGES 1\nPAGESIZE 8\nREAD 8\n", 5, "The keyword READ must stand between STARTCMD and ENDCMD.")]
        [InlineData("PAGES 1\nPAGESIZE 8\nSTARTCMD\nCLEARCS\n", 6, "The keyword CLEARCS is not permitted after STARTCMD.")]
        [InlineData("PAGES 1\nPAGESIZE 8\nSTARTCMD\nWRITE 2 0xAA\n", 6, "The size argument 2 does not match the count of bytes that follow it.")]
        [InlineData("PAGES 1\nPAGESIZE 8\nBASICTEDS\nADDTOBYTES\n", 6, "The keyword ENDFAMILYCODE is missing.")]
        public void FamilyCodeFileReportsScriptErrorsWithTheirLine(string body, int line, string message)
        {
            var script = "FAMILYCODE 0x2D\nDEVICE \"D\"\n" + body;
            var reader = new StreamReader(new MemoryStream(Encoding.ASCII.GetBytes(script)));

            var ex = Assert.Throws<Exception>(() => new FamilyCodeFile(0x2D, reader));
            Assert.Contains($"at line {line}: {message}", ex.Message);
        }
    }
}
