/*
 * Draws one value as a vertical bar at xvalue on the bottom axis, running along the left axis from
 * the value's pixel to the axis end position IEndPos, at full length once the value reaches the
 * axis maximum. The computed rectangle is kept in ValueRect. yvalue defaults to 0, so HasData is
 * true until it is set to NaN.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Steema.TeeChart;
using DalleVex.Om.Common;
using Steema.TeeChart.Drawing;

namespace DalleVex.FenmeVio.Graphs
{
    class VBarSeries : TraceSeries
    {
        internal double yvalue;
        internal double xvalue;
        readonly Steema.TeeChart.Axis xaxis;
        readonly Steema.TeeChart.Axis yaxis;
        readonly int _spacing;

        public VBarSeries(Chart chart, int spacing = 2) : base(chart)
        {
            xaxis = Chart.Axes.Bottom;
            yaxis = Chart.Axes.Left;
            _spacing = spacing;
        }
        public Rectangle ValueRect { get; private set; }

        public override bool HasData { get { return !double.IsNaN(yvalue); } }
        public override void Draw(Graphics gr, Pen barPen, SolidBrush barBrush)
        {
            double xmin = xaxis.Minimum;
            double xmax = xaxis.Maximum;

            double ymin = yaxis.Minimum;
            double ymax = yaxis.Maximum;

            int top = yaxis.IEndPos;
            int bottom = yaxis.IStartPos;
            int height = top - bottom;

            // Nothing is drawn for an empty or out-of-GDI-range axis, a missing value, or a value
            // below the axis minimum.
            if (height <= 0 || !Trace.IsGdiRange(bottom) || double.IsNaN(yvalue) || yvalue < ymin)
            {
                ValueRect = Rectangle.Empty;
                return;
            }

            if (yvalue < ymax)
            {
                // For yvalue below the maximum, bottom moves back from IEndPos by the value's
                // offset d, so height becomes d.
                bottom = yaxis.IEndPos - Interpolation.Value2GraphIdx(yvalue, ymin, ymax, yaxis.IAxisSize + 1, yaxis.Logarithmic);
                height = top - bottom;
            }

            int xloc = Interpolation.Value2GraphIdx(xvalue, xmin, xmax, xaxis.IAxisSize + 1, xaxis.Logarithmic) + xaxis.IStartPos;


            // Example: 400 pixels across an axis from 0 to 8 with spacing 2 give 400 / 10 = 40
            // pixels, centred on xloc.
            int width = BarWidth(xaxis.IEndPos - xaxis.IStartPos);
            int left = xloc - width / 2;

            Rectangle rect = new Rectangle(left, bottom, width, height);
            if (ValidRect(rect))
            {
                barPen.DashStyle = DashStyle.Solid;
                barPen.Width = 1.0f;

                gr.FillRectangle(barBrush, rect);
                gr.DrawRectangle(barPen, rect);
            }

            // ValueRect is recorded even when the rectangle fails the range check and is not
            // painted.
            ValueRect = rect;
        }
        static bool ValidRect(Rectangle rect)
        {
            if (!Trace.IsGdiRange(rect.Top)) return false;
            if (!Trace.IsGdiRange(rect.Left)) return false;
            if (!Trace.IsGdiRange(rect.Right)) return false;
            if (!Trace.IsGdiRange(rect.Bottom)) return false;

            return true;
        }

        public int BarWidth(int width)
        {
            return width / (int)(xaxis.Maximum - xaxis.Minimum + _spacing);
        }
    }

}
