/*
 * Writes a gain and phase curve over three frequencies to a spreadsheet file through
 * AmplifierCorrectionSettings, parses it back, and checks that frequencies, gains and phases come
 * back unchanged.
 */
using System;
using System.IO;
using System.Linq;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Om.Common;
using Xunit;

namespace DalleVex.FenmeVio.UserModel.Tests
{
    public class AmplifierCorrectionCurveTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so the model is initialized again before
        /// each one.
        /// </summary>
        public AmplifierCorrectionCurveTests()
        {
            OmManager.Initialize(null);
        }

        [Fact]
        public void ASavedCurveFileIsReadBackAsItsGainAndPhase()
        {
            var frequencies = new[] { 20.0, 1000.0, 20000.0 };
            var gain = new OmDataArray(frequencies, new[] { 26.0, 26.5, 25.0 });
            var phase = new OmDataArray(frequencies, new[] { 0.0, -5.0, -45.0 });
            string file = Path.Combine(Path.GetTempPath(), "um-results-ampcurve-" + Guid.NewGuid() + ".xlsx");
            try
            {
                // Hz, dB and deg are the units written for frequency, gain and phase, so the
                // values read back need no conversion.
                AmplifierCorrectionSettings.SaveCurveToFile(gain, phase, file, Unit.Hz, Unit.dB, Unit.deg, ReferencedValues.Empty);

                AmplifierCorrectionSettings.ParseFile(file, ReferencedValues.Empty, out var readGain, out var readPhase);
                // Only the gain curve's X values are checked; the phase curve is written against
                // the same frequencies.
                Assert.Equal(frequencies, readGain.XValues.ToArray());
                Assert.Equal(new[] { 26.0, 26.5, 25.0 }, readGain.YValues.ToArray());
                Assert.Equal(new[] { 0.0, -5.0, -45.0 }, readPhase.YValues.ToArray());
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
