using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;

namespace DalleVex.Core
{
    /// <summary>
    /// Writes and reads arrays and texts in the project file's form: an array is an element
    /// "ArrayOfX" with an arraySize attribute and one child "X" per item.
    /// </summary>
    public static class SerializerHelper
    {
        private const string ArraySizeAttribute = "arraySize";

        public static XmlElement SerializeByteArray(byte[] bytes, XmlProtectedDocument doc)
        {
            return SerializeArray(bytes ?? new byte[0], "ArrayOfByte", "Byte", b => b.ToString(CultureInfo.InvariantCulture), doc);
        }

        public static byte[] DeserializeByteArray(XmlElement element)
        {
            return Items(element).Select(t => byte.Parse(t, NumberStyles.Integer, CultureInfo.InvariantCulture)).ToArray();
        }

        public static XmlElement SerializeBoolArray(this bool[] values, string elementName, XmlProtectedDocument doc)
        {
            return SerializeArray(values ?? new bool[0], elementName, "Bool", XmlProtectedDocument.BoolToXmlString, doc);
        }

        /// <summary>
        /// Reads doubles held either as "ArrayOfDouble" items under the node or as one text of
        /// numbers separated by spaces, commas or semicolons.
        /// </summary>
        public static double[] DeserializeDoubleArrayList(XmlNode node)
        {
            if (node == null)
            {
                return new double[0];
            }
            XmlElement array = node as XmlElement;
            if (array != null && !array.Name.StartsWith("ArrayOf", StringComparison.Ordinal))
            {
                array = array.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.Name.StartsWith("ArrayOf", StringComparison.Ordinal)) ?? array;
            }
            if (array != null && array.ChildNodes.OfType<XmlElement>().Any())
            {
                return Items(array).Select(XmlProtectedDocument.ParseDouble).ToArray();
            }
            return node.InnerText.Split(new[] { ' ', ',', ';', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(XmlProtectedDocument.ParseDouble).ToArray();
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
