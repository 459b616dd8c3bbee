/*
 * Adds upper and lower limit drawing to a fast line trace. The constructor requires an XYGraph and
 * builds one LimitTrace per limit, each tied to the graph's internal X axis, the trace's Y axis
 * and the channel. DrawLimit asks each limit that has data and is enabled to draw itself. Each
 * draws failure triangles at the crossings the limit reports, optional coordinate labels, and then
 * the limit line, unless an editor callback has already drawn the limit being edited. TempFade is
 * passed on to both limits, and Dispose drops both limit traces before the base class disposes.
 */
namespace DalleVex.FenmeVio.Graphs
{
    using DalleVex.API;
    using DalleVex.FenmeVio.UserModel;
    using DalleVex.FenmeVio.UserModel.Results;
    using DalleVex.Core;
    using DalleVex.Om.Common;
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    internal class FastLineWithLimitsTrace : FastLineTrace
    {
        private FastLineWithLimitsTrace.LimitTrace _upperLimit;
        private FastLineWithLimitsTrace.LimitTrace _lowerLimit;
        private XYGraph _graph;
        private bool _disposed;

        public FastLineWithLimitsTrace(Graph graph, GraphChannel graphChannel, Axis yaxis, GraphLimit lower, GraphLimit upper, bool ingoreInvalidPoints, InterpolationType interp) : base(graph, graphChannel, yaxis, ingoreInvalidPoints, interp)
        {
            // The cast throws InvalidCastException if the graph is not an XYGraph.
            this._graph = (XYGraph)graph;
            this._upperLimit = new FastLineWithLimitsTrace.LimitTrace(upper, true, graphChannel, this._graph.InternalXAxis, yaxis);
            this._lowerLimit = new FastLineWithLimitsTrace.LimitTrace(lower, false, graphChannel, this._graph.InternalXAxis, yaxis);
        }

        public override void TempFade(bool fade)
        {
            base.TempFade(fade);
            this._upperLimit.TempFade(fade);
            this._lowerLimit.TempFade(fade);
        }

        protected override void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (this._upperLimit != null)
                        {
                            this._upperLimit.Dispose();
                            this._upperLimit = null;
                        }
                        if (this._lowerLimit != null)
                        {
                            this._lowerLimit.Dispose();
                            this._lowerLimit = null;
                        }
                        this._graph = null;
                    }
                    this._disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        internal void DrawLimit(Graphics graphics, GraphLimit editingLimit, Func<Graphics, int, bool> drawLimit, bool drawLine, SelectedState selected)
        {
            // A null Limit makes the null-conditional test false, so that limit is skipped. The
            // upper limit is drawn before the lower one.
            if ((this._upperLimit.Limit?.Data != null) && this._upperLimit.Limit.Enabled)
            {
                this._upperLimit.Draw(graphics, drawLine, drawLimit, editingLimit, selected, this._graph.Font);
            }
            if ((this._lowerLimit.Limit?.Data != null) && this._lowerLimit.Limit.Enabled)
            {
                this._lowerLimit.Draw(graphics, drawLine, drawLimit, editingLimit, selected, this._graph.Font);
            }
        }

        #region LimitTrace

        /// <summary>
        /// Holds the drawing state for one limit of the channel, as references to the limit,
        /// channel and both axes.
        /// </summary>
        private class LimitTrace
        {
            /// <summary>
            /// True for the upper limit; it sets the direction of the failure triangles.
            /// </summary>
            private readonly bool _upper;
            private GraphChannel _graphChannel;
            private Axis _yaxis;
            private Axis _xaxis;
            /// <summary>
            /// Set by TempFade; it fades the failure markers but not the limit line.
            /// </summary>
            private bool _tempFade;

            internal GraphLimit Limit { get; private set; }

            internal LimitTrace(GraphLimit graphlimit, bool isupper, GraphChannel graphChannel, Axis xaxis, Axis yaxis)
            {
                this._upper = isupper;
                this._graphChannel = graphChannel;
                this._yaxis = yaxis;
                this._xaxis = xaxis;
                this.Limit = graphlimit;
            }

            /// <summary>
            /// Only clears references. The first call, made while Limit is set, clears them all,
            /// and later calls do nothing.
            /// </summary>
            internal void Dispose()
            {
                if (this.Limit != null)
                {
                    this.Limit = null;
                    this._graphChannel = null;
                    this._xaxis = null;
                    this._yaxis = null;
                }
            }

            public void Draw(Graphics gr, bool drawlimitline, Func<Graphics, int, bool> drawLimit, GraphLimit editingLimit, SelectedState selected, Font font)
            {
                // Returns early only when no editor callback is given and the limit is disabled;
                // with a callback, a disabled limit still continues.
                if ((drawLimit == null) && !this.Limit.Enabled)
                {
                    return;
                }
                // Crossings come from the channel's DataInfo. With none, markers and labels are
                // skipped, but the editor or line step below still runs.
                OmDataArray crossings = this.Limit.Crossings(this._graphChannel.DataInfo);
                if (crossings.Length > 0)
                {
                    double xmin = this._xaxis.Minimum;
                    double xmax = this._xaxis.Maximum;
                    double ymin = this._yaxis.Minimum;
                    double ymax = this._yaxis.Maximum;
                    // ReduceLimitFailures receives the x range, AxisSize + 1 as the pixel count,
                    // the log flag and the crossings. It returns x values in failures[0] and y
                    // values in failures[1].
                    double[][] failures = Interpolation.ReduceLimitFailures(xmin, xmax, this._xaxis.AxisSize + 1, this._xaxis.IsLog, (double[]) crossings.XValues, (double[]) crossings.YValues);
                    // Holds the previous label's rectangle so an overlapping label can be moved;
                    // it starts empty.
                    Rectangle lastLabel = Rectangle.Empty;
                    for (int i = 0; i < failures[0].Length; i++)
                    {
                        // Points that are NaN or outside either axis range get no marker or label.
                        if (!double.IsNaN(failures[0][i]) && !double.IsNaN(failures[1][i]) && !((failures[0][i] < xmin) || (failures[0][i] > xmax)) && !((failures[1][i] < ymin) || (failures[1][i] > ymax)))
                        {
                            double x = failures[0][i];
                            double y = failures[1][i];
                            // Pixel x counts from the x axis start and pixel y back from the y
                            // axis end, with AxisSize + 1 positions across each axis.
                            Point point = new Point(this._xaxis.StartPos + Interpolation.Value2GraphIdx(x, xmin, xmax, this._xaxis.AxisSize + 1, this._xaxis.IsLog), this._yaxis.EndPos - Interpolation.Value2GraphIdx(y, ymin, ymax, this._yaxis.AxisSize + 1, this._yaxis.IsLog));
                            this.DrawLimitFailure(gr, point.X, point.Y, this._upper, selected);
                            if (this.Limit.ShowLabels.Value)
                            {
                                string s = "(" + this._xaxis.GetStringValue(x, false) + ", " + this._yaxis.GetStringValue(y, false) + ")";
                                Size size = gr.MeasureString(s, font).ToSize();
                                Rectangle rectangle = new Rectangle(point, size);
                                // Only the previous label is checked. An overlapping label moves
                                // one label height away from it: with point.Y 100, height 14 and
                                // the previous label at Y 108, the new one goes to Y 86; if the
                                // previous label were above, it would go to Y 114.
                                if (rectangle.IntersectsWith(lastLabel))
                                {
                                    rectangle.Y = (lastLabel.Y > point.Y) ? (point.Y - size.Height) : (point.Y + size.Height);
                                }
                                if (!string.IsNullOrEmpty(s))
                                {
                                    gr.DrawString(s, font, Brushes.DarkRed, rectangle, DalleVex.Common.Controls.Utility.MarkerValueFormat);
                                }
                                // The possibly moved rectangle becomes the reference for the next
                                // label.
                                lastLabel = rectangle;
                            }
                        }
                    }
                }
                bool drawnByEditor = false;
                // The editor callback is used only for the limit being edited. A true result means
                // the callback drew the limit, so the default line is skipped.
                if ((editingLimit == this.Limit) && (drawLimit != null))
                {
                    drawnByEditor = drawLimit(gr, this._graphChannel.Channel);
                }
                if (!drawnByEditor && drawlimitline)
                {
                    OmDataArray displayData = this.Limit.DisplayData(this._graphChannel.Channel);
                    // The line's fade depends only on selected, not on TempFade.
                    this.DrawLimitLine(gr, selected == SelectedState.FadedSelected, displayData);
                }
            }

            private void DrawLimitFailure(Graphics gr, int xpos, int ypos, bool isupper, SelectedState selected)
            {
                // Markers whose pixel point fails ValidPoint are not drawn.
                if (FastLineTrace.ValidPoint(xpos, ypos))
                {
                    Point[] pts = new Point[3];
                    // Triangles are 8 px wide and 8 px tall, with the tip on the failure point.
                    // For an upper limit the base lies above, so the triangle points down at the
                    // point; for a lower limit the base lies below and it points up.
                    if (isupper)
                    {
                        pts[0] = new Point(xpos, ypos);
                        pts[1] = new Point(xpos - 4, ypos - 8);
                        pts[2] = new Point(xpos + 4, ypos - 8);
                    }
                    else
                    {
                        pts[0] = new Point(xpos, ypos);
                        pts[1] = new Point(xpos - 4, ypos + 8);
                        pts[2] = new Point(xpos + 4,  ypos + 8);
                    }
                    // Yellow marks a PartiallyComplete limit status and red marks any other
                    // status. Faded or temporarily faded markers use alpha 60 for both the fill
                    // and the dark red outline.
                    Color failColor = (this._graphChannel.LimitStatus == LimitStatus.PartiallyComplete) ? Color.Yellow : Color.Red;
                    Color fillColor = ((selected == SelectedState.FadedSelected) || this._tempFade) ? Color.FromArgb(60, failColor) : failColor;
                    Color darkRed = ((selected == SelectedState.FadedSelected) || this._tempFade) ? Color.FromArgb(60, Color.DarkRed) : Color.DarkRed;
                    // The brush and pen are created for each marker and disposed right after use.
                    using (SolidBrush brush = new SolidBrush(fillColor))
                    {
                        gr.FillPolygon(brush, pts);
                    }
                    using (Pen pen = new Pen(darkRed))
                    {
                        gr.DrawPolygon(pen, pts);
                    }
                }
            }

            public void TempFade(bool fade)
            {
                this._tempFade = fade;
            }

            private void DrawLimitLine(Graphics gr, bool faded, OmDataArray data)
            {
                double[] yValues;
                double[] xValues;
                // Anti-aliasing is set on the caller's Graphics and stays set after return, even
                // when data is null.
                gr.SmoothingMode = SmoothingMode.AntiAlias;
                if (data != null)
                {
                    // When there are more points than the AxisSize + 1 pixel positions, they are
                    // linearly resampled with that count passed in; otherwise the arrays are
                    // copied. For AxisSize 499, 2000 points are resampled and 400 are copied.
                    if (data.XValues.Length > (this._xaxis.AxisSize + 1))
                    {
                        Interpolation.InterpolatePoints(InterpolationType.Linear, this._xaxis.AxisSize + 1, this._xaxis.Minimum, this._xaxis.Maximum, this._xaxis.IsLog, (double[]) data.XValues, (double[]) data.YValues, out xValues, out yValues, true);
                    }
                    else
                    {
                        int length = data.XValues.Length;
                        xValues = new double[length];
                        Array.Copy((double[]) data.XValues, xValues, length);
                        yValues = new double[length];
                        Array.Copy((double[]) data.YValues, yValues, length);
                    }
                }
                else
                {
                    return;
                }
                // At least two points are needed to form a segment.
                if ((xValues != null) && (xValues.Length >= 2))
                {
                    // Axis values are copied once per drawing and shared by every segment.
                    FastLineTrace.AxisParams xaxisParam = new FastLineTrace.AxisParams(this._xaxis);
                    FastLineTrace.AxisParams yaxisParam = new FastLineTrace.AxisParams(this._yaxis);
                    using (GraphicsPath path = new GraphicsPath())
                    {
                        double x1 = xValues[0];
                        double y1 = yValues[0];
                        // Each y is clamped once with FixupMinMax, using the y axis log flag and
                        // whether its display unit is dB. The clamped point is then carried
                        // forward as the next segment's first end.
                        FastLineTrace.FixupMinMax(ref y1, this._yaxis.IsLog, UnitServices.IsDb(this._yaxis.DisplayUnit));
                        for (int i = 1; i < xValues.Length; i++)
                        {
                            double x2 = xValues[i];
                            double y2 = yValues[i];
                            FastLineTrace.FixupMinMax(ref y2, this._yaxis.IsLog, UnitServices.IsDb(this._yaxis.DisplayUnit));
                            FastLineTrace.AddValidPoint(x1, y1, x2, y2, path, xaxisParam, yaxisParam);
                            x1 = x2;
                            y1 = y2;
                        }
                        // The pen comes from the shared Utility pens and is not disposed here.
                        gr.DrawPath(faded ? DalleVex.Common.Controls.Utility.AP_LIMIT_FADED_PEN : DalleVex.Common.Controls.Utility.AP_LIMIT_PEN, path);
                    }
                }
            }
        }
        #endregion
    }
}
