/*
 * Redraws each line of this DrawLine tool in red on the GDI+ surface, clipped to the chart
 * rectangle, with endpoints converted from axis values to pixels.
 */
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Tools;
using System.Drawing;

namespace DalleVex.FenmeVio.Graphs
{
    //Custom class for Draw a line in Graphs
    internal class DrawLimitLine : DrawLine
    {
        /// <summary>
        /// Redraw the Drawlines.
        /// </summary>
        public void RedrawLines(Graphics3D g)
        {
            foreach (DrawLineItem line in Lines)
            {
                RedrawLine(g, line);
            }
        }

        private void RedrawLine(Graphics3D g3d, DrawLineItem line)
        {
            // This cast requires a GDI+ backend, and any other Graphics3D makes it throw.
            Graphics g = ((Graphics3DGdiPlus)g3d).Graphics;
            g.SetClip(Chart.ChartRect);

            if (line != null && line.Pen.Visible)
            {
                g.DrawLine(Pens.Red, AxisPoint(line.StartPos), AxisPoint(line.EndPos));
            }

            // The clip is reset so that later drawing on the same surface is not confined to the
            // chart rectangle.
            g.ResetClip();
        }
    }
}
