/*
 * Draws the lower and upper limits of one meter channel as small triangles on that channel's row
 * and lets the user drag them sideways with the left mouse button. Index hit-tests the mouse
 * against the triangles and, once a drag starts in MouseDown, keeps returning the dragged one;
 * MouseMove turns the cursor x into an axis value and passes it to the setLimit callback, and
 * MouseUp ends the drag and releases the cursor clip. Changes to either limit repaint the graph,
 * and Dispose removes every handler the constructor adds.
 */
using System;
using System.Drawing;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Om.Common;
using MeterChannelKind = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.MeterChannelKind;
using DalleVex.Common.Controls;
using Steema.TeeChart;

namespace DalleVex.FenmeVio.Graphs
{
    class LimitPoint : IDisposable
    {
        private Graph graph;
        private GraphChannel gc;
        private MeterChannelKind mc;
        private Action<int, double, bool> _setLimit;

        /// <summary>
        /// Half the triangle height in pixels; each triangle is twice this wide, and the horizontal
        /// hit tolerance is this plus 4.
        /// </summary>
        const int triangleSz = 4;
        private Func<LimitType, bool> _enabledLimit;

        static StringFormat _wrappedTooltipFormat;

        public LimitPoint(Graph g, GraphChannel graphCh, MeterChannelKind meterCh, Action<int, double, bool> setLimitFunc, Func<LimitType, bool> enabledLimit)
        {
            graph = g;
            gc = graphCh;
            mc = meterCh;
            _enabledLimit = enabledLimit;
            _setLimit = setLimitFunc;
            mc.UpperLimit.ValueChanged += LimitChanged;
            mc.LowerLimit.ValueChanged += LimitChanged;
            graph.MouseMove += graph_MouseMove;
            graph.MouseDown += graph_MouseDown;
            graph.MouseUp += graph_MouseUp;
        }
        private void LimitChanged(object sender, EventArgs e)
        {
            graph.Invalidate();
        }

        void graph_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left) return;

            dragindex = -1;
            if (!System.Windows.Forms.Cursor.Clip.IsEmpty)
            {
                graph.SuspendTraceSelection = false;
                System.Windows.Forms.Cursor.Clip = Rectangle.Empty;
            }
        }

        private int dragindex = -1;
        void graph_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // No drag starts while the project is locked.
            if (e.Button != System.Windows.Forms.MouseButtons.Left || OmManager.Instance.Statebase.ProjectLocked.Value) return;

            dragindex = Index(e.X, e.Y); // Protect from ValueChanged event interrupt
            if (dragindex != -1)
            {
                pointY = graph.InternalYAxis.CalcPosValue(gc.Channel);
                if (!FastLineTrace.ValidPoint(e.X, pointY)) return;

                graph.SuspendTraceSelection = true;
                // The cursor is held to a one-pixel strip across the plot at the row's height, so
                // the drag moves only along x; Cursor.Clip takes screen coordinates, hence
                // RectangleToScreen.
                var clipRect = new Rectangle(graph.InnerRect.Left, pointY, graph.InnerRect.Width, 1);
                System.Windows.Forms.Cursor.Clip = graph.RectangleToScreen(clipRect);
            }
        }

        bool allowLowerDrag = true;
        bool allowUpperDrag = true;
        private int toolTipIndex = -1;
        private int pointY = -1;

        void graph_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int idx = Index(e.X, e.Y);
            // When the hovered triangle changes and no drag is running, the plot area is repainted
            // so tooltips appear or vanish.
            if (toolTipIndex != idx && dragindex == -1) graph.Invalidate(graph.InnerRect);
            toolTipIndex = idx;

            if (e.Button != System.Windows.Forms.MouseButtons.Left || dragindex == -1) return;
            if (!allowLowerDrag && dragindex == 0) return;
            if (!allowUpperDrag && dragindex == 1) return;

            double pos = graph.InternalXAxis.CalcPosPoint(e.X, false);

            // The flag is true for the upper limit and false for the lower one.
            _setLimit(gc.Channel, pos, dragindex != 0);
        }

        /// <summary>
        /// Returns 0 for the lower triangle, 1 for the upper and -1 for neither. The mouse must be
        /// within 4 pixels of the row vertically and within 8 pixels horizontally of a triangle's
        /// middle, which lies 4 pixels outside the limit's pixel. Example: a lower limit at pixel
        /// 100 gives 96, so x from 88 to 104 hits.
        /// </summary>
        int Index(int x, int y)
        {
            if (dragindex != -1) return dragindex; //Once we start dragging don't hit test.

            int cy = graph.InternalYAxis.CalcPosValue(gc.Channel);
            if (Math.Abs(cy - y) > triangleSz) return -1;

            double distance = double.PositiveInfinity;
            if (!double.IsNaN(mc.LowerLimit.Value) && _enabledLimit(LimitType.Lower))
            {
                int lower = graph.InternalXAxis.CalcPosValue(mc.LowerLimit.Value) - triangleSz;
                if (FastLineTrace.ValidPoint(lower, cy))
                {
                    distance = Math.Abs(lower - x);
                }
            }

            double distance2 = double.PositiveInfinity;
            if (!double.IsNaN(mc.UpperLimit.Value) && _enabledLimit(LimitType.Upper))
            {
                int upper = graph.InternalXAxis.CalcPosValue(mc.UpperLimit.Value) + triangleSz;
                if (FastLineTrace.ValidPoint(upper, cy))
                {
                    distance2 = Math.Abs(upper - x);
                }
            }

            // Equal distances, including both infinite when neither limit is drawn, return -1.
            if (distance < distance2 && distance <= triangleSz + 4) return 0;
            else if (distance > distance2 && distance2 <= triangleSz + 4) return 1;

            return -1;
        }

        public void Draw(Graphics gr, Pen tracePen, SolidBrush traceBrush)
        {
            int cy = graph.InternalYAxis.CalcPosValue(gc.Channel);
            // While dragging, or while the mouse is over either triangle, tooltips are drawn for
            // both limits.
            bool isTooltipArea = dragindex == -1 ? toolTipIndex != -1 : true;

            if (_enabledLimit(LimitType.Lower) && !double.IsNaN(mc.LowerLimit.Value))
            {
                int lower = graph.InternalXAxis.CalcPosValue(mc.LowerLimit.Value);
                if (FastLineTrace.ValidPoint(lower, cy))
                {
                    // Lower limit: tip at the value, opening 8 pixels to the left and 8 pixels
                    // tall.
                    Point[] points = new Point[3] { new Point(lower, cy), new Point(lower - triangleSz*2, cy - triangleSz), new Point(lower - triangleSz*2, cy + triangleSz) };

                    gr.FillPolygon(traceBrush, points);
                    gr.DrawPolygon(tracePen, points);

                    if (isTooltipArea)
                    {
                        // Tooltips appear only when the tip lies inside the plot area.
                        if (graph.InnerRect.Contains(points[0]))
                        {
                            string talkback = graph.InternalXAxis.GetStringValue(mc.LowerLimit.Value);
                            DrawToolTip(gr, graph.Font, talkback, points[1].X, cy, true);
                        }
                    }
                }
            }

            if (_enabledLimit(LimitType.Upper) && !double.IsNaN(mc.UpperLimit.Value))
            {
                int upper = graph.InternalXAxis.CalcPosValue(mc.UpperLimit.Value);
                if (FastLineTrace.ValidPoint(upper, cy))
                {
                    // The upper limit mirrors the lower one, opening to the right.
                    Point[] points = new Point[3] { new Point(upper, cy), new Point(upper + triangleSz*2, cy - triangleSz), new Point(upper + triangleSz*2, cy + triangleSz) };

                    gr.FillPolygon(traceBrush, points);
                    gr.DrawPolygon(tracePen, points);

                    if (isTooltipArea)
                    {
                        if (graph.InnerRect.Contains(points[0]))
                        {
                            string talkback = graph.InternalXAxis.GetStringValue(mc.UpperLimit.Value);

                            DrawToolTip(gr, graph.Font, talkback, points[1].X, cy, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Created on first use and shared by all instances; top-left alignment is used for wrapped
        /// text.
        /// </summary>
        private static StringFormat WrappedTooltipFormat
        {
            get
            {
                var format = _wrappedTooltipFormat;
                if (format == null)
                {
                    format = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Near };
                    _wrappedTooltipFormat = format;
                }

                return format;
            }
        }

        /// <summary>
        /// Draws a filled, outlined text box vertically centred on y, ending 2 pixels left of x
        /// when leftSide is true and otherwise starting 2 pixels right of it. The clip is cleared
        /// so the box may extend past the current clip, and it is restored at the end.
        /// </summary>
        public static void DrawToolTip(System.Drawing.Graphics g, Font font, string tipText, int x, int y, bool leftSide, int maxWidth = int.MaxValue)
        {
            RectangleF syscp = g.ClipBounds;
            g.ResetClip();
            SizeF sizeF = g.MeasureString(tipText, font);
            int tipWidth = (int)((double)sizeF.Width + 1);
            int tipHeight = (int)((double)sizeF.Height + 1);
            int tipLeft = (leftSide) ? ((tipWidth + 2) * -1) : 2;

            Rectangle rect = new Rectangle(x + tipLeft, y - tipHeight / 2, tipWidth, tipHeight);
            StringFormat format = Utility.CenterCenterFormat;
            if (rect.Width > maxWidth)
            {
                // When the box is wider than maxWidth, its height grows by one text height per
                // started multiple of maxWidth, and its width becomes maxWidth - (x + 4). Example:
                // width 250 and maxWidth 100 add 3 rows; the default maxWidth never wraps.
                double heightMul = Math.Ceiling(rect.Width/(maxWidth * 1.0));
                rect.Width = maxWidth - (x + 4);
                rect.Height += (int)(tipHeight * heightMul);
                format = WrappedTooltipFormat;
            }
            g.FillRectangle(System.Drawing.SystemBrushes.Info, rect);
            g.DrawRectangle(System.Drawing.Pens.Black, rect);
            g.DrawString(tipText, font, System.Drawing.SystemBrushes.InfoText, rect, format);
            g.SetClip(syscp);
        }

        public void AllowLimitDrag(bool lowerDrag, bool upperDrag)
        {
            allowLowerDrag = lowerDrag;
            allowUpperDrag = upperDrag;
        }

        public void Dispose()
        {
            this.mc.LowerLimit.ValueChanged -= LimitChanged;
            this.mc.UpperLimit.ValueChanged -= LimitChanged;
            this.mc = null;
            this.graph.MouseMove -= graph_MouseMove;
            this.graph.MouseDown -= graph_MouseDown;
            this.graph.MouseUp -= graph_MouseUp;
            this.graph = null;
            this.gc = null;
            this._setLimit = null;
        }

        /// <summary>
        /// True when location is over a limit triangle, or at any time while a drag is running.
        /// </summary>
        public bool IsPointLocation(Point location)
        {
            return Index(location.X, location.Y) != -1;
        }
    }
}
