// Stand-in for DataDynamics ActiveReports: the document a report runs into (Document, its Pages and Printer) and
// the drawing of a page with GDI+, shared by the viewer, printing and text measuring.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DataDynamics.ActiveReports.Document
{
    public enum PageOrientation { Default, Portrait, Landscape }

    /// <summary>The printed pages of a report run.</summary>
    public class Document : IDisposable
    {
        Printer printer;

        public Document(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
        public PagesCollection Pages { get; } = new PagesCollection();

        /// <summary>The print document that prints these pages on the chosen printer.</summary>
        public Printer Printer => printer ?? (printer = new Printer(this));

        /// <summary>The page a viewer shows, printed when the print range is the current page.</summary>
        internal int CurrentPageIndex { get; set; }

        /// <summary>
        /// Prints the pages in the printer settings' range. Returns false when the print dialog was cancelled or
        /// there is nothing to print; with usePrintingThread the printing goes on in the background.
        /// </summary>
        public bool Print(bool showPrintDialog, bool showPrintProgressDialog, bool usePrintingThread)
        {
            if (Pages.Count == 0)
                return false;
            if (showPrintDialog)
            {
                using (var dialog = new PrintDialog { Document = Printer, AllowSomePages = true, UseEXDialog = true })
                {
                    dialog.PrinterSettings.MaximumPage = Pages.Count;
                    if (dialog.ShowDialog() != DialogResult.OK)
                        return false;
                }
            }
            PrintController controller = new StandardPrintController();
            Printer.PrintController = showPrintProgressDialog ? new PrintControllerWithStatusDialog(controller) : controller;
            if (usePrintingThread)
                new Thread(Printer.Print) { IsBackground = true, Name = "Report printing" }.Start();
            else
                Printer.Print();
            return true;
        }

        public void Dispose()
        {
            Pages.Clear();
            printer?.Dispose();
            printer = null;
        }
    }

    public class PagesCollection : Collection<Page>
    {
        internal event EventHandler Changed;

        protected override void InsertItem(int index, Page item) { base.InsertItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void SetItem(int index, Page item) { base.SetItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>
    /// One printed page (sizes in inches) with what is drawn on it. A Page made by callers serves to measure text in
    /// its Font.
    /// </summary>
    public class Page : IDisposable
    {
        public Page() : this(8.5f, 11f) { }

        internal Page(float width, float height)
        {
            Width = width;
            Height = height;
        }

        public Font Font { get; set; } = new Font("Arial", 10f);

        /// <summary>The size of one line of text in Font, in inches.</summary>
        public SizeF MeasureText(string text) => TextMeasure.Measure(text, Font, 0f, false);

        internal float Width { get; }
        internal float Height { get; }
        internal float MarginLeft { get; set; }
        internal float MarginTop { get; set; }
        /// <summary>Where the page's body starts, below the page header.</summary>
        internal float BodyTop { get; set; }
        internal List<RenderItem> Items { get; } = new List<RenderItem>();

        public void Dispose()
        {
            Items.Clear();
        }
    }

    /// <summary>Prints the document's pages; PrinterName "" chooses the default printer.</summary>
    public class Printer : PrintDocument
    {
        readonly Document document;
        int next, last;

        internal Printer(Document document)
        {
            this.document = document;
        }

        public string PrinterName
        {
            get => PrinterSettings.PrinterName;
            set => PrinterSettings = string.IsNullOrEmpty(value) ? new PrinterSettings() : new PrinterSettings { PrinterName = value };
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            next = 0;
            last = document.Pages.Count - 1;
            switch (PrinterSettings.PrintRange)
            {
                case PrintRange.SomePages:
                    next = Math.Max(0, PrinterSettings.FromPage - 1);
                    last = Math.Min(last, PrinterSettings.ToPage - 1);
                    break;
                case PrintRange.CurrentPage:
                case PrintRange.Selection:
                    next = last = Math.Min(document.CurrentPageIndex, last);
                    break;
            }
            if (next > last)
                e.Cancel = true;
        }

        protected override void OnQueryPageSettings(QueryPageSettingsEventArgs e)
        {
            base.OnQueryPageSettings(e);
            if (next < document.Pages.Count)
                e.PageSettings.Landscape = document.Pages[next].Width > document.Pages[next].Height;
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            Page page = document.Pages[next];
            // The graphics origin is the printable area's corner; pages are laid out from the paper's corner.
            float x = -e.PageSettings.HardMarginX, y = -e.PageSettings.HardMarginY;
            e.Graphics.PageUnit = GraphicsUnit.Display;
            PageRenderer.Draw(e.Graphics, page, new RectangleF(x, y, page.Width * 100f, page.Height * 100f), 100f, null);
            next++;
            e.HasMorePages = next <= last;
        }
    }

    /// <summary>Something drawn on a page, its bounds in inches from the paper's corner.</summary>
    internal abstract class RenderItem
    {
        public RectangleF Bounds;
        public Color BackColor = Color.Empty;
        public ActiveReports.Border Border;
        public string HyperLink;
    }

    internal sealed class TextItem : RenderItem
    {
        public string Text;
        internal ActiveReports.TextLook Look;
        /// <summary>For report info: the format whose page values are filled in once the pages are counted.</summary>
        public string InfoFormat;
    }

    internal sealed class ImageItem : RenderItem
    {
        public Image Image;
        public ActiveReports.SizeModes SizeMode;
        public ActiveReports.PictureAlignment Alignment;
        public Color LineColor;
        public float LineWeight;
    }

    /// <summary>Text sizes in inches, measured with GDI+ the way PageRenderer draws the text.</summary>
    internal static class TextMeasure
    {
        static readonly Bitmap bitmap = new Bitmap(1, 1);
        static readonly Graphics graphics = Graphics.FromImage(bitmap);

        internal static StringFormat Format(ActiveReports.TextAlignment align, ActiveReports.VerticalAlign valign, bool noWrap)
        {
            var f = new StringFormat(StringFormat.GenericDefault);
            f.Alignment = align == ActiveReports.TextAlignment.Center ? StringAlignment.Center :
                          align == ActiveReports.TextAlignment.Right ? StringAlignment.Far : StringAlignment.Near;
            f.LineAlignment = valign == ActiveReports.VerticalAlign.Middle ? StringAlignment.Center :
                              valign == ActiveReports.VerticalAlign.Bottom ? StringAlignment.Far : StringAlignment.Near;
            if (noWrap) f.FormatFlags |= StringFormatFlags.NoWrap;
            return f;
        }

        /// <summary>Width and height of text wrapped at widthInches (0: not wrapped).</summary>
        internal static SizeF Measure(string text, Font font, float widthInches, bool noWrap)
        {
            if (string.IsNullOrEmpty(text))
                return SizeF.Empty;
            lock (graphics)
            {
                float dpi = graphics.DpiX;
                using (var format = Format(ActiveReports.TextAlignment.Left, ActiveReports.VerticalAlign.Top, noWrap))
                {
                    SizeF px = widthInches > 0
                        ? graphics.MeasureString(text, font, new SizeF(widthInches * dpi, 100000f), format)
                        : graphics.MeasureString(text, font, new PointF(0, 0), format);
                    return new SizeF(px.Width / dpi, px.Height / graphics.DpiY);
                }
            }
        }
    }

    /// <summary>Where an image goes in its box, and images as PNG or JPEG bytes for the exports.</summary>
    internal static class ImageLayout
    {
        internal static SizeF NaturalSize(Image image)
        {
            float dx = image.HorizontalResolution > 0 ? image.HorizontalResolution : 96f;
            float dy = image.VerticalResolution > 0 ? image.VerticalResolution : 96f;
            return new SizeF(image.Width / dx, image.Height / dy);
        }

        /// <summary>The image's rectangle for a box: stretched, zoomed keeping its aspect, or at its own size.</summary>
        internal static RectangleF Place(Image image, RectangleF box, ActiveReports.SizeModes mode, ActiveReports.PictureAlignment align)
        {
            if (mode == ActiveReports.SizeModes.Stretch)
                return box;
            SizeF size = NaturalSize(image);
            if (mode == ActiveReports.SizeModes.Zoom && size.Width > 0 && size.Height > 0)
            {
                float scale = Math.Min(box.Width / size.Width, box.Height / size.Height);
                size = new SizeF(size.Width * scale, size.Height * scale);
            }
            float x = box.X, y = box.Y;
            switch (align)
            {
                case ActiveReports.PictureAlignment.TopRight: x = box.Right - size.Width; break;
                case ActiveReports.PictureAlignment.Center: x = box.X + (box.Width - size.Width) / 2; y = box.Y + (box.Height - size.Height) / 2; break;
                case ActiveReports.PictureAlignment.BottomLeft: y = box.Bottom - size.Height; break;
                case ActiveReports.PictureAlignment.BottomRight: x = box.Right - size.Width; y = box.Bottom - size.Height; break;
            }
            return new RectangleF(new PointF(x, y), size);
        }

        /// <summary>
        /// Encodes an image for a file: PNG, or JPEG at the given quality (1-100; 0 means PNG). A metafile is drawn
        /// onto a bitmap first, at dpi pixels per inch of the size it is shown at.
        /// </summary>
        internal static byte[] Encode(Image image, SizeF shownInches, float dpi, long jpegQuality)
        {
            Image raster = image;
            try
            {
                if (image is Metafile)
                {
                    var bmp = new Bitmap(Math.Max(1, (int)(shownInches.Width * dpi)), Math.Max(1, (int)(shownInches.Height * dpi)));
                    bmp.SetResolution(dpi, dpi);
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        g.Clear(Color.White);
                        g.SmoothingMode = SmoothingMode.AntiAlias;
                        g.DrawImage(image, 0, 0, bmp.Width, bmp.Height);
                    }
                    raster = bmp;
                }
                using (var ms = new MemoryStream())
                {
                    ImageCodecInfo jpeg = null;
                    foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageEncoders())
                        if (codec.FormatID == ImageFormat.Jpeg.Guid) jpeg = codec;
                    if (jpegQuality > 0 && jpeg != null)
                    {
                        using (var args = new EncoderParameters(1))
                        {
                            args.Param[0] = new EncoderParameter(Encoder.Quality, jpegQuality);
                            raster.Save(ms, jpeg, args);
                        }
                    }
                    else
                        raster.Save(ms, ImageFormat.Png);
                    return ms.ToArray();
                }
            }
            finally
            {
                if (raster != image) raster.Dispose();
            }
        }
    }

    /// <summary>Draws a page with GDI+ into a target rectangle given in the graphics' page units.</summary>
    internal static class PageRenderer
    {
        /// <summary>
        /// Draws the page scaled to target. u is how many page units the graphics counts per inch (its DPI for
        /// pixels, 100 for a printer's display units), so that point-sized fonts keep their size against the
        /// page. highlight (page inches) is outlined, e.g. a found text.
        /// </summary>
        internal static void Draw(Graphics g, Page page, RectangleF target, float u, RectangleF? highlight)
        {
            GraphicsState state = g.Save();
            try
            {
                float scale = target.Width / (page.Width * u);
                g.TranslateTransform(target.X, target.Y);
                g.ScaleTransform(scale, scale);
                g.SetClip(new RectangleF(0, 0, page.Width * u, page.Height * u));
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                foreach (RenderItem item in page.Items)
                {
                    var r = new RectangleF(item.Bounds.X * u, item.Bounds.Y * u, item.Bounds.Width * u, item.Bounds.Height * u);
                    if (!item.BackColor.IsEmpty)
                        using (var b = new SolidBrush(item.BackColor)) g.FillRectangle(b, r);
                    if (item is TextItem t && !string.IsNullOrEmpty(t.Text))
                    {
                        using (var brush = new SolidBrush(t.Look.Color))
                        using (var format = TextMeasure.Format(t.Look.Align, t.Look.VAlign, t.Look.NoWrap))
                            g.DrawString(t.Text, t.Look.Font, brush, r, format);
                    }
                    else if (item is ImageItem im && im.Image != null)
                    {
                        RectangleF place = ImageLayout.Place(im.Image, item.Bounds, im.SizeMode, im.Alignment);
                        Region clip = g.Clip;
                        g.IntersectClip(r);
                        g.DrawImage(im.Image, new RectangleF(place.X * u, place.Y * u, place.Width * u, place.Height * u));
                        g.Clip = clip;
                        if (im.LineWeight > 0)
                            using (var pen = new Pen(im.LineColor, im.LineWeight / 72f * u)) g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
                    }
                    if (item.Border != null && item.Border.Any)
                        DrawBorder(g, item.Border, r, u);
                }
                if (highlight.HasValue)
                {
                    RectangleF h = highlight.Value;
                    using (var pen = new Pen(Color.OrangeRed, 2f / scale))
                        g.DrawRectangle(pen, h.X * u, h.Y * u, h.Width * u, h.Height * u);
                }
            }
            finally
            {
                g.Restore(state);
            }
        }

        static void DrawBorder(Graphics g, ActiveReports.Border b, RectangleF r, float u)
        {
            Side(g, b.TopStyle, b.TopColor, r.Left, r.Top, r.Right, r.Top, u);
            Side(g, b.BottomStyle, b.BottomColor, r.Left, r.Bottom, r.Right, r.Bottom, u);
            Side(g, b.LeftStyle, b.LeftColor, r.Left, r.Top, r.Left, r.Bottom, u);
            Side(g, b.RightStyle, b.RightColor, r.Right, r.Top, r.Right, r.Bottom, u);
        }

        static void Side(Graphics g, ActiveReports.BorderLineStyle style, Color color, float x1, float y1, float x2, float y2, float u)
        {
            if (style == ActiveReports.BorderLineStyle.None) return;
            using (var pen = new Pen(color, LineWidthPoints(style) / 72f * u) { DashStyle = Dash(style) })
                g.DrawLine(pen, x1, y1, x2, y2);
        }

        internal static float LineWidthPoints(ActiveReports.BorderLineStyle style) =>
            style == ActiveReports.BorderLineStyle.ThickSolid || style == ActiveReports.BorderLineStyle.Double ? 2f : 0.75f;

        internal static DashStyle Dash(ActiveReports.BorderLineStyle style)
        {
            switch (style)
            {
                case ActiveReports.BorderLineStyle.Dash: return DashStyle.Dash;
                case ActiveReports.BorderLineStyle.Dot: return DashStyle.Dot;
                case ActiveReports.BorderLineStyle.DashDot: return DashStyle.DashDot;
                case ActiveReports.BorderLineStyle.DashDotDot: return DashStyle.DashDotDot;
                default: return DashStyle.Solid;
            }
        }
    }
}
