/*
 * Lets COM clients set up a stepped sweep generator: start and stop amplitude settings, sweep
 * parameters, the waveform, and which output channels are enabled. Each setting object comes back
 * in a new wrapper on every read, while the frequencies are plain read-only doubles. The enum
 * casts are numeric, so local and API enum values must match.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    //Wraps ISteppedDimSweepGenerator
    public sealed class SteppedDimSweepGenerator
    {
        private readonly ISteppedDimSweepGenerator _instance;
        internal ISteppedDimSweepGenerator Instance => _instance;

        internal SteppedDimSweepGenerator(ISteppedDimSweepGenerator instance)
        {
            _instance = instance;
        }

        //Wraps AmplitudeStart
        public DoubleSetting AmplitudeStart => new DoubleSetting(Instance.AmplitudeStart);
        //Wraps AmplitudeStop
        public DoubleSetting AmplitudeStop => new DoubleSetting(Instance.AmplitudeStop);
        //Wraps SweepParameters
        public SweepParameters SweepParameters => new SweepParameters(Instance.SweepParameters);
        //Wraps SineFrequency
        public double SineFrequency => Instance.SineFrequency;
        //Wraps SquareFrequency
        public double SquareFrequency => Instance.SquareFrequency;
        //Wraps Waveform
        public DimWaveform Waveform
        {
            // The waveform converts numerically in both directions; an unnamed value passes
            // through unchanged.
            get => (DimWaveform)Instance.Waveform;
            set => Instance.Waveform = (DalleVex.API.DimWaveform)value;
        }
        //Wraps SetChannelEnabled(ch, enabled)
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
        {
            // The enum channel overload converts numerically and calls the enum form; the int
            // overloads pass the raw index to the int form, and this wrapper checks no range.
            Instance.SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled);
        }
        //Wraps SetChannelEnabled(ch, enabled)
        public void SetChannelEnabled(int ch, bool enabled)
        {
            Instance.SetChannelEnabled(ch, enabled);
        }
        //Wraps GetChannelEnabled(ch)
        public bool GetChannelEnabled(OutputChannelIndex ch)
        {
            return Instance.GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch);
        }
        //Wraps GetChannelEnabled(ch)
        public bool GetChannelEnabled(int ch)
        {
            return Instance.GetChannelEnabled(ch);
        }
    }
}
