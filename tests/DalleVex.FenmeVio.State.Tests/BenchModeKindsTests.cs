/*
 * Exercises the bench mode against a demo-mode instrument whose inputs read back what the
 * generator plays, so every expected reading comes from the generator settings a test makes. Each
 * test gets a freshly initialized and connected OmManager from the constructor, and Dispose shuts
 * it down. The static Bench and Setup properties re-read OmManager.Instance on every use, so they
 * follow the new state after a test re-initializes the manager to read back its written XML. Bench
 * measurements finish inside their start call, which is why results are asserted right after it,
 * and monitor tests drive acquisition by calling DoIdleWork once the monitors are started.
 */
using System;
using System.Linq;
using System.Xml;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om.Common;
using DalleVex.Om.Csm;
using DalleVex.Om.PpcLib;
using DalleVex.Om.RealTime;
using Xunit;

namespace DalleVex.FenmeVio.State.Tests
{
    /// <summary>The bench mode on the stand-in instrument (demo mode), whose inputs hear the generator.</summary>
    public class BenchModeKindsTests : IDisposable
    {
        public BenchModeKindsTests()
        {
            // Removes the variable from the process environment before the manager starts, so an
            // instrument choice left in the environment cannot override the demo device connected
            // below.
            Environment.SetEnvironmentVariable("FENMEVIO_INSTRUMENT", null);
            OmManager.Initialize(null);
            // Connecting in demo mode gives the bench mode a device to run on; the measurements
            // and monitors below rely on its acquired signal.
            OmManager.Instance.FinishConnect(new SystemOptions { DeviceOptions = new DeviceOptions { IsDemoMode = true, DemoModel = HwModel.AP2722 } });
        }

        public void Dispose()
        {
            // Shutdown releases the connected instance, so the next test's constructor starts from
            // nothing.
            OmManager.Instance.Shutdown();
        }

        private static BenchModeKind Bench => OmManager.Instance.Statebase.BenchMode;

        /// <summary>
        /// The first signal path's setup, which holds the generator, settling, sweep and analyzer
        /// settings the bench measurements use.
        /// </summary>
        private static SignalPathSetupContext Setup => Bench.SignalPaths[0].SignalPathSetup;

        [Fact]
        public void ABenchMeasurementRunsOnceAndTellsItStopped()
        {
            int runningChanges = 0;
            bool? runningDuring = null;
            bool stopped = false;
            // Counts every running-state change and keeps only the value seen at the first one,
            // which is taken while the measurement is running.
            Bench.IsRunningChanged += (s, e) =>
            {
                runningChanges++;
                runningDuring = runningDuring ?? Bench.IsRunning(BenchTestFunction.Recorder);
            };
            // True only for a stop with no exception that the API did not ask for, meaning the
            // measurement ended on its own.
            Bench.MeasurementStopped += (ex, fromApi) => stopped = ex == null && !fromApi;

            // Two changes are expected: one into running as the recorder starts and one out of it
            // when it finishes.
            Bench.StartTimeSweep(false, null, false);

            Assert.Equal(2, runningChanges);
            Assert.True(runningDuring);
            Assert.True(stopped);
            Assert.True(Bench.IsIdle);
        }

        [Fact]
        public void SettledReadingsGiveTheGeneratedLevelAndOneFrequencyForEachChannel()
        {
            Setup.Generator.On.Value = true;
            Setup.Generator.Ampl.Amplitude[0].Value = 0.5;
            // TrackFirst makes the second channel play Amplitude[0] as well, so both channels
            // carry 0.5 V.
            Setup.Generator.Ampl.TrackFirst.Value = true;
            var info = new SettlingMeterInfoCollection();
            info.Add(0, SettlingMeterType.RmsLevel);
            info.Add(0, SettlingMeterType.SampleRate);
            int rounds = 0;

            // The callback counts rounds, and three are expected before the readings settle.
            // Readings come per channel with that channel's meters in the order added, RMS level
            // then sample rate: 0.5, 48000 for channel 0 and the same again for channel 1.
            TimeDomainFilters.SettledValues reading = Bench.MakeSettledReading(info, () => rounds++, true).Single();

            Assert.Equal(3, rounds);
            Assert.Equal(new[] { 0.5, 48000, 0.5, 48000 }.Select(v => Math.Round(v, 2)), reading.Readings.Select(v => Math.Round(v, 2)));
            // The sample rate is one reading for all channels: it settles on the first.
            Assert.Equal(new[] { SettlerState.Settled, SettlerState.Settled, SettlerState.Settled, SettlerState.NotMeasured }, reading.State);
        }

        [Fact]
        public void SettlingSettingsFollowTheInputsChannelsAndResetAndRoundTrip()
        {
            TimeDomainSettlingParamsCollectionKind settling = Setup.TimeDomainSettling[0];
            // The fourth RMS level channel's tolerance is set before the input grows to six
            // traces, so the value must survive both the resize and the round trip.
            settling[SettlingMeterType.RmsLevel][3].Tolerance.Value = 5;
            Setup.TimeSweepSettings.PreSweepDelay.Value = 1.5;

            Setup.InputSettings[0].NumTraces.Value = 6;

            // RMS level settling follows the input's trace count, while sample rate settling keeps
            // a single channel.
            Assert.Equal(6, settling[SettlingMeterType.RmsLevel].ChannelCount.Value);
            Assert.Equal(1, settling[SettlingMeterType.SampleRate].ChannelCount.Value);
            Assert.True(settling.HasChanged);
            string written = Write();
            // Re-initializing discards the changed state, so the values asserted after reading can
            // only come from the document.
            OmManager.Initialize(null);
            var document = new XmlDocument();
            document.LoadXml(written);
            // FirstChild is the element Write placed inside the OmEnvelope root; 1 is passed as
            // the version to read.
            OmManager.Instance.DeserializeFromXml(document.DocumentElement.FirstChild, 1, OmManager.Instance.Statebase);
            Assert.Equal(5, Setup.TimeDomainSettling[0][SettlingMeterType.RmsLevel][3].Tolerance.Value);
            Assert.Equal(1.5, Setup.TimeSweepSettings.PreSweepDelay.Value);
            // ResetValues returns the settling settings to their defaults, which clears
            // HasChanged.
            Setup.TimeDomainSettling[0].ResetValues();
            Assert.False(Setup.TimeDomainSettling[0].HasChanged);
        }

        [Fact]
        public void CecMessagesAndPdmControlCodesGoThroughTheInstrument()
        {
            var statebase = OmManager.Instance.Statebase;
            statebase.ActiveSetup.OutputConnector.Value = OutputConnectorType.DigitalHdmi;
            PdmOutputControlCodesKind codes = statebase.PdmMonitor.OutputControlCodes;
            codes.ControlCodeSendType.Value = PdmControlCodeSendType.SingleCodeIndefinitely;

            // The demo instrument answers this CEC message with Nak rather than throwing.
            Assert.Equal(CecSendResult.Nak, statebase.SendCecMessage(CecMessageSendFrom.Source, CecDeviceType.DeviceTypeTv, 0x36, null, false));
            // Sending while the control codes are not Active is refused with APException.
            Assert.Throws<APException>(() => codes.SendControlCodes());
            codes.Active.Value = true;
            // With SingleCodeIndefinitely the sending keeps going, so SendingContinuousControlCode
            // stays true until StopSendingControlCodes clears it.
            codes.SendControlCodes();
            Assert.True(codes.SendingContinuousControlCode.Value);
            codes.StopSendingControlCodes();
            Assert.False(codes.SendingContinuousControlCode.Value);
        }

        [Fact]
        public void ASensitivityIsTheLevelHeardOverTheCalibratorsAndAWrongFrequencyIsRefused()
        {
            SignalPathSetupContext setup = OmManager.Instance.Statebase.ActiveSetup;
            setup.Generator.On.Value = true;
            setup.Generator.Ampl.Amplitude[0].Value = 0.5;
            CalibratorSettingsKind calibrator = setup.InputSettings[0].Channels.CalibratorSettings;
            calibrator.CalibratorLevel.Value = 2;

            // The sensitivity is the level heard divided by the calibrator level: 0.5 V heard over
            // a calibrator level of 2 gives 0.25, with no warning text.
            Assert.Equal(0.25, setup.ComputeSensitivityOnChannel(0, 0, true, out string none), 2);
            Assert.Null(none);
            // With the calibrator frequency at 5000 the channel is refused: with the third
            // argument false the call returns NaN and fills the warning, with true it throws
            // APException.
            calibrator.CalibratorFrequency.Value = 5000;
            Assert.True(double.IsNaN(setup.ComputeSensitivityOnChannel(0, 0, false, out string warning)));
            Assert.NotNull(warning);
            Assert.Throws<APException>(() => setup.ComputeSensitivityOnChannel(0, 0, true, out warning));
        }

        [Fact]
        public void TheReferenceLevelsRegulationBringsTheLevelHeardToItsTarget()
        {
            Setup.Generator.On.Value = true;
            RegulationSettingsKind regulation = Setup.AutoGeneratorLevelSettings;
            regulation.Target.Value = RegulationTarget.RmsLevel;
            regulation.TargetValue.Value = 0.3;
            // The regulation adjusts the generator amplitude until the RMS level heard reaches
            // 0.3; since the input hears the generator one to one, the amplitude itself ends at
            // 0.3.
            regulation.Tolerance.Value = 1;
            int steps = 0;

            // The progress callback is counted to show that the regulation took more than one
            // step.
            Setup.DoRefLevelsRegulation((progress, message) => steps++);

            Assert.Equal(0.3, Setup.Generator.Ampl.Amplitude[0].Value, 2);
            Assert.True(steps > 1);
            // A maximum of 0.2 puts the 0.3 target out of reach, so the regulation throws instead
            // of settling.
            regulation.MaxVal.Value = 0.2;
            Assert.Throws<APException>(() => Setup.DoRefLevelsRegulation(null));
            // Switching the regulation source to the generator phase also ends in APException.
            regulation.Source.Value = RegulationSource.GeneratorPhase;
            Assert.Throws<APException>(() => Setup.DoRefLevelsRegulation(null));
        }

        [Fact]
        public void ARunningBenchMeasurementHoldsTheGeneratorSettingsItPlaysOrSteps()
        {
            // While no bench measurement runs, every generator setting is editable.
            Assert.True(Bench.IsGeneratorSettingEnabled(GeneratorSettingType.Waveform));
            Setup.SteppedSweepSettings.Source.Value = SweepSourceParameterType.GeneratorLevel;
            // A stepped sweep over the generator level holds the level it steps and the waveform
            // it plays but leaves the frequency free; a transfer function measurement holds the
            // frequency instead.
            Bench.RunningFunction.Value = BenchTestFunction.SteppedSweep;

            Assert.False(Bench.IsGeneratorSettingEnabled(GeneratorSettingType.Level));
            Assert.True(Bench.IsGeneratorSettingEnabled(GeneratorSettingType.Frequency));
            Assert.False(Bench.IsGeneratorSettingEnabled(GeneratorSettingType.Waveform));
            Bench.RunningFunction.Value = BenchTestFunction.TransferFunction;
            Assert.False(Bench.IsGeneratorSettingEnabled(GeneratorSettingType.Frequency));
        }

        [Fact]
        public void TheBenchMetersAreFoundByReadingAndInputAndKeptWithTheProject()
        {
            // Meters are added by type and input index. IndexOfMeter returns the list position of
            // the meter matching both, or -1 when none does, so the frequency meter on input 1 is
            // at index 1 and none is on input 0.
            Bench.AddMeter(BenchModeMeterType.RmsLevelMeter, 0);
            Bench.AddMeter(BenchModeMeterType.FrequencyMeter, 1);

            Assert.Equal(1, Bench.IndexOfMeter(BenchModeMeterType.FrequencyMeter, 1));
            Assert.Equal(-1, Bench.IndexOfMeter(BenchModeMeterType.FrequencyMeter, 0));
            string written = Write();
            OmManager.Initialize(null);
            var document = new XmlDocument();
            document.LoadXml(written);
            OmManager.Instance.DeserializeFromXml(document.DocumentElement.FirstChild, 1, OmManager.Instance.Statebase);
            // ToMonitor maps each restored meter's result type back to a bench meter type, so this
            // checks both the order and the types after the round trip.
            Assert.Equal(new[] { BenchModeMeterType.RmsLevelMeter, BenchModeMeterType.FrequencyMeter }, Bench.Meters.Items.Select(m => m.ResultType.ToMonitor()));
            Assert.IsType<DisplayTwoChannelsMeterKind>(Bench.Meters[1]);
        }

        [Fact]
        public void TheBenchMetersReadTheInputsInTheIdleWorkOnceTheMonitorsRun()
        {
            Setup.Generator.On.Value = true;
            Setup.Generator.Ampl.Amplitude[0].Value = 0.5;
            Setup.Generator.Ampl.TrackFirst.Value = true;
            DisplayTwoChannelsMeterKind meter = Bench.AddMeter(BenchModeMeterType.RmsLevelMeter, 0);
            // Finishing startup is not enough: an idle pass leaves the meter data null until the
            // monitors are started.
            OmManager.Instance.FinishStartup();
            OmManager.Instance.DoIdleWork();
            Assert.Null(meter.Data.Value);

            OmManager.Instance.StartMonitors();
            OmManager.Instance.DoIdleWork();

            // AsMeter gives one value per channel; both read 0.5 because TrackFirst drives the
            // second channel from Amplitude[0].
            OmMeterDataChannelCollection reading = meter.Data.Value.AsMeter();
            Assert.Equal(new[] { 0.5, 0.5 }, new[] { Math.Round(reading[0], 2), Math.Round(reading[1], 2) });
            double min = 0, max = 0;
            // The tracked minimum and maximum for the RMS level monitor are written into the ref
            // variables; after one reading the maximum is the 0.5 V heard.
            OmManager.Instance.GetMonitorMinMaxValues(BenchModeMeterType.RmsLevelMeter, 0, 1, ref min, ref max);
            Assert.Equal(0.5, max, 2);
        }

        [Fact]
        public void TheScopeMonitorShowsTheAcquiredWaveformAndItsLevelAndFrequencyInTheIdleWork()
        {
            ScopeMonitorResultsCollectionKind scope = OmManager.Instance.Statebase.ScopeMonitor.Results[0], second = OmManager.Instance.Statebase.ScopeMonitor.Results[1];
            OmManager.Instance.Statebase.ActiveSetup.InputSettings[1].SetInputConnector(InputConnectorType.AnalogUnbalanced);

            ReadTheMonitorsOfTheGenerated2kHzSignal();

            OmDataChannelCollection waveform = scope.MonitorWaveformResultConfig.AppendedData.AllData.Single();
            // A 0.4 V RMS sine peaks at 0.4 × √2 ≈ 0.566 V, the largest sample expected in the
            // waveform.
            Assert.Equal(0.4 * Math.Sqrt(2), waveform[0].YValues.Max(), 2);
            Assert.Equal(0.4, scope.LevelMeter.Data.Value.AsMeter()[0], 2);
            Assert.Equal(2000, scope.FrequencyMeter.Data.Value.AsMeter()[1], 0);
            // The second input, given a connector, shows its own reading too.
            Assert.Equal(0.4, second.LevelMeter.Data.Value.AsMeter()[0], 2);
            Assert.Equal(0.4 * Math.Sqrt(2), second.MonitorWaveformResultConfig.AppendedData.AllData.Single()[0].YValues.Max(), 2);
        }

        [Fact]
        public void TheFftMonitorShowsTheSpectrumOfTheAcquiredSignalInTheIdleWork()
        {
            FftMonitorResultKind monitor = OmManager.Instance.Statebase.FftSpectrumMonitor.SpectrumResults[0];
            monitor.FftLength.Value = FFTLength.FFT_4096;
            monitor.WindowType.Value = WindowType.FlatTop;

            ReadTheMonitorsOfTheGenerated2kHzSignal();

            var spectrum = monitor.AppendedData.AllData.Single()[0];
            int peak = Array.IndexOf(spectrum.YValues.ToArray(), spectrum.YValues.Max());
            // A 4096-point FFT gives 4096/2 + 1 = 2049 bins up to half the sample rate, each
            // 48000/4096 ≈ 11.7 Hz wide, so the peak must lie within one bin of 2000 Hz.
            Assert.Equal(4096 / 2 + 1, spectrum.Length);
            Assert.InRange(spectrum.XValues[peak], 2000 - 48000 / 4096.0, 2000 + 48000 / 4096.0);
            // With the flat top window the peak bin reads the sine's 0.4 V RMS level.
            Assert.Equal(0.4, spectrum.YValues[peak], 2);
            // Two averages: the spectra of the last two readings, in power.
            monitor.Averages.Value = 2;
            OmManager.Instance.Statebase.ActiveSetup.Generator.Ampl.Amplitude[0].Value = 0.2;
            OmManager.Instance.DoIdleWork();
            // Power averaging of the 0.4 V and 0.2 V spectra gives √((0.16 + 0.04)/2) = √0.1 ≈
            // 0.316 V at the peak bin.
            Assert.Equal(Math.Sqrt((0.4 * 0.4 + 0.2 * 0.2) / 2), monitor.AppendedData.AllData.Single()[0].YValues[peak], 2);
            // ResetAveraging drops the earlier spectra, so the next reading shows only the 0.2 V
            // level.
            OmManager.Instance.Statebase.FftSpectrumMonitor.ResetAveraging(0);
            OmManager.Instance.DoIdleWork();
            Assert.Equal(0.2, monitor.AppendedData.AllData.Single()[0].YValues[peak], 2);
            // A new window starts the average anew: its first spectrum reads as its second does.
            monitor.WindowType.Value = WindowType.Hann;
            OmManager.Instance.DoIdleWork();
            // The first reading after the window change is compared with the second to four
            // decimals; a flat top spectrum left in the average would make them differ.
            double first = monitor.AppendedData.AllData.Single()[0].YValues[peak];
            OmManager.Instance.DoIdleWork();
            Assert.Equal(monitor.AppendedData.AllData.Single()[0].YValues[peak], first, 4);
        }

        /// <summary>The generator plays 0.4 V at 2 kHz, and the idle work reads the started monitors once.</summary>
        private static void ReadTheMonitorsOfTheGenerated2kHzSignal()
        {
            SignalPathSetupContext setup = OmManager.Instance.Statebase.ActiveSetup;
            setup.Generator.On.Value = true;
            setup.Generator.Ampl.TrackFirst.Value = true;
            setup.Generator.Ampl.Amplitude[0].Value = 0.4;
            setup.Generator.Frequency.Variable.Value = 2000;
            // Startup is finished and the monitors started before the idle pass, since an idle
            // pass before StartMonitors leaves the monitor results empty; streaming is enabled as
            // well.
            OmManager.Instance.FinishStartup();
            OmManager.Instance.StartMonitors();
            OmManager.Instance.EnableStreaming(true);

            OmManager.Instance.DoIdleWork();
        }

        [Fact]
        public void TheBenchFftOfA1kHzSinePeaksAt1kHzAtItsLevel()
        {
            BenchSignalAnalyzerSettingsKind fft = Setup.SignalAnalyzerSettings;
            fft.WindowType.Value = WindowType.FlatTop;
            // Attaches an FFT spectrum result to input 0; its Data holds the spectrum once the
            // bench FFT has run.
            ResultKindBase spectrum = fft.ResultList.AddResultOnInput(0, MeasurementResultType.FFTSpectrum);

            RunBench(() => Bench.StartFFT(false, null, false), 0.4, 1000);

            OmDataArray channel = ((OmDataChannelCollectionList)spectrum.Data.Value).AllData.Single()[0];
            int peak = Array.IndexOf(channel.YValues.ToArray(), channel.YValues.Max());
            // The FFT length is left at its default, expected to be 8192: 4097 bins, each
            // 48000/8192 ≈ 5.86 Hz wide around the 1000 Hz peak.
            Assert.Equal(8192 / 2 + 1, channel.Length);
            Assert.InRange(channel.XValues[peak], 1000 - 48000 / 8192.0, 1000 + 48000 / 8192.0);
            Assert.Equal(0.4, channel.YValues[peak], 2);
        }

        [Fact]
        public void TheBenchSteppedSweepOfTenPointsReadsTheGeneratorLevelAtEach()
        {
            SteppedSweepSettingsKind sweep = Setup.SteppedSweepSettings;
            // Ten points are expected from 20 Hz to 20000 Hz, the ends compared to six decimals,
            // each reading the 0.4 V generated on both channels.
            sweep.SourceSweepParams.Points.Value = 10;
            ResultKindBase level = sweep.ResultList.AddResultOnInput(0, MeasurementResultType.LevelVsFrequency);

            RunBench(() => Bench.StartSweep(false, null, false), 0.4, 1000);

            OmDataChannelCollection data = ((OmDataChannelCollectionList)level.Data.Value).AllData.Single();
            for (int ch = 0; ch < 2; ch++)
            {
                Assert.Equal(new[] { 20.0, 20000.0 }, new[] { data[ch].XValues.First(), data[ch].XValues.Last() }.Select(v => Math.Round(v, 6)));
                Assert.Equal(Enumerable.Repeat(0.4, 10), data[ch].YValues.Select(v => Math.Round(v, 3)));
            }
        }

        [Fact]
        public void TheBenchSteppedSweepOfAFileReadsEachStepOfItsFrequencySweepSignal()
        {
            ExternalSweepDefinition.SweepDefinition table = Setup.SteppedSweepSettings.FrequencySweepSignalSettings.Definition;
            // Built from the table's own tone frequencies and durations, with no pilot duration
            // when the table uses no pilot tone, and scaled by 0.3 × √2 so each step is expected
            // to read 0.3 V rather than the generator's 0.4 V.
            double[] wave = ExternalSweepDefinition.SweepDefinition.CreateWaveform(48000, table.RealToneFrequency, table.RealToneFrequencyDuration,
                table.PilotFrequency, table.UsingPilotTone ? table.PilotFrequencyDuration : 0).Select(v => 0.3 * Math.Sqrt(2) * v).ToArray();
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "bench-sweep-" + Guid.NewGuid() + ".wav");
            // Written as a one-channel 24-bit linear PCM file at 48000 Hz under a unique temporary
            // name; the finally block deletes it whatever the outcome.
            DalleVex.Processing.Vector.WriteWaveFile.QuantizeAndWriteWaveFile(48000, wave.Length, file, false, WavExportBitDepth.BitDepth24, RecordedAudioType.LinearPcm, 1, 1, false, new[] { wave }, null);
            try
            {
                Setup.FileAnalysisSettings.WaveFilePaths[0].Value = file;
                ResultKindBase level = Setup.SteppedSweepSettings.ResultList.AddResultOnInput(0, MeasurementResultType.LevelVsFrequency);

                // Passing true makes the sweep analyse the file in WaveFilePaths[0], so its X
                // values must equal the table's tone frequencies.
                RunBench(() => Bench.StartSweep(true, null, false), 0.4, 1000);

                OmDataArray channel = ((OmDataChannelCollectionList)level.Data.Value).AllData.Single()[0];
                Assert.Equal(table.RealToneFrequency, channel.XValues);
                Assert.Equal(Enumerable.Repeat(0.3, table.RealToneFrequency.Length), channel.YValues.Select(v => Math.Round(v, 3)));
            }
            finally
            {
                System.IO.File.Delete(file);
            }
        }

        [Fact]
        public void TheBenchSteppedSweepRegulatedAtEachStepReadsItsTarget()
        {
            SteppedSweepSettingsKind sweep = Setup.SteppedSweepSettings;
            sweep.SourceSweepParams.Points.Value = 3;
            // Regulating at each step brings all three points to the 0.3 V target, although the
            // generator starts at 0.4 V.
            sweep.RegulateEachStep.Value = true;
            sweep.RegulationSettings.Target.Value = RegulationTarget.RmsLevel;
            sweep.RegulationSettings.TargetValue.Value = 0.3;
            sweep.RegulationSettings.Tolerance.Value = 1;
            ResultKindBase level = sweep.ResultList.AddResultOnInput(0, MeasurementResultType.LevelVsFrequency);

            RunBench(() => Bench.StartSweep(false, null, false), 0.4, 1000);

            Assert.Equal(Enumerable.Repeat(0.3, 3), ((OmDataChannelCollectionList)level.Data.Value).AllData.Single()[0].YValues.Select(v => Math.Round(v, 2)));
        }

        [Fact]
        public void TheBenchRecorderReadsTheLevelAtItsReadingRateOverItsSweepTime()
        {
            TimeSweepSettingsKind recorder = Setup.TimeSweepSettings;
            recorder.TimeRecorderSettings.SweepTime.Value = 0.5;
            // ReadingRate_8 is expected to take a reading every 1/8 s: over the 0.5 s sweep time
            // that gives four readings, at 0, 0.125, 0.25 and 0.375 s, each 0.4 V.
            recorder.ReadingRate.Value = RecorderReadingRate.ReadingRate_8;
            ResultKindBase level = recorder.ResultList.AddResultOnInput(0, MeasurementResultType.LevelVsTime);

            RunBench(() => Bench.StartTimeSweep(false, null, false), 0.4, 1000);

            OmDataChannelCollection data = ((OmDataChannelCollectionList)level.Data.Value).AllData.Single();
            Assert.Equal(new[] { 0, 0.125, 0.25, 0.375 }, data[1].XValues);
            Assert.Equal(Enumerable.Repeat(0.4, 4), data[1].YValues.Select(v => Math.Round(v, 3)));
        }

        /// <summary>Runs a bench measurement as the bench mode's display does, the bench generator playing <paramref name="volts"/> at <paramref name="hertz"/> on both channels; an error it stopped with fails the test.</summary>
        private static void RunBench(Action start, double volts, double hertz)
        {
            Setup.Generator.On.Value = true;
            Setup.Generator.Ampl.TrackFirst.Value = true;
            Setup.Generator.Ampl.Amplitude[0].Value = volts;
            Setup.Generator.Frequency.Variable.Value = hertz;
            // The handler keeps the exception the measurement stopped with, null on a normal end;
            // rethrowing it after start returns makes a failed run fail the test with its own
            // error.
            APException error = null;
            Bench.MeasurementStopped += (ex, fromApi) => error = ex;
            start();
            if (error != null)
                throw error;
        }

        [Fact]
        public void TheBatteryCurrentZeroAdjustNeedsTheBatteryCurrentInput()
        {
            // No battery current input is set up, so the zero adjust is refused with APException.
            Assert.Throws<APException>(() => OmManager.Instance.Statebase.RunBatteryCurrentCal());
        }

        /// <summary>
        /// Serializes the whole manager state under an OmEnvelope root and returns the XML text;
        /// readers hand the envelope's first child back to DeserializeFromXml.
        /// </summary>
        private static string Write()
        {
            var document = new XmlDocument();
            XmlElement envelope = document.CreateElement("OmEnvelope");
            document.AppendChild(envelope);
            OmManager.Instance.SerializeToXml(envelope, new XmlProtectedDocument(document));
            return document.OuterXml;
        }
    }
}
