using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel.Schema
{
    /// <summary>
    /// The file form of a bool as the upgrades write it: XmlProtectedDocument.BoolToXmlString, with
    /// its two texts at hand.
    /// </summary>
    internal static class XmlStringConvert
    {
        public static readonly string True = XmlProtectedDocument.BoolToXmlString(true);

        public static readonly string False = XmlProtectedDocument.BoolToXmlString(false);

        public static string Convert(bool value) => XmlProtectedDocument.BoolToXmlString(value);
    }
}
