// Stand-in for Steema TeeChart: the chart's axes, their scales (value <-> pixel) and how they draw.
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart
{
    /// <summary>
    /// Imitates TeeChart's axes. Axes builds the left, right, top and bottom axes, plus two hidden
    /// depth axes. Each Axis keeps a minimum and maximum. Setting either one, or calling SetMinMax,
    /// invalidates the chart, and AdjustMaxMin refills the automatic ends from the finite values of
    /// the active series on the axis. Layout turns the percent start and end into pixel ends over a
    /// rectangle, and sets the pixel of the axis line. CalcPosValue and CalcPosPoint convert
    /// between values and pixels, linearly or in log10. Vertical axes count from the bottom, and
    /// inverted axes count from the far end. Draw chooses round label values, then draws the grid,
    /// the axis line, the ticks and the labels. It raises GetAxisDrawLabel for each label, so a
    /// handler can move it, change its text or skip it.
    /// </summary>
    public enum AxisLabelStyle { None, Value, Auto }

    public enum AxisLabelAlign { Default, Opposite }

    public enum PositionUnits { Percent, Pixels }

    public class GetAxisDrawLabelEventArgs : EventArgs
    {
        public GetAxisDrawLabelEventArgs(string text, int x, int y)
        {
            this.Text = text;
            this.X = x;
            this.Y = y;
        }

        public string Text { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        /// <summary>Set false to leave the label undrawn.</summary>
        public bool DrawLabel { get; set; } = true;
    }

    public delegate void GetAxisDrawLabelEventHandler(object sender, GetAxisDrawLabelEventArgs e);

    public class AxisLabels
    {
        public AxisLabelStyle Style { get; set; } = AxisLabelStyle.Auto;
        public AxisLabelAlign Align { get; set; }
        public bool OnAxis { get; set; } = true;
        public bool Visible { get; set; } = true;
        /// <summary>The least gap between labels, in percent of a label's size.</summary>
        public int Separation { get; set; } = 10;
        public string ValueFormat { get; set; } = "#,##0.###";
        public ChartFont Font { get; } = new ChartFont();
    }

    public class AxisTitle
    {
        public bool Visible { get; set; } = true;
    }

    public class Axis
    {
        readonly Chart chart;
        double minimum;
        double maximum;

        internal Axis(Chart chart, bool horizontal, bool otherSide)
        {
            this.chart = chart;
            this.Horizontal = horizontal;
            this.OtherSide = otherSide;
        }

        public event GetAxisDrawLabelEventHandler GetAxisDrawLabel;

        public bool Horizontal { get; }
        /// <summary>True for the right and top axes.</summary>
        public bool OtherSide { get; }
        public bool Visible { get; set; } = true;
        public bool Automatic { get; set; } = true;
        public bool AutomaticMinimum { get; set; } = true;
        public bool AutomaticMaximum { get; set; } = true;
        public bool Logarithmic { get; set; }
        public bool Inverted { get; set; }
        public bool TickOnLabelsOnly { get; set; } = true;
        /// <summary>Where the axis starts and ends along the chart rectangle, in percent.</summary>
        public double StartPosition { get; set; }
        public double EndPosition { get; set; } = 100;
        public PositionUnits PositionUnits { get; set; }
        public ChartPen AxisPen { get; } = new ChartPen(Color.Black);
        public ChartPen Grid { get; } = new ChartPen(Color.Gray) { Style = System.Drawing.Drawing2D.DashStyle.Dot };
        public TicksPen Ticks { get; } = new TicksPen();
        public TicksPen MinorTicks { get; } = new TicksPen { Length = 2 };
        public TicksPen TicksInner { get; } = new TicksPen { Length = 0 };
        public AxisLabels Labels { get; } = new AxisLabels();
        public AxisTitle Title { get; } = new AxisTitle();

        public double Minimum
        {
            get { return this.minimum; }
            set { this.minimum = value; this.Invalidate(); }
        }

        public double Maximum
        {
            get { return this.maximum; }
            set { this.maximum = value; this.Invalidate(); }
        }

        /// <summary>Pixel where the axis begins (left or top end).</summary>
        public int IStartPos { get; private set; }
        /// <summary>Pixel where the axis ends (right or bottom end).</summary>
        public int IEndPos { get; private set; }
        public int IAxisSize => this.IEndPos - this.IStartPos;
        /// <summary>Pixel of the axis line across the chart: its x for a vertical axis, its y for a horizontal one.</summary>
        public int Position { get; private set; }

        public void SetMinMax(double min, double max)
        {
            this.Automatic = false;
            this.minimum = Math.Min(min, max);
            this.maximum = Math.Max(min, max);
            this.Invalidate();
        }

        /// <summary>Where automatic, takes the range from the values of the series on this axis.</summary>
        public void AdjustMaxMin()
        {
            var values = this.chart.Series.Where(s => s.Active && s.UsesAxis(this))
                .SelectMany(s => this.Horizontal ? s.XValues : s.YValues)
                .Where(v => !double.IsNaN(v) && !double.IsInfinity(v) && (!this.Logarithmic || v > 0)).ToList();
            if (values.Count == 0) return;
            if (this.Automatic || this.AutomaticMinimum) this.minimum = values.Min();
            if (this.Automatic || this.AutomaticMaximum) this.maximum = values.Max();
        }

        /// <summary>Lays the axis out again over the chart rectangle, less the given margins in pixels.</summary>
        public void AdjustMaxMinRect(int left, int top, int right, int bottom)
        {
            Rectangle r = this.chart.ChartRect;
            this.Layout(Rectangle.FromLTRB(r.Left + left, r.Top + top, r.Right - right, r.Bottom - bottom));
        }

        internal void Layout(Rectangle rect)
        {
            int from = this.Horizontal ? rect.Left : rect.Top;
            int length = this.Horizontal ? rect.Width : rect.Height;
            this.IStartPos = from + (int)Math.Round(length * this.StartPosition / 100.0);
            this.IEndPos = from + (int)Math.Round(length * this.EndPosition / 100.0);
            if (this.Horizontal)
                this.Position = this.OtherSide ? rect.Top : rect.Bottom;
            else
                this.Position = this.OtherSide ? rect.Right : rect.Left;
        }

        /// <summary>The fraction (0..1) of the axis length where a value lies, from the minimum end.</summary>
        double Fraction(double value)
        {
            if (this.Logarithmic && this.minimum > 0 && this.maximum > 0 && value > 0)
                return (Math.Log10(value) - Math.Log10(this.minimum)) / (Math.Log10(this.maximum) - Math.Log10(this.minimum));
            return (value - this.minimum) / (this.maximum - this.minimum);
        }

        /// <summary>The pixel of a value.</summary>
        public int CalcPosValue(double value)
        {
            if (this.maximum == this.minimum) return this.Horizontal ? this.IStartPos : this.IEndPos;
            double f = this.Fraction(value);
            bool fromStart = this.Horizontal != this.Inverted;
            double p = fromStart ? this.IStartPos + f * this.IAxisSize : this.IEndPos - f * this.IAxisSize;
            return (int)Math.Round(Math.Max(-1e6, Math.Min(1e6, p)));
        }

        /// <summary>The value at a pixel.</summary>
        public double CalcPosPoint(int pixel)
        {
            if (this.IAxisSize == 0) return this.minimum;
            bool fromStart = this.Horizontal != this.Inverted;
            double f = fromStart ? (pixel - this.IStartPos) / (double)this.IAxisSize : (this.IEndPos - pixel) / (double)this.IAxisSize;
            if (this.Logarithmic && this.minimum > 0 && this.maximum > 0)
                return Math.Pow(10, Math.Log10(this.minimum) + f * (Math.Log10(this.maximum) - Math.Log10(this.minimum)));
            return this.minimum + f * (this.maximum - this.minimum);
        }

        public void Invalidate() => this.chart.Invalidate();

        /// <summary>Label values: powers of ten on a log axis, else round steps that keep labels apart.</summary>
        internal double[] LabelValues(Graphics g)
        {
            if (!(this.maximum > this.minimum)) return new double[0];
            if (this.Logarithmic && this.minimum > 0)
            {
                int first = (int)Math.Ceiling(Math.Log10(this.minimum)), last = (int)Math.Floor(Math.Log10(this.maximum));
                return Enumerable.Range(first, Math.Max(0, last - first + 1)).Select(e => Math.Pow(10, e)).ToArray();
            }
            using (var font = this.Labels.Font.DrawingFont)
            {
                SizeF label = g.MeasureString(this.Format(this.maximum), font);
                double labelPixels = (this.Horizontal ? label.Width : label.Height) * (1 + this.Labels.Separation / 100.0);
                int count = Math.Max(1, (int)(Math.Abs(this.IAxisSize) / Math.Max(1, labelPixels)));
                double raw = (this.maximum - this.minimum) / count;
                double magnitude = Math.Pow(10, Math.Floor(Math.Log10(raw)));
                double step = new[] { 1, 2, 5, 10 }.Select(m => m * magnitude).First(s => s >= raw);
                double start = Math.Ceiling(this.minimum / step) * step;
                return Enumerable.Range(0, (int)Math.Floor((this.maximum - start) / step + 1e-9) + 1).Select(i => start + i * step).ToArray();
            }
        }

        string Format(double value) => value.ToString(this.Labels.ValueFormat, CultureInfo.CurrentCulture);

        internal void Draw(Graphics g, Rectangle chartRect)
        {
            if (!this.Visible) return;
            double[] values = this.LabelValues(g);
            if (this.Grid.Visible)
                using (Pen pen = this.Grid.CreatePen())
                    foreach (double v in values)
                    {
                        int p = this.CalcPosValue(v);
                        if (this.Horizontal) g.DrawLine(pen, p, chartRect.Top, p, chartRect.Bottom);
                        else g.DrawLine(pen, chartRect.Left, p, chartRect.Right, p);
                    }
            if (this.AxisPen.Visible)
                using (Pen pen = this.AxisPen.CreatePen())
                {
                    if (this.Horizontal) g.DrawLine(pen, this.IStartPos, this.Position, this.IEndPos, this.Position);
                    else g.DrawLine(pen, this.Position, this.IStartPos, this.Position, this.IEndPos);
                }
            int outward = this.OtherSide ? -1 : 1;
            if (this.Ticks.Visible)
                using (Pen pen = this.Ticks.CreatePen())
                    foreach (double v in values)
                    {
                        int p = this.CalcPosValue(v), len = this.Ticks.Length * outward;
                        if (this.Horizontal) g.DrawLine(pen, p, this.Position, p, this.Position + len);
                        else g.DrawLine(pen, this.Position, p, this.Position - len, p);
                    }
            if (!this.Labels.Visible || this.Labels.Style == AxisLabelStyle.None) return;
            bool opposite = this.Labels.Align == AxisLabelAlign.Opposite;
            int gap = (this.Ticks.Visible ? this.Ticks.Length : 0) + 2;
            using (Font font = this.Labels.Font.DrawingFont)
            using (var brush = new SolidBrush(this.Labels.Font.Color))
                foreach (double v in values)
                {
                    string text = this.Format(v);
                    SizeF size = g.MeasureString(text, font);
                    int p = this.CalcPosValue(v);
                    int x, y;
                    if (this.Horizontal)
                    {
                        x = p - (int)(size.Width / 2);
                        y = (this.OtherSide ^ opposite) ? this.Position - gap - (int)size.Height : this.Position + gap;
                    }
                    else
                    {
                        x = (this.OtherSide ^ opposite) ? this.Position + gap : this.Position - gap - (int)size.Width;
                        y = p - (int)(size.Height / 2);
                    }
                    var e = new GetAxisDrawLabelEventArgs(text, x, y);
                    this.GetAxisDrawLabel?.Invoke(this, e);
                    if (e.DrawLabel)
                        g.DrawString(e.Text, font, brush, e.X, e.Y);
                }
        }

        /// <summary>The room the labels and ticks take beside the axis, in pixels.</summary>
        internal int LabelRoom(Graphics g)
        {
            if (!this.Visible) return 0;
            int room = this.Ticks.Visible ? this.Ticks.Length : 0;
            if (!this.Labels.Visible || this.Labels.Style == AxisLabelStyle.None) return room;
            using (Font font = this.Labels.Font.DrawingFont)
            {
                SizeF a = g.MeasureString(this.Format(this.minimum), font), b = g.MeasureString(this.Format(this.maximum), font);
                return room + 4 + (int)Math.Ceiling(this.Horizontal ? Math.Max(a.Height, b.Height) : Math.Max(a.Width, b.Width));
            }
        }
    }

    public class Axes
    {
        internal Axes(Chart chart)
        {
            this.Left = new Axis(chart, false, false);
            this.Right = new Axis(chart, false, true);
            this.Top = new Axis(chart, true, true);
            this.Bottom = new Axis(chart, true, false);
            this.Depth = new Axis(chart, false, true) { Visible = false };
            this.DepthTop = new Axis(chart, true, true) { Visible = false };
        }

        public Axis Left { get; }
        public Axis Right { get; }
        public Axis Top { get; }
        public Axis Bottom { get; }
        /// <summary>The depth axes of a 3D view; this chart draws flat, so they stay unlaid.</summary>
        public Axis Depth { get; }
        public Axis DepthTop { get; }

        internal Axis[] Flat => new[] { this.Left, this.Right, this.Top, this.Bottom };
    }
}
