/*
 * Draws one channel's row as a horizontal bar from x minus deviation to x plus deviation, clipped
 * to the bottom axis range, with a vertical tick at x when x falls strictly inside the bar. It
 * reuses the axes, the y row, BarHeight and ValueRect of HBarSeries and replaces only the
 * horizontal extent and the tick; deviation is set by DistributionBarTrace.
 */
using System;
using System.Drawing;
using Steema.TeeChart;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.Graphs
{
    class DistributionBarSeries : HBarSeries
    {
        internal double deviation;

        public DistributionBarSeries(Chart chart, int channel) : base(chart, channel) { }

        public override void Draw(Graphics gr, Pen pen, SolidBrush brush)
        {
            // A missing value or a missing deviation leaves ValueRect empty, so nothing counts as
            // drawn.
            if (double.IsNaN(x) || double.IsNaN(deviation))
            {
                ValueRect = Rectangle.Empty;
                return;
            }

            double xmin = xaxis.Minimum;
            double xmax = xaxis.Maximum;

            double ymin = yaxis.Minimum;
            double ymax = yaxis.Maximum;

            // Example: x = 5 and deviation = 2 on a 0 to 10 axis give 3 to 7; x = 9 gives 7 to 10,
            // clipped at the axis end.
            double xstart = Math.Max(xmin, x - deviation);
            double xfinish = Math.Min(xmax, x + deviation);

            int left = Interpolation.Value2GraphIdx(xstart, xmin, xmax, xaxis.IAxisSize + 1, xaxis.Logarithmic) + xaxis.IStartPos;
            int right = Interpolation.Value2GraphIdx(xfinish, xmin, xmax, xaxis.IAxisSize + 1, xaxis.Logarithmic) + xaxis.IStartPos;

            int center = Interpolation.Value2GraphIdx(x, xmin, xmax, xaxis.IAxisSize + 1, xaxis.Logarithmic) + xaxis.IStartPos;

            // Equal pixel ends, such as a zero deviation, draw nothing rather than a one-pixel
            // bar.
            if (left == right)
            {
                ValueRect = Rectangle.Empty;
                return;
            }

            if (left < xaxis.IStartPos) left = xaxis.IStartPos;
            if (right > xaxis.IEndPos) right = xaxis.IEndPos;

            int width = right - left;
            if (width <= 0) width = 1;

            int yloc = Interpolation.Value2GraphIdx(y, ymin, ymax, yaxis.IAxisSize + 1, false) + yaxis.IStartPos;
            int barHeight = BarHeight(yaxis.IEndPos - yaxis.IStartPos);
            int top = yloc - barHeight / 2;

            Rectangle rect = new Rectangle(left, top, width, barHeight);

            gr.FillRectangle(brush, rect);

            if (center > left && center < right)
            {
                gr.DrawLine(pen, center, rect.Top, center, rect.Bottom);
            }
            gr.DrawRectangle(pen, rect);

            ValueRect = rect;
        }
    }
}
