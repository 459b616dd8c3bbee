/*
 * Exposes a stepped frequency sweep definition to COM, with read-only access to its name, point
 * count, step type and size, the per-point frequencies and durations, and the pilot tone settings.
 * It also offers export to a file or to a WAV file. Each member forwards straight to the wrapped
 * ISteppedFrequencySweepDefinition.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    //Wraps ISteppedFrequencySweepDefinition
    public sealed class SteppedFrequencySweepDefinition
    {
        private readonly ISteppedFrequencySweepDefinition _instance;
        internal ISteppedFrequencySweepDefinition Instance => _instance;

        internal SteppedFrequencySweepDefinition(ISteppedFrequencySweepDefinition instance)
        {
            _instance = instance;
        }

        //Wraps Name
        public string Name => Instance.Name;
        //Wraps NumberOfPoints
        public int NumberOfPoints => Instance.NumberOfPoints;
        //Wraps StepType
        public SweepStepType StepType => (SweepStepType)Instance.StepType;
        //Wraps StepSize
        public double StepSize => Instance.StepSize;
        //Wraps SweepPoints
        public double[] SweepPoints => Instance.SweepPoints;
        //Wraps SweepPointDurations
        public double[] SweepPointDurations => Instance.SweepPointDurations;
        //Wraps IncludePilotTone
        public bool IncludePilotTone => Instance.IncludePilotTone;
        //Wraps PilotToneFrequency
        public double PilotToneFrequency => Instance.PilotToneFrequency;
        //Wraps PilotToneDuration
        public double PilotToneDuration => Instance.PilotToneDuration;
        //Wraps Export(fileName)
        public void Export(string fileName)
        {
            // The file name is passed through unchanged; this wrapper checks neither the path nor
            // its existence.
            Instance.Export(fileName);
        }
        //Wraps ExportWav(fileName, sampleRate, bitDepth)
        public void ExportWav(string fileName, double sampleRate, WavExportBitDepth bitDepth)
        {
            // The sample rate goes through as given, and the bit depth is cast numerically to the
            // API WavExportBitDepth, so both enums must keep matching values.
            Instance.ExportWav(fileName, sampleRate, (DalleVex.API.WavExportBitDepth)bitDepth);
        }
    }
}
