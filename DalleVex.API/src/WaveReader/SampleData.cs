/*
 * Holds a readonly channel-by-sample array with its sample rate; HasSamples is true only when the
 * array exists and both of its dimensions are nonzero.
 */
namespace WaveReader
{
    public class SampleData
    {
        public readonly double[,] Samples;
        public readonly int SampleRate;

        SampleData()
        {
        }

        internal SampleData(double[,] samples, int sampleRate)
        {
            Samples = samples;
            SampleRate = sampleRate;
        }

        public bool HasSamples { get { return this.Samples != null && this.Samples.GetLength(0) > 0 && this.Samples.GetLength(1) > 0; } }
    }
}
