/*
 * Tests the DalleVex.API error and result-type helpers. These cover building APException values
 * from APError codes with their message text, aliases and canonical names, serializing an
 * exception, and finding, creating and guarding MeasurementResultType entries by name. A last
 * class checks that enum names sharing a value are spellings of one member. Creating an
 * APException records it in one process-wide APException.LastException, which is why the classes
 * that touch it share an xUnit collection.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;

namespace DalleVex.API.Tests
{
    // APException.LastException is process-wide, so these run one after another.
    [Collection("APException")]
    public class ApiExtensionsTests
    {
        [Fact]
        public void MakeException_carries_the_code_and_its_message_and_becomes_the_last_exception()
        {
            // MakeException both builds the exception from the code and records it as the last
            // exception, which the Same check proves by identity.
            APException ex = APError.CantOpenSecondProcess.MakeException();

            Assert.Equal(APError.CantOpenSecondProcess, ex.ErrorCode);
            Assert.Equal("Another instance of the program cannot be opened.", ex.Message);
            Assert.Same(ex, APException.LastException);
        }

        [Fact]
        public void MakeException_fills_the_message_placeholders_and_keeps_the_inner_exception()
        {
            var inner = new InvalidOperationException("cause");

            // The trailing arguments fill the placeholders of the code's message in order, so 1
            // and 5 give "between 1 and 5".
            APException ex = ApiExtensions.MakeException(APError.OutOfLegalRange, inner, 1, 5);

            Assert.Equal("The value must lie between 1 and 5.", ex.Message);
            Assert.Same(inner, ex.InnerException);
        }

        [Fact]
        public void An_alias_has_the_text_of_the_member_it_names()
        {
            // FILE_NOT_FOUND gets the text of FileNotFound, with "Amp.approjx" in its placeholder.
            // CanonicalName likewise maps each alias to the member it names.
            APException ex = ApiExtensions.MakeException(APError.FILE_NOT_FOUND, null, "Amp.approjx");

            Assert.Equal("File not found (Amp.approjx).", ex.Message);
            Assert.Equal("FileNotFound", APError.FILE_NOT_FOUND.CanonicalName());
            Assert.Equal("SignalPathSetup", MeasurementType.Setup.CanonicalName());
        }

        [Fact]
        public void An_exception_keeps_its_code_when_it_crosses_to_a_client()
        {
            // BinaryFormatter writes an exception through its ISerializable data. ErrorCode
            // therefore survives the round trip only if APException adds the code to that data and
            // reads it back when deserialized.
            var formatter = new BinaryFormatter();
            var stream = new MemoryStream();
            formatter.Serialize(stream, APError.StartupFailureInRemoting.MakeException());
            stream.Position = 0;

            var copy = (APException)formatter.Deserialize(stream);

            Assert.Equal(APError.StartupFailureInRemoting, copy.ErrorCode);
            Assert.Equal("Startup failure in remoting.", copy.Message);
        }

        [Fact]
        public void NoError_clears_the_last_exception()
        {
            // A non-null last exception is set first, so the null check below shows that merely
            // constructing an APException with NoError clears it.
            APError.ValueError.MakeException();

            new APException("none", APError.NoError);

            Assert.Null(APException.LastException);
        }
    }

    /// <summary>
    /// ParseResultType and Create throw APException, which changes LastException, so this class
    /// joins the same collection.
    /// </summary>
    [Collection("APException")]
    public class MeasurementResultTypeTests
    {
        [Fact]
        public void ParseResultType_finds_a_built_in_type_by_its_name()
        {
            // Lookup uses the identifier-style name, which ToString also gives back, while Name
            // holds the display text.
            MeasurementResultType type = MeasurementResultType.ParseResultType("ThdNRatioVsFrequency");

            Assert.Same(MeasurementResultType.ThdNRatioVsFrequency, type);
            Assert.Equal("ThdNRatioVsFrequency", type.ToString());
            Assert.Equal("THD+N Ratio vs Frequency", type.Name);
            Assert.Equal(AxisDataType.Frequency, type.XAxis);
            // IsXy and IsMeter follow the display kind that each built-in type carries.
            Assert.True(type.IsXy());
            Assert.True(MeasurementResultType.ParseResultType("ThdNRatioMeter").IsMeter());
        }

        [Fact]
        public void ParseResultType_of_an_unknown_name_throws_or_gives_None()
        {
            // By default an unknown name throws with InvalidMeasurementResultType, while passing
            // false returns the None instance instead.
            var ex = Assert.Throws<APException>(() => MeasurementResultType.ParseResultType("NoSuchResult"));
            Assert.Equal(APError.InvalidMeasurementResultType, ex.ErrorCode);

            Assert.Same(MeasurementResultType.None, MeasurementResultType.ParseResultType("NoSuchResult", false));
        }

        [Fact]
        public void A_created_type_is_found_by_name_and_its_name_cannot_be_taken_by_another_definition()
        {
            // Create registers the new type by name for the whole process, so ParseResultType
            // finds it afterwards.
            MeasurementResultType type = MeasurementResultType.Create("TestLevelVsTime", "Test Level vs Time", AxisDataType.Time, AxisDataType.Level, ResultDisplayType.Xy, true);

            Assert.Same(type, MeasurementResultType.ParseResultType("TestLevelVsTime"));
            // Repeating Create with the identical definition hands back the registered instance.
            // The same name with another X axis (Frequency instead of Time) throws
            // MeasurementResultTypeNameAlreadyExists.
            Assert.Same(type, MeasurementResultType.Create("TestLevelVsTime", "Test Level vs Time", AxisDataType.Time, AxisDataType.Level, ResultDisplayType.Xy, true));
            var ex = Assert.Throws<APException>(() => MeasurementResultType.Create("TestLevelVsTime", "Test Level vs Time", AxisDataType.Frequency, AxisDataType.Level, ResultDisplayType.Xy, true));
            Assert.Equal(APError.MeasurementResultTypeNameAlreadyExists, ex.ErrorCode);
        }
    }
}

namespace DalleVex.API.Tests
{
    public class EnumNameTests
    {
        // A name the program uses stands for another member only where it is that member's spelling (Asio = ASIO);
        // every other name has a value of its own, or switches and stored settings confuse two connectors or steps.
        // (OutputConnectorType also names the digital outputs by their connectors: RCA, XLR, Optical; SequenceStepType
        // and SweepStepType name steps and spacings in the words of the program's parts: PromptStep = Prompt, the step
        // kind's type, by its help topic; Logarithmic = Log.)
        [Theory]
        [InlineData(typeof(InputConnectorType))]
        [InlineData(typeof(TelviRixOption))]
        public void Names_sharing_a_value_are_spellings_of_one_member(Type enumType)
        {
            // Names are grouped by numeric value, and Convert.ToInt64 handles any underlying enum
            // type. Within a group, dropping underscores and lower-casing must leave a single
            // spelling: Asio and ASIO both become "asio" and pass, but two different words on one
            // value fail.
            foreach (var group in System.Linq.Enumerable.GroupBy(Enum.GetNames(enumType), n => Convert.ToInt64(Enum.Parse(enumType, n))))
                Assert.Single(System.Linq.Enumerable.Distinct(System.Linq.Enumerable.Select(group, n => n.Replace("_", "").ToLowerInvariant())));
        }
    }
}
