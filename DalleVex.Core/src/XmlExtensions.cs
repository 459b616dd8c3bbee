/*
 * Extension methods that pass each value or string to the matching static helper of
 * XmlProtectedDocument, so callers can write value.ToXmlString() or text.ParseInt(). The
 * ToXmlString overloads and the typed names give the same text for the same value.
 */
namespace DalleVex.Core
{
    /// <summary>Writes a number in a file's form (e.g. XmlProtectedDocument.DoubleToXmlString).</summary>
    public delegate string XmlNumberToXmlStringHandler(double value);

    /// <summary>value.ToXmlString(): the file form of XmlProtectedDocument for values.</summary>
    public static class XmlExtensions
    {
        /// <summary>
        /// Gives the same result as BoolToXmlString below, since both call one helper.
        /// </summary>
        public static string ToXmlString(this bool value) => XmlProtectedDocument.BoolToXmlString(value);

        public static string ToXmlString(this double value) => XmlProtectedDocument.DoubleToXmlString(value);

        public static string BoolToXmlString(this bool value) => XmlProtectedDocument.BoolToXmlString(value);

        public static string DoubleToXmlString(this double value) => XmlProtectedDocument.DoubleToXmlString(value);

        public static string IntToXmlString(this int value) => XmlProtectedDocument.IntToXmlString(value);

        public static bool ParseBool(this string text) => XmlProtectedDocument.ParseBool(text);

        public static int ParseInt(this string text) => XmlProtectedDocument.ParseInt(text);

        /// <summary>
        /// Takes any enum value, boxed as System.Enum.
        /// </summary>
        public static string EnumToXmlString(this System.Enum value) => XmlProtectedDocument.EnumToXmlString(value);

        /// <summary>The children that are elements or non-blank text (XmlProtectedDocument.GetNonEmptyChildNodes).</summary>
        public static System.Collections.Generic.List<System.Xml.XmlNode> GetNonEmptyChildNodes(this System.Xml.XmlNode node) => XmlProtectedDocument.GetNonEmptyChildNodes(node);
    }
}
