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

            OmManager.Instance.CommitMultipleChanges(new StatebaseChange[]
            {
                new ScalarChange(settings.GeneratorSignalSettings.Signal, FrequencySweepSignalType.Freq_sweep_11),
                new ScalarChange(context.SweepParams.To, 50000.0),
                new ScalarChange(context.SweepParams.StepType, SweepStepType.ISO_R),
                new ScalarChange(context.PhaseRefChannel, 1),
            });

            Assert.True(settings.SignalMismatch.Value);
            Assert.Equal(1, mismatchEvents);
            Assert.True(context.SweepParams.IncludeStepType(SweepStepType.ISO_R));
            string written = MeterContextTests.Write();

            Assert.Equal(written, MeterContextTests.ReadBack(written));
            var read = Assert.IsType<SteppedFrequencySweepContext>(OmManager.Instance.Statebase.SignalPaths[0].Contexts[1]);
            Assert.Equal(FrequencySweepSignalType.Freq_sweep_11, read.Settings.GeneratorSignalSettings.Signal.Value);
            Assert.Equal(50000.0, read.SweepParams.ToClipped.Value);
            Assert.Equal(1, read.PhaseRefChannel.Value);
            Assert.True(read.Settings.SignalMismatch.Value);
        }

        [Fact]
        public void SweepEndsAreHeldToTheSourceRange()
        {
            var context = MeterContextTests.AddContext<SteppedFrequencySweepContext>(MeasurementType.SteppedFrequencySweep);
            FrequencySweepParams sweep = context.SweepParams;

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
            Assert.False(regulation.RegulationChannel.IsActive());

            regulation.TargetChannelType.Value = RegulationTargetChannel.SpecificChannel;

            Assert.True(regulation.RegulationChannel.IsActive());
            Assert.Equal(3, context.SettlingItems.Count());
        }
    }
}
