// Stand-in for DataDynamics ActiveReports: the report controls (TextBox, Label, Picture, SubReport, ReportInfo),
// their borders, and the CSS-like Style text that sets their font, colours and alignment.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;

namespace DataDynamics.ActiveReports
{
    /// <summary>A control of a section: position and size in inches relative to the section, bound to DataField.</summary>
    public abstract class ARControl : Component, ISupportInitialize
    {
        int initializing;

        public string Name { get; set; }
        public float Left { get; set; }
        public float Top { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public bool Visible { get; set; } = true;
        /// <summary>An XPath relative to the current record whose value fills the control when its section prints.</summary>
        public string DataField { get; set; }
        /// <summary>CSS-like declarations, e.g. "font-size: 12pt; color: White; text-align: right".</summary>
        public string Style { get; set; } = "";
        public Border Border { get; } = new Border();
        public Section Parent { get; internal set; }

        internal bool Initializing => initializing > 0;

        /// <summary>The report's "Normal" style rule with this control's Style over it.</summary>
        internal TextLook Look() => TextLook.Resolve(Parent?.Report, Style);

        internal void SetStyle(string property, string value) => Style = StyleText.Set(Style, property, value);

        void ISupportInitialize.BeginInit() { initializing++; }
        void ISupportInitialize.EndInit() { if (initializing > 0) initializing--; }

        /// <summary>A disposed control leaves its section.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Parent?.Controls.Remove(this);
            base.Dispose(disposing);
        }
    }

    /// <summary>Text from DataField or set in code; grows downward to fit its text, and may shrink when empty.</summary>
    public class TextBox : ARControl
    {
        public string Text { get; set; }
        public bool CanGrow { get; set; } = true;
        public bool CanShrink { get; set; }

        public TextAlignment Alignment
        {
            get => Look().Align;
            set => SetStyle("text-align", value.ToString().ToLowerInvariant());
        }

        public Color BackColor
        {
            get => Look().BackColor;
            set => SetStyle("background-color", value.IsEmpty ? null : ColorTranslator.ToHtml(value));
        }

        public Font Font => Look().Font;
    }

    /// <summary>Fixed text of a fixed size.</summary>
    public class Label : ARControl
    {
        public string Text { get; set; }
        public string HyperLink { get; set; }

        public TextAlignment Alignment
        {
            get => Look().Align;
            set => SetStyle("text-align", value.ToString().ToLowerInvariant());
        }

        public Font Font => Look().Font;
    }

    /// <summary>
    /// Report and page values: FormatString names them in braces, {PageNumber}, {PageCount} and {RunDateTime}, each
    /// with an optional .NET format after a colon, e.g. "Page {PageNumber} of {PageCount}", "{RunDateTime:d}".
    /// </summary>
    public class ReportInfo : ARControl
    {
        public string FormatString { get; set; } = "{RunDateTime:}";
    }

    /// <summary>An image placed in its box by SizeMode and PictureAlignment.</summary>
    public class Picture : ARControl
    {
        Stream imageData;

        public Image Image { get; set; }

        /// <summary>The image as encoded bytes; setting it loads Image from them (null clears it).</summary>
        public Stream ImageData
        {
            get => imageData;
            set
            {
                imageData = value;
                if (value == null)
                {
                    Image = null;
                    return;
                }
                var copy = new MemoryStream();
                if (value.CanSeek) value.Position = 0;
                value.CopyTo(copy);
                copy.Position = 0;
                Image = Image.FromStream(copy);
            }
        }

        public SizeModes SizeMode { get; set; } = SizeModes.Clip;
        public PictureAlignment PictureAlignment { get; set; } = PictureAlignment.TopLeft;
        /// <summary>Colour and width (points) of the frame drawn round the picture; no frame at width 0.</summary>
        public Color LineColor { get; set; } = Color.Black;
        public float LineWeight { get; set; }
        public string HyperLink { get; set; }
    }

    /// <summary>
    /// Prints another report inside this box. With DataField set, the inner report's data source becomes the nodes
    /// that DataField selects under the current record each time the box prints; the box grows to the inner content.
    /// </summary>
    public class SubReport : ARControl
    {
        public ActiveReport Report { get; set; }
        public string ReportName { get; set; }
        /// <summary>Whether the border is closed at a page break inside the box.</summary>
        public bool CloseBorder { get; set; } = true;
        public bool CanGrow { get; set; } = true;
        public bool CanShrink { get; set; } = true;
    }

    /// <summary>The four sides of a control's frame.</summary>
    public class Border
    {
        public Color TopColor { get; set; } = Color.Black;
        public Color BottomColor { get; set; } = Color.Black;
        public Color LeftColor { get; set; } = Color.Black;
        public Color RightColor { get; set; } = Color.Black;
        public BorderLineStyle TopStyle { get; set; }
        public BorderLineStyle BottomStyle { get; set; }
        public BorderLineStyle LeftStyle { get; set; }
        public BorderLineStyle RightStyle { get; set; }

        internal bool Any => TopStyle != BorderLineStyle.None || BottomStyle != BorderLineStyle.None ||
                             LeftStyle != BorderLineStyle.None || RightStyle != BorderLineStyle.None;

        internal Border Clone() => (Border)MemberwiseClone();
    }

    /// <summary>Reads and rewrites "name: value; name: value" declaration text.</summary>
    internal static class StyleText
    {
        internal static List<KeyValuePair<string, string>> Parse(string declarations)
        {
            var list = new List<KeyValuePair<string, string>>();
            foreach (string part in (declarations ?? "").Split(';'))
            {
                int colon = part.IndexOf(':');
                if (colon <= 0) continue;
                string name = part.Substring(0, colon).Trim().ToLowerInvariant();
                string value = part.Substring(colon + 1).Trim();
                if (name.Length > 0 && value.Length > 0)
                    list.Add(new KeyValuePair<string, string>(name, value));
            }
            return list;
        }

        /// <summary>Sets (or, with a null value, removes) one declaration, keeping the others in order.</summary>
        internal static string Set(string declarations, string name, string value)
        {
            var sb = new StringBuilder();
            bool done = false;
            foreach (var kv in Parse(declarations))
            {
                if (kv.Key == name)
                {
                    if (!done && value != null) sb.Append(name).Append(": ").Append(value).Append("; ");
                    done = true;
                }
                else
                    sb.Append(kv.Key).Append(": ").Append(kv.Value).Append("; ");
            }
            if (!done && value != null) sb.Append(name).Append(": ").Append(value).Append("; ");
            return sb.ToString().TrimEnd();
        }
    }

    internal enum VerticalAlign { Top, Middle, Bottom }

    /// <summary>The font, colours, alignment and wrapping a text control prints with.</summary>
    internal sealed class TextLook
    {
        static readonly Dictionary<string, Font> fonts = new Dictionary<string, Font>();

        public string Family = "Arial";
        public float Size = 10f;
        public bool Bold, Italic, Underline, NoWrap;
        public Color Color = Color.Black;
        public Color BackColor = Color.Empty;
        public TextAlignment Align = TextAlignment.Left;
        public VerticalAlign VAlign = VerticalAlign.Top;

        internal FontStyle FontStyle =>
            (Bold ? FontStyle.Bold : 0) | (Italic ? FontStyle.Italic : 0) | (Underline ? FontStyle.Underline : 0);

        /// <summary>The font in points; one shared instance per family, size and style.</summary>
        internal Font Font
        {
            get
            {
                string key = Family + "|" + Size.ToString(CultureInfo.InvariantCulture) + "|" + (int)FontStyle;
                lock (fonts)
                {
                    if (!fonts.TryGetValue(key, out Font f))
                        fonts[key] = f = new Font(Family, Size, FontStyle, GraphicsUnit.Point);
                    return f;
                }
            }
        }

        internal static TextLook Resolve(ActiveReport report, string style)
        {
            var look = new TextLook();
            if (report != null)
                look.ApplyRule(report.StyleSheet, "Normal", 0);
            look.Apply(style);
            return look;
        }

        void ApplyRule(DDCssLib.StyleSheet sheet, string name, int depth)
        {
            var rule = sheet[name];
            if (rule == null || depth > 8) return;
            if (!string.IsNullOrEmpty(rule.BaseRule))
                ApplyRule(sheet, rule.BaseRule, depth + 1);
            Apply(rule.Text);
        }

        /// <summary>Applies declarations over the current values; "inherit" and unknown values keep them.</summary>
        internal void Apply(string declarations)
        {
            foreach (var kv in StyleText.Parse(declarations))
            {
                string v = kv.Value.ToLowerInvariant();
                if (v == "inherit") continue;
                switch (kv.Key)
                {
                    case "font-family": Family = kv.Value.Split(',')[0].Trim().Trim('\'', '"'); break;
                    case "font-size": Size = ParseSize(v, Size); break;
                    case "font-weight": Bold = v == "bold" || v == "bolder" || (int.TryParse(v, out int w) && w >= 600); break;
                    case "font-style": Italic = v == "italic" || v == "oblique"; break;
                    case "text-decoration": Underline = v.Contains("underline"); break;
                    case "color": Color = ParseColor(kv.Value, Color); break;
                    case "background-color": BackColor = ParseColor(kv.Value, BackColor); break;
                    case "text-align":
                        Align = v == "center" ? TextAlignment.Center : v == "right" ? TextAlignment.Right :
                                v == "justify" ? TextAlignment.Justify : TextAlignment.Left;
                        break;
                    case "vertical-align":
                        VAlign = v == "middle" ? VerticalAlign.Middle : v == "bottom" ? VerticalAlign.Bottom : VerticalAlign.Top;
                        break;
                    case "white-space": NoWrap = v == "nowrap"; break;
                }
            }
        }

        static float ParseSize(string v, float current)
        {
            float factor = 1f;
            if (v.EndsWith("pt")) v = v.Substring(0, v.Length - 2);
            else if (v.EndsWith("px")) { v = v.Substring(0, v.Length - 2); factor = 0.75f; }
            return float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out float size) && size > 0 ? size * factor : current;
        }

        static Color ParseColor(string v, Color current)
        {
            if (v.Equals("transparent", StringComparison.OrdinalIgnoreCase)) return Color.Empty;
            try
            {
                Color c = ColorTranslator.FromHtml(v);
                return c.IsEmpty ? current : c;
            }
            catch (Exception)   // the colour converter throws a plain Exception for an unknown name
            {
                return current;
            }
        }
    }
}
