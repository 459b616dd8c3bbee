/*
 * Adds measurements with MeterReadingTests.Add, configures their contexts, and either runs them on
 * the loopback or has them analyze 24-bit WAV files at 48 kHz. It then reads their XY graphs and
 * meters and compares them with values worked out from the signal played. Graph fetches a result
 * by type from the measurement's collection. AnalyzeFile writes the given channels to a temporary
 * file, commits it as the analysis source, analyzes it and deletes the file afterward, even when
 * something throws. RunThroughEqFile and AnalyzeSquaredChirp wrap the same write, run and delete
 * steps for an EQ curve and a distorted chirp. Other test classes call Graph and AnalyzeFile too.
 */
using System;
using System.IO;
using System.Linq;
using System.Numerics;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Om.Common;
using DalleVex.Processing.Vector;
using Xunit;

namespace DalleVex.FenmeVio.UserModel.Tests
{
    /// <summary>The XY results of sweeps, spectra and chirps, measured on the stand-in's loopback or read from a WAV file.</summary>
    public class XyResultRunTests
    {
        internal static AppendedGraphResultBase Graph(MeasurementContextItemProxy item, MeasurementResultType type)
        {
            // The cast throws InvalidCastException when the result stored under that type is not
            // an AppendedGraphResultBase.
            return (AppendedGraphResultBase)item.GetMeasurement(true).ResultCollection[type];
        }

        [Fact]
        public void ASteppedFrequencySweepReadsTheGeneratorsLevelAtEachOfItsPoints()
        {
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.SteppedFrequencySweep);
            var context = (SteppedFrequencySweepContext)item.ContextRecord;
            // 10 points, with the asserts expecting 20 Hz first and 20 kHz last.
            context.SweepParams.Points.Value = 10;
            context.Generator.On.Value = true;
            // Both levels run on the same item. The length check of 10 on the second run shows
            // that its readings replace the first run's rather than being appended.
            foreach (double volts in new[] { 0.4, 0.2 })
            {
                context.Generator.Ampl.Amplitude[0].Value = volts;
                item.Run();

                AppendedGraphResultBase level = Graph(item, MeasurementResultType.LevelVsFrequency);
                double[] frequencies = level.GetXValues(0, -1, "Hz");
                Assert.Equal(10, frequencies.Length);
                Assert.Equal(20, frequencies[0], 6);
                Assert.Equal(20000, frequencies[9], 3);
                // Every step reads back the amplitude set, to 3 decimals.
                Assert.All(level.GetYValues(0, -1, "V"), v => Assert.Equal(volts, v, 3));
            }
        }

        /// <summary>A stepped frequency sweep added from the menu, its generator on at 0.4 V, stepping through the table 100 Hz, 1 kHz, 5 kHz.</summary>
        private static MeasurementContextItemProxy TableSweep(out SteppedFrequencySweepGenerator generator)
        {
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.SteppedFrequencySweep);
            // The table is set on the measurement's generator object, while the level and on state
            // go on the context's generator.
            generator = ((SteppedFrequencySweepMeasurement)item.GetMeasurement(true)).InternalGenerator;
            // With the Custom step type the sweep plays only the three frequencies of SweepPoints,
            // in that order.
            generator.StepType = SweepStepType.Custom;
            generator.SweepPoints = new[] { 100, 1000, 5000.0 };
            var context = (SteppedFrequencySweepContext)item.ContextRecord;
            context.Generator.On.Value = true;
            context.Generator.Ampl.Amplitude[0].Value = 0.4;
            return item;
        }

        [Fact]
        public void ASteppedFrequencySweepOfATableStepsThroughTheTablesFrequencies()
        {
            MeasurementContextItemProxy item = TableSweep(out _);

            item.Run();

            // The table's steps, each at the generator's level.
            AppendedGraphResultBase level = Graph(item, MeasurementResultType.LevelVsFrequency);
            // The x values are exactly the table, with no rounding needed.
            Assert.Equal(new[] { 100, 1000, 5000.0 }, level.GetXValues(0, -1, "Hz"));
            Assert.All(level.GetYValues(0, -1, "V"), v => Assert.Equal(0.4, v, 3));
        }

        [Fact]
        public void ASteppedFrequencySweepPlaysEachStepAtTheLevelOfTheGeneratorsEq()
        {
            MeasurementContextItemProxy item = TableSweep(out SteppedFrequencySweepGenerator generator);
            // A relative EQ 6 dB down at 1 kHz (a relative table's levels are in dB).
            generator.EQSettings.EQTableType = EQType.Relative;
            // With LevelUnit dB, the table's -6 at 1 kHz plays 0.4·10^(-6/20) ≈ 0.2005 V, and 0 dB
            // leaves 0.4 V.
            generator.EQSettings.LevelUnit = "dB";
            // Frequencies and levels are paired by index, so both arrays hold three values.
            generator.EQSettings.SetEQTable(new[] { 100, 1000, 5000.0 }, new[] { 0, -6, 0.0 });

            item.Run();

            // The looped-back level follows the EQ; the gain is against the level played.
            double[] levels = Graph(item, MeasurementResultType.LevelVsFrequency).GetYValues(0, -1, "V");
            Assert.Equal(3, levels.Length);
            Assert.Equal(0.4, levels[0], 4);
            Assert.Equal(0.4 * Math.Pow(10, -6 / 20.0), levels[1], 4);
            Assert.Equal(0.4, levels[2], 4);
            // The gain is taken against the level played after the EQ, so even the 1 kHz step
            // reads 0 dB.
            Assert.All(Graph(item, MeasurementResultType.GainVsFrequency).GetYValues(0, -1, "dB"), v => Assert.Equal(0, v, 3));
        }

        [Fact]
        public void ASteppedFrequencySweepPlaysThroughTheSignalPathsOutputEq()
        {
            MeasurementContextItemProxy item = TableSweep(out _);
            // The curve is loaded as the signal path's output EQ, with the flags passed as they
            // stand.
            RunThroughEqFile(item, (setup, file) => setup.LoadOutputEqFile(file, true, false, false, true));

            // The looped-back level at 1 kHz is 6 dB down; the gain is against the generator's level.
            double[] levels = Graph(item, MeasurementResultType.LevelVsFrequency).GetYValues(0, -1, "V");
            Assert.Equal(0.4, levels[0], 4);
            // 0.4·10^(-6/20) ≈ 0.2005 V. Unlike the generator's EQ, the output EQ shows up as -6
            // dB in the gain.
            Assert.Equal(0.4 * Math.Pow(10, -6 / 20.0), levels[1], 4);
            Assert.Equal(-6, Graph(item, MeasurementResultType.GainVsFrequency).GetYValues(0, -1, "dB")[1], 3);
        }

        [Fact]
        public void ASteppedFrequencySweepReadsEachInputChannelThroughItsInputEq()
        {
            MeasurementContextItemProxy item = TableSweep(out _);
            // The curve goes into the first input's first EQ only, so the second input reads
            // without one.
            RunThroughEqFile(item, (setup, file) => setup.LoadInputEqFile(file, setup.InputSettings[0].InputEq[0], true, false, false, true));

            // The first channel reads 6 dB down at 1 kHz, the second (no curve) the level played.
            AppendedGraphResultBase level = Graph(item, MeasurementResultType.LevelVsFrequency);
            Assert.Equal(0.4, level.GetYValues(0, -1, "V")[0], 4);
            Assert.Equal(0.4 * Math.Pow(10, -6 / 20.0), level.GetYValues(0, -1, "V")[1], 4);
            Assert.Equal(-6, Graph(item, MeasurementResultType.GainVsFrequency).GetYValues(0, -1, "dB")[1], 3);
            // Channel index 1 at 1 kHz reads the full 0.4 V, because no curve applies there.
            Assert.Equal(0.4, level.GetYValues(1, -1, "V")[1], 4);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void AnImpedanceMeasurementsAmplifierGainReadsThroughTheInputEqAndPlaysThroughTheOutputEq(bool output)
        {
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.ImpedanceThieleSmall);
            ChirpGeneratorKind chirp = ((ImpedanceThieleSmallContext)item.ContextRecord).Settings.Generator;
            // The chirp runs from 100 Hz to 10 kHz, one decade either side of the curve's 1 kHz
            // notch.
            chirp.StartFreq.Value = 100;
            chirp.StopFreq.Value = 10000;
            var measurement = (ImpedanceThieleSmallMeasurement)item.GetMeasurement(true);
            RunThroughEqFile(item, (setup, file) =>
            {
                if (output)
                    setup.LoadOutputEqFile(file, true, false, false, true);
                else
                    setup.LoadInputEqFile(file, setup.InputSettings[0].InputEq[0], true, false, false, true);
            }, measurement.MeasurementSettings.MeasureCorrectionCurve);

            // The stepped sine's 31 points from 100 Hz to 10 kHz: the correction channel's gain 6 dB down at 1 kHz, flat at the ends (against the sine before the output EQ).
            double[] gains = measurement.ImpedanceSettings.AmplifierSettings.GraphKind.GetGain(null, true).YValues.ToArray();
            Assert.Equal(1, gains[0], 3);
            Assert.Equal(Math.Pow(10, -6 / 20.0), gains[15], 3);
            Assert.Equal(1, gains[30], 3);
        }

        /// <summary>Runs <paramref name="item"/> (or <paramref name="run"/>) with an EQ curve 6 dB down at 1 kHz (flat at 100 Hz and 5 kHz) loaded from a file into its setup as <paramref name="load"/> loads it.</summary>
        private static void RunThroughEqFile(MeasurementContextItemProxy item, Action<SignalPathSetupContext, string> load, Action run = null)
        {
            // Each call gets a unique name in the temp folder.
            string file = Path.Combine(Path.GetTempPath(), "eq-" + Guid.NewGuid() + ".csv");
            // Four header lines, the last giving the units Hz and dB, then three points: 0 dB at
            // 100 Hz, -6 dB at 1 kHz and 0 dB at 5 kHz.
            File.WriteAllText(file, "Eq\r\nCh1,Ch1\r\nX,Y\r\nHz,dB\r\n100,0\r\n1000,-6\r\n5000,0\r\n");
            try
            {
                // Loads the file into the item's setup, then calls run when one is given and
                // item.Run otherwise. The file is deleted in finally whether loading or running
                // throws.
                load(item.ContextRecord.SetupContext, file);
                (run ?? item.Run)();
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ASteppedFrequencySweepOfAFileReadsEachStepOfItsExternalSweepTable()
        {
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.SteppedFrequencySweep);
            var measurement = (SteppedFrequencySweepMeasurement)item.GetMeasurement(true);
            // The WAV takes the table's GUID name with its extension changed, so both files are
            // removed together in finally.
            string table = Path.Combine(Path.GetTempPath(), "sweep-" + Guid.NewGuid() + ".csv"), file = Path.ChangeExtension(table, ".wav");
            try
            {
                // A 1 kHz pilot tone for 0.3 s, then steps of 100 Hz for 0.2 s, 2 kHz for 0.3 s
                // and 15 kHz for 0.2 s. The segments end at 0.3, 0.5, 0.8 and 1.0 s, the values in
                // ends below.
                File.WriteAllText(table, "Pilot Tone,True\nPilot Frequency,1000\nPilot Duration,0.3\nFrequency (Hz),Duration (s)\n100,0.2\n2000,0.3\n15000,0.2\n");
                measurement.LoadSweepSignalFile(table, true);
                SteppedFrequencySweepDefinition sweep = measurement.InternalSweepSignalDefinition;
                // The pilot tone at 0.1 V, then each step at its own level, as the file plays them.
                double[] levels = { 0.1, 0.2, 0.3, 0.4 }, ends = { 0.3, 0.5, 0.8, 1.0 };
                // Each sample n takes the level of the first segment whose end e·48000 lies beyond
                // n; √2 turns that rms level into a peak. For example, sample 30000 (0.625 s) ends
                // before 0.8 s, so it plays at 0.3 V.
                double[] wave = ExternalSweepDefinition.SweepDefinition.CreateWaveform(48000, sweep.SweepPoints, sweep.SweepPointDurations, sweep.PilotToneFrequency, sweep.PilotToneDuration)
                    .Select((v, n) => Math.Sqrt(2) * levels[Array.FindIndex(ends, e => n < e * 48000)] * v).ToArray();
                // The second channel hears the first a sample late.
                double[] late = new[] { 0.0 }.Concat(wave.Take(wave.Length - 1)).ToArray();
                // Two channels, 24-bit at 48 kHz, the second one sample late.
                WriteWaveFile.QuantizeAndWriteWaveFile(48000, wave.Length, file, false, WavExportBitDepth.BitDepth24, RecordedAudioType.LinearPcm, 1, 1, false, new[] { wave, late }, null);
                measurement.AnalyzeFileSettings.CommitChanges(new[] { file }, FileAnalysisSampleRateMode.UseRatesFromFiles, 48000);
                // The deviation is limited to 5 kHz, which leaves only the 100 Hz and 2 kHz steps
                // in its band.
                measurement.Deviation.MaxFrequency.Value = 5000;

                // The file is analyzed instead of a run. For the deviation below: 0.3 / 0.2 = 1.5
                // is 20·log10(1.5) ≈ 3.52 dB, and each step lies half of that, 10·log10(1.5) ≈
                // 1.76 dB, from the mean.
                measurement.AnalyzeFiles();

                AppendedGraphResultBase level = Graph(item, MeasurementResultType.LevelVsFrequency);
                Assert.Equal(new[] { 100.0, 2000, 15000 }, level.GetXValues(0, -1, "Hz"));
                // The pilot tone is not a step: only the three table frequencies and their levels
                // appear.
                Assert.Equal(new[] { 0.2, 0.3, 0.4 }, level.GetYValues(0, -1, "V").Select(v => Math.Round(v, 3)));
                // The level relative to the step nearest 1 kHz, and the phase of the second channel against the first.
                Assert.Equal(new[] { 66.67, 100, 133.33 }, Graph(item, MeasurementResultType.RelativeLevelVsFrequency).GetYValues(0, -1, "%").Select(v => Math.Round(v, 2)));
                // One sample late is a phase of -360·f/48000 degrees: -0.75° at 100 Hz, -15° at 2
                // kHz and -112.5° at 15 kHz. The relative levels are taken against the 2 kHz step:
                // 0.2 / 0.3 = 66.67 %, then 100 %, then 0.4 / 0.3 = 133.33 %.
                Assert.Equal(new[] { -0.75, -15, -112.5 }, Graph(item, MeasurementResultType.PhaseVsFrequency).GetYValues(1, -1, "deg").Select(v => Math.Round(v, 2)));
                // Within its band up to 5 kHz, the deviation meter reads the steps of 0.2 V and 0.3 V each half their ratio from their mean in dB.
                Assert.Equal(10 * Math.Log10(1.5), measurement.Deviation.GetValues("dB")[0], 3);
            }
            finally
            {
                // Both files are deleted whether or not the asserts pass.
                File.Delete(table);
                File.Delete(file);
            }
        }

        [Fact]
        public void ALevelSweepsLinearityIsItsGainAgainstItsGainAtTheRelativeLevel()
        {
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.SteppedLevelSweep);
            var context = (SteppedLevelSweepContext)item.ContextRecord;
            // Four points, from 1 mV to 1 V a decade apart, as the x values assert.
            context.SweepParams.Points.Value = 4;
            context.Generator.On.Value = true;
            ((SteppedLevelSweepMeasurement)item.GetMeasurement(true)).Linearity.RelativeLevel.Value = 0.1;

            item.Run();

            // The loopback passes each level whole: its gain at 1 mV to 1 V is its gain at 100 mV.
            AppendedGraphResultBase linearity = Graph(item, MeasurementResultType.Linearity);
            // Rounded to 6 decimals, because the log steps do not land exactly on the decades.
            Assert.Equal(new[] { 0.001, 0.01, 0.1, 1 }, linearity.GetXValues(0, -1, "V").Select(v => Math.Round(v, 6)));
            // The linearity is read on channel index 1 in dB, and every level reads 0 dB.
            Assert.All(linearity.GetYValues(1, -1, "dB"), v => Assert.Equal(0, v, 3));
        }

        [Fact]
        public void APsrSweepPlaysTheSupplysRippleAtEachFrequencyAndTheLoopbackPassesItWhole()
        {
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.PsrSweep);
            PsrSweepSettingsKind settings = ((PsrSweepContext)item.ContextRecord).Settings;
            // Five points; the PSR graph must hold exactly that many x values.
            settings.SweepParams.Points.Value = 5;

            item.Run();

            AppendedGraphResultBase psr = Graph(item, MeasurementResultType.PsrVsFrequency);
            Assert.Equal(5, psr.GetXValues(0, -1, "Hz").Length);
            Assert.All(psr.GetYValues(0, -1, "dB"), v => Assert.Equal(0, v, 3));
            // PSRR+N is read on channel index 1, to 2 decimals where PSR is read to 3.
            Assert.All(Graph(item, MeasurementResultType.PsrrPlusNVsFrequency).GetYValues(1, -1, "dB"), v => Assert.Equal(0, v, 2));
        }

        [Fact]
        public void AJitterLevelSweepJittersTheGeneratorsSineAndReadsTheJitterOfEachStep()
        {
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.JitterLevelSweep);
            var context = (JitterLevelSweepContext)item.ContextRecord;
            context.SweepParams.Points.Value = 4;
            context.Generator.On.Value = true;
            // The generator's sine is at 5 kHz; the jitter applied to it is a separate sine.
            context.Generator.Frequency.Variable.Value = 5000;

            item.Run();

            // The jitter's sine at 1 kHz of 1 ns to 1 us peak reads its rms.
            AppendedGraphResultBase jitter = Graph(item, MeasurementResultType.AverageJitterLevelVsJitterLevel);
            double[] peaks = jitter.GetXValues(0, -1, "s"), levels = jitter.GetYValues(0, -1, "s");
            // Rounded to 15 decimals, so that nanosecond values compare exactly.
            Assert.Equal(new[] { 1e-9, 1e-8, 1e-7, 1e-6 }, peaks.Select(p => Math.Round(p, 15)));
            for (int i = 0; i < peaks.Length; i++)
                Assert.Equal(peaks[i] / Math.Sqrt(2), levels[i], 1e-3 * peaks[i]);
            // The jitter leaves the sine's level, so its gain at each jitter level is its gain at the linearity's (1 s: the top step).
            Assert.All(Graph(item, MeasurementResultType.LinearityVsJitterLevel).GetYValues(0, -1, "dB"), v => Assert.Equal(0, v, 3));
        }

        [Fact]
        public void WhereTheDigitalInputMeasuresJitterAJitterFrequencySweepReadsTheJitterTheDigitalOutputCarriesAtEachStep()
        {
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.JitterFrequencySweep);
            var context = (JitterFrequencySweepContext)item.ContextRecord;
            SignalPathSetupContext setup = context.SetupContext;
            // The output and the first input both use the digital unbalanced connector, the input
            // measuring jitter in unit intervals.
            setup.OutputConnector.Value = OutputConnectorType.DigitalUnbalanced;
            setup.InputSettings[0].InputConnector.Value = InputConnectorType.DigitalUnbalanced;
            setup.InputSettings[0].MeasureJitter.Value = MeasureJitterInputSignal.JitterUI;
            context.Settings.SweepParams.Points.Value = 3;
            context.Settings.SweepParams.To.Value = 10000;
            // 2 ns peak of jitter at every step.
            context.Settings.JitterSettings.JitterLevelSec.Value = 2e-9;
            context.Generator.On.Value = true;

            item.Run();

            // The jitter's sine of 2 ns peak at each step's frequency reads its rms in unit intervals of the 48 kHz stream (128 a sample).
            AppendedGraphResultBase level = Graph(item, MeasurementResultType.LevelVsFrequency);
            // Three points from 100 Hz to 10 kHz land on 100 Hz, 1 kHz and 10 kHz, one decade per
            // step.
            Assert.Equal(new[] { 100.0, 1000, 10000 }, level.GetXValues(0, -1, "Hz").Select(f => Math.Round(f)));
            // 2 ns / √2 ≈ 1.414 ns rms. At 128 UI per sample and 48000 samples per second there
            // are 6.144 million UI per second, so the reading is about 0.00869 UI.
            Assert.All(level.GetYValues(0, -1, "UI"), v => Assert.Equal(2e-9 / Math.Sqrt(2) * 128 * 48000, v, 6));
        }

        [Fact]
        public void ASteppedSweepOnADigitalLoopbackReadsNoErrorsAndTheInterfaceLevelAtEachStepAsTheBenchMetersDo()
        {
            MeasurementContextItemProxy item = MeterReadingTests.AddOnDigitalPath(MeasurementType.SteppedFrequencySweep);
            var context = (SteppedFrequencySweepContext)item.ContextRecord;
            context.SetupContext.AdioTx.OutputLevelMode.Value = OutputLevelType.Custom;
            // A custom interface level of 2.5 V, which the interface level graph must read at
            // every step.
            context.SetupContext.AdioTx.OutputLevel.Value = 2.5;
            context.SweepParams.Points.Value = 3;
            context.SweepParams.From.Value = 100;
            context.SweepParams.To.Value = 10000;
            context.Generator.On.Value = true;
            // The error rate and interface level graphs, added as an API client adds them.
            ResultCollection results = item.GetMeasurement(true).ResultCollection;
            // Both graphs are added before the run, so the run fills them.
            results.Add(MeasurementResultType.ErrorRateVsFrequency);
            results.Add(MeasurementResultType.DigitalInterfaceLevelVsFrequency);

            item.Run();

            // Each step's words come back as that step played them (not as the generator's 1 kHz), sent at the output's 2.5 V.
            AppendedGraphResultBase errors = Graph(item, MeasurementResultType.ErrorRateVsFrequency);
            Assert.Equal(new[] { 100.0, 1000, 10000 }, errors.GetXValues(0, -1, "Hz").Select(f => Math.Round(f)));
            // The error rate graph is read without a unit and must be zero at all three steps.
            Assert.Equal(new[] { 0.0, 0, 0 }, errors.GetYValues(0, -1));
            Assert.Equal(new[] { 2.5, 2.5, 2.5 }, Graph(item, MeasurementResultType.DigitalInterfaceLevelVsFrequency).GetYValues(0, -1, "V"));
        }

        [Fact]
        public void ADimLevelSweepReadsTheLoopedBackSquareAndSineCleanAtEachLevel()
        {
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.DimLevelSweep);
            var context = (SteppedDimSweepContext)item.ContextRecord;
            // Four points, from 1 mV to 1 V a decade apart.
            context.Settings.SweepParams.Points.Value = 4;
            context.Generator.On.Value = true;
            item.Run();

            AppendedGraphResultBase vsLevel = Graph(item, MeasurementResultType.DimRatioVsLevel), vsMeasured = Graph(item, MeasurementResultType.DimRatioVsMeasuredLevel);
            // The x values come from both graphs: the level set and the level measured.
            double[] levels = vsLevel.GetXValues(0, -1, "V"), measured = vsMeasured.GetXValues(0, -1, "V");
            Assert.Equal(new[] { 0.001, 0.01, 0.1, 1 }, levels.Select(v => Math.Round(v, 6)));
            // The square and the sine together play at each step's level.
            Assert.All(levels.Zip(measured, (level, reading) => reading / level), r => Assert.Equal(1, r, 6));
            // Both ratios must lie between -400 and -100 dB. The lower bound also rejects -∞ and
            // NaN, so each step must read a finite ratio.
            Assert.All(vsLevel.GetYValues(0, -1, "dB").Concat(vsMeasured.GetYValues(0, -1, "dB")), v => Assert.InRange(v, -400, -100));
        }

        [Fact]
        public void TheSpectrumOfASignalAnalyzerPeaksAtTheGeneratorsFrequencyAtItsLevel()
        {
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.SignalAnalyzer);
            var context = (SignalAnalyzerContext)item.ContextRecord;
            // 48000 points at 48 kHz give 1 Hz bins, so 1 kHz falls exactly on a bin.
            context.Settings.FftLength.Value = 48000;
            context.Generator.On.Value = true;
            context.Generator.Ampl.Amplitude[0].Value = 0.4;

            item.Run();

            AppendedGraphResultBase spectrum = Graph(item, MeasurementResultType.FFTSpectrum);
            double[] levels = spectrum.GetYValues(0, -1, "V");
            // The generator's frequency is left as it starts; the peak bin is asserted at 1 kHz
            // with the full 0.4 V.
            int peak = Array.IndexOf(levels, levels.Max());
            Assert.Equal(1000, spectrum.GetXValues(0, -1, "Hz")[peak], 6);
            Assert.Equal(0.4, levels[peak], 4);
        }

        [Fact]
        public void AtTheAnalogInputsBandwidthOf45kHzARunAcquiresAt96kHz()
        {
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.SignalAnalyzer);
            var context = (SignalAnalyzerContext)item.ContextRecord;
            // With the 45 kHz bandwidth on the first input, the asserts below show the acquisition
            // running at 96 kHz.
            context.SetupContext.InputSettings[0].LpFilterBandwidth.Value = AdcBandwidth.bw45k;
            // 96000 points at 96 kHz again give 1 Hz bins, the last at 48 kHz.
            context.Settings.FftLength.Value = 96000;
            context.Generator.On.Value = true;
            // A 30 kHz tone lies above half of 48 kHz, so it shows only when the rate is higher.
            context.Generator.Frequency.Variable.Value = 30000;
            context.Generator.Ampl.Amplitude[0].Value = 0.4;

            item.Run();

            // The spectrum reaches half of 96 kHz and holds the 30 kHz tone at its level.
            AppendedGraphResultBase spectrum = Graph(item, MeasurementResultType.FFTSpectrum);
            double[] levels = spectrum.GetYValues(0, -1, "V"), frequencies = spectrum.GetXValues(0, -1, "Hz");
            Assert.Equal(48000, frequencies.Last(), 6);
            Assert.Equal(30000, frequencies[Array.IndexOf(levels, levels.Max())], 6);
            Assert.Equal(0.4, levels.Max(), 4);

            // A second measurement confirms the rate on the sample rate meter, with the same
            // bandwidth set on its own setup.
            MeasurementContextItemProxy sampleRate = MeterReadingTests.Add(MeasurementType.SampleRate);
            sampleRate.ContextRecord.SetupContext.InputSettings[0].LpFilterBandwidth.Value = AdcBandwidth.bw45k;
            sampleRate.Run();
            Assert.Equal(96000, MeterReadingTests.Reading(sampleRate.GetMeasurement(true), MeasurementResultType.SampleRateMeter, "Hz"));
        }

        [Fact]
        public void TheLoopedBackTransferFunctionReadsUnityGainAndFullCoherenceAtTheGeneratorsFrequency()
        {
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.TransferFunction);
            var context = (TransferFunctionContext)item.ContextRecord;
            context.Generator.On.Value = true;
            context.Generator.Ampl.Amplitude[0].Value = 0.4;

            item.Run();

            AppendedGraphResultBase magnitude = Graph(item, MeasurementResultType.FrfMagnitudeSpectrum);
            double[] frequencies = magnitude.GetXValues(0, -1, "Hz");
            // The bin nearest 1 kHz: order by distance and take the first.
            int bin = Array.IndexOf(frequencies, frequencies.OrderBy(f => Math.Abs(f - 1000)).First());
            Assert.Equal(1, magnitude.GetYValues(0, -1, "")[bin], 4);
            Assert.Equal(0, Graph(item, MeasurementResultType.FrfPhaseSpectrum).GetYValues(0, -1, "deg")[bin], 2);
            // Magnitude 1, phase 0° and coherence 1 at that bin.
            Assert.Equal(1, Graph(item, MeasurementResultType.Coherence).GetYValues(0, -1, "")[bin], 4);
        }

        [Fact]
        public void ThePowerSpectralDensityOfASineSumsOverItsBinsToItsPower()
        {
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.SignalAnalyzer);
            var context = (SignalAnalyzerContext)item.ContextRecord;
            context.Generator.On.Value = true;
            context.Generator.Ampl.Amplitude[0].Value = 0.4;

            item.Run();

            AppendedGraphResultBase density = Graph(item, MeasurementResultType.PowerSpectralDensity);
            double[] frequencies = density.GetXValues(0, -1, "Hz");
            // The density summed over its bins times the bin spacing is the total power: 0.4² =
            // 0.16 for a 0.4 V rms sine.
            Assert.Equal(0.16, density.GetYValues(0, -1, "").Sum() * (frequencies[1] - frequencies[0]), 4);
        }

        [Fact]
        public void TheLoopedBackFrequencyResponseOfAChirpIsFlatAtTheGeneratorsLevel()
        {
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.FrequencyResponse);
            ChirpBaseSettingsKind settings = ((FrequencyResponseContext)item.ContextRecord).Settings;
            settings.AutoSweepTime.Value = false;
            settings.Duration.Value = 1;
            settings.Generator.Ampl.Amplitude[0].Value = 0.4;

            item.Run();

            AppendedGraphResultBase gain = Graph(item, MeasurementResultType.GainVsFrequency);
            double[] frequencies = gain.GetXValues(0, -1, "Hz");
            // Between 100 and 1000 points, spanning about 20 Hz to 20 kHz.
            Assert.InRange(frequencies.Length, 100, 1000);
            Assert.InRange(frequencies.Min(), 20, 21);
            Assert.InRange(frequencies.Max(), 19000, 20000);
            Assert.All(gain.GetYValues(0, -1, "dB"), v => Assert.Equal(0, v, 3));
            // The level is read on channel index 1 and must be 0.4 V throughout.
            Assert.All(Graph(item, MeasurementResultType.LevelVsFrequency).GetYValues(1, -1, "V"), v => Assert.Equal(0.4, v, 3));
            // Every deviation value must read 0 dB for the flat loopback.
            Assert.All(((FrequencyResponseMeasurement)item.GetMeasurement(true)).Deviation.GetValues("dB"), v => Assert.Equal(0, v, 3));
        }

        [Fact]
        public void AChirpIsShapedByTheGeneratorsEqAndItsGainIsAgainstTheLevelPlayed()
        {
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.FrequencyResponse);
            ChirpBaseSettingsKind settings = ((FrequencyResponseContext)item.ContextRecord).Settings;
            settings.AutoSweepTime.Value = false;
            settings.Duration.Value = 1;
            settings.Generator.Ampl.Amplitude[0].Value = 0.4;
            // A relative EQ 6 dB down at 1 kHz, flat below 200 Hz and above 5 kHz.
            GenEqSettingsKind eq = settings.Generator.Ampl.GenEqSettings;
            eq.EqType.Value = EQType.Relative;
            // The table pairs 200 Hz, 1 kHz and 5 kHz with 0, -6 and 0 dB.
            eq.Table.Value = new OmDataArray(new[] { 200, 1000, 5000.0 }, new[] { 0, -6, 0.0 });

            item.Run();

            AppendedGraphResultBase level = Graph(item, MeasurementResultType.LevelVsFrequency);
            double[] frequencies = level.GetXValues(0, -1, "Hz"), volts = level.GetYValues(0, -1, "V");
            // The nearest point on a log axis, found by minimizing |ln(x / f)|. This puts 100 Hz
            // and 10 kHz in the flat regions below 200 Hz and above 5 kHz.
            Func<double, double> at = f => volts[Array.IndexOf(frequencies, frequencies.OrderBy(x => Math.Abs(Math.Log(x / f))).First())];
            Assert.Equal(0.4, at(100), 2);
            // 0.4·10^(-6/20) ≈ 0.2005 V at 1 kHz, checked to 2 decimals.
            Assert.Equal(0.4 * Math.Pow(10, -6 / 20.0), at(1000), 2);
            Assert.Equal(0.4, at(10000), 2);
            // Against the level played, the gain is flat, checked here to 1 decimal.
            Assert.All(Graph(item, MeasurementResultType.GainVsFrequency).GetYValues(0, -1, "dB"), v => Assert.Equal(0, v, 1));
        }

        [Fact]
        public void TheSecondHarmonicAndThdNOfAChirpThroughASquaredTermReadOverTheBandAndTheLoopedBackChirpReadsClean()
        {
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.ContinuousSweep);
            ChirpBaseSettingsKind settings = ((ContinuousSweepContext)item.ContextRecord).Settings;
            // The check runs once the file has been analyzed; after that, the same item runs on
            // the loopback.
            AnalyzeSquaredChirp(item, () =>
            {
                AppendedGraphResultBase h2 = Graph(item, MeasurementResultType.DistortionProductRatioVsFrequency), thd = Graph(item, MeasurementResultType.ThdRatioVsFrequency);
                double[] frequencies = h2.GetXValues(0, -1, "Hz");
                Assert.InRange(frequencies.Min(), 40, 41);
                // The second harmonic graph runs from about 40 Hz to between 8.5 and 9 kHz.
                Assert.InRange(frequencies.Max(), 8500, 9000);
                Assert.All(h2.GetYValues(0, -1, "%"), v => Assert.InRange(v, 4.9, 5.1));
                Assert.All(thd.GetYValues(0, -1, "%"), v => Assert.InRange(v, 4.9, 5.1));
                AppendedGraphResultBase thdn = Graph(item, MeasurementResultType.ThdNRatioVsFrequency), thdnLevel = Graph(item, MeasurementResultType.ThdNLevelVsFrequency);
                frequencies = thdn.GetXValues(0, -1, "Hz");
                Assert.InRange(frequencies.Min(), 30, 41);
                // THD+N reaches further, up to 13 to 13.5 kHz.
                Assert.InRange(frequencies.Max(), 13000, 13500);
                // Where the second harmonic lies in the chirp's range: 0.025 peak, 5 % of the fundamental.
                double[] ratios = thdn.GetYValues(0, -1, "%"), levels = thdnLevel.GetYValues(0, -1, "V");
                // With x = 0.5·sin θ, x² = 0.125 - 0.125·cos 2θ, so 0.2·x² adds 0.025 peak at
                // twice the frequency: 0.025 / 0.5 = 5 %. Its rms, 0.025 / √2 ≈ 0.0177 V, is the
                // THD+N level.
                Assert.All(Enumerable.Range(0, frequencies.Length).Where(i => frequencies[i] <= 10000), i => Assert.InRange(ratios[i], 4.9, 5.1));
                Assert.All(Enumerable.Range(0, frequencies.Length).Where(i => frequencies[i] <= 10000), i => Assert.Equal(0.025 / Math.Sqrt(2), levels[i], 4));
            });

            // The same item, after the file analysis, is run on the loopback at 0.4 V. THD must
            // read under 0.05 % and THD+N under 0.1 %.
            settings.Generator.Ampl.Amplitude[0].Value = 0.4;
            item.Run();

            Assert.All(Graph(item, MeasurementResultType.ThdRatioVsFrequency).GetYValues(0, -1, "%"), v => Assert.InRange(v, 0, 0.05));
            Assert.All(Graph(item, MeasurementResultType.ThdNRatioVsFrequency).GetYValues(0, -1, "%"), v => Assert.InRange(v, 0, 0.1));
        }

        /// <summary>
        /// Sets the continuous sweep <paramref name="item"/> to a 1 s chirp with THD+N, and has it analyze
        /// y = x + 0.2·x² of its chirp x at peak 0.5 (the second harmonic 0.2·0.5²/2 = 0.025 peak, 5 % of the fundamental) from a WAV file, then <paramref name="check"/> it.
        /// </summary>
        private static void AnalyzeSquaredChirp(MeasurementContextItemProxy item, Action check)
        {
            ChirpBaseSettingsKind settings = ((ContinuousSweepContext)item.ContextRecord).Settings;
            // AutoSweepTime is switched off so that the 1 s Duration applies, and THD+N is turned
            // on for the graphs the checks read.
            settings.AutoSweepTime.Value = false;
            settings.Duration.Value = 1;
            settings.MeasureThdn.Value = true;
            // The chirp of peak 0.5 is bent through y = x + 0.2·x².
            double[] distorted = settings.Generator.MakeChirp(1, 0.5).Select(x => x + 0.2 * x * x).ToArray();
            string file = Path.Combine(Path.GetTempPath(), "chirp-" + Guid.NewGuid() + ".wav");
            try
            {
                // One channel, 24-bit at 48 kHz, of the distorted chirp's length.
                WriteWaveFile.QuantizeAndWriteWaveFile(48000, distorted.Length, file, false, WavExportBitDepth.BitDepth24, RecordedAudioType.LinearPcm, 1, 1, false, new[] { distorted }, null);
                var measurement = (ContinuousSweepMeasurement)item.GetMeasurement(true);
                // The file becomes the only analysis source, with its own sample rate used.
                measurement.AnalyzeFileSettings.CommitChanges(new[] { file }, FileAnalysisSampleRateMode.UseRatesFromFiles, 48000);
                measurement.AnalyzeFiles();
                // check runs inside try, so the file is deleted after the asserts whether they
                // pass or fail.
                check();
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void AChirpsLowpassTakesTheSecondHarmonicAboveItOutOfTheThdNThdAndDistortionProduct()
        {
            // A 3 kHz lowpass: the second harmonic (5 %) counts while it lies below 3 kHz, and not where it lies above and the fundamental below.
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.ContinuousSweep);
            var measurement = (ContinuousSweepMeasurement)item.GetMeasurement(true);
            // A Butterworth lowpass with its corner at 3 kHz.
            measurement.LowpassFilterType = MeasurementLowpassFilterType.Butterworth;
            measurement.LowpassFilterFrequency.Value = 3000;

            AnalyzeSquaredChirp(item, () =>
            {
                foreach (MeasurementResultType type in new[] { MeasurementResultType.ThdNRatioVsFrequency, MeasurementResultType.ThdRatioVsFrequency, MeasurementResultType.DistortionProductRatioVsFrequency })
                {
                    AppendedGraphResultBase graph = Graph(item, type);
                    double[] frequencies = graph.GetXValues(0, -1, "Hz"), ratios = graph.GetYValues(0, -1, "%");
                    // Up to 1.2 kHz the harmonic lies at most at 2.4 kHz, below the 3 kHz corner,
                    // and reads the full 5 %.
                    Assert.All(Enumerable.Range(0, frequencies.Length).Where(i => frequencies[i] <= 1200), i => Assert.InRange(ratios[i], 4.9, 5.1));
                    // Fundamentals from 1.8 to 2.6 kHz put the harmonic at 3.6 to 5.2 kHz, above
                    // the corner, where the ratio must read under 1 %. NotEmpty fails the test if
                    // no point lies in that band.
                    int[] above = Enumerable.Range(0, frequencies.Length).Where(i => frequencies[i] >= 1800 && frequencies[i] <= 2600).ToArray();
                    Assert.NotEmpty(above);
                    Assert.All(above, i => Assert.InRange(ratios[i], 0, 1));
                }
            });
        }

        [Fact]
        public void TheThieleSmallTableHoldsTheParametersOfTheDriverWhoseImpedanceAFileHolds()
        {
            // A driver of Re 6 Ω and a 30 Ω resonance with half-power points at 40 and 60 Hz, 0.5 mH, in series with the
            // 0.1 Ω sense resistance; its drive voltage is a second of tones from 20 Hz to 20 kHz, the sense voltage what it drives through.
            double fs = Math.Sqrt(40 * 60), q = fs / 20;
            // 120 log-spaced tones from 20 Hz to 20 kHz, at 20·1000^(i/119). They are rounded to
            // whole hertz so that each fits a whole number of cycles in the 48000 samples, and
            // Distinct drops the duplicates that rounding leaves at the low end.
            int[] tones = Enumerable.Range(0, 120).Select(i => (int)Math.Round(20 * Math.Pow(1000, i / 119.0))).Distinct().ToArray();
            // A fixed seed gives the same random phases on every run, so the multitone and the
            // readings repeat.
            var random = new Random(3);
            double[] phases = tones.Select(t => random.NextDouble() * 2 * Math.PI).ToArray();
            // Re = 6 Ω plus a resonance that adds 30 Ω at fs plus 0.5 mH. At fs the inductance
            // adds only j·2π·49·0.5e-3 ≈ j0.15 Ω.
            Func<double, Complex> impedance = f => 6 + 30 / new Complex(1, q * (f / fs - fs / f)) + new Complex(0, 2 * Math.PI * f * 0.5e-3);
            // The divider ratio 0.1 / (0.1 + Z) is the fraction of the drive that appears across
            // the 0.1 Ω sense resistance.
            Complex[] through = tones.Select(f => 0.1 / (0.1 + impedance(f))).ToArray();
            var drive = new double[48000];
            var sense = new double[48000];
            for (int j = 0; j < tones.Length; j++)
            {
                for (int n = 0; n < drive.Length; n++)
                {
                    double w = 2 * Math.PI * tones[j] * n / 48000.0 + phases[j];
                    drive[n] += 0.01 * Math.Sin(w);
                    // Each tone is 10 mV peak on the drive channel, and on the sense channel it is
                    // scaled by the divider's magnitude and shifted by its phase.
                    sense[n] += 0.01 * through[j].Magnitude * Math.Sin(w + through[j].Phase);
                }
            }
            string file = Path.Combine(Path.GetTempPath(), "driver-" + Guid.NewGuid() + ".wav");
            try
            {
                WriteWaveFile.QuantizeAndWriteWaveFile(48000, drive.Length, file, false, WavExportBitDepth.BitDepth24, RecordedAudioType.LinearPcm, 1, 1, false, new[] { drive, sense }, null);
                MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.ImpedanceThieleSmall);
                ChirpBaseSettingsKind settings = ((ImpedanceThieleSmallContext)item.ContextRecord).Settings;
                settings.AutoSweepTime.Value = false;
                // The 1 s duration matches the file's 48000 samples.
                settings.Duration.Value = 1;
                var measurement = (ImpedanceThieleSmallMeasurement)item.GetMeasurement(true);
                measurement.AnalyzeFileSettings.CommitChanges(new[] { file }, FileAnalysisSampleRateMode.UseRatesFromFiles, 48000);

                measurement.AnalyzeFiles();

                var table = (ThieleSmallResult)measurement.ThieleSmall;
                Assert.Equal("Driver1", table.ColumnLabels[1]);
                Assert.Equal(fs, table.GetValues(ThieleSmallParameter.Fs)[0], 1);
                Assert.Equal(6, table.GetValues(ThieleSmallParameter.Re)[0], 2);
                Assert.Equal(q, table.GetValues(ThieleSmallParameter.Qms)[0], 2);
                // Qes = Qms·Re / 30 = q·6/30 ≈ 0.49.
                Assert.Equal(q * 6 / 30, table.GetValues(ThieleSmallParameter.Qes)[0], 2);
                Assert.Equal(0.5e-3, table.GetValues(ThieleSmallParameter.Le)[0], 5);
                AppendedGraphResultBase magnitude = Graph(item, MeasurementResultType.ImpedanceMagnitude);
                // The graph's x values, rounded, must be exactly the tones written.
                Assert.Equal(tones, magnitude.GetXValues(0, -1, "Hz").Select(f => (int)Math.Round(f)));
                // Index 20 of the magnitude graph must match the model's |Z| at the tone of that
                // index.
                Assert.Equal(impedance(tones[20]).Magnitude, magnitude.GetYValues(0, -1, "")[20], 3);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void TheImpedanceMeasurementsGraphsReadTheImpedanceOfItsSenseSetupThroughItsApi()
        {
            // The drive voltage on the first input at 0.4 V, the sense voltage on the second at 0.1 V, through a 2 Ω
            // sense resistance: Z = 2 Ω · (0.4 / 0.1 - 1) = 6 Ω at every frequency, resistive.
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.ImpedanceThieleSmall);
            ChirpBaseSettingsKind settings = ((ImpedanceThieleSmallContext)item.ContextRecord).Settings;
            settings.AutoSweepTime.Value = false;
            settings.Duration.Value = 1;
            // TrackFirst is switched off so the second channel can play its own 0.1 V instead of
            // the first channel's 0.4 V.
            settings.Generator.Ampl.TrackFirst.Value = false;
            settings.Generator.Ampl.Amplitude[0].Value = 0.4;
            settings.Generator.Ampl.Amplitude[1].Value = 0.1;
            var measurement = (IImpedanceThieleSmallMeasurement)item.GetMeasurement(true);
            // A 2 Ω external sense resistance, the value the 6 Ω reading follows from.
            measurement.ExternalSenseResistance = 2;

            item.Run();

            Assert.All(measurement.Magnitude.GetYValues(0, -1, "Ω"), v => Assert.Equal(6, v, 6));
            Assert.All(measurement.Phase.GetYValues(0, -1, "deg"), v => Assert.Equal(0, v, 6));
            Assert.All(measurement.Real.GetYValues(0, -1, "Ω"), v => Assert.Equal(6, v, 6));
            Assert.All(measurement.Imaginary.GetYValues(0, -1, "Ω"), v => Assert.Equal(0, v, 6));
            // The three graphs in ohms must also report Ω as their y-axis unit.
            Assert.All(new[] { measurement.Magnitude, measurement.Real, measurement.Imaginary }, graph => Assert.Equal("Ω", graph.YAxis.Unit));
        }

        [Fact]
        public void TheLoudspeakerTestsHohdIsCalculatedAsItsApiSets()
        {
            // y = x + 1.6·x² of the chirp x at peak 0.5: its second harmonic is 1.6·0.5²/2 = 0.2 peak, 40 % of the
            // fundamental (IEEE), 0.4 / √(1 + 0.4²) of the fundamental and harmonic together (IEC).
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.LoudspeakerProductionTest);
            ChirpBaseSettingsKind settings = ((ChirpBaseMeasurementKind)item.ContextRecord).Settings;
            settings.AutoSweepTime.Value = false;
            settings.Duration.Value = 1;
            double[] distorted = settings.Generator.MakeChirp(1, 0.5).Select(x => x + 1.6 * x * x).ToArray();
            // The HOHD graph through the measurement's API interface.
            IHighOrderHarmonicDistortionXyGraph hohd = ((ILoudspeakerProductionTestMeasurement)item.GetMeasurement(true)).HOHD;

            // The same signal is analyzed twice, with Calculation set before each analysis.
            hohd.Calculation = DistortionRatioCalculation.IEEE;
            AnalyzeFile(item, distorted);
            double[] ieee = hohd.GetYValues(0, -1, "%");
            hohd.Calculation = DistortionRatioCalculation.IEC;
            AnalyzeFile(item, distorted);

            Assert.NotEmpty(ieee);
            Assert.All(ieee, v => Assert.InRange(v, 39.5, 40.5));
            // With r the IEEE ratio in %, IEC = r / √(1 + (r/100)²). At 40 % that is 40 / √1.16 ≈
            // 37.14 %.
            Assert.All(hohd.GetYValues(0, -1, "%").Zip(ieee, (iec, r) => iec - r / Math.Sqrt(1 + r * r / 1e4)), d => Assert.Equal(0, d, 3));
        }

        /// <summary>Analyzes a 24-bit WAV file at 48 kHz of the channels given in place of the inputs.</summary>
        internal static BaseMeasurement AnalyzeFile(MeasurementContextItemProxy item, params double[][] channels)
        {
            string file = Path.Combine(Path.GetTempPath(), "delay-" + Guid.NewGuid() + ".wav");
            try
            {
                // The sample count comes from the first channel; the callers here pass channels of
                // equal length.
                WriteWaveFile.QuantizeAndWriteWaveFile(48000, channels[0].Length, file, false, WavExportBitDepth.BitDepth24, RecordedAudioType.LinearPcm, 1, 1, false, channels, null);
                BaseMeasurement measurement = item.GetMeasurement(true);
                // The one file is committed as the analysis source before AnalyzeFiles.
                measurement.AnalyzeFileSettings.CommitChanges(new[] { file }, FileAnalysisSampleRateMode.UseRatesFromFiles, 48000);
                measurement.AnalyzeFiles();
                // The measurement is returned for its results; the file is already deleted by the
                // time the caller reads them.
                return measurement;
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>The measurement's delay meter in seconds on each channel of a file analyzed (<see cref="AnalyzeFile"/>).</summary>
        private static double[] DelaysReadFromFile(MeasurementContextItemProxy item, params double[][] channels)
        {
            // The group delay meter of the analyzed measurement, in seconds, one value per
            // channel.
            return ((MeterResult)AnalyzeFile(item, channels).ResultCollection[MeasurementResultType.GroupDelayMeter]).GetValues().GetValues("s");
        }

        [Fact]
        public void ADelayCalibrationReadsTheDelayOfThePulseOnEachChannelOfAFile()
        {
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.DelayCalibration);
            var early = new double[4800];
            var late = new double[4800];
            // Pulses of 0.5 at samples 24 and 120: 24 / 48000 = 0.5 ms and 120 / 48000 = 2.5 ms.
            early[24] = 0.5;
            late[120] = 0.5;

            double[] delays = DelaysReadFromFile(item, early, late);

            Assert.Equal(0.5e-3, delays[0], 9);
            Assert.Equal(2.5e-3, delays[1], 9);
        }

        [Fact]
        public void AChirpDelayCalibrationReadsTheDelayOfTheChirpOnEachChannelOfAFile()
        {
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.DelayChirpCalibration);
            ChirpBaseSettingsKind settings = ((DelayChirpCalibrationContext)item.ContextRecord).Settings;
            settings.AutoSweepTime.Value = false;
            settings.Duration.Value = 1;
            // The chirp over EffectiveDuration at 0.5 peak.
            double[] chirp = settings.Generator.MakeChirp(settings.EffectiveDuration, 0.5);
            // A circular delay: index (i - lag + length) % length wraps the chirp's tail to the
            // front, keeping its length and energy.
            Func<int, double[]> delayed = lag => Enumerable.Range(0, chirp.Length).Select(i => chirp[(i - lag + chirp.Length) % chirp.Length]).ToArray();

            // 240 samples at 48 kHz is 5 ms.
            double[] delays = DelaysReadFromFile(item, delayed(0), delayed(240));

            Assert.Equal(0, delays[0], 9);
            Assert.Equal(5e-3, delays[1], 9);
        }
    
        [Fact]
        public void AChirpsReferenceWaveformIsTheChirpPlayedAndItsCorrelationPeaksAtTheDelayOfTheChirpInAFile()
        {
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.ContinuousSweep);
            ChirpBaseSettingsKind settings = ((ContinuousSweepContext)item.ContextRecord).Settings;
            settings.AutoSweepTime.Value = false;
            settings.Duration.Value = 1;
            settings.Generator.Ampl.Amplitude[0].Value = 0.4;
            // The chirp expected at 0.4 V rms, a peak of 0.4·√2 ≈ 0.566.
            double[] chirp = settings.Generator.MakeChirp(settings.EffectiveDuration, 0.4 * Math.Sqrt(2));

            item.Run();

            double[] played = Graph(item, MeasurementResultType.ReferenceWaveform).GetYValues(0, -1, "V");
            Assert.Equal(chirp.Length, played.Length);
            // The reference waveform must match the chirp sample by sample, to 9 decimals.
            Assert.All(chirp.Zip(played, (a, b) => a - b), d => Assert.Equal(0, d, 9));

            Func<int, double[]> delayed = lag => Enumerable.Range(0, chirp.Length).Select(i => chirp[(i - lag + chirp.Length) % chirp.Length]).ToArray();
            // The file holds the chirp and its 240-sample (5 ms) circular delay.
            AnalyzeFile(item, delayed(0), delayed(240));

            AppendedGraphResultBase correlation = Graph(item, MeasurementResultType.CorrelationVsTime);
            double[] values = correlation.GetYValues(1, -1, "");
            int peak = Array.IndexOf(values, values.Max());
            // On channel index 1 the correlation peaks at 5 ms with a value of 1.
            Assert.Equal(5e-3, correlation.GetXValues(1, -1, "s")[peak], 9);
            Assert.Equal(1, values[peak], 3);
        }

        [Fact]
        public void TheRubAndBuzzOfAChirpWithA31stHarmonicIsItsCrestFactorAndItsPeakAgainstTheFundamentals()
        {
            // y = x + 0.005·0.5·T31(x / 0.5) of the chirp x at peak 0.5 adds its 31st harmonic alone (T31(sin θ) = −sin 31θ), at
            // 0.5 % of its peak, while the chirp is below 700 Hz (the harmonic below half the rate): above 20 times the chirp's
            // frequency the residual is that sine, of crest factor √2 (3.01 dB) and a peak of 0.005 of the fundamental's (−46.02 dB).
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.AcousticResponse);
            ChirpBaseSettingsKind settings = ((AcousticResponseContext)item.ContextRecord).Settings;
            settings.AutoSweepTime.Value = false;
            settings.Duration.Value = 1;
            // The chirp's clipped start and stop frequencies.
            double f1 = settings.Generator.StartFreqClipped.Value, f2 = settings.Generator.StopFreqClipped.Value;
            // A log chirp of 48000 samples reaches f1·(f2/f1)^(n/48000) at sample n, so it passes
            // 700 Hz at n = 48000·ln(700/f1) / ln(f2/f1).
            int below700 = (int)(48000 * Math.Log(700 / f1) / Math.Log(f2 / f1));
            double[] distorted = settings.Generator.MakeChirp(1, 0.5).Select((x, n) =>
            {
                // Chebyshev recurrence T(k+1) = 2u·T(k) - T(k-1), starting from T0 = 1 and T1 = u;
                // the 30 passes leave T31(u).
                double u = x / 0.5, previous = 1, chebyshev = u;
                for (int k = 1; k < 31; k++)
                {
                    double next = 2 * u * chebyshev - previous;
                    previous = chebyshev;
                    chebyshev = next;
                }
                // The harmonic is added only before sample below700. At 31·700 = 21.7 kHz it still
                // lies under 24 kHz.
                return x + (n < below700 ? 0.005 * 0.5 * chebyshev : 0);
            }).ToArray();

            AnalyzeFile(item, distorted);

            AppendedGraphResultBase crest = Graph(item, MeasurementResultType.RubAndBuzzCrestFactor), peak = Graph(item, MeasurementResultType.RubAndBuzzPeakRatio);
            // The high-pass factor is 20, the 20 times named in the comment above.
            Assert.Equal(20, ((IRubAndBuzzGraph)crest).HPFactor);
            double[] frequencies = crest.GetXValues(0, -1, "Hz"), crests = crest.GetYValues(0, -1, "dB"), peaks = peak.GetYValues(0, -1, "dB");
            Assert.InRange(frequencies.Min(), 25, 35);
            Assert.InRange(frequencies.Max(), 1150, 1200);
            // Points up to 500 Hz, where the harmonic at 31·f lies above the high-pass at 20·f
            // (15.5 kHz against 10 kHz at 500 Hz). There must be 100 to 400 such points.
            int[] read = Enumerable.Range(0, frequencies.Length).Where(i => frequencies[i] <= 500).ToArray();
            Assert.InRange(read.Length, 100, 400);
            Assert.All(read, i => Assert.InRange(crests[i], 2.9, 3.1));
            Assert.All(read, i => Assert.InRange(peaks[i], -46.1, -45.9));
            // The RubAndBuzz graph must hold exactly the crest factor values.
            Assert.Equal(crests, Graph(item, MeasurementResultType.RubAndBuzz).GetYValues(0, -1, "dB"));
        }

        [Fact]
        public void AChirpsHighAccuracyCrosstalkReadsEachInputAgainstTheChannelDrivenAloneOrLeftUndriven()
        {
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.ContinuousSweep);
            ChirpBaseSettingsKind settings = ((ContinuousSweepContext)item.ContextRecord).Settings;
            settings.AutoSweepTime.Value = false;
            settings.Duration.Value = 1;
            // High-accuracy crosstalk with one channel driven, output channel 2 being the source
            // on both the graph and its acquired waveform.
            settings.CrosstalkType.Value = ChirpCrosstalkType.HighAccuracyOneChannelDriven;
            var measurement = (ContinuousSweepMeasurement)item.GetMeasurement(true);
            ((ICrosstalkXYGraph)measurement.CrosstalkOneChannelDriven).SourceChannel = OutputChannelIndex.Ch2;
            measurement.AcquiredCrosstalkWaveformOneChannelDriven.SourceChannel = OutputChannelIndex.Ch2;
            // Reads a result's raw data from the context's result list by type, to check that the
            // undriven result holds null.
            Func<MeasurementResultType, object> data = type => item.ContextRecord.ResultList.Items.First(r => r.ResultType.Equals(type)).Data.Value;

            item.Run();

            // The stand-in's inputs hear each output alone: with the second driven alone, nothing reaches the first.
            AppendedGraphResultBase driven = Graph(item, MeasurementResultType.CrosstalkOneChannelDriven);
            Assert.InRange(driven.GetXValues(0, -1, "Hz").Length, 100, 1000);
            Assert.All(driven.GetYValues(0, -1, "%"), v => Assert.Equal(0, v, 6));
            // Channel index 1 is the driven channel itself and reads NaN rather than a crosstalk
            // value.
            Assert.All(driven.GetYValues(1, -1, "%"), v => Assert.True(double.IsNaN(v)));
            AppendedGraphResultBase waveform = Graph(item, MeasurementResultType.AcquiredCrosstalkWaveformOneChannelDriven);
            Assert.All(waveform.GetYValues(0, -1, "V"), v => Assert.Equal(0, v, 9));
            // The driven channel's waveform peaks at its level times √2.
            Assert.Equal(settings.Generator.Ampl.LevelOf(1) * Math.Sqrt(2), waveform.GetYValues(1, -1, "V").Max(), 3);
            // After a driven-only run the undriven result holds no data.
            Assert.Null(data(MeasurementResultType.CrosstalkOneChannelUndriven));

            // After switching to undriven and running again, both inputs read 0 % and a silent
            // waveform.
            settings.CrosstalkType.Value = ChirpCrosstalkType.HighAccuracyOneChannelUndriven;
            item.Run();

            AppendedGraphResultBase undriven = Graph(item, MeasurementResultType.CrosstalkOneChannelUndriven);
            Assert.All(new[] { 0, 1 }, ch => Assert.All(undriven.GetYValues(ch, -1, "%"), v => Assert.Equal(0, v, 6)));
            Assert.All(new[] { 0, 1 }, ch => Assert.All(Graph(item, MeasurementResultType.AcquiredCrosstalkWaveformOneChannelUndriven).GetYValues(ch, -1, "V"), v => Assert.Equal(0, v, 9)));
        }

        [Fact]
        public void TheEnergyTimeCurveOfAnAcousticResponseIsTheEnvelopeOfItsImpulseResponse()
        {
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.AcousticResponse);
            ChirpBaseSettingsKind settings = ((AcousticResponseContext)item.ContextRecord).Settings;
            settings.AutoSweepTime.Value = false;
            settings.Duration.Value = 1;

            var measurement = (IAcousticResponseMeasurement)item.GetMeasurement(true);

            item.Run();

            double[] impulse = measurement.ImpulseResponse.GetYValues(0, -1, "");
            double[] energy = measurement.EnergyTimeCurve.GetYValues(0, -1, "");
            int peak = Array.IndexOf(impulse, impulse.Max());
            // The energy-time curve peaks at the same index as the impulse response.
            Assert.Equal(peak, Array.IndexOf(energy, energy.Max()));
            Assert.Equal(impulse[peak], energy[peak], 2);
            // It never lies below |h| at any sample, with 1e-9 allowed.
            Assert.All(impulse.Zip(energy, (h, e) => e - Math.Abs(h)), d => Assert.True(d > -1e-9));
        }

        [Fact]
        public void TheLoopedBackAcousticResponseReadsItsFlatResponseOnTheGraphsItsApiReads()
        {
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.AcousticResponse);
            ChirpBaseSettingsKind settings = ((AcousticResponseContext)item.ContextRecord).Settings;
            settings.AutoSweepTime.Value = false;
            settings.Duration.Value = 1;
            var measurement = (IAcousticResponseMeasurement)item.GetMeasurement(true);
            // Third-octave smoothing on the deviation.
            measurement.Deviation.OctaveSmoothing = OctaveSmoothingType.Octave3;

            item.Run();

            Assert.All(measurement.Deviation.GetValues("dB"), v => Assert.Equal(0, v, 3));
            Assert.All(measurement.RelativeLevel.GetYValues(0, -1, "dB"), v => Assert.Equal(0, v, 3));
            Assert.All(measurement.Phase.GetYValues(0, -1, "deg"), v => Assert.Equal(0, v, 3));
            // THD and product ratios must lie below -80 dB.
            Assert.All(new IXYGraph[] { measurement.ThdRatio, measurement.DistortionProductRatio },
                graph => Assert.All(graph.GetYValues(0, -1, "dB"), v => Assert.InRange(v, double.NegativeInfinity, -80)));
            // The first input's acquired waveform peaks at the level of output 0 times √2.
            Assert.Equal(settings.Generator.Ampl.LevelOf(0) * Math.Sqrt(2), measurement.AcquiredWaveform.GetYValues(0, -1, "V").Max(), 3);
        }

        [Fact]
        public void TheLoopedBackAcousticResponseReadsThePlayedLevelAndCleanDistortionOnItsLevelAndDistortionGraph()
        {
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.AcousticResponse);
            ChirpBaseSettingsKind settings = ((AcousticResponseContext)item.ContextRecord).Settings;
            settings.AutoSweepTime.Value = false;
            settings.Duration.Value = 1;
            item.Run();

            IXYDistortionGraph graph = ((IAcousticResponseMeasurement)item.GetMeasurement(true)).LevelAndDistortion;
            // Measured values, with the argument 1 passed as it stands.
            IXyDistortionValues values = graph.GetValues(SourceDataType.Measured, 1);
            double level = settings.Generator.Ampl.LevelOf(0);
            Assert.Equal(2, graph.ChannelCount);
            foreach (InputChannelIndex ch in new[] { InputChannelIndex.Ch1, InputChannelIndex.Ch2 })
            {
                Assert.All(graph.GetHarmonicYValues(ch, DistortionHarmonicIndex.Fundamental, "V"), v => Assert.Equal(level, v, 3));
                foreach (DistortionHarmonicIndex harmonic in new[] { DistortionHarmonicIndex.H2, DistortionHarmonicIndex.H3, DistortionHarmonicIndex.Total })
                {
                    double[] distortion = values.GetYValues(ch, harmonic, "V");
                    Assert.NotEmpty(distortion);
                    // H2, H3 and the total must each lie between 0 and 1e-4 of the fundamental's
                    // level.
                    Assert.All(distortion, v => Assert.InRange(v, 0, level * 1e-4));
                }
            }
        }

        [Fact]
        public void TheLoopedBackContinuousSweepAndLoudspeakerTestReadTheirFlatResponseAndImpulseOnTheGraphsTheirApisRead()
        {
            // Adds a measurement of the given type, sets a 1 s chirp, turns THD+N on through the
            // settings interface and runs it.
            Func<MeasurementType, IMeasurement> run = type =>
            {
                MeasurementContextItemProxy item = MeterReadingTests.Add(type);
                ChirpBaseSettingsKind settings = ((ChirpBaseMeasurementKind)item.ContextRecord).Settings;
                settings.AutoSweepTime.Value = false;
                settings.Duration.Value = 1;
                var measurement = (IFastFrequencyThdNSettings)item.GetMeasurement(true);
                measurement.MeasureThdN = true;
                item.Run();
                return (IMeasurement)measurement;
            };
            // The loopback is clean: its THD, THD+N and products read below -100 dB over the band, as a stepped sweep's do.
            Action<IXYGraph[], IXYGraph[], IXYGraph[]> flat = (relative, phase, distortion) =>
            {
                Assert.All(relative, graph => Assert.All(graph.GetYValues(0, -1, "dB"), v => Assert.Equal(0, v, 3)));
                Assert.All(phase, graph => Assert.All(graph.GetYValues(0, -1, "deg"), v => Assert.Equal(0, v, 3)));
                Assert.All(distortion, graph =>
                {
                    double[] ratios = graph.GetYValues(0, -1, "dB");
                    Assert.NotEmpty(ratios);
                    Assert.All(ratios, v => Assert.InRange(v, double.NegativeInfinity, -100));
                });
            };

            var sweep = (IContinuousSweepMeasurement)run(MeasurementType.ContinuousSweep);
            // The weighting, lowpass and highpass all start set to follow the signal path.
            Assert.Equal(new object[] { WeightingFilterType.SignalPath, MeasurementLowpassFilterType.SignalPath, MeasurementHighpassFilterType.SignalPath },
                new object[] { sweep.NoiseWeighting, sweep.LowpassFilterType, sweep.HighpassFilterType });
            flat(new IXYGraph[] { sweep.RelativeLevel }, new IXYGraph[] { sweep.Phase }, new IXYGraph[] { sweep.ThdRatio, sweep.ThdNRatio, sweep.DistortionProductRatio });
            double[] impulse = sweep.ImpulseResponse.GetYValues(0, -1, "");
            // The looped-back impulse peaks at its first sample, index 0.
            Assert.Equal(0, Array.IndexOf(impulse, impulse.Max()));

            var speaker = (ILoudspeakerProductionTestMeasurement)run(MeasurementType.LoudspeakerProductionTest);
            flat(new IXYGraph[] { speaker.RelativeLevel }, new IXYGraph[] { speaker.Phase }, new IXYGraph[] { speaker.ThdRatio, speaker.ThdNRatio, speaker.DistortionProductRatio });
            // HOHD read as a ratio (X) must lie between 0 and 1e-4, and its dB reading must equal
            // 20·log10 of that ratio.
            double[] hohd = speaker.HOHD.GetYValues(0, -1, "X");
            Assert.All(hohd, v => Assert.InRange(v, 0, 1e-4));
            Assert.All(speaker.HOHD.GetYValues(0, -1, "dB").Zip(hohd, (db, ratio) => db - 20 * Math.Log10(ratio)), d => Assert.Equal(0, d, 6));
            // The loudspeaker test's impulse must equal the continuous sweep's, value for value.
            Assert.Equal(impulse, speaker.ImpulseResponse.GetYValues(0, -1, ""));
        }

        [Fact]
        public void AnAcousticResponsesDeviationIsReadOnItsResponseSmoothedOverTheFractionOfAnOctaveItSets()
        {
            // The chirp with its echo at half its level 1 ms later: a response of |1 + 0.5 e^-j2πf·1ms|, from 0.5 (-6.02 dB) to
            // 1.5 every 1 kHz, whose mean in dB is 0; over an octave from 4 kHz up it spans several periods, smoothed to their rms.
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.AcousticResponse);
            ChirpBaseSettingsKind settings = ((AcousticResponseContext)item.ContextRecord).Settings;
            settings.AutoSweepTime.Value = false;
            settings.Duration.Value = 1;
            double[] chirp = settings.Generator.MakeChirp(1, 0.5);
            // 48 samples at 48 kHz is the 1 ms echo, at half level; samples before 48 have no
            // echo.
            double[] echoed = chirp.Select((x, n) => x + (n >= 48 ? 0.5 * chirp[n - 48] : 0)).ToArray();
            var measurement = (IAcousticResponseMeasurement)item.GetMeasurement(true);
            // The deviation band runs from 4 to 16 kHz, two octaves.
            measurement.Deviation.MinFrequency.Value = 4000;
            measurement.Deviation.MaxFrequency.Value = 16000;

            AnalyzeFile(item, echoed);
            // Unsmoothed, the ripple swings from 20·log10(0.5) ≈ -6.02 dB to 20·log10(1.5) ≈ +3.52
            // dB, and the deviation must read 5.5 to 6.5 dB.
            double plain = measurement.Deviation.GetValues("dB")[0];
            measurement.Deviation.OctaveSmoothing = OctaveSmoothingType.Octave1;
            // The same signal is analyzed again after octave smoothing is set, so it must read
            // under 0.5 dB.
            AnalyzeFile(item, echoed);

            Assert.InRange(plain, 5.5, 6.5);
            Assert.InRange(measurement.Deviation.GetValues("dB")[0], 0, 0.5);
        }

        [Fact]
        public void ACrosstalkSweepWithOneChannelDrivenReadsTheOthersAgainstIt()
        {
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.CrosstalkFrequencySweepOneChannelDriven);
            var context = (CrosstalkFrequencySweepOneChannelDrivenContext)item.ContextRecord;
            context.Generator.On.Value = true;
            context.Generator.Ampl.Amplitude[0].Value = 0.4;
            // Only channel index 1 is driven.
            context.Generator.SelectedChannel.Value = 1;

            item.Run();

            // The stand-in's inputs hear no more of the driven channel than it plays on each: nothing on the first.
            AppendedGraphResultBase crosstalk = Graph(item, MeasurementResultType.CrosstalkVsFrequency);
            Assert.All(crosstalk.GetYValues(0, -1, "%"), v => Assert.Equal(0, v, 6));
            // Channel index 1, the driven channel, reads NaN.
            Assert.All(crosstalk.GetYValues(1, -1, "%"), v => Assert.True(double.IsNaN(v)));
        }

        [Fact]
        public void AnImdLevelSweepPlaysItsStandardsTonesAtEachLevelAndReadsTheirRatio()
        {
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.ImdLevelSweep);
            var context = (SteppedImdSweepContext)item.ContextRecord;
            context.SweepParams.Points.Value = 4;
            context.Generator.On.Value = true;

            item.Run();

            // The SMPTE tones as the generator starts, at 1 mV to 1 V in all, looped back clean: the two tones' level, no products.
            AppendedGraphResultBase byLevel = Graph(item, MeasurementResultType.ImdRatioVsGeneratorLevel), byMeasured = Graph(item, MeasurementResultType.ImdRatioVsMeasuredLevel);
            // 1 mV to 1 V in decades, for both the generator level and the measured level.
            double[] levels = { 0.001, 0.01, 0.1, 1 };
            Assert.Equal(levels, byLevel.GetXValues(0, -1, "V").Select(v => Math.Round(v, 6)));
            Assert.Equal(levels, byMeasured.GetXValues(0, -1, "V").Select(v => Math.Round(v, 6)));
            // The ratio must lie between -400 and -100 dB, which rejects -∞ and NaN.
            Assert.All(byLevel.GetYValues(0, -1, "dB"), v => Assert.InRange(v, -400, -100));
        }

        [Fact]
        public void AnImdFrequencySweepStepsTheToneItsSweepTypeNamesAndReadsTheRatioAtEachStep()
        {
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.ImdFrequencySweep);
            var context = (ImdFrequencySweepContext)item.ContextRecord;
            // Frequency2 selects the tone that the sweep steps.
            context.Settings.SweepType.Value = ImdFrequencySweepType.Frequency2;
            context.Settings.SweepParams.From.Value = 1000;
            context.Settings.SweepParams.To.Value = 7000;
            context.Settings.SweepParams.Points.Value = 4;
            context.Generator.On.Value = true;

            item.Run();

            // The SMPTE high tone steps from 1 kHz to 7 kHz over the 60 Hz low tone (stepping the low tone, the last step would
            // play one tone twice and read nothing), looped back clean: no sidebands at any step.
            AppendedGraphResultBase ratio = Graph(item, MeasurementResultType.ImdRatioVsFrequency);
            // Four log steps from 1 kHz to 7 kHz, a ratio of 7^(1/3) ≈ 1.913 per step: 1000, 1913,
            // 3659 and 7000 Hz.
            Assert.Equal(new[] { 1000.0, 1913, 3659, 7000 }, ratio.GetXValues(0, -1, "Hz").Select(v => Math.Round(v)));
            Assert.All(ratio.GetYValues(0, -1, "dB"), v => Assert.InRange(v, -400, -100));
        }

        [Fact]
        public void TheDifferenceFrequencySweepsStepTheirTonePairAndReadTheProductsOfEachOrder()
        {
            foreach (MeasurementType type in new[] { MeasurementType.AnsiS322ImdFrequencySweep, MeasurementType.Iec60118ImdFrequencySweep })
            {
                MeasurementContextItemProxy item = MeterReadingTests.Add(type);
                var context = (MeasurementContextKind<SquareGeneratorKind, FrequencySweepSettingsKind>)item.ContextRecord;
                context.Settings.SweepParams.StepType.Value = SweepStepType.Custom;
                // A custom list of five frequencies, of which only the last three read.
                context.Settings.SweepParams.SourceValues.Value = new[] { 100, 129, 130, 160, 8000.0 };
                context.Generator.On.Value = true;
                context.Generator.Ampl.Amplitude[0].Value = 0.4;

                item.Run();

                // At 100 Hz and 129 Hz the second tone would lie below the generator's 5 Hz: no pair, no reading. From 130 Hz (a
                // 5 Hz second tone) up, every step reads the pair 125 Hz apart, looped back clean.
                var measurement = item.GetMeasurement(true);
                var total = (AppendedGraphResultBase)measurement.ResultCollection[type == MeasurementType.AnsiS322ImdFrequencySweep
                    ? MeasurementResultType.TotalDifferenceFrequencyDistortionAnsi : MeasurementResultType.TotalDifferenceFrequencyDistortionIec];
                IDifferenceFrequencyDistortionXyGraph products = type == MeasurementType.AnsiS322ImdFrequencySweep
                    ? ((AnsiS322ImdFrequencySweepMeasurement)measurement).DifferenceFrequencyDistortion : ((Iec60118ImdFrequencySweepMeasurement)measurement).DifferenceFrequencyDistortion;
                // 130 - 125 = 5 Hz is the lowest second tone; 129 Hz would need 4 Hz.
                Assert.Equal(new[] { 130, 160, 8000.0 }, total.GetXValues(0, -1, "Hz").Select(v => Math.Round(v, 2)));
                // The products of each order in dB, as the graph shows them; in all, their power sum. The loop is clean, so the
                // products lie near -300 dB, where each reading's own fit leaves the last bits to the machine: within 0.05 dB.
                double[] all = total.GetYValues(0, -1, "dB");
                // Each order's values are read with NaN dropped, so exactly three remain, paired
                // by index with the total readings.
                double[] second = products.GetYValues(0, SourceDataType.Measured, 1).Where(v => !double.IsNaN(v)).ToArray(), third = products.GetYValues(1, SourceDataType.Measured, 1).Where(v => !double.IsNaN(v)).ToArray();
                Assert.Equal(3, second.Length);
                for (int i = 0; i < 3; i++)
                {
                    Assert.InRange(all[i], -400, -100);
                    // The power sum in dB is 10·log10(10^(a/10) + 10^(b/10)); two products at -300
                    // dB each sum to about -296.99 dB.
                    Assert.Equal(all[i], 10 * Math.Log10(Math.Pow(10, second[i] / 10) + Math.Pow(10, third[i] / 10)), 0.05);
                }
            }
        }
    }
}
