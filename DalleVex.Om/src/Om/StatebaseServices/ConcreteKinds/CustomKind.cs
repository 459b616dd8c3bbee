/*
 * Stores a value of any type in a kind's XML element by choosing among several encodings. Writing
 * and reading try the cases in the same order: the Null marker, then the user's Writer or Reader,
 * then a self-writing type, then text-like values, then arrays of them, and last XmlSerializer.
 * The reflection lookups run once per closed type, and the self-writing case needs both methods to
 * be found.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Reflection;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.Om.StatebaseServices.ConcreteKinds
{
    /// <summary>
    /// A kind holding a value of any other type. Arrays are compared by their elements. In XML a
    /// null value is a Null element, a text-like value (number, enum, text) the element's text, an
    /// array an ArrayOf{Type} element (arraySize = count) with one {Type} element per value, and
    /// a value whose type writes itself (an instance SerializeToXml(XmlProtectedDocument) giving its
    /// element, and a static DeserializeFromXml(XmlElement), as a blob handle has) that element,
    /// and any other value what XmlSerializer writes; <see cref="Writer"/> and <see cref="Reader"/>
    /// replace that.
    /// </summary>
    public class CustomKind<T> : ScalarKind<T>, ICustomKind_ReadWrite<T>
    {
        private const string NullElement = "Null";

        public CustomKind(string name, T defaultValue = default(T))
            : base(name, defaultValue)
        {
        }

        /// <summary>Writes a value into the kind's element, in place of the default.</summary>
        public Action<XmlElement, T> Writer { get; set; }

        /// <summary>Reads a value from the kind's element, in place of the default.</summary>
        public Func<XmlElement, T> Reader { get; set; }

        protected internal override string ToXmlText()
        {
            // Other types have no plain text form here, so this gives null.
            return IsText(typeof(T)) ? ToText(Value) : null;
        }

        protected internal override object FromXmlText(string text)
        {
            return FromText(typeof(T), text);
        }

        /// <summary>
        /// The method is found only by an exact XmlProtectedDocument parameter and must be public
        /// and not static.
        /// </summary>
        private static readonly MethodInfo SelfWriter = typeof(T).GetMethod("SerializeToXml", BindingFlags.Public | BindingFlags.Instance, null, new[] { typeof(XmlProtectedDocument) }, null);
        private static readonly MethodInfo SelfReader = typeof(T).GetMethod("DeserializeFromXml", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(XmlElement) }, null);

        protected override void WriteValue(XmlElement element, XmlProtectedDocument document)
        {
            T value = Value;
            // Text-like values never get the Null marker. A null string or nullable goes to Writer
            // if one is set, and otherwise to the text path, where it is written as empty text.
            if (value == null && !IsText(typeof(T)))
                element.AppendChild(element.OwnerDocument.CreateElement(NullElement));
            else if (Writer != null)
                Writer(element, value);
            else
                WriteDefault(element, value, document);
        }

        private static void WriteDefault(XmlElement element, T value, XmlProtectedDocument document)
        {
            // If the self-writer returns something other than an XmlElement, the value falls
            // through to the later cases.
            if (SelfWriter != null && SelfReader != null && typeof(XmlElement).IsAssignableFrom(SelfWriter.ReturnType))
            {
                element.AppendChild((XmlElement)SelfWriter.Invoke(value, new object[] { document }));
            }
            else if (IsText(typeof(T)))
            {
                element.InnerText = ToText(value);
            }
            else if (typeof(T).IsArray && IsText(typeof(T).GetElementType()))
            {
                string itemName = typeof(T).GetElementType().Name;
                XmlElement array = element.OwnerDocument.CreateElement("ArrayOf" + itemName);
                // The value is cast through object because T is not known to be an array when
                // compiled. For example, int[] {1, 2} gives an ArrayOfInt32 element with arraySize
                // 2 and two Int32 children.
                array.SetAttribute("arraySize", XmlConvert.ToString(((Array)(object)value).Length));
                foreach (object item in (IEnumerable)value)
                {
                    XmlElement child = element.OwnerDocument.CreateElement(itemName);
                    child.InnerText = ToText(item);
                    array.AppendChild(child);
                }
                element.AppendChild(array);
            }
            else
            {
                var serializer = new XmlSerializer(typeof(T));
                var sw = new StringWriter(CultureInfo.InvariantCulture);
                using (XmlWriter writer = XmlWriter.Create(sw, new XmlWriterSettings { OmitXmlDeclaration = true }))
                    serializer.Serialize(writer, value);
                var fragment = new XmlDocument();
                fragment.LoadXml(sw.ToString());
                // The serializer's output is parsed into its own document and then imported,
                // because a node can only be appended within the document that owns it.
                element.AppendChild(element.OwnerDocument.ImportNode(fragment.DocumentElement, true));
            }
        }

        protected override object ReadValue(XmlElement element)
        {
            // The marker is honoured only for types that WriteValue would give it to.
            if (element.SelectSingleNode(NullElement) != null && !IsText(typeof(T)))
                return default(T);
            if (Reader != null)
                return Reader(element);
            // The self-reader is used only if the first child node is an element. Leading text or
            // whitespace makes this case fall through to the later ones.
            if (SelfWriter != null && SelfReader != null && element.FirstChild is XmlElement own)
                return SelfReader.Invoke(null, new object[] { own });
            if (IsText(typeof(T)))
                return FromText(typeof(T), element.InnerText);
            if (typeof(T).IsArray && IsText(typeof(T).GetElementType()))
            {
                Type elementType = typeof(T).GetElementType();
                // The arraySize attribute is not read, so the count comes from the children found.
                // A missing ArrayOf element gives an empty array.
                XmlNodeList items = element.SelectNodes("ArrayOf" + elementType.Name + "/" + elementType.Name);
                Array array = Array.CreateInstance(elementType, items.Count);
                for (int i = 0; i < items.Count; i++)
                    array.SetValue(FromText(elementType, items[i].InnerText), i);
                return array;
            }
            // The first child element, skipping text and whitespace, is taken as the serializer's
            // root; an element with no child element gives default(T).
            XmlElement content = null;
            foreach (XmlNode child in element.ChildNodes)
            {
                if (child is XmlElement e)
                {
                    content = e;
                    break;
                }
            }
            if (content == null)
                return default(T);
            using (var reader = new XmlNodeReader(content))
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }

        private static bool IsText(Type type)
        {
            // A nullable such as int? counts as text-like through its underlying type.
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime) || type == typeof(Guid);
        }

        private static string ToText(object value)
        {
            switch (value)
            {
                case null:
                    return string.Empty;
                case double d:
                    return XmlConvert.ToString(d);
                case float f:
                    return XmlConvert.ToString(f);
                case bool b:
                    return XmlConvert.ToString(b);
                case DateTime t:
                    // RoundtripKind keeps the DateTime's Kind, so a UTC time reads back as UTC.
                    return XmlConvert.ToString(t, XmlDateTimeSerializationMode.RoundtripKind);
                case IFormattable formattable:
                    // The invariant culture is used here, so decimal 1.5 is written as 1.5 in
                    // every locale; enums and Guids also take this branch.
                    return formattable.ToString(null, CultureInfo.InvariantCulture);
                default:
                    return value.ToString();
            }
        }

        private static object FromText(Type type, string text)
        {
            Type inner = Nullable.GetUnderlyingType(type);
            if (inner != null)
            {
                // For a nullable type, empty text reads as null. For other types, empty text goes
                // on to the parser below.
                if (string.IsNullOrEmpty(text))
                    return null;
                type = inner;
            }
            // Strings are returned untrimmed, so surrounding spaces survive; every other type is
            // trimmed first.
            if (type == typeof(string))
                return text;
            text = text.Trim();
            if (type.IsEnum)
                return Enum.Parse(type, text, true);
            if (type == typeof(double))
                return XmlConvert.ToDouble(text);
            if (type == typeof(float))
                return XmlConvert.ToSingle(text);
            if (type == typeof(bool))
                return XmlConvert.ToBoolean(text.ToLowerInvariant());
            if (type == typeof(DateTime))
                return XmlConvert.ToDateTime(text, XmlDateTimeSerializationMode.RoundtripKind);
            if (type == typeof(Guid))
                return new Guid(text);
            // Remaining primitives and decimal are parsed through Convert.ChangeType with the
            // invariant culture.
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }
}
