/*
 * Checks a boolean-array property of input-channel type. It can be created, edited one element at
 * a time, and replaced by arrays of another length, and only an edit made after creation marks it
 * as changing.
 */
using Xunit;

namespace DalleVex.CustomProcessing.Tests
{
    public class PropertySetTests
    {
        [Fact]
        public void ChannelFlagsTakeNewValuesOfAnyLengthAndMarkTheChange()
        {
            using (var m = new RmsMeasurement())
            {
                m.Properties.SetBoolArrayValues("Channels", TelviRixCustomProcessingLibrary.PropertyTypeInputChannel, new[] { "Ch1", "Ch2" }, new[] { true, false });
                Assert.False(m.Properties.IsChanging("Channels"));

                // Creation above left IsChanging false; setting a single element is the change
                // that gets tracked.
                m.Properties.SetBoolArrayValue("Channels", 1, true);
                Assert.True(m.Properties.IsChanging("Channels"));
                Assert.Equal(new[] { true, true }, m.Properties.GetBoolArrayValues("Channels"));

                m.Properties.SetBoolArrayValues("Channels", TelviRixCustomProcessingLibrary.PropertyTypeInputChannel, new[] { "Ch1", "Ch2", "Ch3", "Ch4" }, new[] { false, true, false, true });
                Assert.Equal(new[] { false, true, false, true }, m.Properties.GetBoolArrayValues("Channels"));
                // A null names list with one flag still replaces the whole array, shrinking it
                // from four entries to one.
                m.Properties.SetBoolArrayValues("Channels", TelviRixCustomProcessingLibrary.PropertyTypeInputChannel, null, new[] { true });
                Assert.Equal(new[] { true }, m.Properties.GetBoolArrayValues("Channels"));
            }
        }
    }
}
