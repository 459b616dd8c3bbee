using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om.Common;
using DalleVex.Om.RealTime;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Told when a bench mode measurement has stopped: the error it stopped with (or null), and whether the API started it.</summary>
    public delegate void MeasurementStoppedHandler(APException ex, bool fromApi);

    /// <summary>
    /// The bench mode: a signal path of its own (its setup holds the bench measurements'
    /// settings), the display shown, whether the signal path and generator settings are shown,
    /// the channel each input's phase is read against, the generator regulation, and which bench
    /// measurement runs (running state). A measurement runs on the bench signal path's setup: it
    /// plays the generator and acquires the inputs, or analyzes the setup's files.
    /// </summary>
    public class BenchModeKind : ContainerKind
    {
        public BenchModeKind()
            : base("BenchMode")
        {
            SignalPaths = Add(new SignalPathCollectionKind());
            ActiveDisplayIndex = Add(new IntKind("ActiveDisplayIndex", 0, 0));
            IOSettingsVisible = Add(new BoolKind("IOSettingsVisible", true));
            GeneratorSettingsVisible = Add(new BoolKind("GeneratorSettingsVisible", true));
            XyMonitorsVisible = Add(new BoolKind("XyMonitorsVisible", true));
            PhaseRefChannels = Add(new LookupArrayKind<IntKind, IIntKind_ReadWrite>("PhaseRefChannels", InputSettingsArrayKind.InputCount, (n, i) => new IntKind(n, 0, 0, null, "Channel")));
            Regulation = Add(new RegulationSettingsKind("Regulation"));
            RunningFunction = AddTransient(new CustomKind<BenchTestFunction?>("RunningFunction"));
            Meters = Add(new ResultsListKind("Meters"));
            MetersVisible = Add(new BoolKind("MetersVisible", true));
            SignalPaths.Add(new SignalPathKind());
            // The bench's one signal path is its active one, also once a project gives it anew.
            SignalPaths.ActiveSignalPath.Value = SignalPaths[0];
            SignalPaths.ListChanged += (sender, e) =>
            {
                if (SignalPaths.Length > 0 && SignalPaths.ActiveSignalPath.Value != SignalPaths[0])
                    SignalPaths.ActiveSignalPath.Value = SignalPaths[0];
            };
        }

        /// <summary>Raised after a bench measurement started or stopped.</summary>
        public event EventHandler IsRunningChanged
        {
            add { RunningFunction.ValueChanged += value; }
            remove { RunningFunction.ValueChanged -= value; }
        }

        /// <summary>Raised when a bench measurement has stopped.</summary>
        public event MeasurementStoppedHandler MeasurementStopped;

        /// <summary>The bench mode's signal path (one).</summary>
        public SignalPathCollectionKind SignalPaths { get; }

        /// <summary>The display shown: 0 the meters, then one per bench measurement.</summary>
        public IntKind ActiveDisplayIndex { get; }

        public BoolKind IOSettingsVisible { get; }

        public BoolKind GeneratorSettingsVisible { get; }

        /// <summary>Whether the bench mode's monitor panel shows the XY monitors (scope and FFT).</summary>
        public BoolKind XyMonitorsVisible { get; }

        /// <summary>The channel each input's phase is read against (0 = Ch1).</summary>
        public LookupArrayKind<IntKind, IIntKind_ReadWrite> PhaseRefChannels { get; }

        /// <summary>How the generator level is regulated.</summary>
        public RegulationSettingsKind Regulation { get; }

        /// <summary>The bench measurement that runs, or null.</summary>
        public CustomKind<BenchTestFunction?> RunningFunction { get; }

        /// <summary>The meters the bench mode's monitor panel shows, in its order: each a monitor meter of a reading on an input.</summary>
        public ResultsListKind Meters { get; }

        /// <summary>Whether the monitor panel shows the meters.</summary>
        public BoolKind MetersVisible { get; }

        /// <summary>Adds a meter of a reading on an input at the end of the meters.</summary>
        public DisplayTwoChannelsMeterKind AddMeter(BenchModeMeterType meterType, int inputIndex)
        {
            var meter = new DisplayTwoChannelsMeterKind(meterType.ToMeterResultType(), inputIndex);
            Meters.Add(meter);
            return meter;
        }

        /// <summary>The place of the meter of a reading on an input among the meters, or -1.</summary>
        public int IndexOfMeter(BenchModeMeterType meterType, int inputIndex)
        {
            for (int i = 0; i < Meters.Length; i++)
            {
                if (Meters[i].InputIndex == inputIndex && Equals(Meters[i].ResultType.ToMonitor(), meterType))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// One reading of every bench meter (the monitors' readings): the bench signal path's
        /// inputs are acquired once and each meter takes its reading of its input's channels, in
        /// the reading's base unit, in one change. Nothing is read while a bench measurement runs.
        /// </summary>
        public void ReadMeters()
        {
            if (!IsIdle || Meters.Length == 0)
                return;
            SignalPathSetupContext setup = Setup;
            OmDataChannelCollection acquired = setup.AcquireReading();
            ChangeBatch.Commit(Meters.Items.Select(meter => MeterReadingChange(setup, acquired, meter)).Where(change => change != null).ToList());
        }

        /// <summary>
        /// The change that gives a monitor's meter its reading of each acquired channel of its input
        /// on the setup (<see cref="SignalPathSetupContext.MonitorReadings"/>), in the reading's base unit;
        /// null for a meter of no monitor type, which keeps its data.
        /// </summary>
        internal static StatebaseChange MeterReadingChange(SignalPathSetupContext setup, OmDataChannelCollection acquired, ResultKindBase meter)
        {
            BenchModeMeterType type = meter.ResultType.ToMonitor();
            if (type == null)
                return null;
            SignalPathInputConnectorSettingsKind input = setup.InputSettings[meter.InputIndex];
            int numChs = input.NumTraces.Value;
            double[] values = setup.MonitorReadings(type.DataAxis, acquired, meter.InputIndex, numChs);
            Unit unit = setup.GetAxisDataBaseUnit(type.DataAxis, numChs, input.InputDomain.Value, setup.OutputDomain.Value);
            return new ScalarChange(meter.Data, new OmMeterDataChannelCollection(input.ChannelNames.Take(numChs).ToArray(), unit, values, acquired.EndTime));
        }

        /// <summary>
        /// Whether a setting of the bench generator can be changed now: not while a bench
        /// measurement that plays a stimulus of its own runs (continuous sweep, acoustic response,
        /// transfer function), nor, while the stepped sweep runs, its waveform or the setting it
        /// steps.
        /// </summary>
        public bool IsGeneratorSettingEnabled(GeneratorSettingType setting)
        {
            switch (RunningFunction.Value)
            {
                case BenchTestFunction.ContinuousSweep:
                case BenchTestFunction.AcousticResponse:
                case BenchTestFunction.TransferFunction:
                    return false;
                case BenchTestFunction.SteppedSweep:
                    SweepSourceParameterType source = Setup.SteppedSweepSettings.Source.Value;
                    return setting == GeneratorSettingType.Frequency ? source != SweepSourceParameterType.GeneratorFrequency
                        : setting == GeneratorSettingType.Level ? source != SweepSourceParameterType.GeneratorLevel
                        : false;
                default:
                    return true;
            }
        }

        /// <summary>Whether no bench measurement runs.</summary>
        public bool IsIdle => RunningFunction.Value == null;

        private SignalPathSetupContext Setup => SignalPaths[0].SignalPathSetup;

        public bool IsRunning(BenchTestFunction function) => RunningFunction.Value == function;

        /// <summary>Whether the measurement runs on the setup's files in place of its inputs.</summary>
        public bool IsAnalyzingFiles(BenchTestFunction function) => IsRunning(function) && Setup.IsInputFile.Value;

        /// <summary>Why a bench measurement cannot run on this instrument (the option it needs), or empty when it can.</summary>
        public string GetFunctionOptionRequirement(BenchTestFunction function)
        {
            return OmManager.Instance != null && !OmManager.Instance.IsOptionLicensed(TelviRixOption.BenchMode)
                ? ResourceService.GetString(TelviRixOption.BenchMode)
                : string.Empty;
        }

        /// <summary>Runs the FFT (frequency response) on the inputs, or on the files.</summary>
        public void StartFFT(bool analyzeFiles, MeasurementProgressEventHandler progress, bool fromApi)
        {
            Run(BenchTestFunction.FrequencyResponse, fromApi, () => Measure(analyzeFiles, progress));
        }

        public void StartSweep(bool analyzeFiles, MeasurementProgressEventHandler progress, bool fromApi)
        {
            Run(BenchTestFunction.SteppedSweep, fromApi, () => Measure(analyzeFiles, progress));
        }

        /// <summary>Runs the time recorder.</summary>
        public void StartTimeSweep(bool analyzeFiles, MeasurementProgressEventHandler progress, bool fromApi)
        {
            BoolKind running = analyzeFiles ? Setup.TimeSweepSettings.IsAnalyzingKind : Setup.TimeSweepSettings.IsStartingKind;
            running.Value = true;
            try
            {
                Run(BenchTestFunction.Recorder, fromApi, () => Measure(analyzeFiles, progress));
            }
            finally
            {
                running.Value = false;
            }
        }

        /// <summary>Runs the continuous sweep (or the acoustic response): it generates, analyzes, or both.</summary>
        public void StartContinuousSweep(bool generate, bool analyze, bool isAcousticResp, MeasurementProgressEventHandler progress, bool fromApi)
        {
            Run(isAcousticResp ? BenchTestFunction.AcousticResponse : BenchTestFunction.ContinuousSweep, fromApi, () => GenerateOrMeasure(generate, analyze, progress));
        }

        public void StartTransferFunction(bool generate, bool analyze, MeasurementProgressEventHandler progress, bool fromApi)
        {
            Run(BenchTestFunction.TransferFunction, fromApi, () => GenerateOrMeasure(generate, analyze, progress));
        }

        private void Measure(bool analyzeFiles, MeasurementProgressEventHandler progress)
        {
            if (analyzeFiles)
                Setup.AnalyzeFiles(progress);
            else
                Setup.StartMeasurement(progress);
        }

        private void GenerateOrMeasure(bool generate, bool analyze, MeasurementProgressEventHandler progress)
        {
            if (!analyze)
                Setup.StartGenerator(progress, false);
            else if (!generate || Setup.IsInputFile.Value)
                Setup.AnalyzeFiles(progress);
            else
                Setup.StartMeasurement(progress);
        }

        /// <summary>Marks the measurement running while it runs; tells who listens when it stops, with the error it stopped with.</summary>
        private void Run(BenchTestFunction function, bool fromApi, Action measure)
        {
            if (!IsIdle)
                throw ApiExtensions.MakeException(APError.CannotStartNewMeasurementWhileAnotherIsRunning);
            RunningFunction.Value = function;
            APException error = null;
            try
            {
                measure();
            }
            catch (APException ex)
            {
                error = ex;
            }
            finally
            {
                RunningFunction.Value = null;
                MeasurementStopped?.Invoke(error, fromApi);
            }
        }

        /// <summary>
        /// Settled readings of the meters asked for, on each input: readings are taken until each
        /// meter's last readings (its Points) lie within its tolerance, or below its floor, or the
        /// input's timeout passes. Without <paramref name="settle"/>, or with settling off for the
        /// input, one reading is taken. The readings of an input are interleaved: channel, then
        /// meter; a meter that gives one reading for the input has it at channel 0.
        /// </summary>
        public IEnumerable<TimeDomainFilters.SettledValues> MakeSettledReading(SettlingMeterInfoCollection info, Action progress, bool settle)
        {
            return MakeSettledReading(Setup, info, progress, settle);
        }

        /// <summary>As the bench mode's own, on the inputs of <paramref name="setup"/>.</summary>
        internal static IEnumerable<TimeDomainFilters.SettledValues> MakeSettledReading(SignalPathSetupContext setup, SettlingMeterInfoCollection info, Action progress, bool settle)
        {
            var settled = new List<TimeDomainFilters.SettledValues>();
            foreach (int input in info.Inputs)
            {
                SettlingMeterType[] meters = info.MetersByInput(input);
                TimeDomainSettlingParamsCollectionKind settling = setup.TimeDomainSettling[input];
                int numChs = setup.InputSettings[input].NumTraces.Value;
                bool judge = settle && settling.Enabled.Value;
                DateTime end = DateTime.Now + TimeSpan.FromSeconds(settling.Timeout.Value);
                var history = new List<double[]>();
                double[] readings;
                SettlerState[] states;
                while (true)
                {
                    progress?.Invoke();
                    history.Add(ReadMeters(setup, input, meters, numChs));
                    Judge(history, meters, numChs, settling, judge, out readings, out states);
                    if (!states.Contains(SettlerState.NotSettled))
                        break;
                    if (DateTime.Now >= end)
                    {
                        states = states.Select(s => s == SettlerState.NotSettled ? SettlerState.Timeout : s).ToArray();
                        break;
                    }
                }
                settled.Add(new TimeDomainFilters.SettledValues(input, numChs, readings, states));
            }
            return settled;
        }

        /// <summary>One reading of every meter on every channel of an input, interleaved: channel, then meter.</summary>
        private static double[] ReadMeters(SignalPathSetupContext setup, int input, SettlingMeterType[] meters, int numChs)
        {
            OmDataChannelCollection acquired = setup.AcquireReading();
            double[][] readings = meters.Select(m => setup.MonitorReadings(m.LookupDataAxis(), acquired, input, numChs)).ToArray();
            var values = new double[numChs * meters.Length];
            for (int ch = 0; ch < numChs; ch++)
            {
                for (int m = 0; m < meters.Length; m++)
                    values[meters.Length * ch + m] = readings[m][ch];
            }
            return values;
        }

        private static void Judge(List<double[]> history, SettlingMeterType[] meters, int numChs, TimeDomainSettlingParamsCollectionKind settling,
            bool judge, out double[] readings, out SettlerState[] states)
        {
            double[] last = history[history.Count - 1];
            readings = (double[])last.Clone();
            states = new SettlerState[last.Length];
            for (int m = 0; m < meters.Length; m++)
            {
                TimeDomainSettlingParamsChannelCollectionKind meter = settling[meters[m]];
                for (int ch = 0; ch < numChs; ch++)
                {
                    int i = meters.Length * ch + m;
                    if (ch >= TimeDomainSettlingParams.GetMeterChannelCount(numChs, meters[m]) || double.IsNaN(last[i]))
                    {
                        states[i] = SettlerState.NotMeasured;
                        continue;
                    }
                    TimeDomainSettlingParamsKind p = meter[settling.TrackFirst.Value ? 0 : Math.Min(ch, meter.Length - 1)];
                    int points = p.Points.Value;
                    if (!judge || p.SettlingType.Value == SettlingAlgorithmEx.None)
                    {
                        states[i] = SettlerState.Settled;
                        continue;
                    }
                    if (history.Count < points)
                    {
                        states[i] = SettlerState.NotSettled;
                        continue;
                    }
                    double[] recent = history.Skip(history.Count - points).Select(r => r[i]).ToArray();
                    double mean = recent.Average();
                    bool belowFloor = recent.All(v => Math.Abs(v) <= p.Floor.Value);
                    bool within = MeasurementContextKind.Agree(recent, p.Tolerance.Value, false);
                    states[i] = belowFloor || within ? SettlerState.Settled : SettlerState.NotSettled;
                    if (p.SettlingType.Value == SettlingAlgorithmEx.Average)
                        readings[i] = mean;
                }
            }
        }
    }
}
