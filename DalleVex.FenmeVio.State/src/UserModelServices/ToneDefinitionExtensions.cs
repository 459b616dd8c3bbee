using System.Linq;

namespace DalleVex.FenmeVio.UserModelServices
{
    /// <summary>What the program reads from the tones of a signal's channels (one tone array a channel).</summary>
    public static class ToneDefinitionExtensions
    {
        /// <summary>The frequencies of each channel's tones.</summary>
        public static double[][] GetFrequencies(this ToneDefinition[][] tones)
        {
            return tones.Select(ch => ch.Select(t => t.Frequency).ToArray()).ToArray();
        }

        /// <summary>The amplitudes (Vrms) of each channel's tones.</summary>
        public static double[][] GetAmplitudes(this ToneDefinition[][] tones)
        {
            return tones.Select(ch => ch.Select(t => t.Amplitude).ToArray()).ToArray();
        }

        /// <summary>The phases of each channel's tones.</summary>
        public static double[][] GetPhases(this ToneDefinition[][] tones)
        {
            return tones.Select(ch => ch.Select(t => t.Phase).ToArray()).ToArray();
        }

        /// <summary>The lowest tone frequency of all channels (NaN without tones).</summary>
        public static double GetMinFreq(this ToneDefinition[][] tones)
        {
            return tones.SelectMany(ch => ch).Select(t => t.Frequency).DefaultIfEmpty(double.NaN).Min();
        }

        /// <summary>The highest tone frequency of all channels (NaN without tones).</summary>
        public static double GetMaxFreq(this ToneDefinition[][] tones)
        {
            return tones.SelectMany(ch => ch).Select(t => t.Frequency).DefaultIfEmpty(double.NaN).Max();
        }

        /// <summary>The number of tones of the channel with the most.</summary>
        public static int GetMaxLength(this ToneDefinition[][] tones)
        {
            return tones.Select(ch => ch.Length).DefaultIfEmpty(0).Max();
        }
    }
}
