using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The bench mode's FFT (the signal path setup's "SignalAnalyzerSettings"): a signal
    /// analyzer's settings with the results of its own that the bench mode shows.
    /// </summary>
    public class BenchSignalAnalyzerSettingsKind : SignalAnalyzerSettingsKind
    {
        public BenchSignalAnalyzerSettingsKind(string name = "SignalAnalyzerSettings")
            : base(name)
        {
            ResultList = Add(new ResultsListKind());
        }

        public ResultsListKind ResultList { get; }
    }

    /// <summary>
    /// The bench mode's continuous sweep or acoustic response (the signal path setup's
    /// "ContinuousSweepSettings" and "AcousticResponseSettings"): a chirp measurement's settings
    /// with the results of its own.
    /// </summary>
    public class BenchChirpSettingsKind : ChirpBaseSettingsKind
    {
        public BenchChirpSettingsKind(string name, bool isAcousticResponse)
            : base(isAcousticResponse, false, false, name)
        {
            ResultList = Add(new ResultsListKind());
        }

        public ResultsListKind ResultList { get; }
    }
}
