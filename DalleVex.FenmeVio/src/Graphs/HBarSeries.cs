/*
 * Draws a channel's value as a horizontal bar in its own row: the series' y is the channel number
 * placed on the left axis, and the bar runs along the bottom axis from the axis minimum, or from
 * Origin when set, to the value x. The constructor hides marks and removes the series from
 * chart.Series, and Draw paints directly with GDI+, recording the drawn rectangle in ValueRect.
 * Subclasses reuse the axes, y, x and BarHeight.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.Graphs
{
    class HBarSeries : TraceSeries
    {
        public double? Origin { get; set; }

        internal double y;
        /// <summary>
        /// NaN means no value: HasData is false and Draw draws nothing.
        /// </summary>
        internal double x = double.NaN;
        protected readonly Steema.TeeChart.Axis xaxis;
        protected readonly Steema.TeeChart.Axis yaxis;
        readonly bool inverted;

        public HBarSeries(Chart chart, int channel) : base(chart)
        {
            y = channel;
            xaxis = Chart.Axes.Bottom;
            yaxis = Chart.Axes.Left;
            inverted = false;
            Active = false;
            if (Marks != null)
            {
                Marks.Visible = false;
                Marks.Brush.Dispose();
            }
            Marks = null;

            chart.Series.Remove(this);
        }

        public Rectangle ValueRect { get; protected set; }

        public override bool HasData { get { return !double.IsNaN(x); } }

        public override void Draw(Graphics gr, Pen pen, SolidBrush brush)
        {
            if (double.IsNaN(x))
            {
                ValueRect = Rectangle.Empty;
                return;
            }

            double xmin = xaxis.Minimum;
            double xmax = xaxis.Maximum;

            double ymin = yaxis.Minimum;
            double ymax = yaxis.Maximum;

            double xstart = inverted ? Math.Max(xmin, x) : xmin;
            double xfinish = inverted ? xmax : Math.Min(xmax, x);

            if (Origin != null)
            {
                var origin = Origin.Value;
                // With Origin 0 and x = -3 the bar spans -3 to 0; with x = 4 it spans 0 to 4.
                // Origin is not clamped here, but the pixel ends below clamp to the axis.
                if (origin > x)
                {
                    xstart = Math.Max(xmin, x);
                    xfinish = origin;
                }
                else
                {
                    xstart = origin;
                    xfinish = Math.Min(xmax, x);
                }
            }

            int left;
            if (xstart <= xmin)
            {
                left = xaxis.IStartPos;
            }
            else
            {
                left = Interpolation.Value2GraphIdx(xstart, xmin, xmax, xaxis.IAxisSize + 1, xaxis.Logarithmic) + xaxis.IStartPos;
            }

            int right;
            if (xfinish >= xmax)
            {
                right = xaxis.IEndPos;
            }
            else
            {
                right = Interpolation.Value2GraphIdx(xfinish, xmin, xmax, xaxis.IAxisSize + 1, xaxis.Logarithmic) + xaxis.IStartPos;
            }

            int width = right - left;
            // Without Origin, a value at or below the axis minimum gives zero width, so ValueRect
            // becomes empty.
            if (width <= 0)
            {
                ValueRect = Rectangle.Empty;
                return;
            }

            int yloc = Interpolation.Value2GraphIdx(y, ymin, ymax, yaxis.IAxisSize + 1, false) + yaxis.IStartPos;
            int barHeight = BarHeight(yaxis.IEndPos - yaxis.IStartPos);
            int top = yloc - barHeight / 2;

            Rectangle rect = new Rectangle(left, top, width, barHeight);

            // The passed pen is changed in place, so the caller gets it back solid and one pixel
            // wide.
            pen.DashStyle = DashStyle.Solid;
            pen.Width = 1.0f;

            gr.FillRectangle(brush, rect);
            gr.DrawRectangle(pen, rect);

            ValueRect = rect;
        }

        public int BarHeight(int height)
        {
            // Divides the axis pixel span by the axis value range plus two, leaving room above and
            // below the rows; example: an axis from 0 to 3 over 300 pixels gives 300 / 5 = 60.
            return height / (int)(yaxis.Maximum - yaxis.Minimum + 2);
        }
    }

}
