/*
 * Tests chirp-based measurement contexts added to the first signal path through the
 * MeterContextTests helpers: impedance settings changing and round-tripping, the loopback
 * correction curve, and the generator waveform written to a WAV file. Each test initializes a
 * fresh OmManager and Dispose shuts it down. Only the correction curve test connects a demo
 * device, as it is the one that acquires.
 */
using System;
using System.IO;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Om.Common;
using DalleVex.Om.Csm;
using DalleVex.Om.StatebaseServices;
using Xunit;

namespace DalleVex.FenmeVio.State.Tests
{
    public class ChirpContextTests : IDisposable
    {
        public ChirpContextTests()
        {
            OmManager.Initialize(null);
        }

        public void Dispose()
        {
            OmManager.Instance.Shutdown();
        }

        [Fact]
        public void ImpedanceSettingsChangeNotifyAndRoundTripThroughTheProject()
        {
            var context = MeterContextTests.AddContext<ImpedanceThieleSmallContext>(MeasurementType.ImpedanceThieleSmall);
            ImpedanceAnalysisSettingsKind impedance = context.Settings.ImpedanceAnalysisSettings;
            int activeEvents = 0;
            impedance.KnownVolume.ActiveChanged += (s, e) => activeEvents++;
            Assert.True(impedance.CanMeasureAddedMass);

            // The three changes are committed together, and the KnownVolume ActiveChanged event is
            // expected to fire once.
            OmManager.Instance.CommitMultipleChanges(new StatebaseChange[]
            {
                new ScalarChange(impedance.TsMode, ThieleSmallMeasurementMode.KnownVolume),
                new ScalarChange(impedance.ChannelSettings.TestConfiguration, ImpedanceMeasurementType.VdrvrOnly),
                new ScalarChange(context.Settings.Generator.StopFreq, 10000.0),
            });
            // Adding one driver to the existing one makes the settings multi-driver; after reading
            // back they are named Driver1 and Driver2, the second using channel 2.
            impedance.ChannelSettings.Drivers.AddDrivers(1);

            Assert.Equal(1, activeEvents);
            // The VdrvrOnly test configuration turns the Vsense channel off.
            Assert.False(impedance.ChannelSettings.VsenseChannelActive.Value);
            Assert.True(impedance.IsMultiDriver);
            // Changing the stop frequency flags that the stimulus parameters changed.
            Assert.Equal(APWarning.StimulusParametersChanged, context.Settings.AnalyzeWarning.Value);
            string written = MeterContextTests.Write();

            Assert.Equal(written, MeterContextTests.ReadBack(written));
            // The added context is expected at index 1 of the path's contexts.
            var read = Assert.IsType<ImpedanceThieleSmallContext>(OmManager.Instance.Statebase.SignalPaths[0].Contexts[1]);
            Assert.Equal(new[] { "Driver1", "Driver2" }, read.Settings.ImpedanceAnalysisSettings.ChannelSettings.Drivers.Items.Select(d => d.Name.Value));
            Assert.Equal(2, read.Settings.ImpedanceAnalysisSettings.ChannelSettings.Drivers.Items[1].VdrvrChannel.Value);
            // 10000 Hz is within range, so the clipped stop frequency equals the value set.
            Assert.Equal(10000.0, read.Settings.Generator.StopFreqClipped.Value);
        }

        [Fact]
        public void CorrectionCurveOfTheLoopbackIsFlat()
        {
            OmManager.Instance.FinishConnect(new SystemOptions { DeviceOptions = new DeviceOptions { IsDemoMode = true, DemoModel = HwModel.AP2722 } });
            var context = MeterContextTests.AddContext<LoudspeakerProductionTestContext>(MeasurementType.LoudspeakerProductionTest);
            int reports = 0;

            // The progress callback is expected once per probe point.
            context.MeasureCorrectionCurve((percent, message) => reports++);

            AmplifierCorrectionGraphKind graph = context.Settings.ImpedanceAnalysisSettings.AmplifierGainGraph;
            Assert.True(graph.IsValidResponse);
            Assert.Equal(ChirpBaseMeasurementKind.ProbePoints, reports);
            // The loopback passes the probe unchanged: every gain is 1.0 with true and 0.0 with
            // false, and the phase is 0 throughout.
            Assert.All(graph.GetGain(null, true).YValues, g => Assert.Equal(1.0, g, 3));
            Assert.All(graph.GetGain(null, false).YValues, g => Assert.Equal(0.0, g, 2));
            Assert.All(graph.GetPhase(null, true).YValues, p => Assert.Equal(0.0, p, 2));
        }

        [Fact]
        public void GeneratorWaveformIsWrittenWithItsPilotToneAndRepetitions()
        {
            var context = MeterContextTests.AddContext<ContinuousSweepContext>(MeasurementType.ContinuousSweep);
            ChirpGeneratorKind generator = context.Settings.Generator;
            context.Settings.AutoSweepTime.Value = false;
            context.Settings.Duration.Value = 0.5;
            generator.Iterations.Value = 2;
            generator.Pilot.Active.Value = true;
            string folder = Path.GetTempPath();
            string name = "chirp-" + Guid.NewGuid().ToString("N");
            var state = new AudioFileState(folder, name) { BitDepth = WavExportBitDepth.BitDepth16 };
            try
            {
                context.Settings.SaveGeneratorWaveform(state, null);

                WaveReader.WaveFileInfo info = WaveReader.WaveReader.GetFileInfo(state.FullPath);
                Assert.Equal(2, info.NumChs);
                Assert.Equal(48000, info.SampleRate);
                // Expected length: 0.5 + 0.5 + 2 × 0.5 = 2 s, or 96000 samples at 48000 Hz, the 2
                // × 0.5 matching two iterations of the 0.5 s duration; the file has two channels.
                Assert.Equal((0.5 + 0.5 + 2 * 0.5) * 48000, info.DurationInSamples);
                // Saving again to the same path is refused with APException.
                Assert.Throws<APException>(() => context.Settings.SaveGeneratorWaveform(state, null));
            }
            finally
            {
                File.Delete(state.FullPath);
            }
        }
    }
}
