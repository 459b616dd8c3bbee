/*
 * Checks the speech quality measurement contexts: how a chosen reference signal reaches the
 * generator and survives the project XML, which project waveforms count as references for averaged
 * PESQ, and how stored acquisitions expose dropout data per channel. Contexts are added, and
 * projects are written and read back, through helpers in MeterContextTests. Each test starts from
 * a freshly initialized manager. After a read, the context is found at index 1 of the first signal
 * path's contexts.
 */
using System;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Om;
using Xunit;

namespace DalleVex.FenmeVio.State.Tests
{
    public class SpeechContextTests
    {
        public SpeechContextTests()
        {
            OmManager.Initialize(null);
        }

        [Fact]
        public void ReferenceSignalChoiceReachesTheGeneratorAndRoundTripsThroughTheProject()
        {
            var context = MeterContextTests.AddContext<PesqContext>(MeasurementType.Pesq);
            var file = new BlobHandle("speech.wav", BlobType.Wave, new byte[] { 1, 2, 3 });
            int changes = 0;
            context.Settings.ReferenceSignalChanged += (s, e) => changes++;

            // Choosing a user file makes the generator play a file: the file becomes waveform
            // index 2 with its name as the description, and the settings raise
            // ReferenceSignalChanged.
            context.SelectSignal(PesqSignalType.User, file);

            Assert.True(context.Generator.IsGenFile.Value);
            Assert.Equal(PesqSignalType.User, context.Settings.SignalType.Value);
            Assert.Equal(2, context.Generator.ActiveWaveformIndex);
            Assert.Equal("speech.wav", context.Generator.SignalDescription);
            Assert.True(changes > 0);
            // Written before the index change below, so the read-back must restore the user file
            // and not the wideband choice.
            string written = MeterContextTests.Write();
            // Moving the generator to index 1 selects the wideband mode signal and stops file
            // playback, so the index alone drives the signal type.
            context.Generator.ActiveWaveformIndex = 1;
            Assert.Equal(PesqSignalType.WidebandMode, context.Generator.SignalType.Value);
            Assert.False(context.Generator.IsGenFile.Value);

            // The rewritten text must match. The read context must keep the user file as the
            // reference, in its waveform history and as the playing signal.
            Assert.Equal(written, MeterContextTests.ReadBack(written));
            var read = Assert.IsType<PesqContext>(OmManager.Instance.Statebase.SignalPaths[0].Contexts[1]);
            Assert.Equal(file, read.Settings.ReferenceFileHandle.Value);
            Assert.Equal(new[] { file }, read.Generator.WaveformHistory.Value);
            Assert.True(read.Generator.IsGenFile.Value);
            // These static helpers pick an analysis mode from a sample rate: 8050 Hz is narrowband
            // for PESQ, and 48000 Hz gives super-wideband as the POLQA default.
            Assert.Equal(PesqAnalysisMode.Narrowband, PesqContext.GetAnalysisMode(8050));
            Assert.Equal(PolqaAnalysisMode.SuperWideband, PolqaContext.GetDefaultAnalysisMode(48000));
        }

        [Fact]
        public void AveragedPesqTakesTheProjectsRawWaveformsAsReferences()
        {
            // A unique temporary folder holds the package and the wave file, and the finally block
            // deletes it even when an assertion fails.
            string dir = Path.Combine(Path.GetTempPath(), "speech-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                using (Package package = Package.Open(Path.Combine(dir, "project.approjx"), FileMode.Create))
                using (new BlobStore(package))
                {
                    var context = MeterContextTests.AddContext<PesqAverageContext>(MeasurementType.PesqAverage);
                    string file = Path.Combine(dir, "talker.wav");
                    // Writes a mono file of 16 zero samples at 16 kHz to use as blob content.
                    Processing.Vector.WriteWaveFile.QuantizeAndWriteWaveFile(16000, 16, file, false, WavExportBitDepth.BitDepth24,
                        RecordedAudioType.LinearPcm, 1, 1, false, new[] { new double[16] }, null);
                    // A blob added as Wave type does not make the project valid for PESQ
                    // averaging; only the raw waveform data blob added next does.
                    BlobStore.Instance.AddBlobFromFile(file, BlobType.Wave, false, "single.wav");
                    Assert.False(PesqContextBase.ProjectHasValidWaveforms());

                    BlobHandle reference = BlobStore.Instance.AddBlobFromFile(file, BlobType.RawWaveformData, false);
                    // The project's valid waveforms become the reference handles and are also
                    // added to the generator's waveform history.
                    context.SelectWaveformHandles(PesqContextBase.GetValidWaveformsFromProject().ToArray());

                    Assert.True(PesqContextBase.ProjectHasValidWaveforms());
                    Assert.Equal(new[] { reference }, context.Settings.AverageSettings.ReferenceWaveformHandles.Value);
                    Assert.Contains(reference, context.Generator.WaveformHistory.Value);
                    // The same raw waveform blob does not make the project valid for POLQA.
                    Assert.False(PolqaContextBase.ProjectHasValidWaveforms());
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void AcquiredDropoutsAreFoundByTheResultChannel()
        {
            var context = MeterContextTests.AddContext<PolqaContext>(MeasurementType.Polqa);
            // Before anything is stored, channel 0 has no dropouts.
            Assert.Null(context.GetDropouts(DataType.Numeric, 0));

            // Stores data for channel 0 only, with scaling factor 0.5 and dropout end 1.2; channel
            // 1 gets nothing, so its lookup stays null.
            context.Acquisitions.Store(DataType.Numeric, 0, null, new[] { 0.5 }, new[] { new[] { 1.0 } }, new[] { new[] { 1.2 } });

            Assert.Equal(1.2, context.GetDropouts(DataType.Numeric, 0).dropEnd[0][0]);
            Assert.Equal(new[] { 0.5 }, context.GetAcquisitionScalingFactor(DataType.Numeric, 0).acqScalingFactors);
            Assert.Null(context.GetDropouts(DataType.Numeric, 1));
        }
    }
}
