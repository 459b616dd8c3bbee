namespace DalleVex.Core
{
    /// <summary>value.ToXmlString(): the file form of XmlProtectedDocument for values.</summary>
    public static class XmlExtensions
    {
        public static string ToXmlString(this bool value) => XmlProtectedDocument.BoolToXmlString(value);

        public static string ToXmlString(this double value) => XmlProtectedDocument.DoubleToXmlString(value);
    }
}
