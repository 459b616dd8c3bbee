/*
 * Read-only description of a multitone signal: sample rate, length, frequency span, tone count and
 * step. It also gives, per channel, the tone bins, frequencies, amplitudes, phases and crest
 * factor, and it can be exported as a file or as WAV.
 */
namespace DalleVex.API
{
    public interface IMultitoneSignalDefinition
    {
        string Name { get; }
        double SampleRate { get; }
        int Length { get; }
        bool HasCrosstalkTones { get; }
        double MinFrequency { get; }
        double MaxFrequency { get; }
        int NumberOfTones { get; }
        SweepStepType StepType { get; }
        double StepSize { get; }
        /// <summary>
        /// The per-channel getters take a channel number; GetAmplitude also has an overload that
        /// takes a unit string.
        /// </summary>
        int[] GetToneBins(int ch);
        double[] GetFrequency(int ch);
        double[] GetAmplitude(int ch);
        double[] GetAmplitude(int ch, string unit);
        double[] GetPhase(int ch);
        double GetCrestFactor(int ch);

        void Export(string fileName);
        /// <summary>
        /// bitDepth sets the WAV sample format and durationInSeconds sets its length.
        /// </summary>
        void ExportWav(string fileName, WavExportBitDepth bitDepth, double durationInSeconds);
    }
}
