/*
 * Checks ExternalSweepDefinition, which describes a stepped tone sweep as a list of step
 * frequencies and durations with an optional pilot tone. Built-in sweeps are looked up by signal
 * type, and custom sweeps are made with CreateDefinition. A definition can be exported to a sheet,
 * saved as CSV, and parsed back from a TextReader. CreateWaveform turns the pilot and the steps
 * into samples while carrying the phase from one step to the next.
 */
using System;
using System.IO;
using System.Linq;
using DalleVex.API;
using DalleVex.Core.Services;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using Xunit;

namespace DalleVex.FenmeVio.UserModel.Tests
{
    public class ExternalSweepDefinitionTests
    {
        [Fact]
        public void BuiltInSweepsAreReadFromTheirNames()
        {
            // Freq_sweep_11_3sec gives 11 steps running from 20 Hz to 20 kHz, each lasting 3 s.
            ExternalSweepDefinition.SweepDefinition sweep = ExternalSweepDefinition.Lookup(FrequencySweepSignalType.Freq_sweep_11_3sec);
            ExternalSweepDefinition.SweepDefinition down = ExternalSweepDefinition.Lookup(FrequencySweepSignalType.DolbyTrueHD_BD_FREQRES_96K_Freqs_HighToLow);

            Assert.Equal(11, sweep.RealToneFrequency.Length);
            Assert.Equal(20, sweep.RealToneFrequency[0], 9);
            Assert.Equal(20000, sweep.RealToneFrequency[10], 6);
            Assert.All(sweep.RealToneFrequencyDuration, d => Assert.Equal(3.0, d));
            // The high-to-low sweep begins at its top frequency of 40 kHz and plays no pilot tone.
            Assert.Equal(40000, down.RealToneFrequency[0], 6);
            Assert.False(down.UsingPilotTone);
            // ExternalTable has no built-in definition, so Lookup throws
            // ArgumentOutOfRangeException.
            Assert.Throws<ArgumentOutOfRangeException>(() => ExternalSweepDefinition.Lookup(FrequencySweepSignalType.ExternalTable));
            // Three steps from 100 to 300 come out evenly spaced as 100, 200 and 300.
            Assert.Equal(new[] { 100.0, 200, 300 }, ExternalSweepDefinition.CreateDefinition(100, 300, 3, true).RealToneFrequency);
        }

        [Fact]
        public void ASweepTableIsExportedAndReadBack()
        {
            // This definition has a pilot tone of 1 kHz for 0.5 s, followed by three steps with
            // their own durations.
            var sweep = ExternalSweepDefinition.CreateDefinition(true, 1000, 0.5, new[] { 100.0, 1000, 10000 }, new[] { 0.2, 0.3, 0.4 });
            string file = Path.GetTempFileName();
            try
            {
                using (var spread = new FakeSpreadsheet())
                {
                    // The exported sheet is saved as CSV and parsed back. The assertions below
                    // check that the pilot settings and every step survive the round trip.
                    spread.Sheets.Add(sweep.GetExportData());
                    spread.SaveCsv(file, false);
                }
                ExternalSweepDefinition.SweepDefinition read;
                using (var reader = new StreamReader(file))
                    read = ExternalSweepDefinition.SweepDefinition.Parse(reader);

                Assert.True(read.UsingPilotTone);
                Assert.Equal(1000, read.PilotFrequency);
                Assert.Equal(0.5, read.PilotFrequencyDuration);
                Assert.Equal(sweep.RealToneFrequency, read.RealToneFrequency);
                Assert.Equal(sweep.RealToneFrequencyDuration, read.RealToneFrequencyDuration);
            }
            finally
            {
                File.Delete(file);
            }
            // A table of frequencies alone holds steps of the default duration; text after the steps is refused.
            var plain = ExternalSweepDefinition.SweepDefinition.Parse(new StringReader("Frequency\n500\n"));
            Assert.Equal(new[] { ExternalSweepDefinition.DefaultStepDuration }, plain.RealToneFrequencyDuration);
            // A line of text after a step frequency makes Parse throw APException.
            Assert.Throws<APException>(() => ExternalSweepDefinition.SweepDefinition.Parse(new StringReader("500\nloud\n")));
        }

        [Fact]
        public void TheWaveformPlaysThePilotThenEachStepWithoutAPhaseJump()
        {
            // At 1000 samples a second, the 0.004 s pilot at 125 Hz takes 4 samples and the 0.01 s
            // step at 250 Hz takes 10, for 14 in all. The pilot advances the phase by 2π·125/1000
            // = π/4 per sample, and the step by π/2 per sample.
            double[] wave = ExternalSweepDefinition.SweepDefinition.CreateWaveform(1000, new[] { 250.0 }, new[] { 0.01 }, 125, 0.004);

            Assert.Equal(14, wave.Length);
            Assert.Equal(Math.Sin(Math.PI / 4), wave[1], 12);
            // After four pilot samples the phase stands at pi; the step goes on from there.
            Assert.Equal(Math.Sin(Math.PI + Math.PI / 2), wave[5], 12);
            // With a pilot duration of zero, only the 10 step samples remain.
            Assert.Equal(10, ExternalSweepDefinition.SweepDefinition.CreateWaveform(1000, new[] { 250.0 }, new[] { 0.01 }, 125, 0).Length);
        }
    }
}
