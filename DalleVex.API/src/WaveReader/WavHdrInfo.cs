/*
 * Carries the values parsed from a WAV header: channel count, sample rate, bit depth, frames per
 * channel and one analog scaling factor per channel.
 */
namespace WaveReader
{
    class WavHdrInfo
    {
        public readonly int NumChs;
        public readonly int SampleRate;
        public readonly short BitsPerSample;
        /// <summary>
        /// Sample frames per channel, which is the data chunk size divided by channels times bytes
        /// per sample.
        /// </summary>
        public readonly int DurationInSamples;
        /// <summary>
        /// ReadSamples multiplies each converted sample by the entry for that sample's channel
        /// position within the file.
        /// </summary>
        public readonly double[] AnalogScalingFactors;
        public readonly bool IsDigital;

        public WavHdrInfo(int numChs, int sampleRate, short bitsPerSample, int durationInSamples, double[] scalingFactors)
        {
            this.NumChs = numChs;
            this.DurationInSamples = durationInSamples;
            this.BitsPerSample = bitsPerSample;
            this.SampleRate = sampleRate;
            // No TelviRix5 chunk means the file counts as digital and every channel gets a factor of
            // 1.0.
            IsDigital = scalingFactors == null;
            if (scalingFactors == null)
            {
                scalingFactors = new double[numChs];
                for (int i = 0; i < scalingFactors.Length; i++)
                    scalingFactors[i] = 1.0;
            }
            this.AnalogScalingFactors = scalingFactors;
        }
    }
}
