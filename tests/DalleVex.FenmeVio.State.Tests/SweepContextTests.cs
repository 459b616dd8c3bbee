/*
 * Checks the sweep measurement contexts: settings that notify and survive the project XML, the
 * generator EQ table and its validation, clipping of sweep ends, when the regulation channel is
 * active, and where jitter may apply. Each test starts from a freshly initialized manager and adds
 * its context through the MeterContextTests helpers. Where a round trip is checked, the test
 * compares the rewritten text and reads the context back from index 1 of the first signal path's
 * contexts.
 */
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using Xunit;

namespace DalleVex.FenmeVio.State.Tests
{
    public class SweepContextTests
    {
        public SweepContextTests()
        {
            OmManager.Initialize(null);
        }

        [Fact]
        public void SteppedFrequencySweepSettingsChangeNotifyAndRoundTripThroughTheProject()
        {
            var context = MeterContextTests.AddContext<SteppedFrequencySweepContext>(MeasurementType.SteppedFrequencySweep);
            SteppedFrequencySweepSettingsKind settings = context.Settings;
            int mismatchEvents = 0;
            settings.SignalMismatch.ValueChanged += (s, e) => mismatchEvents++;

            // After this one batch, the signal mismatch flag is on and has notified exactly once
            // for the whole batch.
            OmManager.Instance.CommitMultipleChanges(new StatebaseChange[]
            {
                new ScalarChange(settings.GeneratorSignalSettings.Signal, FrequencySweepSignalType.Freq_sweep_11),
                new ScalarChange(context.SweepParams.To, 50000.0),
                new ScalarChange(context.SweepParams.StepType, SweepStepType.ISO_R),
                new ScalarChange(context.PhaseRefChannel, 1),
            });

            Assert.True(settings.SignalMismatch.Value);
            Assert.Equal(1, mismatchEvents);
            // ISO_R is an allowed step type for a frequency sweep, while the clipping test below
            // shows a level sweep refuses it.
            Assert.True(context.SweepParams.IncludeStepType(SweepStepType.ISO_R));
            string written = MeterContextTests.Write();

            Assert.Equal(written, MeterContextTests.ReadBack(written));
            var read = Assert.IsType<SteppedFrequencySweepContext>(OmManager.Instance.Statebase.SignalPaths[0].Contexts[1]);
            Assert.Equal(FrequencySweepSignalType.Freq_sweep_11, read.Settings.GeneratorSignalSettings.Signal.Value);
            // 50000 reads back unchanged through ToClipped, so it lies inside the clip range.
            Assert.Equal(50000.0, read.SweepParams.ToClipped.Value);
            Assert.Equal(1, read.PhaseRefChannel.Value);
            Assert.True(read.Settings.SignalMismatch.Value);
        }

        [Fact]
        public void TheSteppedFrequencyGeneratorPlaysThroughAnEqThatIsWrittenAsAmplEq()
        {
            var context = MeterContextTests.AddContext<SteppedFrequencySweepContext>(MeasurementType.SteppedFrequencySweep);
            GenEqSettingsKind eq = context.Generator.Ampl.GenEqSettings;
            int changes = 0;
            eq.ValuesChanged += (s, e) => changes++;

            // Setting the EQ type and table in one batch raises ValuesChanged twice and turns
            // EnableTable on.
            OmManager.Instance.CommitMultipleChanges(new StatebaseChange[]
            {
                new ScalarChange(eq.EqType, EQType.Absolute),
                new ScalarChange(eq.Table, new OmDataArray(new[] { 100.0, 1000.0 }, new[] { 0.2, 0.3 })),
            });

            Assert.True(eq.EnableTable.Value);
            Assert.Equal(2, changes);
            string written = MeterContextTests.Write();
            // The EQ is written as an AmplEq element along with a GenEQSettings element, names
            // that differ from the property path Ampl.GenEqSettings.
            Assert.Contains("<AmplEq ", written);
            Assert.Contains("<GenEQSettings ", written);
            Assert.Equal(written, MeterContextTests.ReadBack(written));
            var read = Assert.IsType<SteppedFrequencySweepContext>(OmManager.Instance.Statebase.SignalPaths[0].Contexts[1]);
            Assert.Equal(EQType.Absolute, read.Generator.Ampl.GenEqSettings.EqType.Value);
            Assert.Equal(new[] { 0.2, 0.3 }, read.Generator.Ampl.GenEqSettings.Table.Value.YValues);
        }

        [Fact]
        public void EqFrequenciesMustBePositiveRisingAndReachTheLowestMaximum()
        {
            Core.ReferencedValues refs = OmManager.Instance.Statebase.UnitReferences.Value;
            // Passes: 20 and 1000 Hz are positive and rising, and the highest reaches the 1000
            // passed as the last argument.
            GenEqSettingsKind.CheckXValues(new[] { 20.0, 1000.0 }, refs, Core.Unit.Hertz, true, 1000);
            // 0 Hz fails the minimum check and 500 falls short of 1000. In seconds, equal x values
            // and falling x values each get their own error code.
            Assert.Equal(APError.MinimumEqFrequency, Assert.Throws<APException>(() => GenEqSettingsKind.CheckXValues(new[] { 0.0, 10.0 }, refs, Core.Unit.Hertz, true)).ErrorCode);
            Assert.Equal(APError.MaximumEqFrequency, Assert.Throws<APException>(() => GenEqSettingsKind.CheckXValues(new[] { 20.0, 500.0 }, refs, Core.Unit.Hertz, true, 1000)).ErrorCode);
            Assert.Equal(APError.GenEquXyFileCannotUseDuplicateXValues, Assert.Throws<APException>(() => GenEqSettingsKind.CheckXValues(new[] { 1.0, 1.0 }, refs, Core.Unit.Seconds)).ErrorCode);
            Assert.Equal(APError.EqTableXValuesMustBeMonotonicallyIncreasing, Assert.Throws<APException>(() => GenEqSettingsKind.CheckXValues(new[] { 2.0, 1.0 }, refs, Core.Unit.Seconds)).ErrorCode);
        }

        [Fact]
        public void SweepEndsAreHeldToTheSourceRange()
        {
            var context = MeterContextTests.AddContext<SteppedFrequencySweepContext>(MeasurementType.SteppedFrequencySweep);
            FrequencySweepParams sweep = context.SweepParams;

            // FromClipped below the range stores 1 in From unchanged but reads back as ClipMin. To
            // above the range reads back as ClipMax through ToClipped.
            sweep.FromClipped.Value = 1;
            sweep.To.Value = 1e6;

            Assert.Equal(1, sweep.From.Value);
            Assert.Equal(sweep.ClipMin, sweep.FromClipped.Value);
            Assert.Equal(sweep.ClipMax, sweep.ToClipped.Value);
            Assert.False(new LevelSweepParams().IncludeStepType(SweepStepType.ISO_R));
        }

        [Fact]
        public void RegulationChannelCountsOnlyForASpecificChannel()
        {
            var context = MeterContextTests.AddContext<RegulatedFrequencySweepContext>(MeasurementType.RegulatedFrequencySweep);
            RegulationSettingsKind regulation = context.Settings.RegulationSettings;
            // RegulationChannel stays inactive until the target channel type is SpecificChannel.
            Assert.False(regulation.RegulationChannel.IsActive());

            regulation.TargetChannelType.Value = RegulationTargetChannel.SpecificChannel;

            Assert.True(regulation.RegulationChannel.IsActive());
            Assert.Equal(3, context.SettlingItems.Count());
        }
    

        [Fact]
        public void JitterLevelSweepSettingsChangeNotifyAndRoundTripThroughTheProject()
        {
            var context = MeterContextTests.AddContext<JitterLevelSweepContext>(MeasurementType.JitterLevelSweep);
            JitterSettingsKind jitter = context.JitterSettings;
            int unitEvents = 0;
            jitter.JitterLevelUnit.ValueChanged += (s, e) => unitEvents++;

            // Choosing UI as the jitter level unit notifies once. The UI level, the 2e-6 sweep end
            // and the jitter filter tuning mode must round trip with it.
            OmManager.Instance.CommitMultipleChanges(new StatebaseChange[]
            {
                new ScalarChange(jitter.JitterLevelUnit, JitterGeneratorOutputSignal.UI),
                new ScalarChange(jitter.JitterLevelUI, 0.25),
                new ScalarChange(context.SweepParams.To, 2e-6),
                new ScalarChange(context.FilterTuning.FilterTuningMode, FilterTuningType.JitterGeneratorFrequency),
            });

            Assert.Equal(1, unitEvents);
            Assert.False(context.GeneratorActive.IsActive());
            string written = MeterContextTests.Write();

            Assert.Equal(written, MeterContextTests.ReadBack(written));
            var read = Assert.IsType<JitterLevelSweepContext>(OmManager.Instance.Statebase.SignalPaths[0].Contexts[1]);
            Assert.Equal(JitterGeneratorOutputSignal.UI, read.JitterSettings.JitterLevelUnit.Value);
            Assert.Equal(0.25, read.JitterSettings.JitterLevelUI.Value);
            Assert.Equal(2e-6, read.SweepParams.To.Value);
            Assert.Equal(FilterTuningType.JitterGeneratorFrequency, read.FilterTuning.FilterTuningMode.Value);
        }

        [Fact]
        public void JitterIsAppliedToTheOutputOfThePathsDomain()
        {
            var context = MeterContextTests.AddContext<JitterFrequencySweepContext>(MeasurementType.JitterFrequencySweep);
            JitterSettingsKind jitter = context.Settings.JitterSettings;

            // A digital output domain allows jitter on the digital output and on reference sync,
            // but not on the analog output.
            context.SetupContext.OutputDomain.Value = OutputDomain.Digital;

            Assert.True(jitter.IncludeJitterApp(JitterApplication.DigitalOutput));
            Assert.False(jitter.IncludeJitterApp(JitterApplication.Analog));
            Assert.True(jitter.IncludeJitterApp(JitterApplication.RefSync));
            // The context exposes its settings' nested sweep settings as the same object, not a
            // copy.
            Assert.Same(context.Settings.NestedSweepSettings, context.NestedSweepSettings);
            Assert.Equal(3, context.SettlingItems.Count());
        }
    }
}
