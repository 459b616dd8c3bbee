/*
 * Tests the multitone signal's file handling and design rules. It exports a designed signal to a
 * CSV definition file and a WAV file and parses both back, and checks that bad definition rows are
 * refused. It also covers phase optimization, tone spacing changes, frequency and tone-count
 * limits, and crosstalk tone pairs. Each test writes into its own temporary folder, which the
 * constructor creates and Dispose removes with everything in it, so tests never see each other's
 * files. Error codes are read from the APException that a call is expected to throw.
 */
using System;
using System.IO;
using System.Linq;
using DalleVex.API;
using DalleVex.Core.Services;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModelServices;
using Xunit;

namespace DalleVex.FenmeVio.State.Tests
{
    public class MultitoneSignalFileTests : IDisposable
    {
        /// <summary>
        /// A new GUID per test instance keeps folder names unique, since xUnit builds a fresh
        /// instance for every test.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "stepkinds-" + Guid.NewGuid().ToString("N"));

        public MultitoneSignalFileTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            // The delete is recursive, so any files a test left behind go with the folder.
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Assert.Throws matches the exact exception type, so a subclass of APException or no
        /// exception at all fails the test before a code is returned.
        /// </summary>
        private static APError Error(Action action)
        {
            return Assert.Throws<APException>(action).ErrorCode;
        }

        [Fact]
        public void ADesignedSignalIsExportedAndImportedAsADefinitionFile()
        {
            // The optimized signal, not the raw design, is what gets exported.
            MultitoneSignal signal = MultitoneSignal.CreateSignal(48000, 4096, 100, 10000, true, 8, true).Optimize();
            string file = Path.Combine(_dir, "tones.csv");
            using (var spread = new FakeSpreadsheet())
            {
                // The export data becomes one sheet and is saved as CSV before the spreadsheet is
                // disposed.
                spread.Sheets.Add(signal.GetExportData());
                spread.SaveCsv(file, false);
            }

            // The second argument is false here for the CSV file and true in the WAV test below.
            MultitoneSignal read = MultitoneSignal.ParseDefinitionFile(file, false, true);

            Assert.Equal(SweepStepType.Decade, signal.StepType);
            Assert.Equal(8, signal.Tones[0].Length);
            Assert.Equal(4096, read.Length);
            // The read signal's second channel must carry the same FFT bins as the designed
            // signal's first channel.
            Assert.Equal(signal.GetToneBins(0), read.GetToneBins(1));
            // Phases pass through text, so they are compared within 1e-6 rather than exactly.
            Assert.Equal(signal.Tones[0].Select(t => t.Phase), read.Tones[0].Select(t => t.Phase), new Tolerance(1e-6));
        }

        [Fact]
        public void AWaveFileHoldsTheSignalsTonesWithTheirPhasesAndLevels()
        {
            // At 48000 / 1024 = 46.875 Hz per bin, 93.75 Hz and 1500 Hz are bins 2 and 32, so both
            // tones sit exactly on bins.
            var tones = MultitoneSignal.CreateTones(new[] { 93.75, 1500.0 }, new[] { 1.0, 0.5 }, new[] { 30.0, -90.0 });
            string file = Path.Combine(_dir, "tones.wav");

            // 0.05 s at 48000 Hz is 2400 samples, rounded up to whole 1024-sample periods: 3072
            // samples of 4 bytes each plus a 44-byte header.
            MultitoneSignal.ExportToWav(file, WavExportBitDepth.BitDepth32, tones, 48000, 1024, true, 0.05);
            MultitoneSignal read = MultitoneSignal.ParseDefinitionFile(file, true, true);

            // 0.05 s is made whole periods: three of 1024 samples.
            Assert.Equal(4 * 3 * 1024 + 44, new FileInfo(file).Length);
            // The longest power-of-two length the file holds: two periods.
            Assert.Equal(2048, read.Length);
            Assert.Equal(new[] { 93.75, 1500.0 }, read.Tones[0].Select(t => t.Frequency));
            // Only the ratio of the levels is checked, 0.5 over 1.0, not their absolute values.
            Assert.Equal(0.5, read.Tones[0][1].Amplitude / read.Tones[0][0].Amplitude, 4);
            // Channel 1 keeps the phases as written, 30 and -90 degrees, within 0.01.
            Assert.Equal(new[] { 30.0, -90.0 }, read.Tones[1].Select(t => t.Phase), new Tolerance(0.01));
        }

        [Fact]
        public void DefinitionFilesWithBadRowsAreRefused()
        {
            string file = Path.Combine(_dir, "bad.csv");
            // At 46.875 Hz per bin, 1000 Hz and 1001 Hz both fall in bin 21, so the two rows name
            // one tone twice.
            File.WriteAllText(file, "Sample Rate,48000\nLength,1024\nFrequency\n1000,1,0\n1001,1,0\n");
            Assert.Equal(APError.DuplicateTonesInMultitone, Error(() => MultitoneSignal.ParseDefinitionFile(file, false, true)));

            // A non-numeric frequency in a data row is refused as an invalid column.
            File.WriteAllText(file, "Frequency\n1000,1,0\nloud,1,0\n");
            Assert.Equal(APError.ImportMultitoneInvalidColumn, Error(() => MultitoneSignal.ParseDefinitionFile(file, false, true)));

            // A negative length in the header is refused on its own, whatever the tone rows hold.
            File.WriteAllText(file, "Length,-5\n1000\n");
            Assert.Equal(APError.ImportMultitoneInvalidLength, Error(() => MultitoneSignal.ParseDefinitionFile(file, false, true)));
        }

        [Fact]
        public void OptimizingPhasesLowersTheCrestFactor()
        {
            MultitoneSignal signal = MultitoneSignal.CreateSignal(48000, 2048, 100, 20000, false, 16, true);

            MultitoneSignal optimized = signal.Optimize();

            Assert.True(signal.CanOptimize);
            // With all phases alike the sixteen tones peak together: a peak of 16 over an RMS of
            // sqrt(16 / 2) gives sqrt(32).
            Assert.Equal(Math.Sqrt(2 * 16), signal.CrestFactorA, 6);
            // Schroeder phases alone give 0.6 of it here; the rounds of clipping lower it further.
            Assert.True(optimized.CrestFactorA < 0.57 * signal.CrestFactorA);
            Assert.Equal(signal.Tones[0].Select(t => t.Frequency), optimized.Tones[0].Select(t => t.Frequency));
        }

        [Fact]
        public void ToneCountAndStepSizeChangeTheSpacing()
        {
            // 93.75 Hz doubled four times is 1500 Hz, so five equal-log tones sit one octave
            // apart, which is a step of 1.0.
            MultitoneSignal equalLog = MultitoneSignal.CreateSignal(48000, 32768, 93.75, 1500, false, 5, true);
            Assert.Equal(1.0, equalLog.StepSize, 9);

            string warning;
            // Seven tones at the kept one-octave step reach 93.75 × 2^6 = 6000 Hz.
            MultitoneSignal more = equalLog.ChangeNumberOfTones(7, false, out warning);
            // The decade signal keeps 93.75 to 1500 Hz and spreads nine tones between them, with
            // no single step size, hence NaN. warning is reused, so the null check below covers
            // this call.
            MultitoneSignal decade = MultitoneSignal.CreateSignal(48000, 32768, 93.75, 1500, true, 5, true).ChangeNumberOfTones(9, true, out warning);
            // Five tones at 1.5 octaves reach 93.75 × 2^(1.5 × 4) = 93.75 × 64 = 6000 Hz.
            MultitoneSignal wider = equalLog.ChangeStepSize(1.5);

            // EqualLogTones keeps its step (the top goes up), Decade keeps its ends.
            Assert.Null(warning);
            Assert.Equal(6000, more.Tones.GetMaxFreq());
            Assert.Equal(1500, decade.Tones.GetMaxFreq());
            Assert.Equal(9, decade.Tones[0].Length);
            Assert.True(double.IsNaN(decade.StepSize));
            Assert.Equal(6000, wider.Tones.GetMaxFreq());
            Assert.Equal(5, wider.Tones[0].Length);
        }

        [Fact]
        public void FrequenciesTonesAndDurationsAreChecked()
        {
            // A maximum below the minimum is an error.
            Assert.Equal(APError.MultitoneMinMaxError, Error(() => MultitoneSignal.ValidateMaxFrequency(1000, 500, 48000, 1024, true, true)));
            // With the fourth argument true, an out-of-range value throws; with it false, the next
            // line gets 46.875 Hz, the first bin above DC.
            Assert.Equal(APError.MultitoneFrequencyOutOfRange, Error(() => MultitoneSignal.ValidateMinFrequency(10, 48000, 1024, true, true)));
            Assert.Equal(46.875, MultitoneSignal.ValidateMinFrequency(10, 48000, 1024, false, true));
            // An analog output carries 45 % of the rate, a digital one up to a bin below Nyquist.
            Assert.Equal(21562.5, MultitoneSignal.ValidateMaxFrequency(100, 30000, 48000, 1024, false, false));
            // The analog case above rounds 0.45 × 48000 = 21600 Hz down to bin 460, which is
            // 21562.5 Hz. The digital case stops at bin 511, 23953.125 Hz, one below the Nyquist
            // bin 512.
            Assert.Equal(23953.125, MultitoneSignal.ValidateMaxFrequency(100, 30000, 48000, 1024, false, true));
            // At this rate, one tone is too few and 129 are too many.
            Assert.Equal(APError.MultitoneNotEnoughTones, Error(() => MultitoneSignal.ValidateNumPoints(1, 48000)));
            Assert.Equal(APError.MultitoneTooManyTones, Error(() => MultitoneSignal.ValidateNumPoints(129, 48000)));
            // 0.05 s becomes three whole periods: 3072 / 48000 = 0.064 s.
            Assert.Equal(3 * 1024 / 48000.0, MultitoneSignal.ValidateExportDuration(0.05, 48000, 1024), 12);
        }

        [Fact]
        public void CrosstalkPairsTakeTwoNeighbouringBinsOneChannelEach()
        {
            MultitoneSignal signal = MultitoneSignal.CreateSignal(48000, 1024, 100, 10000, true, 6, true);

            // 1000 Hz lies between bins 21 (984.375 Hz) and 22 (1031.25 Hz), and the pair takes
            // one bin per channel.
            MultitoneSignal crosstalk = signal.CreateCrosstalkTones(new[] { 1000.0 });

            Assert.Equal(2, crosstalk.NumCrosstalkTones);
            // The set difference each way is exactly one frequency: 984.375 Hz only on channel 0
            // and 1031.25 Hz only on channel 1.
            Assert.Equal(new[] { 984.375 }, crosstalk.Tones[0].Select(t => t.Frequency).Except(crosstalk.Tones[1].Select(t => t.Frequency)));
            Assert.Equal(new[] { 1031.25 }, crosstalk.Tones[1].Select(t => t.Frequency).Except(crosstalk.Tones[0].Select(t => t.Frequency)));
            Assert.Equal(new[] { new[] { 0.0 }, new[] { 0.0 } }, crosstalk.CrosstalkToneTable);
            // A frequency already used for crosstalk is refused, and 50 Hz is refused on the plain
            // signal as well.
            Assert.False(crosstalk.CanComputeCrosstalkAtFrequency(1000));
            Assert.False(signal.CanComputeCrosstalkAtFrequency(50));
            Assert.Equal(APError.MultitoneCrosstalkError, Error(() => crosstalk.CreateCrosstalkTonesAtSpecificFrequency(1031.25)));
            Assert.Equal(0, crosstalk.RemoveCrosstalk().NumCrosstalkTones);
        }

        /// <summary>
        /// Compares doubles within a fixed tolerance, for Assert.Equal on sequences of phases.
        /// </summary>
        private sealed class Tolerance : System.Collections.Generic.IEqualityComparer<double>
        {
            private readonly double _tolerance;

            public Tolerance(double tolerance)
            {
                _tolerance = tolerance;
            }

            public bool Equals(double x, double y) => Math.Abs(x - y) <= _tolerance;

            /// <summary>
            /// A constant hash puts every value in one bucket, so Equals alone decides; a hash
            /// based on the exact value could separate values that compare equal.
            /// </summary>
            public int GetHashCode(double obj) => 0;
        }
    }
}
