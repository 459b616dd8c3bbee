/*
 * The tests make contexts on the first signal path of a freshly initialized OmManager, wrap them
 * in measurements through each type's Create factory, and check recording settings. A setting
 * written on a measurement is read back on its context. A bit depth set in one enum is read back
 * in the other. A meter without recording has null RecordSettings.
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
        /// xUnit constructs the class again for each test, so every test starts from a newly
        /// initialized OmManager.
        /// </summary>
        public RecordSettingsTests()
        {
            OmManager.Initialize(null);
        }

        /// <summary>
        /// Creates the context for the type on signal path 0 and adds it to the path before
        /// returning it. A type whose context isn't a T fails at the cast.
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
            using (var measurement = DutDelayMeasurement.Create(delay))
            using (var meter = ThdNMeasurement.Create(thdN))
            {
                // Both values are set on the measurement and asserted on the context, so this
                // shows the measurement writes through to it.
                measurement.SaveAcquisitionToFile = true;
                measurement.SavedAcquisitionAnalogBitDepth = MeasurementRecorderBitDepthType.BitDepth24;

                Assert.True(delay.RecordFileSettings.RecordToFile.Value);
                // BitDepth24 set as a MeasurementRecorderBitDepthType reads back as the
                // SavedAcquisitionBitDepthType of the same name.
                Assert.Equal(SavedAcquisitionBitDepthType.BitDepth24, delay.RecordFileSettings.OutputFileBitDepth.Value);
                Assert.Equal(SavedAcquisitionBitDepthType.BitDepth24, measurement.SavedAcquisitionBitDepth);
                Assert.Null(meter.RecordSettings);
            }
        }

        [Fact]
        public void TheOlderAnalogBitDepthOfANoiseRecorderAndAMultitoneAnalyzerReadsTheBitDepthTheySave()
        {
            var noise = AddContext<NoiseRecorderContext>(MeasurementType.NoiseRecorder);
            var multitone = AddContext<MultitoneContext>(MeasurementType.MultitoneAnalyzer);
            using (var recorder = NoiseRecorderMeasurement.Create(noise))
            using (var analyzer = MultitoneAnalyzerMeasurement.Create(multitone))
            {
                // This is the reverse of the delay test: the newer enum is set here and the older
                // analog property is read.
                recorder.SavedAcquisitionBitDepth = SavedAcquisitionBitDepthType.BitDepth16;
                analyzer.SavedAcquisitionBitDepth = SavedAcquisitionBitDepthType.BitDepth24;

                Assert.Equal(MeasurementRecorderBitDepthType.BitDepth16, recorder.SavedAcquisitionAnalogBitDepth);
                Assert.Equal(MeasurementRecorderBitDepthType.BitDepth24, analyzer.SavedAcquisitionAnalogBitDepth);
            }
        }
    }
}
