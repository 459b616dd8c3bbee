using System;
using System.Collections.Generic;
using System.IO;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The settings of a chirp measurement: its generator, the sweep type and length, acquisition,
    /// averaging, crosstalk and time window, an outer sweep, open-loop operation with a pilot tone,
    /// and the impedance analysis of the loudspeaker measurements. The time window gates an
    /// acoustic response's impulse response and energy-time curve: its start follows the
    /// impulse's peak unless it is set (TimeWindowAutoStart off), its taper widths apply to a window
    /// that is not rectangular; the octave smoothing is its deviation meter's.
    /// </summary>
    public class ChirpBaseSettingsKind : MeasurementSettingsKind, ICommandSettings
    {
        public ChirpBaseSettingsKind(bool isAcousticResponse = false, bool canMeasureImpedance = false, bool canMeasureAddedMass = false, string name = "Settings")
            : base(name)
        {
            Generator = Add(new ChirpGeneratorKind());
            SweepType = Add(new EnumKind<FastFrequencyResponseSweepType>("SweepType", FastFrequencyResponseSweepType.LogChirp));
            AutoSweepTime = Add(new BoolKind("AutoSweepTime", true));
            Duration = Add(new DoubleKind("Duration", Unit.Seconds, 1, null, 0));
            PreSweepDuration = Add(new DoubleKind("PreSweepDuration", Unit.Seconds, 0.1, null, 0));
            Acquisition = Add(new ChirpAcquisitionKind("Acquisition"));
            Averages = Add(new IntKind("Averages", 1, 1));
            ChannelDelay = Add(new DoubleKind("ChannelDelay", Unit.Seconds, 0.5, null, 0));
            CrosstalkType = Add(new EnumKind<ChirpCrosstalkType>("CrosstalkType", ChirpCrosstalkType.None));
            MeasureThdn = Add(new BoolKind("MeasureThdn"));
            FrequencyCorrect = Add(new BoolKind("FrequencyCorrect"));
            FastSweepTimeDistributionSettings = Add(new TimeDistributionKind());
            TimeWindowActive = Add(new BoolKind("TimeWindowActive"));
            TimeWindowStart = Add(new DoubleKind("TimeWindowStart", Unit.Seconds, 0, null, 0));
            TimeWindowEnd = Add(new DoubleKind("TimeWindowEnd", Unit.Seconds, 0.01, null, 0));
            TaperType = Add(new EnumKind<TaperType>("TaperType", API.TaperType.BlackmanHarris));
            StartTaperWidth = Add(new DoubleKind("StartTaperWidth", Unit.Seconds, 0.0005, null, 0));
            EndTaperWidth = Add(new DoubleKind("EndTaperWidth", Unit.Seconds, 0.0005, null, 0));
            TimeWindowType = Add(new EnumKind<TimeWindowType>("TimeWindowType", API.TimeWindowType.TrackPeak));
            TimeWindowAutoStart = Add(new BoolKind("TimeWindowAutoStart", true));
            OctaveSmoothing = Add(new EnumKind<OctaveSmoothingType>("OctaveSmoothing", OctaveSmoothingType.None));
            IsOpenLoop = Add(new BoolKind("IsOpenLoop"));
            PilotToneDetectionSettings = Add(new PilotToneDetectionKind("PilotToneDetectionSettings"));
            NestedSweepSettings = Add(new NestedSweepSettingsKind());
            ImpedanceAnalysisSettings = Add(new ImpedanceAnalysisSettingsKind(canMeasureImpedance, canMeasureAddedMass));
            IsRunning = AddTransient(new BoolKind("IsRunning"));
            StartAvailable = AddTransient(new BoolKind("StartAvailable", true));
            StartActive = AddTransient(new BoolKind("StartActive", true));
            GenerateAvailable = AddTransient(new BoolKind("GenerateAvailable", true));
            GenerateActive = AddTransient(new BoolKind("GenerateActive", true));
            AnalyzeAvailable = AddTransient(new BoolKind("AnalyzeAvailable", true));
            AnalyzeActive = AddTransient(new BoolKind("AnalyzeActive", true));
            AnalyzeWarning = AddTransient(new EnumKind<APWarning>("AnalyzeWarning", APWarning.None));
            TaperActive = AddTransient(new BoolKind("TaperActive", ComputeTaperActive()));
            StartTimeActive = AddTransient(new BoolKind("StartTimeActive", ComputeStartTimeActive()));
            TimeWindowActive.ValueChanged += (s, e) => UpdateActive();
            TimeWindowType.ValueChanged += (s, e) => UpdateActive();
            TimeWindowAutoStart.ValueChanged += (s, e) => UpdateActive();
            DurationWarning = AddTransient(new StringKind("DurationWarning"));
            IsAcousticResponse = isAcousticResponse;
            Duration.SetActiveRule(ActiveRuleType.Normal, () => !AutoSweepTime.Value, AutoSweepTime);
            TimeWindowStart.SetActiveRule(ActiveRuleType.Normal, () => TimeWindowActive.Value, TimeWindowActive);
            TimeWindowEnd.SetActiveRule(ActiveRuleType.Normal, () => TimeWindowActive.Value, TimeWindowActive);
            ChannelDelay.SetActiveRule(ActiveRuleType.Normal, () => CrosstalkType.Value != ChirpCrosstalkType.None, CrosstalkType);
            PilotToneDetectionSettings.Active.SetActiveRule(ActiveRuleType.Normal, () => IsOpenLoop.Value, IsOpenLoop);
            StartAvailable.ValueChanged += (s, e) => ChangeBatch.Commit(new ScalarChange(StartActive, StartAvailable.Value && !IsRunning.Value));
            GenerateAvailable.ValueChanged += (s, e) => ChangeBatch.Commit(new ScalarChange(GenerateActive, GenerateAvailable.Value && !IsRunning.Value));
            AnalyzeAvailable.ValueChanged += (s, e) => ChangeBatch.Commit(new ScalarChange(AnalyzeActive, AnalyzeAvailable.Value && !IsRunning.Value));
            IsRunning.ValueChanged += (s, e) => ChangeBatch.Commit(
                new ScalarChange(StartActive, StartAvailable.Value && !IsRunning.Value),
                new ScalarChange(GenerateActive, GenerateAvailable.Value && !IsRunning.Value),
                new ScalarChange(AnalyzeActive, AnalyzeAvailable.Value && !IsRunning.Value));
            foreach (IScalarKind kind in new IScalarKind[] { Duration, AutoSweepTime, Generator.StartFreq })
                kind.ValueChanged += (s, e) => UpdateDurationWarning();
            foreach (IScalarKind kind in new IScalarKind[] { SweepType, Generator.StartFreq, Generator.StopFreq, Generator.SampleRate, Duration })
                kind.ValueChanged += (s, e) => OnStimulusChanged();
        }

        public ChirpGeneratorKind Generator { get; }

        public EnumKind<FastFrequencyResponseSweepType> SweepType { get; }

        /// <summary>Whether the chirp\'s length follows its frequency range.</summary>
        public BoolKind AutoSweepTime { get; }

        /// <summary>The chirp\'s length.</summary>
        public DoubleKind Duration { get; }

        /// <summary>The time played before the chirp to settle the device.</summary>
        public DoubleKind PreSweepDuration { get; }

        public ChirpAcquisitionKind Acquisition { get; }

        public IntKind Averages { get; }

        /// <summary>The time between the channels\' chirps in a crosstalk measurement.</summary>
        public DoubleKind ChannelDelay { get; }

        public EnumKind<ChirpCrosstalkType> CrosstalkType { get; }

        /// <summary>Whether THD+N is read from the chirp.</summary>
        public BoolKind MeasureThdn { get; }

        /// <summary>Whether a device\'s sample rate error is corrected.</summary>
        public BoolKind FrequencyCorrect { get; }

        public TimeDistributionKind FastSweepTimeDistributionSettings { get; }

        /// <summary>Whether the impulse response is windowed in time.</summary>
        public BoolKind TimeWindowActive { get; }

        public DoubleKind TimeWindowStart { get; }

        public DoubleKind TimeWindowEnd { get; }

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

        /// <summary>Whether the chirp is played elsewhere (a file) and found in the input by its pilot tone.</summary>
        public BoolKind IsOpenLoop { get; }

        public PilotToneDetectionKind PilotToneDetectionSettings { get; }

        public NestedSweepSettingsKind NestedSweepSettings { get; }

        public ImpedanceAnalysisSettingsKind ImpedanceAnalysisSettings { get; }

        /// <summary>Whether the measurement is running; the measurement keeps it.</summary>
        public BoolKind IsRunning { get; }

        /// <summary>Whether the measurement can run; the measurement keeps it.</summary>
        public BoolKind StartAvailable { get; }

        /// <summary>Whether the measurement can run now.</summary>
        public BoolKind StartActive { get; }

        /// <summary>Whether the measurement can play its chirp alone; the measurement keeps it.</summary>
        public BoolKind GenerateAvailable { get; }

        /// <summary>Whether the measurement can play its chirp alone now.</summary>
        public BoolKind GenerateActive { get; }

        /// <summary>Whether the measurement can analyse what it acquired again; the measurement keeps it.</summary>
        public BoolKind AnalyzeAvailable { get; }

        /// <summary>Whether the measurement can analyse what it acquired again now.</summary>
        public BoolKind AnalyzeActive { get; }

        /// <summary>Why what was acquired cannot be analysed again (its stimulus changed since).</summary>
        public EnumKind<APWarning> AnalyzeWarning { get; }

        /// <summary>Why the chirp\'s length is a poor one, or empty.</summary>
        public StringKind DurationWarning { get; }

        IBoolKind_ReadOnly ICommandSettings.StartActive => StartActive;

        IBoolKind_ReadOnly ICommandSettings.StartAvailable => StartAvailable;

        /// <summary>Whether it runs: the start state the measurement keeps (StartAvailable), as the measurement's own settings read it.</summary>
        IBoolKind_ReadOnly ICommandSettings.IsStarting => StartAvailable;

        IBoolKind_ReadOnly ICommandSettings.AnalyzeActive => AnalyzeActive;

        IBoolKind_ReadOnly ICommandSettings.AnalyzeAvailable => AnalyzeAvailable;

        IBoolKind_ReadOnly ICommandSettings.IsAnalyzing => AnalyzeAvailable;

        IEnumKind_ReadOnly<APWarning> ICommandSettings.AnalyzeWarning => AnalyzeWarning;

        IBoolKind_ReadOnly ICommandSettings.GenerateActive => GenerateActive;

        IBoolKind_ReadOnly ICommandSettings.GenerateAvailable => GenerateAvailable;

        IBoolKind_ReadOnly ICommandSettings.IsGenerating => GenerateAvailable;

        /// <summary>The fewest cycles of its lowest frequency a chirp of a set length is to hold.</summary>
        public const double MinCyclesAtStart = 10;

        /// <summary>Whether the measurement is an acoustic response (which windows in time).</summary>
        public bool IsAcousticResponse { get; }

        /// <summary>Whether the measurement can window the impulse response in time.</summary>
        public bool TimeWindowAvailable
        {
            get { return IsAcousticResponse; }
        }

        /// <summary>The chirp's length: the set one, or, with an automatic length, enough for its lowest frequency.</summary>
        public double EffectiveDuration
        {
            get { return AutoSweepTime.Value ? Math.Max(1, MinCyclesAtStart * 10 / Generator.StartFreqClipped.Value) : Duration.Value; }
        }

        private void UpdateDurationWarning()
        {
            bool tooShort = !AutoSweepTime.Value && Duration.Value * Generator.StartFreqClipped.Value < MinCyclesAtStart;
            string warning = tooShort ? "The chirp is shorter than " + MinCyclesAtStart + " cycles of its start frequency." : string.Empty;
            if (DurationWarning.Value != warning)
                ChangeBatch.Commit(new ScalarChange(DurationWarning, warning));
        }

        private void OnStimulusChanged()
        {
            if (AnalyzeWarning.Value != APWarning.StimulusParametersChanged)
                ChangeBatch.Commit(new ScalarChange(AnalyzeWarning, APWarning.StimulusParametersChanged));
        }

        /// <summary>
        /// Writes the chirp the generator plays to a waveform file: on each enabled output channel
        /// the pilot tone (when on) and its silence, then the chirp as many times as set, then the
        /// silence after it, at half full scale.
        /// </summary>
        public void SaveGeneratorWaveform(AudioFileState state, MeasurementProgressEventHandler progress)
        {
            string path = State.Facade.OmManager.Instance != null ? State.Facade.OmManager.Instance.ExpandVariableString(state.FullPath, true) : state.FullPath;
            if (File.Exists(path) && !state.Replace)
                throw APError.FileNameAlreadyExists.MakeException();
            progress?.Invoke(0, System.IO.Path.GetFileName(path));
            ChirpGeneratorKind generator = Generator;
            double rate = generator.SampleRate.Value;
            double[] chirp = generator.MakeChirp(EffectiveDuration, 0.5);
            int silence = (int)Math.Round(generator.AdditionalPostSilence.Value * rate);
            PilotToneGenerationKind pilot = generator.Pilot;
            var channels = new List<double[]>();
            for (int ch = 0; ch < generator.EffectiveOutputChannelCount.Value; ch++)
            {
                var samples = new List<double>();
                if (pilot.Active.Value)
                {
                    int tone = (int)Math.Round(pilot.Duration.Value * rate);
                    double peak = 0.5 * Math.Min(1, pilot.Amplitude[ch].Value / Math.Max(generator.Ampl.LevelOf(ch), double.Epsilon));
                    for (int i = 0; i < tone; i++)
                        samples.Add(peak * Math.Sin(2 * Math.PI * pilot.Frequency.Value * i / rate));
                    samples.AddRange(new double[(int)Math.Round(pilot.PostSilenceDuration.Value * rate)]);
                }
                for (int n = 0; n < generator.Iterations.Value; n++)
                    samples.AddRange(generator.IsChannelOutput(ch) ? chirp : new double[chirp.Length]);
                samples.AddRange(new double[silence]);
                channels.Add(samples.ToArray());
            }
            Processing.Vector.WriteWaveFile.QuantizeAndWriteWaveFile(rate, channels[0].Length, path, true, state.BitDepth, state.AudioType, 1, 1, false, channels.ToArray(), null);
            progress?.Invoke(100, System.IO.Path.GetFileName(path));
        }
    }
}
