/*
 * Checks that the XmlProtectedDocument and SerializerHelper conversions turn numbers, flags,
 * enums, byte and double arrays and strings into XML text and back. Each value goes through a
 * matching pair of calls, one writing text and one parsing it, and the result must equal the
 * input.
 */
using System.Globalization;
using System.Xml;
using DalleVex.Core;
using Xunit;

namespace DalleVex.Core.Tests
{
    public class XmlValueTests
    {
        [Fact]
        public void ValuesReadBackAsWrittenWhateverTheCulture()
        {
            // Under de-DE the decimal separator is a comma, so a conversion that followed the
            // thread culture would write "0,1" and fail the "0.1" check below.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            foreach (double d in new[] { 0.1, -1234.5678e-9, double.NaN, double.PositiveInfinity, double.NegativeInfinity })
            {
                Assert.Equal(d, XmlProtectedDocument.ParseDouble(XmlProtectedDocument.DoubleToXmlString(d)));
            }
            Assert.Equal("0.1", 0.1.ToXmlString());
            Assert.True(XmlProtectedDocument.ParseBool(true.ToXmlString()));
            Assert.True(XmlProtectedDocument.ParseBool("True"));
            Assert.False(XmlProtectedDocument.TryParseBool("maybe", out _));
            Assert.Equal(-42, XmlProtectedDocument.ParseInt(XmlProtectedDocument.IntToXmlString(-42)));
            Assert.Equal(Unit.dBV, XmlProtectedDocument.ParseEnum(typeof(Unit), XmlProtectedDocument.EnumToXmlString(Unit.dBV)));
            // Because this is refused, parsing keeps to the invariant form even while the current
            // culture would accept a comma.
            Assert.False(XmlProtectedDocument.TryParseDouble("1,5", out _));
        }

        [Fact]
        public void ArraysAndTextsRoundTrip()
        {
            var doc = new XmlProtectedDocument(new XmlDocument());
            XmlElement bytes = SerializerHelper.SerializeByteArray(new byte[] { 0, 7, 255 }, doc);
            Assert.Equal("3", bytes.GetAttribute("arraySize"));
            Assert.Equal(new byte[] { 0, 7, 255 }, SerializerHelper.DeserializeByteArray(bytes));

            XmlElement values = SerializerHelper.SerializeDoubleArrayList(doc.Document, "XValues", new[] { 1.5, -2.5e-9, double.NaN });
            Assert.Equal(new[] { 1.5, -2.5e-9, double.NaN }, SerializerHelper.DeserializeDoubleArrayList(values));

            // U+0001 is not allowed in XML 1.0 text, so it has to be encoded, and the literal
            // backslash beside it must come back unchanged.
            string text = "a\\b\u0001c";
            Assert.Equal(text, SerializerHelper.ParseString(SerializerHelper.StringToXmlString(text)));

            XmlElement parent = doc.CreateElement("List");
            // The whitespace node comes first, so the lookup has to skip it to return Item.
            parent.AppendChild(doc.Document.CreateWhitespace("\n  "));
            parent.AppendChild(doc.CreateElement("Item"));
            Assert.Equal("Item", XmlProtectedDocument.GetFirstNonEmptyChildNode(parent).Name);
        }
    }
}
