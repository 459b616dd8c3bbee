using System;
using System.IO;
using System.Linq;
using System.Xml;

namespace DalleVex.Core
{
    /// <summary>
    /// Names a blob of the BlobStore: its name (unique within its type, compared without case),
    /// its type and the digest of its content. Handles are values: two handles with the same name,
    /// type and digest are equal.
    /// </summary>
    [Serializable]
    public sealed class BlobHandle : IEquatable<BlobHandle>
    {
        internal const string ElementName = "BlobHandle";

        public BlobHandle(string name, BlobType type, byte[] digest)
        {
            Name = name ?? throw new ArgumentNullException(nameof(name));
            Type = type;
            Digest = digest ?? new byte[0];
        }

        public string Name { get; }

        public BlobType Type { get; }

        public byte[] Digest { get; }

        public bool MatchesName(string name) => string.Equals(Name, name, StringComparison.OrdinalIgnoreCase);

        public bool MatchesDigest(byte[] digest) => digest != null && Digest.SequenceEqual(digest);

        /// <summary>A spreadsheet that is read through the XLS/XLSX import.</summary>
        public bool IsExcel()
        {
            if (Type == BlobType.Excel || Type == BlobType.Excel_2007)
            {
                return true;
            }
            string extension = Path.GetExtension(Name);
            return string.Equals(extension, ".xls", StringComparison.OrdinalIgnoreCase) || string.Equals(extension, ".xlsx", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Equal handles; two nulls are equal.</summary>
        public static bool HandlesAreEqual(BlobHandle a, BlobHandle b) => a == null ? b == null : a.Equals(b);

        public bool Equals(BlobHandle other) =>
            other != null && Type == other.Type && MatchesName(other.Name) && MatchesDigest(other.Digest);

        public override bool Equals(object obj) => Equals(obj as BlobHandle);

        public override int GetHashCode() => StringComparer.OrdinalIgnoreCase.GetHashCode(Name) ^ (int)Type;

        public override string ToString() => Name;

        /// <summary>Writes the handle as &lt;BlobHandle Name="..." Type="..." Digest="base64"/&gt;.</summary>
        public XmlElement SerializeToXml(XmlProtectedDocument doc)
        {
            XmlElement element = doc.CreateElement(ElementName);
            element.SetAttribute("Name", Name);
            element.SetAttribute("Type", XmlProtectedDocument.EnumToXmlString(Type));
            element.SetAttribute("Digest", Convert.ToBase64String(Digest));
            return element;
        }

        public static BlobHandle DeserializeFromXml(XmlElement element)
        {
            return new BlobHandle(element.GetAttribute("Name"),
                (BlobType)XmlProtectedDocument.ParseEnum(typeof(BlobType), element.GetAttribute("Type")),
                Convert.FromBase64String(element.GetAttribute("Digest")));
        }
    }
}
