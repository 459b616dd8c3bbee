/*
 * Four independent checks on user-model settings, using measurements added by helpers from other
 * test classes. A read-only generator frequency converts between units whatever unit it displays.
 * Editing one channel of a crosstalk multitone keeps both channels' frequencies. Setting one
 * channel of a graph limit keeps the other traces' values. A driver collection refuses more than
 * eight drivers.
 */
using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Results;
using Xunit;

namespace DalleVex.FenmeVio.UserModel.Tests
{
    /// <summary>Read-only settings, multitone definitions and graph limits, as the program's dialogs and the API use them.</summary>
    public class SignalLimitAndDriverTests
    {
        [Fact]
        public void TheDimSquareFrequencyShownInKilohertzReadsInHertzThroughTheApi()
        {
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.DimImd);
            DoubleReadOnlySetting square = ((DimImdMeasurement)item.GetMeasurement(true)).InternalGenerator.SquareFreqSetting;
            // Value is read before the unit changes and is in hertz, as the assertions below show.
            double hertz = square.Value;

            ((IUnitSettings)square).Unit = "kHz";

            // Changing the display unit affects only Text; GetValue still converts from hertz, so
            // 3000 Hz would read 3 in kHz.
            Assert.Equal(hertz, square.GetValue("Hz"), 6);
            Assert.Equal(hertz / 1000, square.GetValue("kHz"), 6);
            Assert.Equal(square.GetText("kHz"), square.Text);
        }

        [Fact]
        public void EditingTheSecondChannelOfACrosstalkMultitoneKeepsTheFirstChannelsTones()
        {
            if (OmManager.Instance == null)
                OmManager.Initialize(null);
            // Built against the active signal path's unit references, which needs the engine
            // initialized first.
            var definition = new MultitoneDefinitionKnownSignal("Tones", MultitoneSignal.CreateSignal(48000, 16384, 20, 20000, false, 31, false),
                OmManager.Instance.ActiveSignalPath.SignalPathSetup.UnitReferences);
            // Crosstalk tones at 1000 Hz give the two channels different frequency sets, as the
            // next assertion checks.
            definition.CreateCrosstalkTonesAtSpecificFrequency(1000);
            double[] first = definition.GetFrequency(0);
            double[] second = definition.GetFrequency(1);
            Assert.NotEqual(first, second);

            // Halves every amplitude of channel 1; neither channel's frequencies may change.
            definition.SetAmplitude(1, definition.GetAmplitude(1).Select(a => a / 2).ToArray());

            Assert.Equal(first, definition.GetFrequency(0));
            Assert.Equal(second, definition.GetFrequency(1));
        }

        [Fact]
        public void SettingOneChannelOfALevelAndDistortionLimitKeepsTheOtherTracesLimits()
        {
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.AcousticResponse);
            GraphLimit limit = XyResultRunTests.Graph(item, MeasurementResultType.LevelAndDistortion).UpperLimitInternal;
            // A new graph has no limit on channel 0.
            Assert.Null(limit.GetValues(0));
            // Without a channel, SetValues gives every trace Y 1 at X 20 and 20000; the graph has
            // more traces than channels.
            limit.SetValues(new[] { 20.0, 20000 }, new[] { 1.0, 1 });
            int traces = limit.Data.Length;
            Assert.True(traces > limit.Data.ChannelCount);

            // Only trace 0 changes to 2; traces 1 to traces - 1 keep 1.
            limit.SetValues(0, new[] { 20.0, 20000 }, new[] { 2.0, 2 });

            Assert.Equal(new[] { 2.0, 2 }, limit.Data[0].YValues.ToArray());
            Assert.All(Enumerable.Range(1, traces - 1), i => Assert.Equal(new[] { 1.0, 1 }, limit.Data[i].YValues.ToArray()));
        }

        [Fact]
        public void ANinthDriverOnSixteenInputsIsRefusedAtTheMaximumOfEight()
        {
            MeasurementContextItemProxy item = MeterReadingTests.Add(MeasurementType.ImpedanceThieleSmall);
            var measurement = (BaseChirpMeasurement)item.GetMeasurement(true);
            ((MeasurementContextKind)item.ContextRecord).SetupContext.InputSettings[0].NumTraces.Value = 16;
            // Sixteen input traces were set just above, so the limit reached below is the
            // eight-driver maximum rather than the channel count.
            DriverCollectionSetting drivers = measurement.ImpedanceSettings.Drivers;
            // Setting Count grows the collection straight to eight drivers.
            drivers.Count = 8;
            Assert.Equal(8, drivers.Count);

            // The ninth driver is refused with MaxNumDrivers, and the count stays eight.
            var error = Assert.Throws<APException>(() => drivers.Add("Ninth"));

            Assert.Equal(APError.MaxNumDrivers, error.ErrorCode);
            Assert.Equal(8, drivers.Count);
        }
    }
}
