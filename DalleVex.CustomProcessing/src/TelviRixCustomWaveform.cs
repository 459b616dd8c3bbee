/*
 * Holds a sample array with its channel count, sample rate and three flags as read-only fields,
 * and gives the object value semantics. Equals compares every field and each sample, and
 * GetHashCode combines the same fields so that equal waveforms hash alike.
 */
using System.Linq;

namespace DalleVex.CustomProcessing
{
    public class TelviRixCustomWaveform
    {
        public readonly double[] Samples;
        public readonly int NumChannels;
        public readonly int SampleRate;
        public readonly bool BitExact;
        public readonly bool IsEncoded;
        public readonly bool Loop;

        public TelviRixCustomWaveform(double[] samples, int numChannels, int sampleRate, bool bitExact = false, bool isEncoded = false, bool loop = true)
        {
            Samples = samples;
            NumChannels = numChannels;
            SampleRate = sampleRate;
            BitExact = bitExact;
            IsEncoded = isEncoded;
            Loop = loop;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            var other = obj as TelviRixCustomWaveform;
            return Equals(other);
        }

        protected bool Equals(TelviRixCustomWaveform other)
        {
            if (ReferenceEquals(null, other))
                return false;

            // The scalar fields are compared first, so waveforms that differ there return before
            // any sample is visited.
            if ((NumChannels != other.NumChannels) ||
                (SampleRate != other.SampleRate) ||
                (BitExact != other.BitExact) ||
                (IsEncoded != other.IsEncoded) ||
                (Loop != other.Loop))
                return false;

            // A null sample array on either side makes the waveforms unequal, even when both are
            // null and every other field matches.
            if ((Samples == null) || (other.Samples == null))
                return false;

            if (Samples.Length != other.Samples.Length)
                return false;

            // Compares with double.Equals at each index, which treats NaN as equal to NaN. Any
            // stops at the first differing sample, so {1, 2} against {1, 3} fails at index 1.
            return !Samples.Where((t, i) => !t.Equals(other.Samples[i])).Any();
        }

        public override int GetHashCode()
        {
            // Hashes the array contents, treating 0.0, -0.0 and every NaN alike so that
            // waveforms that compare equal hash the same.
            int samplesHash = Samples == null ? 0 : Samples.Aggregate(Samples.Length, (h, s) => unchecked(h * 31 ^ ((s == 0 || double.IsNaN(s)) ? 0 : s.GetHashCode())));
            // Folds in the samples hash and then each field in turn, multiplying the running value
            // by 397 before XOR-ing in the next field.
            return (((((samplesHash * 397 ^ NumChannels) * 397 ^ SampleRate) * 397 ^ BitExact.GetHashCode()) * 397 ^ IsEncoded.GetHashCode()) * 397 ^ Loop.GetHashCode());
        }
    }
}
