/*
 * Checks that a transfer function measurement's reference file, reference waveforms, noise shape,
 * sample rate and record-to-file flag survive writing the project and reading it back. The signal
 * path setup's own transfer function settings must survive as well. The context is built with the
 * helpers of MeterContextTests, and the text written before and after the read is compared.
 */
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using Xunit;

namespace DalleVex.FenmeVio.State.Tests
{
    public class TransferFunctionKindsTests
    {
        public TransferFunctionKindsTests()
        {
            OmManager.Initialize(null);
        }

        [Fact]
        public void TheReferenceFileStimulusAndRecordingOfAMeasurementAndOfTheBenchModeRoundTripThroughTheProject()
        {
            var context = MeterContextTests.AddContext<TransferFunctionContext>(MeasurementType.TransferFunction);
            var reference = new BlobHandle("reference.wav", BlobType.Wave, new byte[] { 1, 2, 3 });
            // The same handle is both the only reference waveform and the reference file, so the
            // reads below compare both against one value.
            context.Settings.ReferenceWaveformHandles.Value = new[] { reference };
            context.Settings.ReferenceFileHandle.Value = reference;
            context.Settings.ReferenceType.Value = TransferFunctionReferenceType.File;
            context.Generator.NoiseShape.Value = NoiseShape.Pink;
            context.Generator.AnalogOutputSampleRate.Value = 96000;
            context.RecordFileSettings.RecordToFile.Value = true;
            SignalPathSetupContext setup = OmManager.Instance.Statebase.SignalPaths[0].SignalPathSetup;
            // The setup gets values different from the measurement's (InputChannel against File,
            // 44100 against 96000), so a read that mixed the two sets of settings would fail the
            // asserts.
            setup.TransferFunctionSettings.ReferenceType.Value = TransferFunctionReferenceType.InputChannel;
            setup.TransferFunctionGenerator.AnalogOutputSampleRate.Value = 44100;
            string written = MeterContextTests.Write();

            // Reading the written text back and writing again must give identical text.
            Assert.Equal(written, MeterContextTests.ReadBack(written));
            // After the read, the added measurement sits at index 1 of the first signal path's
            // contexts.
            var read = Assert.IsType<TransferFunctionContext>(OmManager.Instance.Statebase.SignalPaths[0].Contexts[1]);
            Assert.Equal(TransferFunctionReferenceType.File, read.Settings.ReferenceType.Value);
            Assert.Equal(reference, read.Settings.ReferenceFileHandle.Value);
            Assert.Equal(new[] { reference }, read.Settings.ReferenceWaveformHandles.Value);
            Assert.Equal(NoiseShape.Pink, read.Generator.NoiseShape.Value);
            Assert.Equal(96000, read.Generator.AnalogOutputSampleRate.Value);
            Assert.True(read.RecordFileSettings.RecordToFile.Value);
            // Never set by the test; expected to be false after the read.
            Assert.False(read.AllowEncodedRecordings);
            SignalPathSetupContext readSetup = OmManager.Instance.Statebase.SignalPaths[0].SignalPathSetup;
            Assert.Equal(TransferFunctionReferenceType.InputChannel, readSetup.TransferFunctionSettings.ReferenceType.Value);
            Assert.Equal(44100, readSetup.TransferFunctionGenerator.AnalogOutputSampleRate.Value);
        }
    }
}
