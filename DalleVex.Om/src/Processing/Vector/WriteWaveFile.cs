using System;
using System.IO;
using System.Text;
using DalleVex.API;

namespace DalleVex.Processing.Vector
{
    /// <summary>
    /// Writes sample data to a WAV file: each array of <c>channels</c> is one channel, in units
    /// of digital full scale (1.0 is full scale), multiplied by its channel's gain and quantized
    /// to the file's bit depth.
    /// </summary>
    public static class WriteWaveFile
    {
        private const ushort FormatPcm = 1;
        private const ushort FormatIeeeFloat = 3;
        private const ushort FormatExtensible = 0xFFFE;

        /// <param name="sampleRate">The rate the samples were taken at.</param>
        /// <param name="numSamples">How many samples of each channel to write (at most the channel's length).</param>
        /// <param name="fileName">The file to write; an existing file is replaced.</param>
        /// <param name="clip">Whether samples beyond full scale are clipped; if not, such a sample is refused.</param>
        /// <param name="bitDepth">16 or 24 bit integer samples, or 32 bit float samples.</param>
        /// <param name="audioType">A multichannel type is written in the extensible WAV format with a channel mask.</param>
        /// <param name="decimation">Every n-th sample is written, at sampleRate / n.</param>
        /// <param name="repetitions">How many times the samples are written one after another.</param>
        /// <param name="dither">Whether triangular dither of one step is added before integer samples are rounded.</param>
        /// <param name="channels">The samples, one array per channel.</param>
        /// <param name="gains">A factor per channel, or null for 1.</param>
        public static void QuantizeAndWriteWaveFile(double sampleRate, int numSamples, string fileName, bool clip,
            WavExportBitDepth bitDepth, RecordedAudioType audioType, int decimation, int repetitions, bool dither,
            double[][] channels, double[] gains)
        {
            if (channels == null || channels.Length == 0)
                throw new ArgumentException("There are no channels to write.", nameof(channels));
            if (decimation < 1 || repetitions < 1)
                throw new ArgumentOutOfRangeException(decimation < 1 ? nameof(decimation) : nameof(repetitions), "Decimation and repetitions must be at least 1.");
            if (gains != null && gains.Length < channels.Length)
                throw new ArgumentException("There is no gain for every channel.", nameof(gains));

            int bits = BitsOf(bitDepth);
            bool isFloat = bits == 32;
            int channelCount = channels.Length;
            int length = numSamples;
            foreach (double[] channel in channels)
                length = Math.Min(length, channel.Length);
            int frames = (length + decimation - 1) / decimation;
            int bytesPerSample = bits / 8;
            int blockAlign = bytesPerSample * channelCount;
            long dataBytes = (long)frames * repetitions * blockAlign;
            bool extensible = audioType.ToString().IndexOf("Multi", StringComparison.OrdinalIgnoreCase) >= 0 || channelCount > 2;
            int rate = (int)Math.Round(sampleRate / decimation);

            var samples = new double[channelCount][];
            var random = new Random(0);
            double scale = Math.Pow(2, bits - 1);
            for (int c = 0; c < channelCount; c++)
            {
                double gain = gains == null ? 1.0 : gains[c];
                samples[c] = new double[frames];
                for (int i = 0; i < frames; i++)
                {
                    double v = channels[c][i * decimation] * gain;
                    if (Math.Abs(v) > 1.0 && !clip)
                        throw new ArgumentOutOfRangeException(nameof(channels), v, "Sample " + i + " of channel " + (c + 1) + " lies beyond full scale.");
                    if (!isFloat)
                    {
                        v *= scale;
                        if (dither)
                            v += random.NextDouble() - random.NextDouble();
                        v = Math.Round(v, MidpointRounding.AwayFromZero);
                        v = Math.Max(-scale, Math.Min(scale - 1, v));
                    }
                    else if (clip)
                    {
                        v = Math.Max(-1.0, Math.Min(1.0, v));
                    }
                    samples[c][i] = v;
                }
            }

            using (var writer = new BinaryWriter(File.Create(fileName), Encoding.ASCII))
            {
                int fmtSize = extensible ? 40 : 16;
                writer.Write(Encoding.ASCII.GetBytes("RIFF"));
                writer.Write((uint)(4 + 8 + fmtSize + 8 + dataBytes));
                writer.Write(Encoding.ASCII.GetBytes("WAVE"));
                writer.Write(Encoding.ASCII.GetBytes("fmt "));
                writer.Write((uint)fmtSize);
                ushort format = isFloat ? FormatIeeeFloat : FormatPcm;
                writer.Write(extensible ? FormatExtensible : format);
                writer.Write((ushort)channelCount);
                writer.Write((uint)rate);
                writer.Write((uint)(rate * blockAlign));
                writer.Write((ushort)blockAlign);
                writer.Write((ushort)bits);
                if (extensible)
                {
                    writer.Write((ushort)22);
                    writer.Write((ushort)bits);
                    writer.Write(channelCount >= 32 ? 0xFFFFFFFFu : (1u << channelCount) - 1);
                    // KSDATAFORMAT_SUBTYPE_PCM / _IEEE_FLOAT: the format tag followed by the fixed tail.
                    writer.Write((uint)format);
                    writer.Write(new byte[] { 0x00, 0x00, 0x10, 0x00, 0x80, 0x00, 0x00, 0xAA, 0x00, 0x38, 0x9B, 0x71 });
                }
                writer.Write(Encoding.ASCII.GetBytes("data"));
                writer.Write((uint)dataBytes);
                for (int r = 0; r < repetitions; r++)
                {
                    for (int i = 0; i < frames; i++)
                    {
                        for (int c = 0; c < channelCount; c++)
                            WriteSample(writer, samples[c][i], bits);
                    }
                }
            }
        }

        private static int BitsOf(WavExportBitDepth bitDepth)
        {
            string name = bitDepth.ToString();
            if (name.Contains("24"))
                return 24;
            if (name.Contains("32") || name == "Extended")
                return 32;
            return 16;
        }

        private static void WriteSample(BinaryWriter writer, double value, int bits)
        {
            switch (bits)
            {
                case 16:
                    writer.Write((short)value);
                    break;
                case 24:
                    int v = (int)value;
                    writer.Write((byte)(v & 0xFF));
                    writer.Write((byte)((v >> 8) & 0xFF));
                    writer.Write((byte)((v >> 16) & 0xFF));
                    break;
                default:
                    writer.Write((float)value);
                    break;
            }
        }
    }
}
