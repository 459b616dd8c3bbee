/*
 * Builds a THD+N measurement on the first signal path and checks GeneratorChannelsUiModel. While
 * the output levels track the first channel the model shows one row. Once tracking is off it shows
 * one row per channel, each bound to that channel's Level.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Measurements;
using Xunit;

namespace FenmeVio.UiModel.Tests
{
    /// <summary>The generator channels of a THD+N measurement made as the program's measurement factory makes it.</summary>
    public class GeneratorChannelsUiModelTests
    {
        [Fact]
        public void TrackingTheFirstChannelShowsOnlyItAndTurningItOffShowsEveryChannel()
        {
            OmManager.Initialize(null);
            var path = OmManager.Instance.Statebase.SignalPaths[0];
            // The context is made, then added to the path, before the measurement is created from
            // it.
            var context = (ThdNContext)path.Contexts.Create(MeasurementType.ThdN);
            path.Contexts.Add(context);
            using (var measurement = ThdNMeasurement.Create(context))
            {
                var levels = ((BaseGenerator)measurement.BaseGenerator).OutputAmplitude;
                levels.TrackFirstChannel = true;
                // Channels are numbered from 0, so the name function turns channel 1 into "Ch2".
                using (var model = new GeneratorChannelsUiModel(levels, "Level", ch => "Ch" + (ch + 1)))
                {
                    Assert.True(levels.Count > 1);
                    Assert.Single(model.Channels);

                    levels.TrackFirstChannel = false;

                    Assert.Equal(levels.Count, model.Channels.Count);
                    // The row holds the channel's own Level object, not a copy.
                    Assert.Same(levels.Channels[1].Level, model.Channels[1].Level);
                    Assert.EndsWith("(Ch2)", model.Channels[1].ChannelName);
                }
            }
        }
    }
}
