// Stand-in for Steema TeeChart: the drawing objects (pens, brushes, fonts, the canvas) that the chart and its callers use.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Steema.TeeChart.Drawing
{
    /// <summary>A point in axis values.</summary>
    public struct PointDouble
    {
        public PointDouble(double x, double y)
        {
            this.X = x;
            this.Y = y;
        }

        public double X { get; set; }
        public double Y { get; set; }
    }

    public class ChartPen
    {
        public ChartPen() : this(Color.Black) { }

        public ChartPen(Color color)
        {
            this.Color = color;
        }

        public Color Color { get; set; }
        public int Width { get; set; } = 1;
        public DashStyle Style { get; set; } = DashStyle.Solid;
        public bool Visible { get; set; } = true;
        /// <summary>0 (opaque) to 100 (invisible), in percent.</summary>
        public int Transparency { get; set; }

        internal Color DrawingColor => Color.FromArgb(this.Color.A * (100 - Math.Max(0, Math.Min(100, this.Transparency))) / 100, this.Color);

        internal Pen CreatePen() => new Pen(this.DrawingColor, this.Width) { DashStyle = this.Style };
    }

    /// <summary>The ticks of an axis: a pen with a length in pixels.</summary>
    public class TicksPen : ChartPen
    {
        public TicksPen() : base(Color.DimGray) { }
        public int Length { get; set; } = 4;
    }

    public class Gradient
    {
        public bool Visible { get; set; }
        public LinearGradientMode Direction { get; set; } = LinearGradientMode.Vertical;
        public Color StartColor { get; set; } = Color.White;
        public Color MiddleColor { get; set; } = Color.Empty;
        public Color EndColor { get; set; } = Color.Silver;
        public bool UseMiddle { get; set; }
        public float SigmaFocus { get; set; }
        public float SigmaScale { get; set; }

        internal void Fill(Graphics g, Rectangle rect)
        {
            if (rect.Width <= 0 || rect.Height <= 0) return;
            using (var brush = new LinearGradientBrush(rect, this.StartColor, this.EndColor, this.Direction))
            {
                if (this.UseMiddle && !this.MiddleColor.IsEmpty)
                    brush.InterpolationColors = new ColorBlend { Colors = new[] { this.StartColor, this.MiddleColor, this.EndColor }, Positions = new[] { 0f, 0.5f, 1f } };
                if (this.SigmaFocus > 0)
                    brush.SetSigmaBellShape(this.SigmaFocus, this.SigmaScale > 0 ? this.SigmaScale : 1f);
                g.FillRectangle(brush, rect);
            }
        }
    }

    public class ChartBrush : IDisposable
    {
        public ChartBrush() : this(Color.White) { }

        public ChartBrush(Color color)
        {
            this.Color = color;
        }

        public Color Color { get; set; }
        public bool Visible { get; set; } = true;
        public Gradient Gradient { get; } = new Gradient();

        /// <summary>Fills the rectangle with the gradient where it is on, else with the colour.</summary>
        internal void Fill(Graphics g, Rectangle rect)
        {
            if (!this.Visible) return;
            if (this.Gradient.Visible)
            {
                this.Gradient.Fill(g, rect);
                return;
            }
            using (var brush = new SolidBrush(this.Color))
                g.FillRectangle(brush, rect);
        }

        public void Dispose()
        {
            this.Visible = false;
        }
    }

    public class ChartFont
    {
        public ChartBrush Brush { get; } = new ChartBrush(Color.Black);
        public string Name { get; set; } = "Tahoma";
        public int Size { get; set; } = 8;
        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public bool Underline { get; set; }

        public Color Color
        {
            get { return this.Brush.Color; }
            set { this.Brush.Color = value; }
        }

        /// <summary>A GDI+ font made from the name, size and style.</summary>
        public Font DrawingFont
        {
            get
            {
                var style = (this.Bold ? FontStyle.Bold : 0) | (this.Italic ? FontStyle.Italic : 0) | (this.Underline ? FontStyle.Underline : 0);
                return new Font(this.Name, this.Size, style);
            }
        }
    }

    public class Shadow
    {
        public bool Visible { get; set; } = true;
    }

    /// <summary>The canvas a chart paints on.</summary>
    public abstract class Graphics3D
    {
        public ChartPen Pen { get; } = new ChartPen();
        public ChartFont Font { get; set; } = new ChartFont();

        public abstract void TextOut(int x, int y, string text);

        /// <summary>The ellipse inside the box of the two corners.</summary>
        public abstract void Ellipse(int x1, int y1, int x2, int y2);

        public abstract void ClipRectangle(Rectangle rect);

        public abstract void SetClipRegion(Region region);

        public abstract void UnClip();

        public void ClearClipRegions() => this.UnClip();
    }

    public class Graphics3DGdiPlus : Graphics3D
    {
        public Graphics3DGdiPlus(Graphics graphics)
        {
            this.Graphics = graphics;
        }

        public Graphics Graphics { get; }

        public override void TextOut(int x, int y, string text)
        {
            using (var font = this.Font.DrawingFont)
            using (var brush = new SolidBrush(this.Font.Color))
                this.Graphics.DrawString(text ?? string.Empty, font, brush, x, y);
        }

        /// <summary>
        /// Only the outline is drawn with the pen, and the ellipse is never filled; TeeChart's
        /// Ellipse also fills it with the canvas brush, which this stub's canvas does not have.
        /// </summary>
        public override void Ellipse(int x1, int y1, int x2, int y2)
        {
            var rect = System.Drawing.Rectangle.FromLTRB(Math.Min(x1, x2), Math.Min(y1, y2), Math.Max(x1, x2), Math.Max(y1, y2));
            if (this.Pen.Visible)
                using (var pen = this.Pen.CreatePen())
                    this.Graphics.DrawEllipse(pen, rect);
        }

        public override void ClipRectangle(Rectangle rect) => this.Graphics.SetClip(rect);

        public override void SetClipRegion(Region region) => this.Graphics.SetClip(region, CombineMode.Replace);

        public override void UnClip() => this.Graphics.ResetClip();
    }
}
