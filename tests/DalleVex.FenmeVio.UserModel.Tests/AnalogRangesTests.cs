/*
 * Checks the analog range wrappers against the state variables they edit, and the application
 * object's range arrays against the instrument's real-time status. Each test works on the first
 * signal path of the object model that the constructor initializes. That path's setup holds the
 * path-wide ranges, while each measurement context holds its own input ranges. Values are set by
 * channel index, by channel name or as text with units. They are read back both through the
 * wrapper and straight from the range arrays.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;
using DalleVex.Om.Common;
using DalleVex.Om.Csm;
using Xunit;

namespace DalleVex.FenmeVio.UserModel.Tests
{
    public class AnalogRangesTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so the object model is initialized before
        /// each one.
        /// </summary>
        public AnalogRangesTests()
        {
            OmManager.Initialize(null);
        }

        /// <summary>
        /// Evaluated at each access, so it always reaches the first signal path of the object model
        /// in use.
        /// </summary>
        private static SignalPathSetupContext Setup => OmManager.Instance.Statebase.SignalPaths[0].SignalPathSetup;

        [Fact]
        public void OutputRangesFollowTheFirstChannelWhileTrackFirstIsOnAndGiveTheRangeAsMaximum()
        {
            using (var ranges = new AnalogOutputRanges(Setup, Setup.AnalogRangesSetting))
            {
                Assert.True(ranges.Enabled);
                Assert.Equal(2, ranges.Count);

                ranges.AutoRange = false;
                // With tracking on, a value set for Ch2 lands in element 0 and Ch1 reads it back,
                // so every channel follows the first.
                ranges.SetValue(OutputChannelIndex.Ch2, 2.5);
                Assert.False(Setup.AnalogRangesSetting.AutoRange.Value);
                Assert.Equal(2.5, Setup.AnalogRangesSetting.RangeArray[0].Value);
                Assert.Equal(2.5, ranges.GetValue(OutputChannelIndex.Ch1));
                Assert.Equal(2.5, ranges.GetMaxValue(OutputChannelIndex.Ch2));

                ranges.TrackFirstChannel = false;
                // Text with units is parsed: "500 mV" is stored as 0.5 in element 1, and Ch1 keeps
                // its 2.5.
                ranges.SetValue(OutputChannelIndex.Ch2, "500 mV");
                Assert.Equal(0.5, Setup.AnalogRangesSetting.RangeArray[1].Value, 6);
                Assert.Equal(2.5, ranges.GetValue(OutputChannelIndex.Ch1));
                Assert.Equal(0.5, ranges.GetMaxValue(OutputChannelIndex.Ch2), 6);

                // Count is 2, so a third output channel is out of range and fails with the API's
                // exception.
                Assert.Throws<APException>(() => ranges.GetValue(OutputChannelIndex.Ch3));
            }
        }

        [Fact]
        public void TheApplicationGivesTheOutputRangesTheInstrumentReportsApartFromTheInputRanges()
        {
            // The ranges are public properties of the application object that no API interface declares.
            IApplication application = MeasurementRunTests.Started(() => (IAPxHostApplication)new MeasurementRunTests.WindowlessHost(typeof(IAPxHostApplication)).GetTransparentProxy()).TelviRix;
            // Reads a public property by name through reflection; a misspelled name makes
            // GetProperty return null, and the test then fails with an exception rather than an
            // assertion.
            double[] Range(string name) => (double[])application.GetType().GetProperty(name).GetValue(application);
            ((ICustomKind_ReadWrite<RealTimeStatusInfo>)OmManager.Instance.Statebase.RealTimeStatus).Value =
                new RealTimeStatusInfo(null, null, null, 48000, new[] { 4.0, 4.0 }, new[] { 8.0, 8.0 });

            // Input 4 and output 8 differ, so a swap of the two arrays would show.
            Assert.Equal(new[] { 4.0, 4.0 }, Range("AnalogInputRange"));
            Assert.Equal(new[] { 8.0, 8.0 }, Range("AnalogOutputRange"));
        }

        [Fact]
        public void InputRangesOfAMeasurementAreFoundByChannelNameAndStandApartFromOtherMeasurements()
        {
            var path = OmManager.Instance.Statebase.SignalPaths[0];
            // A THD+N context created and added to the path gets input ranges of its own, apart
            // from the setup's.
            var context = path.Contexts.Create(MeasurementType.ThdN);
            path.Contexts.Add(context);
            using (var ranges = new AnalogInputRanges(context))
            {
                ranges.TrackFirstChannel = false;
                // Index 1 is the second channel, so its name addresses element 1, while "Ch1"
                // addresses element 0.
                ranges.SetValue(ranges.GetChannelName(1), 4.0);
                ranges.SetValue("Ch1", 2.0);

                Assert.Equal(2.0, context.AnalogInputRanges.RangeArray[0].Value);
                Assert.Equal(4.0, context.AnalogInputRanges.RangeArray[1].Value);
                // The setup's second input range stays away from 4.0, so the measurement's ranges
                // do not write through to it.
                Assert.NotEqual(4.0, Setup.AnalogInputRanges.RangeArray[1].Value);
                Assert.Throws<APException>(() => ranges.GetValue("no such channel"));
            }
        }
    }
}
