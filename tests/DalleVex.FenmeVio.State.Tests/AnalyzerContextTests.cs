/*
 * Checks settings of the signal analyzer and delay contexts. A batch of changes is applied in one
 * commit, derived flags follow, and the project round-trips through XML. The MeterContextTests
 * helpers add a context, write the state as text and read that text back.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using Xunit;

namespace DalleVex.FenmeVio.State.Tests
{
    public class AnalyzerContextTests
    {
        public AnalyzerContextTests()
        {
            OmManager.Initialize(null);
        }

        [Fact]
        public void SignalAnalyzerSettingsChangeNotifyAndRoundTripThroughTheProject()
        {
            var context = MeterContextTests.AddContext<SignalAnalyzerContext>(MeasurementType.SignalAnalyzer);
            SignalAnalyzerSettingsKind settings = context.Settings;
            int triggerEvents = 0;
            settings.GeneratorTriggerActive.ValueChanged += (s, e) => triggerEvents++;
            Assert.False(settings.LevelTrigger.TriggerLevel.IsActive());

            // A batch applies its changes in order, so TriggerType ends as Generator, and the test
            // expects GeneratorTriggerActive to notify only once.
            OmManager.Instance.CommitMultipleChanges(new StatebaseChange[]
            {
                new ScalarChange(settings.TriggerType, TriggerType.Level),
                new ScalarChange(settings.TriggerType, TriggerType.Generator),
                new ScalarChange(settings.FftLength, 32768),
                new ScalarChange(settings.NestedSweepSettings.Source2, NestedSweepParameterType.Switcher),
                new ScalarChange(context.FileAnalysisSettings.WaveFilePaths[1], "b.wav"),
            });

            Assert.Equal(1, triggerEvents);
            Assert.True(settings.SynchronousAveragingValid.Value);
            Assert.True(context.NestedSweepSettings.SwitcherSettingsActive.Value);
            // Writing index 1 grew the list to two, with an empty first entry, as the FileNames
            // check below confirms.
            Assert.Equal(2, context.FileAnalysisSettings.WaveFilePaths.Count);
            Assert.True(context.FileAnalysisSettings.WavefilePathsActive.Value);
            string written = MeterContextTests.Write();

            // Reading the text back and writing again must give identical text.
            Assert.Equal(written, MeterContextTests.ReadBack(written));
            // The added context reads back at index 1 of the first signal path's contexts.
            var read = Assert.IsType<SignalAnalyzerContext>(OmManager.Instance.Statebase.SignalPaths[0].Contexts[1]);
            Assert.Equal(TriggerType.Generator, read.Settings.TriggerType.Value);
            Assert.Equal(32768, read.Settings.FftLength.Value);
            Assert.True(read.Settings.GeneratorTriggerActive.Value);
            Assert.True(read.NestedSweepSettings.SwitcherSettingsActive.Value);
            Assert.Equal(new[] { "", "b.wav" }, read.FileAnalysisSettings.WaveFilePaths.FileNames);
        }

        [Fact]
        public void RecordingSettingsCountOnlyWhileRecording()
        {
            var context = MeterContextTests.AddContext<DelayContext>(MeasurementType.DutDelay);
            // The recording file name does not count until recording to file is turned on.
            Assert.False(context.RecordFileSettings.RecordingFileName.IsActive());

            context.RecordFileSettings.RecordToFile.Value = true;
            // Making start unavailable must also clear StartActive.
            context.Settings.StartAvailable.Value = false;

            Assert.True(context.RecordFileSettings.RecordingFileName.IsActive());
            Assert.False(context.Settings.StartActive.Value);
        }
    }
}
