using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModel.Results;
using Xunit;

namespace DalleVex.FenmeVio.UserModel.Tests
{
    /// <summary>Measurements added from the menu read what their generator plays, looped back by the stand-in, as its signal type and levels set it.</summary>
    public class GeneratorSignalTests
    {
        /// <summary>
        /// Takes the measurement the item holds and reads one result type, in one unit, for one
        /// channel, which is channel 0 unless given.
        /// </summary>
        private static double Reading(MeasurementContextItemProxy item, MeasurementResultType type, string unit, int channel = 0)
        {
            return MeterReadingTests.Reading(item.GetMeasurement(true), type, unit, channel);
        }

        [Fact]
        public void ASignalAnalyzerOfTheGeneratorsSquareShowsItsOddHarmonics()
        {
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.SignalAnalyzer);
            var context = (SignalAnalyzerContext)item.ContextRecord;
            // 48000 points give 1 Hz bins at the 48 kHz rate the indices below rely on, so
            // levels[1000] is the 1 kHz bin and levels[3000] is the third harmonic.
            context.Settings.FftLength.Value = 48000;
            context.Generator.GeneratorType.Value = SquarewaveGeneratorType.Square;
            context.Generator.On.Value = true;
            context.Generator.Ampl.Amplitude[0].Value = 0.4;

            item.Run();

            // A square of 0.4 V rms (peak 0.4 V) at 1 kHz: its fundamental 4/pi of it, no even harmonics, the third a third of the fundamental.
            double[] levels = ((AppendedGraphResultBase)item.GetMeasurement(true).ResultCollection[MeasurementResultType.FFTSpectrum]).GetYValues(0, -1, "V");
            // Worked: 4/pi × 0.4 = 0.509 V peak for the fundamental, and ÷√2 that is 0.360 V rms,
            // checked to three decimals.
            Assert.Equal(4 / Math.PI * 0.4 / Math.Sqrt(2), levels[1000], 3);
            Assert.True(levels[2000] < 1e-6);
            // The third harmonic of an ideal square is a third of the fundamental, 0.333, inside
            // the 0.33 to 0.34 window.
            Assert.InRange(levels[3000] / levels[1000], 0.33, 0.34);
        }

        [Fact]
        public void ALevelMeterReadsTheGeneratorsSineBurstOnForItsCyclesAndAtItsLowLevelBetween()
        {
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.LevelAndGain);
            var generator = ((LevelAndGainContext)item.ContextRecord).Generator;
            generator.GeneratorType.Value = SquarewaveGeneratorType.SineBurst;
            generator.BurstCyclesOn.Value = 2;
            generator.BurstCylesInterval.Value = 10;
            // The low level is a ratio of the amplitude: 0.1 × 0.4 V = 0.04 V between bursts,
            // which is a power ratio of 0.01.
            generator.BurstLowLevel.Value = 0.1;
            generator.On.Value = true;
            generator.Ampl.Amplitude[0].Value = 0.4;

            item.Run();

            // 2 of every 10 cycles at 0.4 V, the other 8 at 0.04 V.
            Assert.Equal(0.4 * Math.Sqrt((2 + 8 * 0.01) / 10), Reading(item, MeasurementResultType.RmsLevelAcPlusDcMeter, "V"), 4);
            // The peak comes only from the on cycles: a 0.4 V rms sine peaks at 0.566 V.
            Assert.Equal(0.4 * Math.Sqrt(2), Reading(item, MeasurementResultType.PeakLevelMeter, "V"), 4);
        }

        [Fact]
        public void AMaxOutputBurstMeasurementRegulatesTheStandardToneBurstItsGeneratorPlaysToItsTarget()
        {
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.MaxOutputBurst);
            var context = (MaxOutputBurstContext)item.ContextRecord;
            context.Generator.BurstSignalType.Value = BurstSignalType.Burst50Hz_20dB;
            context.Generator.On.Value = true;
            context.Settings.RegulationSettings.Target.Value = RegulationTarget.RmsLevel;
            context.Settings.RegulationSettings.TargetValue.Value = 0.2;

            item.Run();

            // The first 0.1 s of the burst: a cycle of 50 Hz (20 ms) at the generator's level, then 80 ms 20 dB down, read at 0.2 V.
            Assert.Equal(0.2, Reading(item, MeasurementResultType.RmsLevelAcPlusDcMeter, "V"), 4);
            // Worked: mean power over the 0.1 s is (0.02 + 0.0008) / 0.1 = 0.208 of full, so the
            // generator level is 0.2 / 0.456 = 0.439 V.
            Assert.Equal(0.2 / Math.Sqrt((0.02 + 0.08 * 0.01) / 0.1), Reading(item, MeasurementResultType.GeneratorLevelMeter, "V"), 3);
        }

        [Fact]
        public void AMaxOutputMeasurementRegulatesItsGeneratorUntilTheTargetChannelReadsTheTarget()
        {
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.MaxOutput);
            var context = (MaxOutputContext)item.ContextRecord;
            context.Generator.GeneratorType.Value = SquarewaveGeneratorType.SineDual;
            context.Generator.Frequency2.Variable.Value = 3000;
            context.Generator.DualSineAmplRatio.Value = 0.5;
            context.Generator.On.Value = true;
            RegulationSettingsKind regulation = context.Settings.RegulationSettings;
            regulation.Target.Value = RegulationTarget.RmsLevel;
            regulation.TargetValue.Value = 0.3;
            // Regulating on the lowest measured value makes Ch2, which sits at half the level, the
            // channel that must reach 0.3 V.
            regulation.TargetChannelType.Value = RegulationTargetChannel.LowestMeasuredValue;

            item.Run();

            // Ch2 plays signal B at half the level: it reads 0.3 V with the generator at 0.6 V.
            Assert.Equal(0.6, Reading(item, MeasurementResultType.GeneratorLevelMeter, "V"), 3);
            Assert.Equal(0.6, Reading(item, MeasurementResultType.LevelMeter, "V", 0), 3);
            Assert.Equal(0.3, Reading(item, MeasurementResultType.LevelMeter, "V", 1), 4);

            // The looped-back sine never distorts to 1 % THD+N up to the maximum level.
            regulation.Target.Value = RegulationTarget.ThdNRatio;
            regulation.TargetValue.Value = 0.01;
            // The run throws instead of returning, and its error code is the one for THD+N ratio
            // regulation.
            Assert.Equal(APError.SetGeneratorLevelForTargetTHDNRatioFailed, Assert.Throws<APException>(() => item.Run()).ErrorCode);
        }

        [Fact]
        public void ARegulatedFrequencySweepRegulatesTheGeneratorLevelAtEachStep()
        {
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.RegulatedFrequencySweep);
            var context = (RegulatedFrequencySweepContext)item.ContextRecord;
            context.Settings.SweepParams.From.Value = 100;
            context.Settings.SweepParams.To.Value = 10000;
            context.Settings.SweepParams.Points.Value = 3;
            context.Settings.RegulationSettings.Target.Value = RegulationTarget.RmsLevel;
            context.Settings.RegulationSettings.TargetValue.Value = 0.1;
            // Readings pass through the A-weighting filter, so the regulation has to make up its
            // loss at each frequency.
            context.WeightingFilter.Value = WeightingFilterType.wt_A;
            context.Generator.On.Value = true;

            item.Run();

            // Each step reads 0.1 V A-weighted: the generator plays 19.1 dB more at 100 Hz, 0 dB at 1 kHz and 2.5 dB more at 10 kHz.
            Assert.All(XyResultRunTests.Graph(item, MeasurementResultType.LevelVsFrequency).GetYValues(0, -1, "V"), v => Assert.Equal(0.1, v, 4));
            double[] generator = XyResultRunTests.Graph(item, MeasurementResultType.GeneratorLevelVsFrequency).GetYValues(0, -1, "V");
            // The level ratio becomes dB as 20·log10. The windows allow ±0.1 dB around 19.1 dB
            // here and around 2.5 dB at the last step, and the middle step needs no boost.
            Assert.InRange(20 * Math.Log10(generator[0] / 0.1), 19.0, 19.2);
            Assert.Equal(0.1, generator[1], 4);
            Assert.InRange(20 * Math.Log10(generator[2] / 0.1), 2.4, 2.6);
        }

        [Fact]
        public void TheDualAndVariablePhaseSinesPlaySignalBOnTheOutputsItsMappingsGiveIt()
        {
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.InterchannelPhase);
            var generator = ((InterchannelPhaseContext)item.ContextRecord).Generator;
            generator.GeneratorType.Value = SquarewaveGeneratorType.SineVarPhase;
            // Ch2 plays the sine shifted by 30 degrees and is read on channel index 1 against Ch1.
            generator.PhaseOffset.Value = 30;
            generator.On.Value = true;
            item.Run();
            Assert.Equal(30, Reading(item, MeasurementResultType.PhaseMeter, "deg", 1), 3);

            // The second sine at half the level on Ch2, which its gain is against.
            MeasurementContextItemProxy level = MeterReadingTests.Add(MeasurementType.LevelAndGain);
            var dual = ((LevelAndGainContext)level.ContextRecord).Generator;
            dual.GeneratorType.Value = SquarewaveGeneratorType.SineDual;
            dual.Frequency2.Variable.Value = 3000;
            dual.DualSineAmplRatio.Value = 0.5;
            dual.On.Value = true;
            dual.Ampl.Amplitude[0].Value = 0.4;
            level.Run();
            Assert.Equal(0.4, Reading(level, MeasurementResultType.LevelMeter, "V", 0), 4);
            Assert.Equal(0.2, Reading(level, MeasurementResultType.LevelMeter, "V", 1), 4);
            // A gain of 0 dB at 0.2 V shows that Ch2's gain is taken against signal B's 0.2 V, not
            // against the 0.4 V level set.
            Assert.Equal(0, Reading(level, MeasurementResultType.GainMeter, "dB", 1), 3);
        }

        [Fact]
        public void ADcLevelMeterReadsTheGeneratorsOffset()
        {
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.DCLevel);
            var generator = ((DCLevelContext)item.ContextRecord).Generator;
            // The offset is per channel: element 0 sets the DC that the meter reads on channel 0.
            generator.Ampl.Offset[0].Value = 0.1;
            generator.On.Value = true;

            item.Run();

            Assert.Equal(0.1, Reading(item, MeasurementResultType.DcLevelMeter, "V"), 4);
        }

        [Fact]
        public void ALevelMeterReadsTheWaveformFileTheGeneratorPlaysAtItsLevel()
        {
            string file = Path.Combine(Path.GetTempPath(), "generator-" + Guid.NewGuid() + ".wav");
            try
            {
                // Peaks of half and a quarter of full scale; full scale plays at the level's peak.
                MeterReadingTests.WriteWave(file, t => 0.5 * Math.Sin(2 * Math.PI * 1000 * t), t => 0.25 * Math.Sin(2 * Math.PI * 2000 * t));
                MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.LevelAndGain);
                var measurement = (LevelAndGainMeasurement)item.GetMeasurement(true);
                ((BaseSineGenerator)measurement.Generator).LoadWaveformFile(file);
                var generator = ((LevelAndGainContext)item.ContextRecord).Generator;
                generator.On.Value = true;
                generator.Ampl.Amplitude[0].Value = 0.4;

                item.Run();

                // Worked: 0.4 V rms puts full scale at a 0.566 V peak. Half of that peaks at 0.283
                // V, which is 0.2 V rms, and the quarter-scale channel gives 0.1 V.
                Assert.Equal(0.2, Reading(item, MeasurementResultType.LevelMeter, "V", 0), 4);
                Assert.Equal(0.1, Reading(item, MeasurementResultType.LevelMeter, "V", 1), 4);
            }
            finally
            {
                // Runs whether or not the assertions pass, so the temporary file does not outlive
                // the test.
                File.Delete(file);
            }
        }

        /// <summary>A 1 kHz sine of peak 0.5.</summary>
        private static readonly Func<double, double> HalfScaleSine = t => 0.5 * Math.Sin(2 * Math.PI * 1000 * t);

        /// <summary>A measurement of <paramref name="type"/> run with its generator on at 0.4 V, playing a WAV file of <paramref name="count"/> samples at <paramref name="rate"/> of <paramref name="wave"/> as <paramref name="set"/> sets its file settings (and the measurement's).</summary>
        private static MeasurementContextItemProxy RunFile(MeasurementType type, double rate, int count, Func<double, double> wave, Action<ArbWfmSettings, MeasurementContextKind> set)
        {
            string file = Path.Combine(Path.GetTempPath(), "generator-" + Guid.NewGuid() + ".wav");
            try
            {
                // The file lasts count / rate seconds: 4410 samples at 44100 Hz is 0.1 s, and 480
                // at 48000 Hz is 10 ms.
                MeterReadingTests.WriteWave(file, rate, count, wave);
                MeasurementContextItemProxy item = MeterReadingTests.Add(type);
                ((BaseSineGenerator)item.GetMeasurement(true).BaseGenerator).LoadWaveformFile(file);
                // The generator is found by its child name, so any context whose child named
                // Generator is of this kind works here.
                var generator = (SquareGeneratorKind)item.ContextRecord.GetChild("Generator");
                set(generator.ArbWfmSettings, item.ContextRecord);
                generator.On.Value = true;
                generator.Ampl.Amplitude[0].Value = 0.4;
                item.Run();
                return item;
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void AWaveformFileOfAnotherRateIsResampledToTheOutputsRateAndPlaysAtItsOwnSpeed()
        {
            // 0.1 s of 1 kHz at 44.1 kHz: taken at the nearest sample time it would spread spurs about -40 dB down, played at 48 kHz it would peak at 1088 Hz.
            MeasurementContextItemProxy item = RunFile(MeasurementType.SignalAnalyzer, 44100, 4410, HalfScaleSine, (settings, context) => ((SignalAnalyzerContext)context).Settings.FftLength.Value = 48000);

            double[] levels = ((AppendedGraphResultBase)item.GetMeasurement(true).ResultCollection[MeasurementResultType.FFTSpectrum]).GetYValues(0, -1, "V");
            // Half scale at 0.4 V plays 0.2 V rms, and it falls in bin 1000 only if the file is
            // played at its own speed.
            Assert.Equal(0.2, levels[1000], 4);
            // Every bin more than two away from 1 kHz must stay under 10 µV, which spurs from
            // nearest-sample playback would break.
            Assert.True(levels.Where((v, k) => Math.Abs(k - 1000) > 2).Max() < 1e-5);
        }

        [Fact]
        public void AWaveformFilePlayedBitExactPlaysItsSamplesWithoutTheGeneratorsLevel()
        {
            MeasurementContextItemProxy item = RunFile(MeasurementType.LevelAndGain, 48000, 4800, HalfScaleSine, (settings, context) => settings.BitExact.Value = true);

            // 0.5/√2 ≈ 0.354 is the file's own RMS; scaled by the 0.4 V level it would have read
            // 0.2.
            Assert.Equal(0.5 / Math.Sqrt(2), Reading(item, MeasurementResultType.RmsLevelAcPlusDcMeter, "V"), 4);
        }

        [Fact]
        public void AWaveformFileThatDoesNotLoopPlaysItsRepeatCountTimesThenSilence()
        {
            // 10 ms of the file three times, then silence, over the 0.1 s read.
            MeasurementContextItemProxy item = RunFile(MeasurementType.LevelAndGain, 48000, 480, HalfScaleSine, (settings, context) =>
            {
                settings.LoopWfm.Value = false;
                settings.RepeatWfmCount.Value = 3;
            });

            // Worked: 30 ms of 0.2 V rms within 100 ms gives 0.2 × √0.3 ≈ 0.110 V.
            Assert.Equal(0.2 * Math.Sqrt(0.3), Reading(item, MeasurementResultType.RmsLevelAcPlusDcMeter, "V"), 4);
        }

        [Fact]
        public void AWaveformFilePlaysFromItsStartOffsetSetInSeconds()
        {
            // Half scale for the first 50 ms, a quarter after: from 50 ms on it plays a quarter of 0.4 V.
            MeasurementContextItemProxy item = RunFile(MeasurementType.LevelAndGain, 48000, 4800, t => (t < 0.05 ? 0.5 : 0.25) * Math.Sin(2 * Math.PI * 1000 * t),
                (settings, context) => settings.StartOffsetInSeconds.Value = 0.05);

            // Only the quarter-scale part plays: a quarter of the 0.566 V peak is 0.141 V peak, or
            // 0.1 V rms.
            Assert.Equal(0.1, Reading(item, MeasurementResultType.RmsLevelAcPlusDcMeter, "V"), 4);
        }

        [Fact]
        public void AMultitoneGeneratorSetToAWaveformFilePlaysTheFile()
        {
            string file = Path.Combine(Path.GetTempPath(), "generator-" + Guid.NewGuid() + ".wfm");
            try
            {
                MeterReadingTests.WriteWave(file, t => 0.5 * Math.Sin(2 * Math.PI * 1000 * t));
                SignalPathProxy path = MeterReadingTests.NewProjectPath();
                // Inserting at an index equal to the count appends, so the last item is the one
                // just inserted.
                path.Insert(path.SignalPathRecord.Contexts.Count, MeasurementType.MultitoneAnalyzer);
                MeasurementContextItemProxy item = path.MeasurementContextItems.Last();
                ((MultitoneGenerator)item.GetMeasurement(true).BaseGenerator).LoadWaveformFile(file);
                var generator = ((MultitoneContext)item.ContextRecord).Generator;
                generator.On.Value = true;
                generator.Ampl.Amplitude[0].Value = 0.4;

                item.Run();

                // Full scale at the level's peak: the file's 0.5 of it is 0.2 V rms (its tones played 0.4 V).
                Assert.Equal(MultitoneGeneratorType.File, generator.GeneratorType.Value);
                Assert.Equal(0.2, Reading(item, MeasurementResultType.TotalRmsLevelMeter, "V"), 4);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ASquareGeneratorsReportNamesItsFrequencyAgainOnceItLeavesTheBurstTypes()
        {
            // A generator that offers the square and its burst, on a measurement's signal path setup.
            MeasurementContextKind context = MeterReadingTests.Add(MeasurementType.SignalAnalyzer).ContextRecord;
            var kind = new SquareGeneratorKind("Generator", new[] { SquarewaveGeneratorType.Square, SquarewaveGeneratorType.Square_Burst });
            // The constructor is not public, so the generator is built through reflection from the
            // context, the kind and a null third argument.
            var generator = (SquareWithArbGenerator)Activator.CreateInstance(typeof(SquareWithArbGenerator),
                BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { context, kind, null }, null);

            kind.GeneratorType.Value = SquarewaveGeneratorType.Square_Burst;
            // While the burst type is set, the report carries a Period field.
            Assert.Contains(nameof(ReportLabel.Period), ReportFields(generator));
            kind.GeneratorType.Value = SquarewaveGeneratorType.Square;
            string[] fields = ReportFields(generator);

            Assert.Contains(nameof(ReportLabel.Frequency), fields);
            // Switching back must both bring Frequency back and drop Period, so a burst field left
            // behind fails here.
            Assert.DoesNotContain(nameof(ReportLabel.Period), fields);
        }

        [Fact]
        public void AWaveformFilesReportGivesItsDtsRateAndItsDtsXTransmitMode()
        {
            string file = Path.Combine(Path.GetTempPath(), "generator-" + Guid.NewGuid() + ".wav");
            try
            {
                MeterReadingTests.WriteWave(file, HalfScaleSine);
                var generator = (BaseSineGenerator)MeterReadingTests.Add(MeasurementType.LevelAndGain).GetMeasurement(true).BaseGenerator;
                generator.LoadWaveformFile(file);
                generator.InternalWaveformSettings.DtsTransmitRate = DtsTransmitRate.FourX;
                generator.InternalWaveformSettings.DtsXTransmitMode = DtsXPackMode.OneX_6Mbps;

                // Both values come from settings named DtsOutputRate; the array comparison needs
                // exactly two of them, rate first and then mode.
                Assert.Equal(new[] { "FourX", "OneX_6Mbps" }, ReportFields(generator, "Settings/Setting[@FieldName='DtsOutputRate']/@Value"));
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>The field names (or the attributes at <paramref name="path"/>) of the settings the generator writes to a report, in report order.</summary>
        private static string[] ReportFields(GenericBaseGenerator generator, string path = "Settings/Setting/@FieldName")
        {
            var document = new XmlDocument();
            // The report section writes into this element, and the XPath below is evaluated from
            // it.
            XmlElement node = document.CreateElement("Generator");
            document.AppendChild(node);
            var section = new TextReportSection(string.Empty, "Generator", ReportSectionType.Measurement);
            // The generator first adds its settings to the section, then the section writes them
            // as XML under node with all contents included.
            generator.SerializeReportSettings(section);
            section.SerializeReportData(new XmlProtectedDocument(document), false, ReportContents.All, node);
            // Each selected node is an attribute, so its Value is a field name or a setting value,
            // in document order.
            return node.SelectNodes(path).Cast<XmlNode>().Select(field => field.Value).ToArray();
        }
    }
}
