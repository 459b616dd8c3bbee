// Stand-in for DataDynamics ActiveReports: the exports of a run report's Document to files: PDF (drawn with the
// PDFsharp package), RTF (each page's rows of text and pictures, at their places by indents and tab stops) and HTML
// (each page a box with its texts and pictures at their places, pictures embedded).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using DataDynamics.ActiveReports.Document;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using ARDocument = DataDynamics.ActiveReports.Document.Document;

namespace DataDynamics.ActiveReports.Export.Pdf
{
    /// <summary>How pictures are stored: Highest keeps them lossless (PNG) and draws metafiles at 300 dpi; the lower
    /// qualities store photos as JPEG and draw metafiles at fewer dots.</summary>
    public enum ImageQuality { Lowest, Medium, Highest }

    /// <summary>
    /// Holds only a title, which becomes the PDF's Title entry; the ActiveReports class also
    /// carries author, subject, keywords and viewer settings such as how the window opens, none of
    /// which this stub has.
    /// </summary>
    public class PdfDocumentOptions
    {
        public string Title { get; set; }
    }

    public class PdfExport : Component
    {
        static readonly object fontSetup = new object();
        static bool fontsReady;

        /// <summary>Metafile pictures are stored as PNG (else as the image quality stores photos).</summary>
        public bool ConvertMetaToPng { get; set; }
        public ImageQuality ImageQuality { get; set; } = ImageQuality.Medium;
        /// <summary>
        /// Fonts (";"-separated) not to embed. PDFsharp embeds a subset of every font it draws with, so the list is
        /// kept but every font is embedded.
        /// </summary>
        public string NeverEmbedFonts { get; set; } = "";
        public PdfDocumentOptions Options { get; } = new PdfDocumentOptions();

        public void Export(ARDocument document, string filePath)
        {
            SetUpFonts();
            var images = new Dictionary<string, XImage>();
            try
            {
                using (var pdf = new PdfDocument())
                {
                    pdf.Info.Title = Options.Title ?? "";
                    foreach (Page page in document.Pages)
                    {
                        PdfPage pdfPage = pdf.AddPage();
                        pdfPage.Width = XUnit.FromInch(page.Width);
                        pdfPage.Height = XUnit.FromInch(page.Height);
                        using (XGraphics gfx = XGraphics.FromPdfPage(pdfPage))
                            foreach (RenderItem item in page.Items)
                                DrawItem(gfx, item, images);
                    }
                    pdf.Save(filePath);
                }
            }
            finally
            {
                foreach (XImage image in images.Values) image.Dispose();
            }
        }

        static XRect Points(RectangleF r) => new XRect(r.X * 72.0, r.Y * 72.0, r.Width * 72.0, r.Height * 72.0);
        static XColor ToX(Color c) => XColor.FromArgb(c.A, c.R, c.G, c.B);

        void DrawItem(XGraphics gfx, RenderItem item, Dictionary<string, XImage> images)
        {
            XRect r = Points(item.Bounds);
            if (!item.BackColor.IsEmpty)
                gfx.DrawRectangle(new XSolidBrush(ToX(item.BackColor)), r);
            if (item is TextItem t && !string.IsNullOrEmpty(t.Text))
                DrawText(gfx, t, r);
            else if (item is ImageItem im && im.Image != null)
            {
                RectangleF place = ImageLayout.Place(im.Image, item.Bounds, im.SizeMode, im.Alignment);
                XGraphicsState state = gfx.Save();
                gfx.IntersectClip(r);
                gfx.DrawImage(GetImage(im.Image, place.Size, images), Points(place));
                gfx.Restore(state);
                if (im.LineWeight > 0)
                    gfx.DrawRectangle(new XPen(ToX(im.LineColor), im.LineWeight), r);
            }
            Border b = item.Border;
            if (b != null && b.Any)
            {
                Side(gfx, b.TopStyle, b.TopColor, r.Left, r.Top, r.Right, r.Top);
                Side(gfx, b.BottomStyle, b.BottomColor, r.Left, r.Bottom, r.Right, r.Bottom);
                Side(gfx, b.LeftStyle, b.LeftColor, r.Left, r.Top, r.Left, r.Bottom);
                Side(gfx, b.RightStyle, b.RightColor, r.Right, r.Top, r.Right, r.Bottom);
            }
        }

        static void Side(XGraphics gfx, BorderLineStyle style, Color color, double x1, double y1, double x2, double y2)
        {
            if (style == BorderLineStyle.None) return;
            var pen = new XPen(ToX(color), PageRenderer.LineWidthPoints(style)) { DashStyle = (XDashStyle)(int)PageRenderer.Dash(style) };
            gfx.DrawLine(pen, x1, y1, x2, y2);
        }

        static void DrawText(XGraphics gfx, TextItem t, XRect r)
        {
            TextLook look = t.Look;
            var style = (look.Bold ? XFontStyleEx.Bold : 0) | (look.Italic ? XFontStyleEx.Italic : 0) | (look.Underline ? XFontStyleEx.Underline : 0);
            var font = new XFont(look.Family, look.Size, style);
            var brush = new XSolidBrush(ToX(look.Color));
            XGraphicsState state = gfx.Save();
            gfx.IntersectClip(r);
            bool oneLine = t.Text.IndexOf('\n') < 0 && (look.NoWrap || gfx.MeasureString(t.Text, font).Width <= r.Width);
            if (oneLine)
            {
                var format = new XStringFormat
                {
                    Alignment = look.Align == TextAlignment.Center ? XStringAlignment.Center : look.Align == TextAlignment.Right ? XStringAlignment.Far : XStringAlignment.Near,
                    LineAlignment = look.VAlign == VerticalAlign.Middle ? XLineAlignment.Center : look.VAlign == VerticalAlign.Bottom ? XLineAlignment.Far : XLineAlignment.Near
                };
                gfx.DrawString(t.Text, font, brush, r, format);
            }
            else
            {
                double height = TextMeasure.Measure(t.Text, look.Font, t.Bounds.Width, false).Height * 72.0;
                double top = look.VAlign == VerticalAlign.Middle ? (r.Height - height) / 2 : look.VAlign == VerticalAlign.Bottom ? r.Height - height : 0;
                var formatter = new XTextFormatter(gfx)
                {
                    Alignment = look.Align == TextAlignment.Center ? XParagraphAlignment.Center : look.Align == TextAlignment.Right ? XParagraphAlignment.Right :
                                look.Align == TextAlignment.Justify ? XParagraphAlignment.Justify : XParagraphAlignment.Left
                };
                formatter.DrawString(t.Text.Replace("\r\n", "\n"), font, brush, new XRect(r.X, r.Y + Math.Max(0, top), r.Width, r.Height));
            }
            gfx.Restore(state);
        }

        /// <summary>One PDF image per picture (a metafile once per size it is drawn at).</summary>
        XImage GetImage(Image image, SizeF shownInches, Dictionary<string, XImage> images)
        {
            bool metafile = image is Metafile;
            string key = image.GetHashCode() + (metafile ? "@" + shownInches : "");
            if (images.TryGetValue(key, out XImage found))
                return found;
            float dpi = ImageQuality == ImageQuality.Highest ? 300f : ImageQuality == ImageQuality.Medium ? 150f : 96f;
            bool lossless = ImageQuality == ImageQuality.Highest || (metafile && ConvertMetaToPng) || Image.IsAlphaPixelFormat(image.PixelFormat);
            byte[] bytes = ImageLayout.Encode(image, shownInches, dpi, lossless ? 0 : ImageQuality == ImageQuality.Medium ? 75 : 40);
            return images[key] = XImage.FromStream(new MemoryStream(bytes));
        }

        /// <summary>
        /// PDFsharp needs the font files: under Windows it reads the Windows fonts; elsewhere fontconfig (fc-match)
        /// names the file that best matches each family and style. A resolver set by the program is kept.
        /// </summary>
        static void SetUpFonts()
        {
            lock (fontSetup)
            {
                if (fontsReady) return;
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    GlobalFontSettings.UseWindowsFontsUnderWindows = true;
                else if (GlobalFontSettings.FontResolver == null)
                    GlobalFontSettings.FontResolver = new FontConfigResolver();
                fontsReady = true;
            }
        }

        sealed class FontConfigResolver : IFontResolver
        {
            readonly Dictionary<string, FontResolverInfo> faces = new Dictionary<string, FontResolverInfo>();

            public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
            {
                string pattern = familyName.Replace("\\", "\\\\").Replace("-", "\\-").Replace(":", "\\:").Replace(",", "\\,") +
                                 (bold ? ":bold" : "") + (italic ? ":italic" : "");
                lock (faces)
                {
                    if (faces.TryGetValue(pattern, out FontResolverInfo info))
                        return info;
                    var start = new ProcessStartInfo("fc-match", "-f \"%{file}|%{weight}|%{slant}\" \"" + pattern.Replace("\"", "") + "\"")
                    {
                        UseShellExecute = false, RedirectStandardOutput = true, CreateNoWindow = true
                    };
                    string[] found;
                    using (Process p = Process.Start(start))
                    {
                        found = p.StandardOutput.ReadToEnd().Split('|');
                        p.WaitForExit();
                    }
                    if (found.Length < 3 || !File.Exists(found[0]))
                        return faces[pattern] = null;
                    int.TryParse(found[1], out int weight);
                    int.TryParse(found[2], out int slant);
                    return faces[pattern] = new FontResolverInfo(found[0], bold && weight < 200, italic && slant == 0);
                }
            }

            public byte[] GetFont(string faceName) => File.ReadAllBytes(faceName);
        }
    }
}

namespace DataDynamics.ActiveReports.Export.Html
{
    public class HtmlExport : Component
    {
        public string Title { get; set; }

        /// <summary>Writes one HTML file: each page a box of the paper's size, its texts and pictures in place.</summary>
        public void Export(ARDocument document, string filePath)
        {
            var images = new Dictionary<Image, string>();
            var html = new StringBuilder();
            html.Append("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>").Append(WebUtility.HtmlEncode(Title ?? document.Name ?? "")).Append("</title>\n<style>\n")
                .Append("body{background:#808080;margin:0;padding:12px}\n")
                .Append(".page{position:relative;background:#fff;margin:0 auto 12px;overflow:hidden;page-break-after:always}\n")
                .Append(".page>div{position:absolute;overflow:hidden;box-sizing:border-box;white-space:pre-wrap;word-wrap:break-word}\n")
                .Append(".page img{position:absolute}\n</style></head><body>\n");
            foreach (Page page in document.Pages)
            {
                html.AppendFormat("<div class=\"page\" style=\"width:{0}in;height:{1}in\">\n", In(page.Width), In(page.Height));
                foreach (RenderItem item in page.Items)
                    AppendItem(html, item, images);
                html.Append("</div>\n");
            }
            html.Append("</body></html>\n");
            File.WriteAllText(filePath, html.ToString(), new UTF8Encoding(false));
        }

        static string In(float inches) => inches.ToString("0.####", CultureInfo.InvariantCulture);
        static string Css(Color c) => c.A == 255 ? ColorTranslator.ToHtml(Color.FromArgb(c.R, c.G, c.B)) :
            string.Format(CultureInfo.InvariantCulture, "rgba({0},{1},{2},{3:0.###})", c.R, c.G, c.B, c.A / 255.0);

        static void AppendItem(StringBuilder html, RenderItem item, Dictionary<Image, string> images)
        {
            RectangleF b = item.Bounds;
            var style = new StringBuilder();
            style.AppendFormat("left:{0}in;top:{1}in;width:{2}in;height:{3}in;", In(b.X), In(b.Y), In(b.Width), In(b.Height));
            if (!item.BackColor.IsEmpty) style.Append("background:").Append(Css(item.BackColor)).Append(';');
            if (item.Border != null)
            {
                Side(style, "top", item.Border.TopStyle, item.Border.TopColor);
                Side(style, "bottom", item.Border.BottomStyle, item.Border.BottomColor);
                Side(style, "left", item.Border.LeftStyle, item.Border.LeftColor);
                Side(style, "right", item.Border.RightStyle, item.Border.RightColor);
            }
            string content = "";
            if (item is TextItem t)
            {
                TextLook look = t.Look;
                style.AppendFormat(CultureInfo.InvariantCulture, "font-family:'{0}';font-size:{1}pt;color:{2};text-align:{3};", look.Family.Replace("'", ""), look.Size,
                                   Css(look.Color), look.Align.ToString().ToLowerInvariant());
                if (look.Bold) style.Append("font-weight:bold;");
                if (look.Italic) style.Append("font-style:italic;");
                if (look.Underline) style.Append("text-decoration:underline;");
                if (look.NoWrap) style.Append("white-space:pre;");
                if (look.VAlign != VerticalAlign.Top)
                    style.Append("display:flex;flex-direction:column;justify-content:").Append(look.VAlign == VerticalAlign.Middle ? "center;" : "flex-end;");
                content = "<span>" + WebUtility.HtmlEncode(t.Text ?? "") + "</span>";
            }
            else if (item is ImageItem im && im.Image != null)
            {
                RectangleF place = ImageLayout.Place(im.Image, b, im.SizeMode, im.Alignment);
                if (!images.TryGetValue(im.Image, out string data))
                    images[im.Image] = data = "data:image/png;base64," + Convert.ToBase64String(ImageLayout.Encode(im.Image, place.Size, 192f, 0));
                content = string.Format("<img src=\"{0}\" style=\"left:{1}in;top:{2}in;width:{3}in;height:{4}in\" alt=\"\">",
                                        data, In(place.X - b.X), In(place.Y - b.Y), In(place.Width), In(place.Height));
            }
            if (!string.IsNullOrEmpty(item.HyperLink))
                content = "<a href=\"" + WebUtility.HtmlEncode(item.HyperLink) + "\">" + content + "</a>";
            html.Append("<div style=\"").Append(style).Append("\">").Append(content).Append("</div>\n");
        }

        static void Side(StringBuilder style, string side, BorderLineStyle line, Color color)
        {
            if (line == BorderLineStyle.None) return;
            string css = line == BorderLineStyle.Dot ? "dotted" : line == BorderLineStyle.Double ? "double" : line == BorderLineStyle.Solid || line == BorderLineStyle.ThickSolid ? "solid" : "dashed";
            style.AppendFormat(CultureInfo.InvariantCulture, "border-{0}:{1}pt {2} {3};", side, PageRenderer.LineWidthPoints(line), css, Css(color));
        }
    }
}

namespace DataDynamics.ActiveReports.Export.Rtf
{
    public class RtfExport : Component
    {
        const float Twips = 1440f;

        /// <summary>
        /// Writes an RTF file: the pages one after another, each a run of paragraphs, one per row of texts and
        /// pictures that start at the same height, set at their places by indents and tab stops.
        /// </summary>
        public void Export(ARDocument document, string filePath)
        {
            var fonts = new List<string>();
            var colors = new List<Color>();
            var body = new StringBuilder();
            for (int p = 0; p < document.Pages.Count; p++)
                AppendPage(body, document.Pages[p], p > 0, fonts, colors);

            var rtf = new StringBuilder("{\\rtf1\\ansi\\ansicpg1252\\deff0\n{\\fonttbl");
            for (int i = 0; i < fonts.Count; i++)
                rtf.AppendFormat("{{\\f{0}\\fswiss {1};}}", i, Escape(fonts[i]));
            rtf.Append("}\n{\\colortbl;");
            foreach (Color c in colors)
                rtf.AppendFormat("\\red{0}\\green{1}\\blue{2};", c.R, c.G, c.B);
            rtf.Append("}\n");
            if (document.Pages.Count > 0)
            {
                Page first = document.Pages[0];
                rtf.AppendFormat("\\paperw{0}\\paperh{1}\\margl{2}\\margr{2}\\margt{3}\\margb{3}{4}\n", Tw(first.Width), Tw(first.Height),
                                 Tw(first.MarginLeft), Tw(first.MarginTop), first.Width > first.Height ? "\\landscape" : "");
            }
            rtf.Append(body).Append("}\n");
            File.WriteAllText(filePath, rtf.ToString(), Encoding.ASCII);
        }

        static int Tw(float inches) => (int)Math.Round(inches * Twips);

        static int Index<T>(List<T> list, T value)
        {
            int i = list.IndexOf(value);
            if (i < 0) { list.Add(value); i = list.Count - 1; }
            return i;
        }

        static void AppendPage(StringBuilder rtf, Page page, bool breakBefore, List<string> fonts, List<Color> colors)
        {
            var items = page.Items.Where(i => (i is TextItem t && !string.IsNullOrEmpty(t.Text)) || (i is ImageItem im && im.Image != null))
                                  .OrderBy(i => i.Bounds.Top).ThenBy(i => i.Bounds.Left).ToList();
            float contentWidth = page.Width - 2 * page.MarginLeft;
            float y = page.MarginTop;
            bool first = true;
            while (items.Count > 0)
            {
                float top = items[0].Bounds.Top;
                var row = items.TakeWhile(i => i.Bounds.Top - top < 0.02f).ToList();
                items.RemoveRange(0, row.Count);
                rtf.Append("\\pard\\plain");
                if (first && breakBefore) rtf.Append("\\pagebb");
                first = false;
                rtf.AppendFormat("\\sb{0}\\sa0", Math.Max(0, Tw(top - y)));
                float left = row[0].Bounds.Left - page.MarginLeft;
                if (row.Count == 1)
                {
                    // One item: the paragraph spans its box, so the text wraps and aligns inside it.
                    TextAlignment align = (row[0] as TextItem)?.Look.Align ?? TextAlignment.Left;
                    rtf.Append(align == TextAlignment.Center ? "\\qc" : align == TextAlignment.Right ? "\\qr" : align == TextAlignment.Justify ? "\\qj" : "");
                    rtf.AppendFormat("\\li{0}\\ri{1}", Math.Max(0, Tw(left)), Math.Max(0, Tw(contentWidth - left - row[0].Bounds.Width)));
                }
                else
                {
                    rtf.AppendFormat("\\li{0}", Math.Max(0, Tw(left)));
                    foreach (RenderItem item in row.Skip(1))
                        rtf.AppendFormat("\\tx{0}", Math.Max(0, Tw(item.Bounds.Left - page.MarginLeft)));
                }
                rtf.Append(' ');
                for (int i = 0; i < row.Count; i++)
                {
                    if (i > 0) rtf.Append("\\tab ");
                    if (row[i] is TextItem t)
                    {
                        TextLook look = t.Look;
                        rtf.AppendFormat("{{\\f{0}\\fs{1}\\cf{2}", Index(fonts, look.Family), (int)Math.Round(look.Size * 2), Index(colors, look.Color) + 1);
                        if (!t.BackColor.IsEmpty) rtf.AppendFormat("\\chcbpat{0}", Index(colors, t.BackColor) + 1);
                        if (look.Bold) rtf.Append("\\b");
                        if (look.Italic) rtf.Append("\\i");
                        if (look.Underline) rtf.Append("\\ul");
                        rtf.Append(' ').Append(Escape(t.Text)).Append('}');
                    }
                    else
                        AppendPicture(rtf, (ImageItem)row[i]);
                }
                rtf.Append("\\par\n");
                y = top + row.Max(i => i.Bounds.Height);
            }
            if (first && breakBefore)
                rtf.Append("\\pard\\plain\\pagebb\\par\n");
        }

        static void AppendPicture(StringBuilder rtf, ImageItem item)
        {
            RectangleF place = ImageLayout.Place(item.Image, item.Bounds, item.SizeMode, item.Alignment);
            float scale = Math.Min(1f, Math.Min(item.Bounds.Width / place.Width, item.Bounds.Height / place.Height));
            float width = place.Width * scale, height = place.Height * scale;
            byte[] png = ImageLayout.Encode(item.Image, place.Size, 192f, 0);
            rtf.AppendFormat("{{\\pict\\pngblip\\picw{0}\\pich{1}\\picwgoal{2}\\pichgoal{3}\n", item.Image.Width, item.Image.Height, Tw(width), Tw(height));
            for (int i = 0; i < png.Length; i++)
            {
                rtf.Append(png[i].ToString("x2"));
                if (i % 64 == 63) rtf.Append('\n');
            }
            rtf.Append('}');
        }

        static string Escape(string text)
        {
            var sb = new StringBuilder();
            foreach (char ch in text.Replace("\r\n", "\n"))
            {
                if (ch == '\\' || ch == '{' || ch == '}') sb.Append('\\').Append(ch);
                else if (ch == '\n') sb.Append("\\line ");
                else if (ch == '\t') sb.Append("\\tab ");
                else if (ch < 128) sb.Append(ch);
                else sb.Append("\\u").Append((int)(short)ch).Append('?');
            }
            return sb.ToString();
        }
    }
}
