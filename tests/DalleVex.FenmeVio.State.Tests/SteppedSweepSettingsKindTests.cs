/*
 * Checks the static defaults SteppedSweepSettingsKind gives each sweep source: its default axis
 * data type, which is null for the RMS meter source, and its default primary and optional result
 * types. For the generator level source, the optional results leave out the primary one and all
 * plot against generator level. The external analog source has no optional results at all.
 */
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using Xunit;

namespace DalleVex.FenmeVio.State.Tests
{
    public class SteppedSweepSettingsKindTests
    {
        [Fact]
        public void EachSourceHasTheDefaultAxisAndResultsTheProjectUpgradeWrites()
        {
            Assert.Equal(AxisDataType.Frequency, SteppedSweepSettingsKind.GetDefaultAxiDataType(SweepSourceParameterType.DfdMeanFrequency));
            Assert.Equal(AxisDataType.VBiasLevel, SteppedSweepSettingsKind.GetDefaultAxiDataType(SweepSourceParameterType.VBias));
            Assert.Null(SteppedSweepSettingsKind.GetDefaultAxiDataType(SweepSourceParameterType.RmsMeter));

            Assert.Equal(new[] { MeasurementResultType.LevelVsGeneratorLevel },
                SteppedSweepSettingsKind.GetDefaultPrimaryResultTypes(SweepSourceParameterType.GeneratorLevel));
            var optional = SteppedSweepSettingsKind.GetDefaultOptionalResultTypes(SweepSourceParameterType.GeneratorLevel).ToList();
            Assert.Contains(MeasurementResultType.ThdNRatioVsGeneratorLevel, optional);
            Assert.DoesNotContain(MeasurementResultType.LevelVsGeneratorLevel, optional);
            Assert.All(optional, t => Assert.Equal(AxisDataType.GeneratorLevel, t.XAxis));
            Assert.Empty(SteppedSweepSettingsKind.GetDefaultOptionalResultTypes(SweepSourceParameterType.ExternalAnalog));
        }
    }
}
