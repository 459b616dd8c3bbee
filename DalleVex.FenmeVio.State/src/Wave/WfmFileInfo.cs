using System;
using System.Globalization;

namespace DalleVex.Om.Wave
{
    /// <summary>
    /// What a waveform file holds: its channels, rate, sample size and length, and, for an
    /// encoded stream carried in PCM (IEC 61937: Dolby, DTS), the burst size its frames take.
    /// </summary>
    public class WfmFileInfo
    {
        public WfmFileInfo(string fileName, int numChannels, double sampleRate, int bitsPerSample, int durationInSamples, int burstSize, string wfmHash)
        {
            FileName = fileName;
            NumChannels = numChannels;
            SampleRate = sampleRate;
            BitsPerSample = bitsPerSample;
            DurationInSamples = durationInSamples;
            BurstSize = burstSize;
            WfmHash = wfmHash;
        }

        public string FileName { get; }

        public int NumChannels { get; }

        public double SampleRate { get; }

        public int BitsPerSample { get; }

        public int DurationInSamples { get; }

        /// <summary>Samples per encoded burst (frame), or 0 for plain PCM.</summary>
        public int BurstSize { get; }

        /// <summary>The digest of the file's content, as hex.</summary>
        public string WfmHash { get; }

        public bool IsEncoded
        {
            get { return BurstSize > 0; }
        }

        public double DurationInSeconds
        {
            get { return SampleRate > 0 ? DurationInSamples / SampleRate : 0; }
        }

        /// <summary>The number of bursts the stream starts, the last perhaps cut short (0 for plain PCM).</summary>
        public int TotalDurationInBursts
        {
            get { return IsEncoded ? (DurationInSamples + BurstSize - 1) / BurstSize : 0; }
        }

        public string Description
        {
            get
            {
                string format = IsEncoded ? "encoded, " + BurstSize + " samples a burst" : BitsPerSample + " bit";
                return string.Format(CultureInfo.InvariantCulture, "{0} ch, {1} Hz, {2}, {3} samples ({4:0.###} s)",
                    NumChannels, SampleRate, format, DurationInSamples, DurationInSeconds);
            }
        }

        /// <summary>The rate of the samples that carry the signal (the file's rate).</summary>
        public double GetCarrierSampleRate()
        {
            return SampleRate;
        }

        /// <summary>The number of channels that carry the signal (the file's channels).</summary>
        public int GetNumCarrierChannels()
        {
            return NumChannels;
        }

        /// <summary>The number of whole bursts the stream holds (0 for plain PCM).</summary>
        public int GetUsableDurationInBursts()
        {
            return IsEncoded ? DurationInSamples / BurstSize : 0;
        }
    }
}
