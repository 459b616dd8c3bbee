// Stand-in for Steema TeeChart: the chart (panel, walls, axes, legend, series and tools) and TChart, the WinForms control that shows it.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;

namespace Steema.TeeChart
{
    /// <summary>
    /// Aspect.View3D, Chart3DPercent and ZOffset are never read in this stub, so the chart is
    /// always drawn flat, while TeeChart draws it in 3D by default.
    /// </summary>
    public enum LegendStyles { Auto, Series, Values, LastValues }

    public enum LegendSymbolSize { Percentage, Pixels }

    public enum PanelMarginUnits { Percent, Pixels }

    public enum ScrollModes { None, Horizontal, Vertical, Both }

    public delegate void PaintChartEventHandler(object sender, Graphics3D g);

    public class AfterDrawEventArgs : EventArgs { }

    public class GetAxesChartRectEventArgs : EventArgs
    {
        public GetAxesChartRectEventArgs(Rectangle rect)
        {
            this.AxesChartRect = rect;
        }

        /// <summary>The rectangle inside the axes; a handler may change it.</summary>
        public Rectangle AxesChartRect { get; set; }
    }

    public delegate void GetAxesChartRectEventHandler(object sender, GetAxesChartRectEventArgs e);

    public static class Utils
    {
        public static double Sqr(double value) => value * value;
    }

    public class Aspect
    {
        public bool View3D { get; set; } = true;
        public int Chart3DPercent { get; set; } = 15;
        public double ZOffset { get; set; }
        public bool ZoomText { get; set; } = true;
        public int ColorPaletteIndex { get; set; }
        public SmoothingMode SmoothingMode { get; set; } = SmoothingMode.HighSpeed;
        public TextRenderingHint TextRenderingHint { get; set; } = TextRenderingHint.SystemDefault;
    }

    /// <summary>A framed text block (the header).</summary>
    public class TextShape
    {
        public ChartBrush Brush { get; } = new ChartBrush();
        public ChartFont Font { get; } = new ChartFont();
        public ChartPen Pen { get; } = new ChartPen();
        public bool Visible { get; set; } = true;
    }

    public class LegendSymbol
    {
        public int Width { get; set; } = 20;
        public LegendSymbolSize WidthUnits { get; set; }
    }

    public class LegendTitle
    {
        public ChartBrush Brush { get; } = new ChartBrush();
        public ChartFont Font { get; } = new ChartFont();
        public StringAlignment TextAlign { get; set; }
    }

    /// <summary>The legend: one row for each active series, at the right of the chart.</summary>
    public class Legend
    {
        public bool Visible { get; set; } = true;
        public LegendStyles LegendStyle { get; set; }
        public ChartBrush Brush { get; } = new ChartBrush();
        public bool CheckBoxes { get; set; }
        public ChartPen DividingLines { get; } = new ChartPen { Visible = false };
        public bool FontSeriesColor { get; set; }
        public int HorizMargin { get; set; }
        public int VertMargin { get; set; }
        public Shadow Shadow { get; } = new Shadow();
        public LegendSymbol Symbol { get; } = new LegendSymbol();
        public LegendTitle Title { get; } = new LegendTitle();
        /// <summary>Distance of the legend from the chart's top, in percent of its height.</summary>
        public int TopLeftPos { get; set; }
        /// <summary>The width the legend took at the last layout, in pixels.</summary>
        public int Width { get; private set; }

        internal ChartFont Font { get; } = new ChartFont();

        /// <summary>
        /// Only active series get a row, and LegendStyle is ignored, so each row shows a series
        /// title. TeeChart also lists inactive series when CheckBoxes is on, with an empty box, and
        /// shows point values for the Values and LastValues styles.
        /// </summary>
        internal Series[] Items(Chart chart) => this.Visible ? chart.Series.Where(s => s.Active).ToArray() : new Series[0];

        internal int Layout(Graphics g, Chart chart)
        {
            Series[] items = this.Items(chart);
            this.Width = 0;
            if (items.Length == 0) return 0;
            using (Font font = this.Font.DrawingFont)
                this.Width = items.Max(s => (int)Math.Ceiling(g.MeasureString(s.Title, font).Width)) + this.Symbol.Width + 12 + (this.CheckBoxes ? 14 : 0);
            return this.Width + this.HorizMargin;
        }

        internal void Draw(Graphics g, Chart chart, Rectangle bounds)
        {
            Series[] items = this.Items(chart);
            if (items.Length == 0) return;
            using (Font font = this.Font.DrawingFont)
            {
                int rowHeight = font.Height + 2;
                var rect = new Rectangle(bounds.Right - this.Width - this.HorizMargin / 2, bounds.Top + bounds.Height * this.TopLeftPos / 100 + this.VertMargin, this.Width, rowHeight * items.Length + 4);
                this.Brush.Fill(g, rect);
                g.DrawRectangle(Pens.Black, rect);
                for (int i = 0; i < items.Length; i++)
                {
                    int y = rect.Top + 2 + i * rowHeight;
                    int x = rect.Left + 4;
                    if (this.CheckBoxes)
                    {
                        // The box is only painted; clicking it never toggles the series, as it
                        // does in TeeChart.
                        ControlPaint.DrawCheckBox(g, x, y + 1, 10, 10, items[i].Active ? ButtonState.Checked : ButtonState.Normal);
                        x += 14;
                    }
                    using (var pen = new Pen(items[i].Color, 2))
                        g.DrawLine(pen, x, y + rowHeight / 2, x + this.Symbol.Width, y + rowHeight / 2);
                    using (var brush = new SolidBrush(this.FontSeriesColor ? items[i].Color : this.Font.Color))
                        g.DrawString(items[i].Title, font, brush, x + this.Symbol.Width + 4, y);
                    if (this.DividingLines.Visible && i > 0)
                        using (Pen pen = this.DividingLines.CreatePen())
                            g.DrawLine(pen, rect.Left, y, rect.Right, y);
                }
            }
        }
    }

    public class ChartPanel
    {
        public ChartBrush Brush { get; } = new ChartBrush(SystemColors.Control);
        public double MarginLeft { get; set; } = 3;
        public double MarginTop { get; set; } = 4;
        public double MarginRight { get; set; } = 3;
        public double MarginBottom { get; set; } = 4;
        public PanelMarginUnits MarginUnits { get; set; }

        internal Rectangle Inner(Rectangle bounds)
        {
            double sx = this.MarginUnits == PanelMarginUnits.Percent ? bounds.Width / 100.0 : 1;
            double sy = this.MarginUnits == PanelMarginUnits.Percent ? bounds.Height / 100.0 : 1;
            return Rectangle.FromLTRB(bounds.Left + (int)(this.MarginLeft * sx), bounds.Top + (int)(this.MarginTop * sy),
                bounds.Right - (int)(this.MarginRight * sx), bounds.Bottom - (int)(this.MarginBottom * sy));
        }
    }

    public class Panning
    {
        public ScrollModes Allow { get; set; } = ScrollModes.Both;
    }

    public class Zoom
    {
        public bool Allow { get; set; } = true;
        public bool Animated { get; set; }
    }

    public class Wall
    {
        public ChartBrush Brush { get; } = new ChartBrush(Color.White);
        public bool Visible { get; set; } = true;
    }

    public class Walls
    {
        public bool Visible { get; set; } = true;
        public Wall Back { get; } = new Wall();
        public Wall Bottom { get; } = new Wall();
    }

    public class SeriesCollection : Collection<Series>
    {
        /// <summary>A series stands once in its chart.</summary>
        protected override void InsertItem(int index, Series item)
        {
            if (!this.Contains(item)) base.InsertItem(index, item);
        }
    }

    public class ToolsCollection : Collection<Tool>
    {
        readonly Chart chart;

        internal ToolsCollection(Chart chart)
        {
            this.chart = chart;
        }

        protected override void InsertItem(int index, Tool item)
        {
            if (this.Contains(item)) return;
            item.Chart = this.chart;
            base.InsertItem(index, item);
            this.chart.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            this.chart.Invalidate();
        }
    }

    /// <summary>The chart model: it lays out and paints its parts onto a rectangle.</summary>
    public class Chart
    {
        public Chart() : this(null) { }

        internal Chart(TChart parent)
        {
            this.Parent = parent;
            this.Axes = new Axes(this);
            this.Tools = new ToolsCollection(this);
        }

        internal TChart Parent { get; }
        public Aspect Aspect { get; } = new Aspect();
        public Axes Axes { get; }
        public TextShape Header { get; } = new TextShape();
        public Legend Legend { get; } = new Legend();
        public ChartPanel Panel { get; } = new ChartPanel();
        public Panning Panning { get; } = new Panning();
        public Walls Walls { get; } = new Walls();
        public Zoom Zoom { get; } = new Zoom();
        public SeriesCollection Series { get; } = new SeriesCollection();
        public ToolsCollection Tools { get; }
        /// <summary>The whole area the chart painted last.</summary>
        public Rectangle ChartBounds { get; private set; }
        /// <summary>The area inside the axes at the last paint.</summary>
        public Rectangle ChartRect { get; private set; }

        public void Invalidate() => this.Parent?.Invalidate();

        /// <summary>
        /// Paint fills the panel and the back wall, then draws the axes, series, legend and tools.
        /// Unlike TeeChart, it never draws the header, the bottom wall or any shadow, even when
        /// they are visible.
        /// </summary>
        internal void Paint(Graphics g, Rectangle bounds)
        {
            g.SmoothingMode = this.Aspect.SmoothingMode;
            g.TextRenderingHint = this.Aspect.TextRenderingHint;
            this.ChartBounds = bounds;
            this.Panel.Brush.Fill(g, bounds);

            Rectangle inner = this.Panel.Inner(bounds);
            inner.Width -= this.Legend.Layout(g, this);
            foreach (Axis axis in this.Axes.Flat) axis.AdjustMaxMin();
            Rectangle rect = Rectangle.FromLTRB(inner.Left + this.Axes.Left.LabelRoom(g), inner.Top + this.Axes.Top.LabelRoom(g),
                inner.Right - this.Axes.Right.LabelRoom(g), inner.Bottom - this.Axes.Bottom.LabelRoom(g));
            var e = new GetAxesChartRectEventArgs(rect);
            this.Parent?.OnGetAxesChartRect(e);
            this.ChartRect = e.AxesChartRect;
            foreach (Axis axis in this.Axes.Flat) axis.Layout(this.ChartRect);

            if (this.Walls.Visible && this.Walls.Back.Visible)
                this.Walls.Back.Brush.Fill(g, this.ChartRect);
            foreach (Axis axis in this.Axes.Flat) axis.Draw(g, this.ChartRect);

            var g3d = new Graphics3DGdiPlus(g);
            this.Parent?.OnBeforeDrawSeries(g3d);
            foreach (Series s in this.Series.Where(s => s.Active).ToList()) s.Draw(g, this.ChartRect);
            this.Legend.Draw(g, this, inner);
            foreach (Tool tool in this.Tools.Where(t => t.Active).ToList()) tool.DoChartEvent(new AfterDrawEventArgs(), g3d);
            this.Parent?.OnAfterDraw(g3d);
        }
    }

    /// <summary>The chart control.</summary>
    public class TChart : Control
    {
        public TChart()
        {
            this.Chart = new Chart(this);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
        }

        public event PaintChartEventHandler AfterDraw;
        public event PaintChartEventHandler BeforeDrawSeries;
        public event GetAxesChartRectEventHandler GetAxesChartRect;

        public Chart Chart { get; }
        public Aspect Aspect => this.Chart.Aspect;
        public Axes Axes => this.Chart.Axes;
        public TextShape Header => this.Chart.Header;
        public Legend Legend => this.Chart.Legend;
        public ChartPanel Panel => this.Chart.Panel;
        public Panning Panning => this.Chart.Panning;
        public Walls Walls => this.Chart.Walls;
        public Zoom Zoom => this.Chart.Zoom;
        public SeriesCollection Series => this.Chart.Series;
        public ToolsCollection Tools => this.Chart.Tools;

        /// <summary>Paints the chart onto any canvas, at the control's size.</summary>
        public void Draw(Graphics g) => this.Chart.Paint(g, new Rectangle(0, 0, this.Width, this.Height));

        /// <summary>Paints the chart onto any canvas, into a rectangle of it (a report's frame).</summary>
        public void Draw(Graphics g, Rectangle rect) => this.Chart.Paint(g, rect);

        protected override void OnPaint(PaintEventArgs e)
        {
            this.Chart.Paint(e.Graphics, this.ClientRectangle);
            base.OnPaint(e);
        }

        internal void OnGetAxesChartRect(GetAxesChartRectEventArgs e) => this.GetAxesChartRect?.Invoke(this, e);
        internal void OnBeforeDrawSeries(Graphics3D g) => this.BeforeDrawSeries?.Invoke(this, g);
        internal void OnAfterDraw(Graphics3D g) => this.AfterDraw?.Invoke(this, g);

        /// <summary>Hands a mouse event to the active tools; the last tool that sets a cursor wins.</summary>
        void ToolsMouse(MouseEventKinds kind, MouseEventArgs e)
        {
            Cursor cursor = null;
            foreach (Tool tool in this.Tools.Where(t => t.Active).ToList())
                tool.DoMouseEvent(kind, e, ref cursor);
            if (cursor != null) this.Cursor = cursor;
        }

        /// <summary>
        /// Mouse input goes only to the tools. TeeChart's control also zooms and pans on a drag
        /// when Zoom.Allow and Panning.Allow permit it, which this stub never does.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            this.ToolsMouse(MouseEventKinds.Down, e);
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            this.ToolsMouse(MouseEventKinds.Move, e);
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            this.ToolsMouse(MouseEventKinds.Up, e);
            base.OnMouseUp(e);
        }
    }
}
