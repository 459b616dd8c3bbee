using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace DalleVex.Core
{
    /// <summary>
    /// A project or file document being written or read, with the blob store whose data goes with
    /// it (null when blob data is not saved in the document). Its static helpers write and read
    /// values in one culture-independent form, so a file reads back the same on every machine.
    /// </summary>
    public class XmlProtectedDocument
    {
        public XmlProtectedDocument(XmlDocument document, BlobStore blobStore = null)
        {
            Document = document ?? throw new ArgumentNullException(nameof(document));
            BlobStore = blobStore;
        }

        public XmlDocument Document { get; }

        /// <summary>The store whose blob data is written into the document; null when none is.</summary>
        public BlobStore BlobStore { get; }

        public XmlElement CreateElement(string name) => Document.CreateElement(name);

        #region Values

        public static string BoolToXmlString(bool value) => value ? "true" : "false";

        /// <summary>Reads "true"/"false" in any case, and "1"/"0".</summary>
        public static bool ParseBool(string text)
        {
            bool value;
            if (!TryParseBool(text, out value))
            {
                throw new FormatException("Not a boolean: " + text);
            }
            return value;
        }

        public static bool TryParseBool(string text, out bool value)
        {
            string t = (text ?? string.Empty).Trim();
            if (bool.TryParse(t, out value))
            {
                return true;
            }
            if (t == "1" || t == "0")
            {
                value = t == "1";
                return true;
            }
            return false;
        }

        /// <summary>Writes the shortest text that reads back to the same double; NaN and infinities as NaN, INF, -INF.</summary>
        public static string DoubleToXmlString(double value) => XmlConvert.ToString(value);

        public static double ParseDouble(string text)
        {
            double value;
            if (!TryParseDouble(text, out value))
            {
                throw new FormatException("Not a number: " + text);
            }
            return value;
        }

        public static bool TryParseDouble(string text, out double value)
        {
            string t = (text ?? string.Empty).Trim();
            switch (t)
            {
                case "NaN":
                    value = double.NaN;
                    return true;
                case "INF":
                case "Infinity":
                    value = double.PositiveInfinity;
                    return true;
                case "-INF":
                case "-Infinity":
                    value = double.NegativeInfinity;
                    return true;
            }
            return double.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        public static string IntToXmlString(int value) => value.ToString(CultureInfo.InvariantCulture);

        public static int ParseInt(string text) => int.Parse((text ?? string.Empty).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture);

        /// <summary>Writes the member name (or names, for flags).</summary>
        public static string EnumToXmlString(Enum value) => value.ToString();

        /// <summary>Reads a member name, or the number of a member.</summary>
        public static object ParseEnum(Type enumType, string text) => Enum.Parse(enumType, (text ?? string.Empty).Trim());

        #endregion

        #region Nodes

        /// <summary>The first child that is an element, or text that is not white space; null when none is.</summary>
        public static XmlNode GetFirstNonEmptyChildNode(XmlNode node) => GetNonEmptyChildNodes(node).FirstOrDefault();

        /// <summary>
        /// The children that are elements or non-blank text, as a list that stays valid while the
        /// node's children are changed.
        /// </summary>
        public static List<XmlNode> GetNonEmptyChildNodes(XmlNode node)
        {
            return node.ChildNodes.Cast<XmlNode>()
                .Where(c => c.NodeType == XmlNodeType.Element
                            || (c.NodeType == XmlNodeType.Text || c.NodeType == XmlNodeType.CDATA) && !string.IsNullOrWhiteSpace(c.Value))
                .ToList();
        }

        #endregion
    }
}
