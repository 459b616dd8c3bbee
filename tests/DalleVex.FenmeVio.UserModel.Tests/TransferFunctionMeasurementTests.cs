/*
 * Creates a transfer function measurement over a temporary folder that holds a package opened as a
 * project file, with a blob store on that package. Through the measurement's properties it checks
 * three things: how the reference source is chosen by name, how the frequency resolution and
 * acquisition length follow from FFT length, averages and overlap, and that recording and timeout
 * settings land on the context. Dispose undoes the setup in reverse order: measurement, store,
 * package, then the folder with everything in it.
 */
using System;
using System.IO;
using System.IO.Packaging;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Measurements;
using Xunit;

namespace DalleVex.FenmeVio.UserModel.Tests
{
    /// <summary>A transfer function measurement as the program's measurement factory makes it (its Create), over a project with a blob store.</summary>
    public class TransferFunctionMeasurementTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets a new GUID, written without hyphens, so no two instances share a
        /// folder.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "um-tf-" + Guid.NewGuid().ToString("N"));
        private readonly Package _package;
        private readonly BlobStore _store;
        private readonly TransferFunctionContext _context;
        private readonly TransferFunctionMeasurement _measurement;

        public TransferFunctionMeasurementTests()
        {
            OmManager.Initialize(null);
            Directory.CreateDirectory(_folder);
            // FileMode.Create makes a new package file inside the fresh folder, replacing any file
            // of that name.
            _package = Package.Open(Path.Combine(_folder, "project.approjx"), FileMode.Create);
            _store = new BlobStore(_package);
            var path = OmManager.Instance.Statebase.SignalPaths[0];
            _context = (TransferFunctionContext)path.Contexts.Create(MeasurementType.TransferFunction);
            path.Contexts.Add(_context);
            _measurement = (TransferFunctionMeasurement)TransferFunctionMeasurement.Create(new object[] { _context });
        }

        public void Dispose()
        {
            _measurement.Dispose();
            _store.Dispose();
            _package.Close();
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void ALoadedReferenceFileIsChosenByNameAndAnUnknownNameIsRefused()
        {
            string file = Path.Combine(_folder, "sweep.wav");
            // Four arbitrary bytes: the test reads back only the file's name, never its audio.
            File.WriteAllBytes(file, new byte[] { 1, 2, 3, 4 });

            _measurement.LoadReferenceWaveformFile(file);

            Assert.Equal("sweep.wav", _measurement.ReferenceType);
            Assert.Equal(TransferFunctionReferenceType.File, _context.Settings.ReferenceType.Value);
            // The names offered are the two fixed sources followed by the loaded file's name.
            Assert.Equal(new[] { "Generator", "InputChannel", "sweep.wav" }, _measurement.ReferenceTypes);
            _measurement.ReferenceType = "InputChannel";
            Assert.Equal(TransferFunctionReferenceType.InputChannel, _context.Settings.ReferenceType.Value);
            // Choosing the file's name again sets the context's file handle to that file.
            _measurement.ReferenceType = "sweep.wav";
            Assert.Equal("sweep.wav", _context.Settings.ReferenceFileHandle.Value.Name);
            // A name that is neither a fixed source nor a loaded file throws APException.
            Assert.Throws<APException>(() => _measurement.ReferenceType = "other.wav");
        }

        [Fact]
        public void TheResolutionAndAcquisitionLengthFollowTheFftLengthAveragesAndOverlap()
        {
            _measurement.FFTLength = FFTLength.FFT_16384;
            _measurement.Averages = 3;
            _measurement.OverlapPercent = TransferFunctionOverlapPercent.Overlap50;

            // 48000 / 16384 ≈ 2.93 Hz per bin.
            Assert.Equal(48000.0 / 16384, _measurement.FrequencyResolution, 9);
            // Three averages at 50 % overlap: the first block is 16384 samples, and each of the
            // two further blocks adds half a block, 8192. That makes 32768 samples, about 0.683 s
            // at 48 kHz.
            Assert.Equal((16384 + 2 * 8192) / 48000.0, _measurement.AcquisitionLength, 9);
        }

        [Fact]
        public void TheRecordingSettingsTheApiSetsAreTheContextsAndMatchingAndTriggeringShareOneTimeout()
        {
            _measurement.SaveToFileSettings.SaveAcquisitionToFile = true;
            // Only MatchTimeout is set, yet the asserts read 4 from both the context's trigger
            // timeout and TriggerTimeout, one value behind both.
            _measurement.MatchTimeout = 4;

            Assert.True(_context.RecordFileSettings.RecordToFile.Value);
            Assert.Equal(4, _context.Settings.TriggerTimeout.Value);
            Assert.Equal(4, _measurement.TriggerTimeout);
        }
    }
}
