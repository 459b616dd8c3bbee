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
    /// with the results of its own, the time window its impulse response and energy-time curve
    /// are gated with, and the smoothing of its deviation meter. The window's start follows the
    /// impulse's peak unless it is set (TimeWindowAutoStart off); the taper widths apply to a
    /// window that is not rectangular.
    /// </summary>
    public class BenchChirpSettingsKind : ChirpBaseSettingsKind
    {
        public BenchChirpSettingsKind(string name, bool isAcousticResponse)
            : base(isAcousticResponse, false, false, name)
        {
            ResultList = Add(new ResultsListKind());
            TaperType = Add(new EnumKind<TaperType>("TaperType", API.TaperType.BlackmanHarris));
            StartTaperWidth = Add(new DoubleKind("StartTaperWidth", Unit.Seconds, 0.0005, null, 0));
            EndTaperWidth = Add(new DoubleKind("EndTaperWidth", Unit.Seconds, 0.0005, null, 0));
            TimeWindowType = Add(new EnumKind<TimeWindowType>("TimeWindowType", API.TimeWindowType.TrackPeak));
            TimeWindowAutoStart = Add(new BoolKind("TimeWindowAutoStart", true));
            OctaveSmoothing = Add(new EnumKind<OctaveSmoothingType>("OctaveSmoothing", OctaveSmoothingType.None));
            TaperActive = AddTransient(new BoolKind("TaperActive", ComputeTaperActive()));
            StartTimeActive = AddTransient(new BoolKind("StartTimeActive", ComputeStartTimeActive()));
            TimeWindowActive.ValueChanged += (s, e) => UpdateActive();
            TimeWindowType.ValueChanged += (s, e) => UpdateActive();
            TimeWindowAutoStart.ValueChanged += (s, e) => UpdateActive();
        }

        public ResultsListKind ResultList { get; }

        public EnumKind<TaperType> TaperType { get; }

        public DoubleKind StartTaperWidth { get; }

        public DoubleKind EndTaperWidth { get; }

        public EnumKind<TimeWindowType> TimeWindowType { get; }

        /// <summary>Whether the window's start follows the impulse's peak.</summary>
        public BoolKind TimeWindowAutoStart { get; }

        /// <summary>The fractional-octave smoothing of the deviation meter.</summary>
        public EnumKind<OctaveSmoothingType> OctaveSmoothing { get; }

        /// <summary>Whether the taper settings apply (running state).</summary>
        public BoolKind TaperActive { get; }

        /// <summary>Whether the window's start is set by hand (running state).</summary>
        public BoolKind StartTimeActive { get; }

        private bool ComputeTaperActive()
        {
            return TimeWindowActive.Value && TimeWindowType.Value != API.TimeWindowType.Rectangular;
        }

        private bool ComputeStartTimeActive()
        {
            return TimeWindowActive.Value && !TimeWindowAutoStart.Value;
        }

        private void UpdateActive()
        {
            ChangeBatch.Commit(
                new ScalarChange(TaperActive, ComputeTaperActive()),
                new ScalarChange(StartTimeActive, ComputeStartTimeActive()));
        }
    }
}
