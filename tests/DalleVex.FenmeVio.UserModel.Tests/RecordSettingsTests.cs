/*
 * Checks that a measurement built by a factory Create method writes its recording settings into
 * the context it was created from. A delay measurement and a THD+N meter are each created from a
 * context added to the first signal path. The record settings are then read from the delay context
 * and from the meter.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Measurements;
using Xunit;

namespace DalleVex.FenmeVio.UserModel.Tests
{
    /// <summary>A measurement's recording settings (BaseMeasurement.RecordSettings), made by the measurements' factory Create methods.</summary>
    public class RecordSettingsTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test starts from a freshly
        /// initialized model.
        /// </summary>
        public RecordSettingsTests()
        {
            OmManager.Initialize(null);
        }

        /// <summary>
        /// Creates a context of the given measurement type and casts it to T, which throws
        /// InvalidCastException if the type does not match. The context is then added to signal
        /// path 0, so that it belongs to the path before the measurement is created from it.
        /// </summary>
        private static T AddContext<T>(MeasurementType type)
            where T : MeasurementContextKind
        {
            var path = OmManager.Instance.Statebase.SignalPaths[0];
            var context = (T)path.Contexts.Create(type);
            path.Contexts.Add(context);
            return context;
        }

        [Fact]
        public void ADelayMeasurementRecordsThroughItsContextAndAMeterWithoutRecordingHasNone()
        {
            var delay = AddContext<DelayContext>(MeasurementType.DutDelay);
            var thdN = AddContext<ThdNContext>(MeasurementType.ThdN);
            // Both measurements are disposed at the end of the using blocks, even when an
            // assertion fails.
            using (var measurement = DutDelayMeasurement.Create(delay))
            using (var meter = ThdNMeasurement.Create(thdN))
            {
                // The settings are written through the measurement and then read from the
                // context's RecordFileSettings, which shows that the measurement keeps no separate
                // copy.
                measurement.SaveAcquisitionToFile = true;
                measurement.SavedAcquisitionAnalogBitDepth = MeasurementRecorderBitDepthType.BitDepth24;

                Assert.True(delay.RecordFileSettings.RecordToFile.Value);
                // The 24-bit MeasurementRecorderBitDepthType comes back as the 24-bit
                // SavedAcquisitionBitDepthType, both on the context and through the measurement.
                Assert.Equal(SavedAcquisitionBitDepthType.BitDepth24, delay.RecordFileSettings.OutputFileBitDepth.Value);
                Assert.Equal(SavedAcquisitionBitDepthType.BitDepth24, measurement.SavedAcquisitionBitDepth);
                // The THD+N meter has no record settings at all, so the property is null.
                Assert.Null(meter.RecordSettings);
            }
        }
    }
}
