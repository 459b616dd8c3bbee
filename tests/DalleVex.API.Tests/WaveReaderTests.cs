/*
 * Writes small PCM WAV files by hand to a unique temp path and reads them back through
 * WaveReader.GetFileInfo and the reader it creates. The tests check header fields, scaling of 8-,
 * 16- and 24-bit samples into -1 to 1, reads in consecutive pieces, skipping an odd-length chunk
 * and its pad byte, and refusal of a file that is not RIFF. Each test instance owns one file,
 * which Dispose deletes.
 */
using System;
using System.IO;
using Xunit;

namespace DalleVex.API.Tests
{
    public class WaveReaderTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the Guid gives every test a file of its
        /// own.
        /// </summary>
        private readonly string _file = Path.Combine(Path.GetTempPath(), "WaveReaderTests_" + Guid.NewGuid().ToString("N") + ".wav");

        public void Dispose() => File.Delete(_file);

        // A plain PCM WAV: 44-byte header (and any chunk given, before the data), interleaved little-endian samples.
        private void WriteWav(int channels, int bits, int sampleRate, int[] interleaved, byte[] chunkBeforeData = null)
        {
            // Bytes per sample, so 16 bits gives 2 and 24 bits gives 3.
            int bytes = bits / 8;
            using (var w = new BinaryWriter(File.Create(_file)))
            {
                w.Write("RIFF".ToCharArray()); w.Write(36 + interleaved.Length * bytes); w.Write("WAVE".ToCharArray());
                // A 16-byte fmt chunk with format 1 (plain PCM), then the channel count and sample
                // rate; the next line adds byte rate and block align, both derived from bytes per
                // sample.
                w.Write("fmt ".ToCharArray()); w.Write(16); w.Write((short)1); w.Write((short)channels); w.Write(sampleRate);
                w.Write(sampleRate * channels * bytes); w.Write((short)(channels * bytes)); w.Write((short)bits);
                if (chunkBeforeData != null) w.Write(chunkBeforeData);
                w.Write("data".ToCharArray()); w.Write(interleaved.Length * bytes);
                foreach (int s in interleaved)
                    for (int b = 0; b < bytes; b++) w.Write((byte)(s >> (8 * b)));
            }
        }

        [Fact]
        public void Reads_a_stereo_16_bit_file_in_pieces_scaled_to_full_scale()
        {
            var samples = new int[2 * 100];
            // Left is 0x4000 = 16384, which divided by 32768 is 0.5. Right starts at -0x2000 =
            // -8192, which is -0.25, and falls by one per frame so that a later read can be
            // located.
            for (int i = 0; i < 100; i++) { samples[2 * i] = 0x4000; samples[2 * i + 1] = -0x2000 - i; }
            WriteWav(2, 16, 48000, samples);

            var info = global::WaveReader.WaveReader.GetFileInfo(_file);
            Assert.Equal(2, info.NumChs);
            Assert.Equal(48000, info.SampleRate);
            Assert.Equal(16, info.BitsPerSample);
            Assert.Equal(100, info.DurationInSamples);
            Assert.True(info.IsDigital);

            var reader = info.CreateReader();
            // Samples is indexed by channel, then frame, and 60 of the 100 frames come back.
            var first = reader.ReadSamples(60, 1000);
            Assert.Equal(48000, first.SampleRate);
            Assert.Equal(new[] { 2, 60 }, new[] { first.Samples.GetLength(0), first.Samples.GetLength(1) });
            Assert.Equal(0.5, first.Samples[0, 0]);
            Assert.Equal(-0.25, first.Samples[1, 0]);

            // The next read goes on where the first stopped, and ends with the file.
            var rest = reader.ReadSamples(60, 1000);
            Assert.Equal(40, rest.Samples.GetLength(1));
            // The second piece starts at frame 60, so its first right-hand sample is (-8192 - 60)
            // / 32768, and only 100 - 60 = 40 frames remain.
            Assert.Equal((-0x2000 - 60) / 32768.0, rest.Samples[1, 0]);
            Assert.False(reader.ReadSamples(60, 1000).HasSamples);
        }

        [Fact]
        public void Eight_bit_samples_are_unsigned_around_the_midline()
        {
            // 8-bit WAV samples are unsigned with 0x80 as zero: 0xC0 = 192 gives (192 - 128) / 128
            // = 0.5, 0x40 gives -0.5, and 0x00 gives -1.
            WriteWav(1, 8, 8000, new[] { 0x80, 0xC0, 0x40, 0x00 });

            var data = global::WaveReader.WaveReader.GetFileInfo(_file).CreateReader().ReadSamples(4, 1000);

            Assert.Equal(new[] { 0.0, 0.5, -0.5, -1.0 }, new[] { data.Samples[0, 0], data.Samples[0, 1], data.Samples[0, 2], data.Samples[0, 3] });
        }

        [Fact]
        public void A_finished_mono_file_is_read_whole_in_one_call()
        {
            // Read as the program reads a waveform: all its samples at once (200 bytes of data,
            // fewer than three bytes a sample).
            var samples = new int[100];
            for (int i = 0; i < 100; i++) samples[i] = 0x4000 - i;
            WriteWav(1, 16, 48000, samples);

            var info = global::WaveReader.WaveReader.GetFileInfo(_file);
            var data = info.CreateReader().ReadSamples(info.DurationInSamples, 1);

            Assert.Equal(100, data.Samples.GetLength(1));
            // The last frame, 99, holds 0x4000 - 99, divided by 32768.
            Assert.Equal((0x4000 - 99) / 32768.0, data.Samples[0, 99]);
        }

        [Fact]
        public void Odd_length_chunks_are_read_past_their_pad_byte_and_a_last_one_without_it()
        {
            // A 3-byte LIST chunk with its pad byte before the data, and 24-bit mono data of an odd
            // length that ends the file unpadded.
            var list = new byte[] { (byte)'L', (byte)'I', (byte)'S', (byte)'T', 3, 0, 0, 0, 1, 2, 3, 0 };
            // 24-bit values scale by 2^23 = 8388608, so 0x400000 is 0.5, -0x200000 is -0.25 and
            // 0x100000 is 0.125. The 9 data bytes are an odd count and no pad byte follows them.
            WriteWav(1, 24, 48000, new[] { 0x400000, -0x200000, 0x100000 }, list);

            var info = global::WaveReader.WaveReader.GetFileInfo(_file);
            // A duration of three frames means the data chunk was found after the LIST chunk's 3
            // bytes and its pad were skipped.
            Assert.Equal(3, info.DurationInSamples);
            var data = info.CreateReader().ReadSamples(3, 1000);
            Assert.Equal(new[] { 0.5, -0.25, 0.125 }, new[] { data.Samples[0, 0], data.Samples[0, 1], data.Samples[0, 2] });
        }

        [Fact]
        public void A_file_that_is_not_riff_is_refused()
        {
            // 64 zero bytes, with no RIFF tag at the start.
            File.WriteAllBytes(_file, new byte[64]);

            var ex = Assert.ThrowsAny<Exception>(() => global::WaveReader.WaveReader.GetFileInfo(_file));
            // The exception's message is the bare error name rather than a sentence.
            Assert.Equal("InvalidWaveformFile", ex.Message);
        }
    }
}
