/*
 * Turns arrays of bytes, booleans and doubles into XML elements and back, and escapes text so any
 * string can be stored in an XML file and restored. Byte and bool arrays share SerializeArray,
 * which writes the count and one child per item as invariant-culture text; the double list packs
 * all values into one text node. StringToXmlString and ParseString are inverses: every backslash
 * is doubled on the way out, so an escape sequence is never mistaken for text the user typed.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;

namespace DalleVex.Core
{
    /// <summary>
    /// Writes and reads arrays and texts in the project file's form: an array is an element
    /// "ArrayOfX" with an arraySize attribute and one child "X" per item; a list of doubles is a
    /// ListOfDouble element with one value per line.
    /// </summary>
    public static class SerializerHelper
    {
        private const string ArraySizeAttribute = "arraySize";

        public static XmlElement SerializeByteArray(byte[] bytes, XmlProtectedDocument doc)
        {
            // A null array is written as an empty element with arraySize 0.
            return SerializeArray(bytes ?? new byte[0], "ArrayOfByte", "Byte", b => b.ToString(CultureInfo.InvariantCulture), doc);
        }

        public static byte[] DeserializeByteArray(XmlElement element)
        {
            // Reads every child element whatever its name and ignores arraySize; a null element
            // gives an empty array, and a value outside 0 to 255 makes byte.Parse throw.
            return Items(element).Select(t => byte.Parse(t, NumberStyles.Integer, CultureInfo.InvariantCulture)).ToArray();
        }

        public static XmlElement SerializeBoolArray(this bool[] values, string elementName, XmlProtectedDocument doc)
        {
            return SerializeArray(values ?? new bool[0], elementName, "Bool", XmlProtectedDocument.BoolToXmlString, doc);
        }

        /// <summary>An element named name holding a ListOfDouble of the values: arraySize = count, one value per line.</summary>
        public static XmlElement SerializeDoubleArrayList(XmlDocument doc, string name, double[] values)
        {
            XmlElement element = doc.CreateElement(name);
            XmlElement list = doc.CreateElement("ListOfDouble");
            list.SetAttribute(ArraySizeAttribute, XmlConvert.ToString(values.Length));
            var text = new StringBuilder();
            foreach (double v in values)
            {
                text.Append(XmlConvert.ToString(v)).Append('\n');
            }
            list.InnerText = text.ToString();
            element.AppendChild(list);
            return element;
        }

        /// <summary>The values of the ListOfDouble under the node; none when the node is missing.</summary>
        public static double[] DeserializeDoubleArrayList(XmlNode node)
        {
            XmlNode list = node?.SelectSingleNode("ListOfDouble");
            if (list == null)
            {
                return new double[0];
            }
            // Splitting on any whitespace and dropping empty entries accepts the newline-separated
            // form written above as well as spaced or CRLF text.
            double[] values = list.InnerText.Split(new[] { '\n', '\r', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(XmlProtectedDocument.ParseDouble).ToArray();
            string size = ((XmlElement)list).GetAttribute(ArraySizeAttribute);
            // A missing arraySize skips the count check; a present one that is not an integer
            // makes XmlConvert.ToInt32 throw.
            if (size.Length > 0 && XmlConvert.ToInt32(size) != values.Length)
            {
                throw new FormatException("The list " + node.Name + " holds " + values.Length + " values where " + size + " are announced.");
            }
            return values;
        }

        /// <summary>
        /// Makes text safe for an XML file: characters XML cannot hold are written as \uXXXX and a
        /// backslash as \\. ParseString reads it back.
        /// </summary>
        public static string StringToXmlString(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            var sb = new StringBuilder(text.Length);
            foreach (char c in text)
            {
                if (c == '\\')
                {
                    sb.Append(@"\\");
                }
                else if (!XmlConvert.IsXmlChar(c) && !char.IsSurrogate(c))
                {
                    sb.Append(@"\u").Append(((int)c).ToString("X4", CultureInfo.InvariantCulture));
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        public static string ParseString(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            var sb = new StringBuilder(text.Length);
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '\\' && i + 1 < text.Length && text[i + 1] == '\\')
                {
                    sb.Append('\\');
                    i++;
                }
                else if (text[i] == '\\' && i + 5 < text.Length && text[i + 1] == 'u'
                         && int.TryParse(text.Substring(i + 2, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int code))
                {
                    sb.Append((char)code);
                    i += 5;
                }
                else
                {
                    sb.Append(text[i]);
                }
            }
            return sb.ToString();
        }

        private static XmlElement SerializeArray<T>(T[] values, string elementName, string itemName, Func<T, string> toText, XmlProtectedDocument doc)
        {
            XmlElement array = doc.CreateElement(elementName);
            array.SetAttribute(ArraySizeAttribute, values.Length.ToString(CultureInfo.InvariantCulture));
            foreach (T value in values)
            {
                XmlElement item = doc.CreateElement(itemName);
                item.InnerText = toText(value);
                array.AppendChild(item);
            }
            return array;
        }

        private static string[] Items(XmlElement array) =>
            array == null ? new string[0] : array.ChildNodes.OfType<XmlElement>().Select(e => e.InnerText).ToArray();
    }
}
