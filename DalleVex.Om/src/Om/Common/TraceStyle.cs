/*
 * Describes how a trace is drawn as an unchanging value, compares styles by their four fields, and
 * stores them in XML as one child element per field. The copy constructors each replace one field
 * and set CustomStyle, so a style derived from a non-custom default never equals that default.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;

namespace DalleVex.Om.Common
{
    /// <summary>
    /// How a trace is drawn: colour, line style and width, and whether the user chose it (custom)
    /// rather than taking the default. Styles do not change; a changed style is a new one.
    /// </summary>
    public sealed class TraceStyle : IEquatable<TraceStyle>
    {
        public const string ElementName = "TraceStyle";

        public TraceStyle(Color color, DashStyle lineStyle = DashStyle.Solid, int lineWidth = 1, bool customStyle = false)
        {
            Color = color;
            LineStyle = lineStyle;
            LineWidth = lineWidth;
            CustomStyle = customStyle;
        }

        /// <summary>The style with another colour; it counts as chosen by the user.</summary>
        public TraceStyle(TraceStyle style, Color color)
            : this(color, style.LineStyle, style.LineWidth, true)
        {
        }

        public TraceStyle(TraceStyle style, DashStyle lineStyle)
            : this(style.Color, lineStyle, style.LineWidth, true)
        {
        }

        public TraceStyle(TraceStyle style, int lineWidth)
            : this(style.Color, style.LineStyle, lineWidth, true)
        {
        }

        public Color Color { get; }

        public DashStyle LineStyle { get; }

        public int LineWidth { get; }

        public bool CustomStyle { get; }

        public bool Equals(TraceStyle other)
        {
            // Colours are compared by their ARGB value, so a named colour and an unnamed colour
            // with the same components count as equal, which Color's own equality would not do.
            return other != null && Color.ToArgb() == other.Color.ToArgb() && LineStyle == other.LineStyle && LineWidth == other.LineWidth && CustomStyle == other.CustomStyle;
        }

        public override bool Equals(object obj) => Equals(obj as TraceStyle);

        /// <summary>
        /// CustomStyle is left out of the hash; equal styles still hash alike, because every field
        /// used here is also compared in Equals.
        /// </summary>
        public override int GetHashCode() => Color.ToArgb() ^ ((int)LineStyle << 24) ^ (LineWidth << 16);

        /// <summary>Writes a TraceStyle element (Name="TraceStyle") with LineStyle, LineWidth, Color (ARGB) and CustomStyle.</summary>
        public void SerializeToXml(XmlNode parent)
        {
            // A document can be passed as the parent itself, whose OwnerDocument is null.
            XmlDocument doc = parent as XmlDocument ?? parent.OwnerDocument;
            XmlElement element = doc.CreateElement(ElementName);
            element.SetAttribute("Name", ElementName);
            Append(element, "LineStyle", LineStyle.ToString());
            Append(element, "LineWidth", XmlConvert.ToString(LineWidth));
            Append(element, "Color", XmlConvert.ToString(Color.ToArgb()));
            Append(element, "CustomStyle", XmlConvert.ToString(CustomStyle));
            parent.AppendChild(element);
        }

        public static TraceStyle DeserializeFromXml(XmlElement element)
        {
            // A missing child gives null text, and XmlConvert and Enum.Parse throw on null, so
            // Color, LineStyle and LineWidth are required; only CustomStyle may be absent, which
            // reads as false.
            string Text(string name) => element.SelectSingleNode(name)?.InnerText;
            string custom = Text("CustomStyle");
            return new TraceStyle(Color.FromArgb(XmlConvert.ToInt32(Text("Color"))),
                (DashStyle)Enum.Parse(typeof(DashStyle), Text("LineStyle")),
                XmlConvert.ToInt32(Text("LineWidth")),
                custom != null && XmlConvert.ToBoolean(custom.ToLowerInvariant()));
        }

        private static void Append(XmlElement parent, string name, string text)
        {
            XmlElement child = parent.OwnerDocument.CreateElement(name);
            child.InnerText = text;
            parent.AppendChild(child);
        }
    }
}
