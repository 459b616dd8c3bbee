// Stand-in for Steema TeeChart: Series, the base of the chart's data series, with its value lists.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart.Styles
{
    /// <summary>
    /// Every value list here starts in ascending order, Y values included; in TeeChart only the X
    /// values start ascending and the Y values start unordered.
    /// </summary>
    public enum ValueListOrder { None, Ascending, Descending }

    public enum HorizontalAxis { Top, Bottom, Both }

    public enum VerticalAxis { Left, Right, Both }

    /// <summary>One coordinate of a series' points.</summary>
    public class ValueList : List<double>, IDisposable
    {
        public ValueListOrder Order { get; set; } = ValueListOrder.Ascending;

        public void Dispose() => this.Clear();
    }

    /// <summary>The value labels that a series can show beside its points: the texts given here, else each point's label or value.</summary>
    public class SeriesMarks : List<string>, IDisposable
    {
        public bool Visible { get; set; }
        public ChartBrush Brush { get; } = new ChartBrush();

        public void Dispose()
        {
            this.Visible = false;
            this.Brush.Dispose();
        }
    }

    /// <summary>A component, as the chart's designer keeps its series.</summary>
    public class Series : System.ComponentModel.Component
    {
        static readonly Color[] Palette = { Color.Red, Color.Green, Color.Blue, Color.Orange, Color.Purple, Color.Teal, Color.Brown, Color.Magenta };

        public Series() : this(null) { }

        /// <summary>Makes the series and adds it to the chart's series.</summary>
        public Series(Chart chart)
        {
            this.XValues = new ValueList();
            this.YValues = new ValueList();
            this.ValuesLists = new List<ValueList> { this.XValues, this.YValues };
            this.Marks = new SeriesMarks();
            this.Chart = chart;
            if (chart != null)
            {
                chart.Series.Add(this);
                this.Color = Palette[(chart.Series.Count - 1) % Palette.Length];
                this.Title = "Series" + chart.Series.Count;
            }
        }

        public Chart Chart { get; set; }
        public bool Active { get; set; } = true;
        public Color Color { get; set; } = Color.Red;
        public string Title { get; set; } = string.Empty;
        /// <summary>Draw each point's segment in its own colour from Colors.</summary>
        public bool ColorEach { get; set; }
        public List<Color> Colors { get; } = new List<Color>();
        public List<string> Labels { get; } = new List<string>();
        /// <summary>The brush that fills the series' area.</summary>
        public ChartBrush bBrush { get; } = new ChartBrush();
        public int Count => Math.Min(this.XValues.Count, this.YValues.Count);
        /// <summary>The series' marks; a series always has them (given null, it starts with new ones).</summary>
        public SeriesMarks Marks { get => this.marks; set => this.marks = value ?? new SeriesMarks(); }
        SeriesMarks marks;
        public ValueList XValues { get; }
        public ValueList YValues { get; }
        public List<ValueList> ValuesLists { get; }
        public HorizontalAxis HorizAxis { get; set; } = HorizontalAxis.Bottom;
        public VerticalAxis VertAxis { get; set; } = VerticalAxis.Left;

        internal bool UsesAxis(Axis axis)
        {
            Axes axes = this.Chart.Axes;
            if (axis == axes.Bottom) return this.HorizAxis != HorizontalAxis.Top;
            if (axis == axes.Top) return this.HorizAxis != HorizontalAxis.Bottom;
            if (axis == axes.Left) return this.VertAxis != VerticalAxis.Right;
            if (axis == axes.Right) return this.VertAxis != VerticalAxis.Left;
            return false;
        }

        /// <summary>Removes all points.</summary>
        public void Clear()
        {
            foreach (ValueList list in this.ValuesLists) list.Clear();
            this.Colors.Clear();
            this.Labels.Clear();
            this.Invalidate();
        }

        /// <summary>Draws the points as a line through the series' axes, with their marks where these are on.</summary>
        internal virtual void Draw(Graphics g, Rectangle chartRect)
        {
            int n = this.Count;
            if (n < 2) return;
            Axes axes = this.Chart.Axes;
            Axis x = this.HorizAxis == HorizontalAxis.Top ? axes.Top : axes.Bottom;
            Axis y = this.VertAxis == VerticalAxis.Right ? axes.Right : axes.Left;
            IEnumerable<int> order = Enumerable.Range(0, n);
            if (this.XValues.Order == ValueListOrder.Ascending) order = order.OrderBy(i => this.XValues[i]);
            else if (this.XValues.Order == ValueListOrder.Descending) order = order.OrderByDescending(i => this.XValues[i]);
            int[] index = order.ToArray();
            Point[] points = index.Select(i => new Point(x.CalcPosValue(this.XValues[i]), y.CalcPosValue(this.YValues[i]))).ToArray();
            var clip = g.Clip;
            g.SetClip(chartRect);
            for (int k = 1; k < points.Length; k++)
            {
                Color color = this.ColorEach && index[k] < this.Colors.Count ? this.Colors[index[k]] : this.Color;
                using (var pen = new Pen(color))
                    g.DrawLine(pen, points[k - 1], points[k]);
            }
            if (this.Marks != null && this.Marks.Visible)
                using (var font = new Font(FontFamily.GenericSansSerif, 8f))
                using (var back = new SolidBrush(this.Marks.Brush.Color))
                    for (int k = 0; k < points.Length; k++)
                    {
                        int i = index[k];
                        string text = i < this.Marks.Count ? this.Marks[i] : i < this.Labels.Count ? this.Labels[i] : this.YValues[i].ToString("G4");
                        SizeF size = g.MeasureString(text, font);
                        var box = new RectangleF(points[k].X - size.Width / 2, points[k].Y - size.Height - 4, size.Width, size.Height);
                        g.FillRectangle(back, box);
                        g.DrawString(text, font, Brushes.Black, box.Location);
                    }
            g.Clip = clip;
        }

        public void Invalidate() => this.Chart?.Invalidate();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                this.Chart?.Series.Remove(this);
            base.Dispose(disposing);
        }
    }
}
