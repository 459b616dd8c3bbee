using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The FFT spectrum (frequency domain) monitor: the spectrum of each input. Each input's
    /// result stands in an element of its own, as the results of all inputs have one name.
    /// </summary>
    [KindTag("FreqDomainMonitor")]
    public class FFTSpectrumMonitorKind : ContainerKind
    {
        public FFTSpectrumMonitorKind()
            : base("FftSpectrumMonitor")
        {
            SpectrumResults = new FftMonitorResultKind[InputSettingsArrayKind.InputCount];
            for (int i = 0; i < SpectrumResults.Length; i++)
                SpectrumResults[i] = Add(new InputResultKind(i)).Result;
        }

        /// <summary>The spectrum of each input, by input index.</summary>
        public FftMonitorResultKind[] SpectrumResults { get; }

        /// <summary>
        /// Starts the averaging of an input's spectrum anew: the average shown so far is dropped,
        /// and the next spectra are averaged from the first.
        /// </summary>
        public void ResetAveraging(int inputIndex)
        {
            ChangeBatch.Commit(new ScalarChange(SpectrumResults[inputIndex].Data, null));
        }

        /// <summary>The element that holds the spectrum of one input.</summary>
        [KindTag("FFTMonitorResultsCollection")]
        private sealed class InputResultKind : ContainerKind
        {
            public InputResultKind(int inputIndex)
                : base("FFTMonitorResultsCollection_" + inputIndex)
            {
                Result = Add(new FftMonitorResultKind(inputIndex));
            }

            public FftMonitorResultKind Result { get; }
        }
    }
}
