/*
 * Draws a horizontal progress bar across the chart, from the left end of the bottom axis up to x,
 * clipped at the axis maximum and centred on y value 0. It overlays red blocks for runs of
 * consecutive values listed in Errors. A NaN x means no data, and nothing is drawn.
 */
using System;
using System.Drawing;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using System.Drawing.Drawing2D;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.State;
using DalleVex.Om;
using DalleVex.API;
using DalleVex.Core;
using System.Linq;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.Reports;
using Interpolation = DalleVex.Om.Common.Interpolation;
using DalleVex.FenmeVio.Properties;

namespace DalleVex.FenmeVio.Graphs
{
    internal class ProgressBarSeries : TraceSeries
    {

        internal double[] Errors;
        protected readonly Steema.TeeChart.Axis xaxis;
        protected readonly Steema.TeeChart.Axis yaxis;
        /// <summary>
        /// Current progress value. NaN means no data, so HasData is false and Draw returns at once.
        /// </summary>
        internal double x = double.NaN;
        public ProgressBarSeries(Chart chart)
            : base(chart)
        {
            xaxis = chart.Axes.Bottom;
            yaxis = chart.Axes.Left;
        }

        public override bool HasData
        {
            get { return !double.IsNaN(x); }
        }


        public override void Draw(Graphics gr, Pen pen, SolidBrush brush)
        {
            if (double.IsNaN(x)) return;
            double xmin = xaxis.Minimum;
            double xmax = xaxis.Maximum;
            double ymin = yaxis.Minimum;
            double ymax = yaxis.Maximum;

            //Calculate x positions
            double xValue = xmin;
            double xPos2 = Math.Min(xmax, x);

            int xPos;
            if (xValue <= xmin)
                xPos = xaxis.IStartPos;
            else
                xPos = Interpolation.Value2GraphIdx(xValue, xmin, xmax, xaxis.IAxisSize + 1, xaxis.Logarithmic) + xaxis.IStartPos;

            int xPos2plot;
            if (xPos2 >= xmax)
                xPos2plot = xaxis.IEndPos;
            else
                xPos2plot = Interpolation.Value2GraphIdx(xPos2, xmin, xmax, (xaxis.IAxisSize + 1), xaxis.Logarithmic) + xaxis.IStartPos;

            // Pixel width of the normal bar. A zero width still draws when there are error values
            // to overlay.
            int xwidth = (xPos2plot - xPos);

            if (xwidth <= 0 && Errors.Length == 0)
                return;


            //Calculate y positions
            int yPos = Interpolation.Value2GraphIdx(0, ymin, ymax, yaxis.IAxisSize + 1, false) + yaxis.IStartPos;
            // The bar is centred vertically on the pixel for y value 0, with its height taken from
            // BarHeight.
            int height = BarHeight(yaxis.IEndPos - yaxis.IStartPos);
            int ypos = yPos - height / 2;

            Rectangle pr = new Rectangle(xPos, ypos, xwidth, height);

            if (height <= 0)
                return;


            pen.DashStyle = DashStyle.Solid;
            pen.Width = 1;

            // The normal bar is drawn only if both its width and height are positive.
            if (pr.Width > 0 && pr.Height > 0)
            {
                //Normal
                gr.FillRectangle(brush, pr);
                gr.DrawRectangle(pen, pr);
            }

            int x1plot = -1;

            // Consecutive error values form one run. Each gap closes the previous run as a red
            // block from its first value's pixel to its last value's pixel, and the final index
            // closes the last run. For Errors {3,4,5,8,9} this draws one block for 3 to 5 and one
            // for 8 to 9.
            for (int index = 0; index < Errors.Length; index++)
            {
                int x2plot = Interpolation.Value2GraphIdx(Errors[index], xmin, xmax, (xaxis.IAxisSize + 1), xaxis.Logarithmic) + xaxis.IStartPos;
                if (x1plot == -1)
                    x1plot = x2plot;

                if (index > 0 && Errors[index - 1] != (Errors[index] - 1))
                {
                    //Error
                    int x1 = Interpolation.Value2GraphIdx(Errors[index - 1], xmin, xmax, (xaxis.IAxisSize + 1), xaxis.Logarithmic) + xaxis.IStartPos;
                    Rectangle cr = new Rectangle(x1plot, ypos, x1 - x1plot + 1, height);
                    gr.FillRectangle(Brushes.Red, cr);
                    gr.DrawRectangle(Pens.Red, cr);
                    x1plot = x2plot;
                }
                if (index == (Errors.Length - 1))
                {
                    Rectangle cr = new Rectangle(x1plot, ypos, x2plot - x1plot + 1, height);
                    gr.FillRectangle(Brushes.Red, cr);
                    gr.DrawRectangle(Pens.Red, cr);
                }
            }
        }



        public int BarHeight(int height)
        {
            // Divides the pixel height by the y span plus 2. For a 0 to 3 axis and 200 pixels,
            // that is 200 / 5 = 40.
            return height / (int)(yaxis.Maximum - yaxis.Minimum + 2);
        }
    }
}
