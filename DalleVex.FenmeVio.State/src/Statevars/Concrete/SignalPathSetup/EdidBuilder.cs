using System;
using System.Collections.Generic;
using System.Text;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// Builds the EDID (E-EDID 1.3 base block and a CEA-861 extension, 256 bytes) that the
    /// analyzer's HDMI connections present: 1280x720p60 video and linear PCM audio at 32 to
    /// 192 kHz, 16/20/24 bits, with as many channels as the connection carries.
    /// </summary>
    internal static class EdidBuilder
    {
        private const int BlockLength = 128;

        public static byte[] Build(string monitorName, int audioChannels)
        {
            var edid = new byte[2 * BlockLength];
            byte[] baseBlock =
            {
                0x00, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x00,
                0x52, 0x98, // manufacturer "TRX" (three 5-bit letters)
                0x01, 0x00, // product code
                0x00, 0x00, 0x00, 0x00, // serial number
                0x01, 0x1E, // week 1 of 2020
                0x01, 0x03, // EDID 1.3
                0x80, 0x00, 0x00, 0x78, 0x0A, // digital input, no size, gamma 2.2, RGB, preferred timing
                0xEE, 0x91, 0xA3, 0x54, 0x4C, 0x99, 0x26, 0x0F, 0x50, 0x54, // sRGB chromaticity
                0x21, 0x08, 0x00, // established timings: 640x480@60, 1024x768@60
                0x01, 0x01, 0x01, 0x01, 0x01, 0x01, 0x01, 0x01, 0x01, 0x01, 0x01, 0x01, 0x01, 0x01, 0x01, 0x01,
            };
            Array.Copy(baseBlock, edid, baseBlock.Length);
            Timing720p().CopyTo(edid, 54);
            Descriptor(0xFC, Encoding.ASCII.GetBytes(monitorName.Length > 13 ? monitorName.Substring(0, 13) : monitorName + "\n")).CopyTo(edid, 72);
            Descriptor(0xFD, new byte[] { 0x17, 0x3D, 0x0F, 0x44, 0x0F, 0x00, 0x0A, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20 }).CopyTo(edid, 90);
            Descriptor(0x10, new byte[0]).CopyTo(edid, 108);
            edid[126] = 1; // one extension block
            edid[127] = Checksum(edid, 0);

            var blocks = new List<byte>
            {
                0x23, 0x09, 0x7F, 0x07, // audio data block: LPCM, channels, 32-192 kHz, 16/20/24 bit
                0x83, (byte)(audioChannels > 2 ? 0x7F : 0x01), 0x00, 0x00, // speaker allocation
                0x65, 0x03, 0x0C, 0x00, 0x10, 0x00, // HDMI vendor block, physical address 1.0.0.0
                0x41, 0x04, // video data block: VIC 4 (1280x720p60)
            };
            blocks[1] = (byte)(0x08 | (Math.Max(2, Math.Min(8, audioChannels)) - 1));
            int ext = BlockLength;
            edid[ext] = 0x02;
            edid[ext + 1] = 0x03;
            edid[ext + 2] = (byte)(4 + blocks.Count);
            edid[ext + 3] = 0x40 | 0x01; // basic audio, one native timing
            blocks.CopyTo(edid, ext + 4);
            Timing720p().CopyTo(edid, ext + 4 + blocks.Count);
            edid[2 * BlockLength - 1] = Checksum(edid, ext);
            return edid;
        }

        /// <summary>The detailed timing of 1280x720p at 60 Hz (74.25 MHz).</summary>
        private static byte[] Timing720p()
        {
            return new byte[] { 0x01, 0x1D, 0x00, 0x72, 0x51, 0xD0, 0x1E, 0x20, 0x6E, 0x28, 0x55, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x1E };
        }

        private static byte[] Descriptor(byte tag, byte[] text)
        {
            var descriptor = new byte[18];
            descriptor[3] = tag;
            for (int i = 5; i < 18; i++)
                descriptor[i] = tag == 0x10 ? (byte)0 : (byte)0x20;
            Array.Copy(text, 0, descriptor, 5, Math.Min(13, text.Length));
            return descriptor;
        }

        private static byte Checksum(byte[] edid, int start)
        {
            int sum = 0;
            for (int i = start; i < start + BlockLength - 1; i++)
                sum += edid[i];
            return (byte)((256 - (sum & 0xFF)) & 0xFF);
        }
    }
}
