using System;
using System.IO;
using System.Linq;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.Om.Wave
{
    /// <summary>Adds waveform files to the project's blobs and reads what they hold.</summary>
    public static class WfmUtil
    {
        /// <summary>How far into the samples an IEC 61937 burst preamble is looked for.</summary>
        private const int PreambleSearchBytes = 65536;

        /// <summary>
        /// Adds a waveform file to the project's blobs and reads what it holds. A blob of the same
        /// name and content is taken as it is; one that clashes raises BlobHandleExistsException
        /// unless <paramref name="replaceIfExists"/> is set.
        /// </summary>
        public static WfmBlobInfo GetWaveformFileInfoFromFile(string fileName, bool replaceIfExists, MeasurementProgressEventHandler progress = null)
        {
            progress?.Invoke(0, Path.GetFileName(fileName));
            WfmFileInfo info = ReadInfo(fileName, null);
            BlobHandle bh = BlobStore.Instance.AddBlobFromFile(fileName, BlobType.Waveform, replaceIfExists);
            progress?.Invoke(100, Path.GetFileName(fileName));
            return new WfmBlobInfo(bh, ReadInfo(fileName, bh, info));
        }

        /// <summary>Reads what a waveform blob of the project holds.</summary>
        public static WfmBlobInfo GetWaveformFileInfoFromBlob(BlobHandle bh)
        {
            return FromBlob(bh, temp => new WfmBlobInfo(bh, ReadInfo(temp, bh)));
        }

        /// <summary>The samples of a waveform blob of the project ([channel, sample], full scale 1), and their rate.</summary>
        public static double[,] ReadSamples(BlobHandle bh, out double sampleRate)
        {
            WaveReader.WaveFileInfo info = null;
            double[,] samples = FromBlob(bh, temp =>
            {
                info = WaveReader.WaveReader.GetFileInfo(temp);
                return info.CreateReader().ReadSamples(info.DurationInSamples, 1).Samples;
            });
            sampleRate = info.SampleRate;
            return samples;
        }

        /// <summary>What <paramref name="read"/> reads of a blob saved to a file of its own for the while.</summary>
        private static T FromBlob<T>(BlobHandle bh, Func<string, T> read)
        {
            if (bh == null)
                throw new ArgumentNullException(nameof(bh));
            string temp = Path.Combine(Path.GetTempPath(), "FenmeVio." + Guid.NewGuid().ToString("N") + ".wav");
            try
            {
                BlobStore.Instance.SaveBlobToFile(bh, temp);
                return read(temp);
            }
            finally
            {
                File.Delete(temp);
            }
        }

        private static WfmFileInfo ReadInfo(string fileName, BlobHandle bh, WfmFileInfo read = null)
        {
            if (read == null)
            {
                WaveReader.WaveFileInfo header = WaveReader.WaveReader.GetFileInfo(fileName);
                int burstSize = header.NumChs == 2 && header.BitsPerSample == 16 ? FindBurstSize(fileName) : 0;
                read = new WfmFileInfo(fileName, header.NumChs, header.SampleRate, header.BitsPerSample, header.DurationInSamples, burstSize, null);
            }
            string hash = bh == null ? null : string.Concat(bh.Digest.Select(b => b.ToString("x2")));
            return new WfmFileInfo(bh?.Name ?? Path.GetFileName(fileName), read.NumChannels, read.SampleRate, read.BitsPerSample, read.DurationInSamples, read.BurstSize, hash);
        }

        /// <summary>
        /// The samples a burst of an IEC 61937 stream takes, from the data type of the first burst
        /// preamble (Pa = F872, Pb = 4E1F) found; 0 when the file holds plain PCM.
        /// </summary>
        private static int FindBurstSize(string fileName)
        {
            byte[] bytes = new byte[PreambleSearchBytes];
            int count;
            using (FileStream stream = File.OpenRead(fileName))
                count = stream.Read(bytes, 0, bytes.Length);
            for (int i = 0; i + 6 <= count; i += 2)
            {
                if (BitConverter.ToUInt16(bytes, i) == 0xF872 && BitConverter.ToUInt16(bytes, i + 2) == 0x4E1F)
                {
                    switch (BitConverter.ToUInt16(bytes, i + 4) & 0x1F)
                    {
                        case 1: return 1536;          // AC-3
                        case 11: return 512;          // DTS type I
                        case 12: return 1024;         // DTS type II
                        case 13: return 2048;         // DTS type III
                        case 21: return 1536 * 4;     // E-AC-3
                        default: return 0;
                    }
                }
            }
            return 0;
        }
    }
}
