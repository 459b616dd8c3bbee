/*
 * Tests MultitoneSignal tone handling and the multitone context. Tones snap to FFT bins and follow
 * a new sample rate, signal choices notify and survive a project round trip, and crosstalk tones
 * are those found on one channel only. The constructor starts a fresh OmManager for each test,
 * because the context tests add contexts to its statebase.
 */
using System;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using Xunit;

namespace DalleVex.FenmeVio.State.Tests
{
    public class MultitoneTests
    {
        public MultitoneTests()
        {
            OmManager.Initialize(null);
        }

        /// <summary>
        /// Builds a two-channel 48000 Hz, 1024-point signal with no tones, then sets the given
        /// frequencies at amplitude 1 and phase 0 on it.
        /// </summary>
        private static MultitoneSignal Signal(params double[] freq)
        {
            var ones = Array.ConvertAll(freq, f => 1.0);
            return new MultitoneSignal(48000, 1024, new ToneDefinition[][] { new ToneDefinition[0], new ToneDefinition[0] })
                .ChangeTones(MultitoneSignal.CreateTones(freq, ones, new double[freq.Length]));
        }

        [Fact]
        public void TonesSnapToFftBinsAndFollowTheSampleRate()
        {
            // Bins here are 48000 / 1024 = 46.875 Hz wide.
            MultitoneSignal signal = Signal(1000, 990, 0, 30000);

            // 1000 and 990 Hz share bin 21 (984.375 Hz); DC and tones above Nyquist are dropped.
            Assert.Equal(new[] { 21 }, signal.GetToneBins(0));
            Assert.Equal(984.375, signal.Tones[1][0].Frequency);
            // A single tone has the crest factor of a sine, sqrt(2).
            Assert.Equal(Math.Sqrt(2), signal.CrestFactorA, 6);

            string warning;
            // At 44100 Hz a bin is about 43.07 Hz, so 984.375 Hz moves to bin 23 (984.375 / 43.07
            // ≈ 22.86) and the tone becomes 23 × 44100 / 1024 ≈ 990.5 Hz. The move is reported
            // through warning.
            MultitoneSignal other = signal.ChangeSampleRate(44100, out warning);
            Assert.NotNull(warning);
            Assert.Equal(new[] { 23 }, other.GetToneBins(0));
            Assert.Equal(23 * 44100 / 1024.0, other.Tones[0][0].Frequency, 9);
            // 1000 is refused as a new length.
            Assert.Throws<ArgumentOutOfRangeException>(() => signal.ChangeLength(1000, out warning));
        }

        [Fact]
        public void MultitoneSettingsChangeNotifyAndRoundTripThroughTheProject()
        {
            var context = MeterContextTests.AddContext<MultitoneContext>(MeasurementType.MultitoneAnalyzer);
            int toneEvents = 0;
            context.MeasuredToneFrequenciesChanged += (s, e) => toneEvents++;
            Assert.False(context.Settings.LevelTrigger.TriggerLevel.IsActive());

            // Together with SelectSignal below, these changes raise the tone event twice in all.
            OmManager.Instance.CommitMultipleChanges(new StatebaseChange[]
            {
                new ScalarChange(context.Settings.TriggerType, MultitoneTriggerType.Level),
                new ScalarChange(context.Settings.SelectedSignal, Signal(1000, 2000)),
            });
            context.SelectSignal(MultitoneSignalType.Multitone_5, null);
            // The generator's choice is kept apart from the analyzer's: the read-back finds
            // Multitone_3 for the generator and Multitone_5 for the analyzer.
            context.Generator.SelectSignal(MultitoneSignalType.Multitone_3, null);

            // Choosing a signal sets the tones the analyzer expects: those of the built-in signal.
            Assert.Equal(2, toneEvents);
            // The level trigger setting, inactive at the start, becomes active once TriggerType is
            // Level.
            Assert.True(context.Settings.LevelTrigger.TriggerLevel.IsActive());
            MultitoneSignal five = MultitoneKnownSignalTable.GetSignal(MultitoneSignalType.Multitone_5);
            Assert.Equal(five.Tones[0].Select(t => t.Frequency), context.GetMeasuredToneFrequencies(false));
            Assert.Equal(5, five.Tones[0].Length);
            string written = MeterContextTests.Write();

            // The project written after reading must equal the one written before.
            Assert.Equal(written, MeterContextTests.ReadBack(written));
            var read = Assert.IsType<MultitoneContext>(OmManager.Instance.Statebase.SignalPaths[0].Contexts[1]);
            Assert.Equal(MultitoneTriggerType.Level, read.Settings.TriggerType.Value);
            Assert.Equal(MultitoneSignalType.Multitone_5, read.Settings.MultitoneSettings.Signal.Value);
            // Reading back yields the very table instance of the built-in signal, not an equal
            // copy.
            Assert.Same(five, read.Settings.SelectedSignal.Value);
            Assert.Equal(MultitoneSignalType.Multitone_3, read.Generator.MultitoneSettings.Signal.Value);
            // Of the five flags, the fourth alone turns the result from true to false here.
            Assert.True(MultitoneContext.SrcDefault(false, false, true, false, false));
            Assert.False(MultitoneContext.SrcDefault(false, false, true, true, false));
        }

        [Fact]
        public void CrosstalkTonesAreTheTonesOnOneChannelOnly()
        {
            var context = MeterContextTests.AddContext<MultitoneContext>(MeasurementType.MultitoneAnalyzer);
            // Frequencies come first for channel 0 and channel 1, then amplitudes, then phases.
            // Channel 0 holds 93.75 and 187.5 Hz, and channel 1 holds 93.75 and 281.25 Hz.
            var tones = MultitoneSignal.CreateTones(new[] { 93.75, 187.5 }, new[] { 93.75, 281.25 }, new[] { 1.0, 1 }, new[] { 1.0, 1 }, new[] { 0.0, 0 }, new[] { 0.0, 0 });
            var signal = new MultitoneSignal(48000, 1024, tones, 1);
            context.Settings.SelectedSignal.Value = signal;

            // The tones on only one channel are 187.5 and 281.25 Hz; with true, only the shared
            // 93.75 Hz is measured.
            Assert.Equal(new[] { 187.5, 281.25 }, context.GetCrosstalkTones());
            Assert.Equal(new[] { 93.75 }, context.GetMeasuredToneFrequencies(true));
            MultitoneSignal plain = signal.RemoveCrosstalk();
            Assert.Equal(0, plain.NumCrosstalkTones);
            // Channel 1 keeps only its shared tone.
            Assert.Equal(new[] { 93.75 }, plain.Tones[1].Select(t => t.Frequency));
        }
    }
}
