using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// Running a measurement: its generator plays on the instrument's outputs while the inputs are
    /// acquired (or its waveform files are read in their place), and its results are worked out
    /// from the samples: levels, peak, DC and frequency readings and the acquired waveform. A run
    /// puts its XY data in a new data set when the result list appends, else in place of the
    /// data held.
    /// </summary>
    public abstract partial class MeasurementContextKind
    {
        /// <summary>The rate the instrument plays and acquires at while a measurement runs where its signal path sets none (<see cref="SampleRateOf"/>).</summary>
        public const double RunSampleRate = 48000;

        /// <summary>The samples a run acquires on each input at <see cref="RunSampleRate"/> (0.1 s; <see cref="ReadingLength"/> at the run's rate).</summary>
        public const int RunSampleCount = 4800;

        /// <summary>Whether the measurement can analyze waveform files in place of its inputs.</summary>
        public virtual bool CanAnalyzeFiles
        {
            get { return true; }
        }

        /// <summary>The measurement's generator, or null for a measurement without one.</summary>
        protected virtual GeneratorKind RunGenerator
        {
            get { return Children.OfType<GeneratorKind>().FirstOrDefault(); }
        }

        /// <summary>The results a run works out: the measurement's result list (a bench function's while it runs on its signal path setup).</summary>
        protected virtual ResultsListKind RunResults
        {
            get { return ResultList; }
        }

        /// <summary>The settings a run reads its FFT, sweep, chirp, recorder and transfer function settings from: the measurement's (a bench function's while it runs on its signal path setup).</summary>
        protected virtual Kind RunSettings
        {
            get { return GetChild("Settings"); }
        }

        /// <summary>
        /// Runs the measurement: with <paramref name="generatorOnly"/>, only its generator starts;
        /// with a file as the signal path's input, its files are analyzed; else it measures.
        /// </summary>
        public void Start(MeasurementProgressEventHandler progress, bool generatorOnly)
        {
            if (generatorOnly)
                StartGenerator(progress, false);
            else if (SetupContext != null && SetupContext.IsInputFile.Value)
                AnalyzeFiles(progress);
            else
                StartMeasurement(progress);
        }

        /// <summary>The setting that tells that the measurement is starting (true while <see cref="StartMeasurement"/> runs), or null for a measurement without one.</summary>
        protected virtual BoolKind StartingKind
        {
            get { return null; }
        }

        /// <summary>Measures once: plays the generator through the instrument, acquires the inputs and works out the results.</summary>
        public void StartMeasurement(MeasurementProgressEventHandler progress)
        {
            BoolKind starting = StartingKind;
            if (starting != null)
                starting.Value = true;
            try
            {
                Run(progress, () => AcquireRun(progress));
            }
            finally
            {
                if (starting != null)
                    starting.Value = false;
            }
        }

        /// <summary>Works out the results from the measurement's waveform files in place of its inputs.</summary>
        public void AnalyzeFiles(MeasurementProgressEventHandler progress)
        {
            string[] files = FileAnalysisSettings.WaveFilePaths.FileNames.Where(f => !string.IsNullOrEmpty(f)).ToArray();
            if (files.Length == 0)
                throw ApiExtensions.MakeException(APError.NoFileInputPathConfigured);
            AnalyzingFiles = true;
            try
            {
                Run(progress, () => ReadSweepFiles(files) ?? SettledFiles(files));
            }
            finally
            {
                AnalyzingFiles = false;
            }
        }

        /// <summary>Whether the run analyzes the measurement's files (its generator's signal is not what is read).</summary>
        protected bool AnalyzingFiles { get; private set; }

        /// <summary>
        /// Starts the measurement's generator on the instrument (Statebase.GeneratorOn). With
        /// <paramref name="blocking"/>, the call waits while it plays, reporting progress, until
        /// the generator is stopped or the progress handler cancels (CancelException), which stops it.
        /// </summary>
        public void StartGenerator(MeasurementProgressEventHandler progress, bool blocking)
        {
            OmManager.Instance.PlayGenerator(GeneratorOutputs(ReadingLength), RunRate);
            if (!blocking || progress == null)
                return;
            try
            {
                while (OmManager.Instance.IsGeneratorOn)
                {
                    progress(0, Name.Value);
                    Thread.Sleep(100);
                }
            }
            catch (CancelException)
            {
                OmManager.Instance.StopGenerator();
            }
        }

        /// <summary>
        /// The samples the generator plays on each of its outputs: its signal (<see cref="PlayedSignal"/>)
        /// at its frequency (1 kHz for a generator without one) and its level in volts RMS (through
        /// its EQ at that frequency, <see cref="PlayedLevels"/>; a file played bit exact as its
        /// samples are, <see cref="PlaysBitExact"/>), on its
        /// DC offset, on each enabled output, silence on the others and while it is off, each sample
        /// taken at its time moved by the measurement's jitter (<see cref="JitterAt"/>). A measurement that drives a supply plays
        /// it (<see cref="SupplySamples"/>) on every output while it plays; else the outputs play
        /// through the signal path's output EQ (<see cref="ThroughOutputEq"/>). A sweep's
        /// step sets the frequency, the level or a DC offset in place of the generator's (the
        /// supply's frequency), or the jitter's frequency or peak level in place of its settings';
        /// a step of a difference frequency sweep or an IMD frequency sweep plays the tones it sets (<see cref="StepTones"/>).
        /// </summary>
        private double[][] GeneratorOutputs(int length, double? stepFrequency = null, double? stepLevel = null, double? offset = null,
            double? jitterFrequency = null, double? jitterPeak = null)
        {
            (double First, double? Second)? tones = stepFrequency == null ? null : StepTones(stepFrequency.Value);
            double? secondTone = tones?.Second;
            GeneratorKind generator = RunGenerator;
            double rate = RunRate;
            length = PlayedMultitone(generator)?.Length ?? length;
            double[] supply = SupplySamples(length, stepFrequency);
            int channels = generator?.EffectiveOutputChannelCount.Value ?? 2;
            double frequency = tones?.First ?? (generator as SquareGeneratorKind)?.Frequency.Clipped.Value ?? 1000;
            Func<double, double> jitter = _playedJitter = JitterAt(jitterFrequency, jitterPeak);
            var outputs = new double[channels][];
            for (int ch = 0; ch < channels; ch++)
            {
                outputs[ch] = supply != null ? (double[])supply.Clone() : new double[length];
                if (supply != null || generator == null || !generator.On.Value || !DrivesChannel(ch))
                    continue;
                double peak = PlaysBitExact(generator) ? 1 : PlayedLevels(generator, stepLevel ?? generator.Ampl.LevelOf(ch))(frequency) * Math.Sqrt(2), dc = offset ?? generator.Ampl.OffsetOf(ch);
                outputs[ch] = PlayedSignal(generator, ch, frequency, length, jitter, secondTone, rate).Select(v => dc + peak * v).ToArray();
            }
            return supply != null ? outputs : ThroughOutputEq(SetupContext, outputs, rate);
        }

        /// <summary>The stimulus (peak 1) a run plays in place of the generator's signal: a chirp measurement's chirp, a delay measurement's stimulus; null for none.</summary>
        private double[] RunStimulus
        {
            get
            {
                ChirpBaseSettingsKind chirp = RunChirp;
                return chirp != null ? chirp.Generator.MakeChirp(chirp.EffectiveDuration, 1) : DelayStimulus;
            }
        }

        /// <summary>What a run that steps no sweep plays on each output (its stimulus at each enabled output's level, through the output EQ, else <paramref name="length"/> samples of the generator's signal), and at what rate.</summary>
        private double[][] RunOutputs(int length, out double rate)
        {
            ChirpBaseSettingsKind chirp = RunChirp;
            rate = chirp?.Generator.SampleRate.Value ?? RunRate;
            double[] stimulus = RunStimulus;
            return stimulus != null ? ThroughOutputEq(SetupContext, StimulusOutputs((GeneratorKind)chirp?.Generator ?? RunGenerator, stimulus, rate), rate) : GeneratorOutputs(length);
        }

        /// <summary>What the run played on each output over the run's length, as a measured data set (the reference waveform), in the level unit of the output's domain.</summary>
        private OmDataChannelCollection PlayedWaveform(ResultKindBase result, OmDataChannelCollection input, int index)
        {
            double[][] outputs = RunOutputs(RunLength, out double rate);
            double[] time = Enumerable.Range(0, outputs.Select(o => o.Length).DefaultIfEmpty(0).Max()).Select(i => i / rate).ToArray();
            return new OmDataChannelCollection(outputs.Select((o, ch) => "Ch" + (ch + 1)).ToArray(), outputs.Select(o => new OmDataArray(time.Take(o.Length).ToArray(), o)).ToArray(),
                input.XUnit, AxisUnit(result, false), input.EndTime, input.LowFreqMark, DataType.Measured) { DataIndex = index };
        }

        /// <summary>
        /// The DC voltage, and the level (V rms) and frequency of the AC sine on it, of the supply
        /// a power supply rejection measurement plays in place of a generator; null for a
        /// measurement without one.
        /// </summary>
        protected internal virtual (double Dc, double Level, double Frequency)? SupplyRipple
        {
            get { return null; }
        }

        /// <summary>Whether the supply (<see cref="SupplyRipple"/>) plays while the measurement runs.</summary>
        protected virtual bool SupplyPlays
        {
            get { return SupplyRipple != null; }
        }

        /// <summary>The jitter generator's settings the measurement's generator plays with (its own or its settings'), or null for none.</summary>
        protected JitterSettingsKind RunJitter
        {
            get
            {
                var owners = new[] { this, RunSettings as CollectionKind };
                return owners.Where(o => o != null).SelectMany(o => o.Children).OfType<JitterSettingsKind>().FirstOrDefault();
            }
        }

        /// <summary>
        /// The time error (s) the jitter generator puts on the generator's samples at time t, as
        /// its settings set it (while enabled, on the analog or digital output the generator plays
        /// through): its source (sine, square or noise, <see cref="Wave"/>) at its frequency and peak level, in seconds
        /// or in unit intervals of an AES3 stream at the run's rate (128 a sample); a sweep's step
        /// sets the frequency or the peak in place of the settings'. None without jitter.
        /// </summary>
        private Func<double, double> JitterAt(double? stepFrequency, double? stepPeak)
        {
            JitterSettingsKind jitter = RunJitter;
            if (jitter == null || !jitter.JitterEnableSetting.Value
                || (jitter.OutputPort.Value != JitterApplication.Analog && jitter.OutputPort.Value != JitterApplication.DigitalOutput))
                return t => 0;
            double peak = stepPeak ?? (jitter.JitterLevelUnit.Value == JitterGeneratorOutputSignal.UI
                ? jitter.JitterLevelUI.Value / (128 * RunRate) : jitter.JitterLevelSec.Value);
            double frequency = stepFrequency ?? jitter.JitterFrequency.Value;
            Func<double, double> wave = Wave(jitter.JitterSource.Value.ToString(), frequency, out _, out _);
            return t => peak * wave(t);
        }

        /// <summary>
        /// The generator's waveform at time <paramref name="t"/>, of the rms of a sine of peak 1: a
        /// sine at <paramref name="frequency"/>, or an IMD generator's two tones at its frequency
        /// and second frequency, the second against the first as its standard sets (SMPTE and MOD:
        /// 1:1, 1:4 or 1:10; the others equal), or a DIM generator's signal (<see cref="DimSignal"/>),
        /// with <paramref name="secondTone"/> in place of its second where a step sets one, or a
        /// sine's generator two equal tones at <paramref name="frequency"/> and <paramref name="secondTone"/>.
        /// </summary>
        private static double Waveform(GeneratorKind generator, double frequency, double t, double? secondTone, double rate)
        {
            if (generator is DimGeneratorKind dim)
                return DimSignal(dim, t, rate);
            var square = generator as SquareGeneratorKind;
            bool imd = square != null && square.GeneratorType.Value == SquarewaveGeneratorType.IMD;
            if (!imd && secondTone == null)
                return Math.Sin(2 * Math.PI * frequency * t);
            string lowToHigh = !imd ? "OneToOne" : square.ImdType.Value == IMDType.SMPTE ? square.SmpteAmplitudeRatio.Value.ToString()
                : square.ImdType.Value == IMDType.MOD ? square.ModAmplitudeRatio.Value.ToString() : "OneToOne";
            double ratio = lowToHigh == "FourToOne" ? 0.25 : lowToHigh == "TenToOne" ? 0.1 : 1;
            return (Math.Sin(2 * Math.PI * frequency * t) + ratio * Math.Sin(2 * Math.PI * (secondTone ?? square.Frequency2.Clipped.Value) * t)) / Math.Sqrt(1 + ratio * ratio);
        }

        /// <summary>The first samples of each file (a run's length, or <paramref name="length"/>; a channel per file channel), at the files' rate or the fixed rate set.</summary>
        private OmDataChannelCollection ReadFiles(string[] files, int? length = null)
        {
            var channels = new List<double[]>();
            double rate = FileAnalysisSettings.AnalyzeFilesFixedSampleRate.Value;
            foreach (string file in files)
            {
                WaveReader.WaveFileInfo info = WaveReader.WaveReader.GetFileInfo(file);
                if (FileAnalysisSettings.AnalyzeFilesSampleRateMode.Value != FileAnalysisSampleRateMode.Fixed)
                    rate = info.SampleRate;
                // The reader gives a part of the samples a call: read on until the length is read or the file ends.
                var reader = info.CreateReader();
                int wanted = Math.Min(length ?? RunLength, info.DurationInSamples);
                var parts = new List<double[,]>();
                for (int read = 0; read < wanted;)
                {
                    WaveReader.SampleData part = reader.ReadSamples(wanted - read, 1);
                    if (!part.HasSamples)
                        break;
                    parts.Add(part.Samples);
                    read += part.Samples.GetLength(1);
                }
                for (int ch = 0; ch < parts.Select(p => p.GetLength(0)).DefaultIfEmpty(0).Max(); ch++)
                    channels.Add(parts.SelectMany(p => Enumerable.Range(0, p.GetLength(1)).Select(i => p[ch, i])).ToArray());
            }
            int count = channels.Max(c => c.Length);
            double[] time = Enumerable.Range(0, count).Select(i => i / rate).ToArray();
            OmDataArray[] data = channels.Select(c => new OmDataArray(time.Take(c.Length).ToArray(), c)).ToArray();
            return new OmDataChannelCollection(Enumerable.Range(1, data.Length).Select(ch => "Ch" + ch).ToArray(), data, Unit.s, Unit.V, DateTime.Now, double.NaN, DataType.Input);
        }

        private void Run(MeasurementProgressEventHandler progress, Func<OmDataChannelCollection> acquire)
        {
            CheckRequiredOption();
            RunResults.LastException = null;
            RunResults.DataSetInfos.Running.Value = true;
            try
            {
                progress?.Invoke(0, Name.Value);
                OmDataChannelCollection input = acquire();
                progress?.Invoke(50, Name.Value);
                StoreResults(input);
                progress?.Invoke(100, Name.Value);
            }
            catch (APException ex)
            {
                RunResults.LastException = ex;
                throw;
            }
            finally
            {
                RunResults.DataSetInfos.Running.Value = false;
                EndRun();
            }
        }

        /// <summary>Works out the measured results from the acquired samples, in one change.</summary>
        private void StoreResults(OmDataChannelCollection input)
        {
            List<ResultKindBase> results = RunResults.Items.Where(r => !r.IsDerived).ToList();
            int index = 0;
            if (RunResults.Append.Value)
            {
                index = results.Select(r => r.Data.Value as OmDataChannelCollectionList).Where(l => l != null)
                    .SelectMany(l => l.DataSets).Where(d => d.DataType == DataType.Measured)
                    .Select(d => d.DataIndex + 1).DefaultIfEmpty(0).Max();
            }
            var changes = new List<StatebaseChange>();
            foreach (ResultKindBase result in results)
            {
                Data data = Compute(result, input, result.Data.Value as OmDataChannelCollectionList, index);
                if (data != null)
                    changes.AddRange(DisplayUnitChanges(result, data).Concat(new[] { new ScalarChange(result.Data, data) }));
            }
            changes.AddRange(ThieleSmallChanges(input));
            ChangeBatch.Commit(changes);
            var measured = new DataSet(DataType.Measured, index);
            foreach (DataSetInfoKind info in RunResults.DataSetInfos.Items)
                info.Active.Value = info.DataSet.Equals(measured);
        }

        /// <summary>
        /// A result's data from the acquired inputs, by what the result is: a meter's readings
        /// (<see cref="MeterData"/>), a bar graph's distortion products, the acquired waveform over time, a stepped sweep's,
        /// chirp's or FFT's XY data (<see cref="ComputeSweep"/>, <see cref="ComputeChirp"/>, <see cref="ComputeSpectrum"/>); null for a result a run
        /// does not compute. Each kind of result has its branch here.
        /// </summary>
        private Data Compute(ResultKindBase result, OmDataChannelCollection input, OmDataChannelCollectionList held, int index)
        {
            MeasurementResultType type = result.ResultType;
            Data own = ComputeOwnResult(result, input, held, index);
            if (own != null)
                return own;
            if (type.DisplayType == ResultDisplayType.Meter)
                return DelayData(result, input) ?? FrequencyShiftData(result, input) ?? DeviationData(result, input) ?? MeterData(result, input);
            if (type.DisplayType == ResultDisplayType.VerticalBar)
                return DistortionProductData(result, input);
            bool overTime = type.XAxis == AxisDataType.Time || type.XAxis == AxisDataType.ScopeTime || type.XAxis == AxisDataType.WaveformTime;
            if (overTime && type.DataAxis == AxisDataType.InstantaneousLevel)
                return IsCrosstalkWaveform(type) ? Appended(CrosstalkWaveform(result, input, index), held) : Waveform(input, held, index);
            if (overTime && type.DataAxis == AxisDataType.InstantaneousOutputLevel)
                return AnalyzingFiles ? null : Appended(PlayedWaveform(result, input, index), held);
            return Appended(ComputeSweep(result, index) ?? ComputeChirp(result, input, index) ?? ComputeSpectrum(result, input, index) ?? StimulusCorrelation(result, input, index), held);
        }

        /// <summary>The acquired waveform as a measured data set, after the data sets held where the result list appends.</summary>
        protected internal Data Waveform(OmDataChannelCollection input, OmDataChannelCollectionList held, int index)
        {
            return Appended(new OmDataChannelCollection(input.ChannelNames, input.GetData(), input.XUnit, input.YUnit, input.EndTime, input.LowFreqMark, DataType.Measured) { DataIndex = index }, held);
        }

        /// <summary>A measured data set after the data sets held where the result list appends; null for no data set.</summary>
        private Data Appended(OmDataChannelCollection measured, OmDataChannelCollectionList held)
        {
            if (measured == null)
                return null;
            IEnumerable<OmDataChannelCollection> kept = RunResults.Append.Value && held != null ? held.AllData : Enumerable.Empty<OmDataChannelCollection>();
            return new OmDataChannelCollectionList(kept.Concat(new[] { measured }).ToArray());
        }

        /// <summary>
        /// One reading of the inputs for the bench meters and monitors (of the samples and channels given, else the first input's): the generator plays through the
        /// instrument while its inputs are acquired (or the measurement's files are read in their
        /// place).
        /// </summary>
        internal OmDataChannelCollection AcquireReading(int sampleCount = 0, int channels = 0)
        {
            if (AnalyzingFiles || (SetupContext != null && SetupContext.IsInputFile.Value))
            {
                string[] files = FileAnalysisSettings.WaveFilePaths.FileNames.Where(f => !string.IsNullOrEmpty(f)).ToArray();
                if (files.Length == 0)
                    throw ApiExtensions.MakeException(APError.NoFileInputPathConfigured);
                return ReadFiles(files);
            }
            int length = ReadingLength;
            return Acquire(GeneratorOutputs(length), RunRate, sampleCount > 0 ? sampleCount : length, channels);
        }

        /// <summary>
        /// A bench meter's reading of one channel's samples, in its base unit: the reading of its
        /// data axis (<see cref="ChannelSignal.Reading"/>); NaN for a meter that samples alone cannot give.
        /// </summary>
        internal static double MeterReading(SettlingMeterType meterType, double[] samples, IReadOnlyList<double> time)
        {
            double rate = time.Count > 1 ? 1 / (time[1] - time[0]) : RunSampleRate;
            return new ChannelSignal(samples, rate).Reading(MeterAxis(meterType));
        }
    }
}
