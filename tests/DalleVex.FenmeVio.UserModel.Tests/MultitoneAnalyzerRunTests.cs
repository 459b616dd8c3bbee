/*
 * Runs the multitone analyzer, either on the demo loopback or on two-channel sample files
 * synthesized from the selected signal's tone definitions, and checks its results against values
 * computed from those same tones. The results checked are tone levels, gain, phase, crosstalk,
 * TD+N, signal-to-noise ratio and frequency shift. Inserted gives every test a new project path
 * with the analyzer appended, just as the API's Insert adds a measurement of a given type. Period
 * builds the samples, and AnalyzeTonesWithNoise adds one tone off the tone list. Samples are
 * analyzed with XyResultRunTests.AnalyzeFile, and graphs are read with XyResultRunTests.Graph.
 */
using System;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModelServices;
using Xunit;

namespace DalleVex.FenmeVio.UserModel.Tests
{
    /// <summary>A multitone analyzer inserted in a new project's signal path, as the API inserts a measurement of its type, on the stand-in's loopback.</summary>
    public class MultitoneAnalyzerRunTests
    {
        /// <summary>A multitone analyzer inserted in a new project's signal path.</summary>
        private static MeasurementContextItemProxy Inserted()
        {
            SignalPathProxy path = MeterReadingTests.NewProjectPath();
            // Insert at Contexts.Count appends, so Last() is the analyzer just inserted.
            path.Insert(path.SignalPathRecord.Contexts.Count, MeasurementType.MultitoneAnalyzer);
            return path.MeasurementContextItems.Last();
        }

        /// <summary>
        /// <paramref name="periods"/> periods of <paramref name="tones"/> at <paramref name="scale"/> of their amplitudes (V rms),
        /// <paramref name="delay"/> samples late, at the signal's rate (each tone at <paramref name="speed"/> times its frequency).
        /// </summary>
        private static double[] Period(MultitoneSignal signal, ToneDefinition[] tones, double scale, int delay = 0, int periods = 1, double speed = 1)
        {
            // Sample n is the sum over the tones of scale·A·√2·cos(2π·f·speed·(n−delay)/rate +
            // phase·π/180), where √2 turns the rms amplitude into a peak. The length covers whole
            // signal periods. For example, a delay of 1 at 48 kHz puts a 1 kHz tone 7.5° behind.
            return Enumerable.Range(0, signal.Length * periods).Select(n => tones.Sum(t =>
                scale * t.Amplitude * Math.Sqrt(2) * Math.Cos(2 * Math.PI * t.Frequency * speed * (n - delay) / signal.SampleRate + t.Phase * Math.PI / 180))).ToArray();
        }

        [Fact]
        public void TheLoopedBackMultitoneReadsEachToneAtItsShareOfTheGeneratorsLevelWithFlatGainAndNoDeviation()
        {
            MeasurementContextItemProxy item = Inserted();
            var context = (MultitoneContext)item.ContextRecord;
            context.Generator.On.Value = true;
            // The generator level is 0.4 V rms.
            context.Generator.Ampl.Amplitude[0].Value = 0.4;

            item.Run();

            // The default signal's 32 tones of equal amplitude share the generator's 0.4 V rms.
            AppendedGraphResultBase level = XyResultRunTests.Graph(item, MeasurementResultType.LevelVsFrequency);
            double[] frequencies = level.GetXValues(0, -1, "Hz");
            Assert.Equal(32, frequencies.Length);
            Assert.InRange(frequencies.First(), 19, 21);
            Assert.InRange(frequencies.Last(), 19900, 20100);
            // 32 equal tones that share 0.4 V rms are each 0.4/√32 ≈ 0.0707 V, because the rms of
            // the sum is √32 times the rms of one tone.
            Assert.All(level.GetYValues(1, -1, "V"), v => Assert.Equal(0.4 / Math.Sqrt(32), v, 6));
            // On the loopback, gain must be flat at 0 dB and phase at 0 degrees for every tone.
            Assert.All(XyResultRunTests.Graph(item, MeasurementResultType.GainVsFrequency).GetYValues(0, -1, "dB"), v => Assert.Equal(0, v, 6));
            Assert.All(XyResultRunTests.Graph(item, MeasurementResultType.PhaseVsFrequency).GetYValues(1, -1, "deg"), v => Assert.Equal(0, v, 6));
            // The tone meters read through the API's interfaces: the tones' rms, the highest tone, and TD+N against the tones.
            var analyzer = (IMultitoneAnalyzerMeasurement)item.GetMeasurement(true);
            // The tones' combined rms is the generator's 0.4 V. Since all tones are equal, the
            // highest tone equals any one tone.
            Assert.All(analyzer.ToneRmsLevel.GetValues("V"), v => Assert.Equal(0.4, v, 6));
            Assert.All(analyzer.MaximumToneLevel.GetValues("V"), v => Assert.Equal(0.4 / Math.Sqrt(32), v, 6));
            var deviation = (MeterResult)item.GetMeasurement(true).ResultCollection[MeasurementResultType.DeviationMeter];
            Assert.All(deviation.GetValues().GetValues("dB"), v => Assert.Equal(0, v, 6));
            // A TD+N between −400 and −100 dB means almost nothing but the tones came back.
            Assert.All(analyzer.TotalDistortionPlusNoiseRatio.GetValues("dB"), v => Assert.InRange(v, -400, -100));
        }
    
        [Fact]
        public void AFilesCrosstalkTonesReadTheirLevelOnTheChannelThatDoesNotPlayThemAgainstTheOneThatDoes()
        {
            MeasurementContextItemProxy item = Inserted();
            var context = (MultitoneContext)item.ContextRecord;
            MultitoneSignal signal = context.Settings.SelectedSignal.Value.CreateCrosstalkTonesAtSpecificFrequency(1000);
            context.Settings.SelectedSignal.Value = signal;
            // The tone is the one in channel 1's list whose frequency is missing from channel 2's
            // list. Single throws unless there is exactly one such tone.
            ToneDefinition onlyA = signal.Tones[0].Single(t => !signal.Tones[1].Any(b => b.Frequency == t.Frequency));
            ToneDefinition onlyB = signal.Tones[1].Single(t => !signal.Tones[0].Any(a => a.Frequency == t.Frequency));

            // Channel 1 plays tones A and hears B's crosstalk tone 60 dB down; channel 2 plays tones B and hears A's 40 dB down.
            BaseMeasurement measurement = XyResultRunTests.AnalyzeFile(item,
                Period(signal, signal.Tones[0], 0.01).Zip(Period(signal, new[] { onlyB }, 1e-5), (a, b) => a + b).ToArray(),
                Period(signal, signal.Tones[1], 0.01).Zip(Period(signal, new[] { onlyA }, 1e-4), (a, b) => a + b).ToArray());

            IToneCrosstalkMeterGraph meter = ((IMultitoneAnalyzerMeasurement)measurement).ToneCrosstalk;
            Assert.Equal(1, meter.CrosstalkToneCount);
            // Channel 1 hears B's tone at 1e-5 against its own tones at 0.01, so
            // 20·log10(1e-5/0.01) = −60 dB. Channel 2 hears A's tone at 1e-4, so
            // 20·log10(1e-4/0.01) = −40 dB.
            Assert.Equal(new[] { -60.0, -40.0 }, meter.GetValues("dB").Select(v => Math.Round(v, 2)));
            AppendedGraphResultBase graph = XyResultRunTests.Graph(item, MeasurementResultType.CrosstalkVsFrequency);
            // Each channel's crosstalk graph has one point, at the frequency of the tone only the
            // other channel plays.
            Assert.Equal(new[] { onlyB.Frequency }, graph.GetXValues(0, -1, "Hz"));
            Assert.Equal(new[] { onlyA.Frequency }, graph.GetXValues(1, -1, "Hz"));
            Assert.Equal(-60, graph.GetYValues(0, -1, "dB").Single(), 2);
            Assert.Equal(-40, graph.GetYValues(1, -1, "dB").Single(), 2);
        }

        [Fact]
        public void TheToneInterchannelPhaseMeterReadsThePickedTonesPhaseAgainstTheReferenceChannel()
        {
            MeasurementContextItemProxy item = Inserted();
            MultitoneSignal signal = ((MultitoneContext)item.ContextRecord).Settings.SelectedSignal.Value;

            IToneMeterGraph meter = ((IMultitoneAnalyzerMeasurement)item.GetMeasurement(true)).ToneInterchannelPhase;
            Assert.Equal(32, meter.ToneCount);
            // Tone 10 is picked before the analysis runs.
            meter.SelectedToneIndex = 10;

            // The second channel is a sample late: each tone f lies 360 f / 48 kHz degrees behind the first's.
            XyResultRunTests.AnalyzeFile(item, Period(signal, signal.Tones[0], 0.01), Period(signal, signal.Tones[1], 0.01, 1));

            // The test expects SelectedToneIndex to count tones in ascending order of frequency.
            double tone = signal.Tones[0].Select(t => t.Frequency).OrderBy(f => f).ElementAt(10);
            // The reference channel reads 0 degrees. The second channel reads −360·f/48000
            // degrees, for example −7.5 for a 1 kHz tone.
            Assert.Equal(new[] { 0, Math.Round(-360 * tone / 48000, 3) }, meter.GetValues("deg").Select(v => Math.Round(v, 3)));
        }

        /// <summary>A file of <paramref name="signal"/>'s tones at 0.01 of their amplitudes, a tone of 1 mV on the bin above the lowest tone's added on both channels.</summary>
        private static BaseMeasurement AnalyzeTonesWithNoise(MeasurementContextItemProxy item, MultitoneSignal signal)
        {
            // FrequencyToBin of the lowest tone plus one gives the next bin. Multiplying by
            // rate/length puts the added tone exactly on that bin's frequency; for example, rate
            // 48000 with length 4800 makes bin 3 fall at 30 Hz.
            int bin = MultitoneSignal.FrequencyToBin(signal.Tones[0].Min(t => t.Frequency), signal.SampleRate, signal.Length) + 1;
            // The added tone is 1 mV rms. It is passed to Period with scale 1, so it keeps that
            // level, and it is added on both channels, so both readings below are equal.
            var noise = new ToneDefinition { Frequency = bin * signal.SampleRate / signal.Length, Amplitude = 0.001 };
            return XyResultRunTests.AnalyzeFile(item,
                Period(signal, signal.Tones[0], 0.01).Zip(Period(signal, new[] { noise }, 1), (a, b) => a + b).ToArray(),
                Period(signal, signal.Tones[1], 0.01).Zip(Period(signal, new[] { noise }, 1), (a, b) => a + b).ToArray());
        }

        [Fact]
        public void TheTdPlusNRatioSetAgainstTheMaximumToneReadsWhatIsNotAToneAgainstTheHighestTone()
        {
            MeasurementContextItemProxy item = Inserted();
            MultitoneSignal signal = ((MultitoneContext)item.ContextRecord).Settings.SelectedSignal.Value;
            IRatioToneMeterGraph meter = ((IMultitoneAnalyzerMeasurement)item.GetMeasurement(true)).TotalDistortionPlusNoiseRatio;
            // The ratio type is set before the file is analyzed.
            meter.RatioType = MultitoneLevelRatioType.MaxLevel;

            AnalyzeTonesWithNoise(item, signal);

            double highest = 0.01 * signal.Tones[0].Max(t => t.Amplitude);
            // For example, a highest tone of 0.5 V scales to 0.005, and 20·log10(0.001/0.005) ≈
            // −13.979 dB.
            double expected = Math.Round(20 * Math.Log10(0.001 / highest), 3);
            Assert.Equal(new[] { expected, expected }, meter.GetValues("dB").Select(v => Math.Round(v, 3)));
        }

        [Fact]
        public void TheSignalToNoiseRatioReadsTheTonesRmsAgainstWhatIsNotATone()
        {
            MeasurementContextItemProxy item = Inserted();
            MultitoneSignal signal = ((MultitoneContext)item.ContextRecord).Settings.SelectedSignal.Value;

            BaseMeasurement measurement = AnalyzeTonesWithNoise(item, signal);

            // The tones' rms is 0.01·√(ΣA²), read against the 1 mV tone that is not one of the
            // signal's tones.
            double tones = 0.01 * Math.Sqrt(signal.Tones[0].Sum(t => t.Amplitude * t.Amplitude));
            double expected = Math.Round(20 * Math.Log10(tones / 0.001), 3);
            Assert.Equal(new[] { expected, expected }, ((IMultitoneAnalyzerMeasurement)measurement).SignalToNoiseRatio.GetValues("dB").Select(v => Math.Round(v, 3)));
        }

        [Fact]
        public void TheFrequencyShiftMeterReadsHowMuchFasterAFilePlaysTheTonesOverTwoPeriods()
        {
            MeasurementContextItemProxy item = Inserted();
            var context = (MultitoneContext)item.ContextRecord;
            // Two averages match the file's two periods.
            context.Settings.Averages.Value = 2;
            MultitoneSignal signal = context.Settings.SelectedSignal.Value;

            BaseMeasurement measurement = XyResultRunTests.AnalyzeFile(item,
                Period(signal, signal.Tones[0], 0.01, periods: 2), Period(signal, signal.Tones[1], 0.01, periods: 2, speed: 1.001));

            double[] percent = ((IMultitoneAnalyzerMeasurement)measurement).FrequencyShift.GetValues("%");
            Assert.Equal(0, percent[0], 4);
            // Channel 2 plays every tone 1.001 times faster, so it must read a 0.1 % shift, while
            // channel 1 reads 0.
            Assert.Equal(0.1, percent[1], 3);
        }
    }
}
