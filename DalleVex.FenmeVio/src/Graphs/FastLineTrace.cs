/*
 * Draws one channel as a TeeChart fast line and provides static helpers that clip line segments
 * and add them to a GraphicsPath. The constructor creates a FastLineSeries, adds it to the graph's
 * chart and binds it to the bottom axis and to the left or right vertical axis. Most instance
 * members forward to that series, while line style and width go to the graph channel.
 * AddValidPoint clips a segment to the axis ranges with AdjustPoint and passes it to AddLine,
 * which converts it to pixels using values copied into AxisParams. Callers clamp each y value with
 * FixupMinMax before clipping, as the limit line drawing does.
 */
namespace DalleVex.FenmeVio.Graphs
{
    using DalleVex.API;
    using DalleVex.FenmeVio.UserModel;
    using DalleVex.FenmeVio.UserModel.Results;
    using DalleVex.Common;
    using DalleVex.Compute;
    using DalleVex.Components;
    using DalleVex.Core;
    using DalleVex.Om.Common;
    using Steema.TeeChart.Styles;
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using TimeoutData = DalleVex.Om.Common.TimeoutData;
    using VerticalAxis = Steema.TeeChart.Styles.VerticalAxis;

    internal class FastLineTrace : Trace
    {
        protected readonly FastLineSeries series;

        public FastLineTrace(Graph graph, DalleVex.FenmeVio.UserModel.Results.GraphChannel graphChannel, Axis yAxis, bool ignoreInvalidPoints, InterpolationType interpTyp) : base(graphChannel, new FastLineSeries(graph, graphChannel, ignoreInvalidPoints, interpTyp, yAxis))
        {
            // The cast relies on base.Series returning the new FastLineSeries passed to the base
            // constructor call above.
            this.series = (FastLineSeries) base.Series;
            this.chart = graph.Chart;
            chart.Series.Add(this.series);
            this.series.ColorEach = false;
            // With ordering set to None, TeeChart keeps points in the order they were added
            // instead of sorting them by X.
            this.series.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.None;
            // A y axis drawn on the other side maps the series to the right vertical axis;
            // otherwise the series uses the left one.
            this.series.VertAxis = yAxis.ChartAxis.OtherSide ? VerticalAxis.Right : VerticalAxis.Left;
            this.series.HorizAxis = HorizontalAxis.Bottom;
        }

        public Unit XUnit { get { return this.series.XUnit; } }
        public Unit YUnit { get { return this.series.YUnit; } }

        public override void TempFade(bool fade)
        {
            this.series.TempFade(fade);
        }

        internal override int GetColorAlpha(SelectedState selected, bool passedLimit)
        {
            // Alpha is 0x40 (64) for FadedSelected and 0xc0 (192) for every other state;
            // passedLimit does not change it.
            return (selected != SelectedState.FadedSelected) ? 0xc0 : 0x40;
        }

        public override void Clear()
        {
            // Base state is cleared first, then the series data and its X, Y and other value
            // lists.
            base.Clear();
            this.series.ClearData();
            this.series.ValuesLists.Clear();
            this.series.XValues.Clear();
            this.series.YValues.Clear();                        
        }

        public DashStyle LineStyle
        {
            // Style and width are stored on graphChannel, not on the series, and both reads and
            // writes go through InvokeServices.DoInvoke.
            get { return InvokeServices.DoInvoke(()=>graphChannel.LineStyle); }
            set { InvokeServices.DoInvoke(() => graphChannel.LineStyle = value); }
        }
        public int LineWidth
        {
            get { return InvokeServices.DoInvoke(() => graphChannel.LineWidth); }
            set { InvokeServices.DoInvoke(() => graphChannel.LineWidth = value); }
        }

        public override bool HasData
        {
            get
            {
                return series.HasData;
            }
        }        

        #region IDisposable Members
        private bool disposed;
        private Steema.TeeChart.Chart chart;

        /// <summary>
        /// The disposed flag makes later calls do nothing. The series is removed from the chart
        /// only when disposing managed state, and base.Dispose runs in finally, so it still runs if
        /// removal throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                try
                {
                    if (disposing && chart != null)
                    {
                        chart.Series.Remove(series);
                        chart = null;
                    }
                    disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }
        #endregion

        public bool HitTest(Point point)
        {
            return this.series.HitTest(point);
        }

        public void UpdatePath(bool interp, OmDataArray rawdata, Unit rawXUnit, Unit rawYUnit, TimeoutData timeouts)
        {
            series.UpdatePath(interp, rawdata, rawXUnit, rawYUnit, timeouts);
        }

        /// <summary>
        /// Both pixel coordinates must pass IsGdiRange. For points that fail, AddLine breaks the
        /// figure and DrawLimitFailure draws nothing.
        /// </summary>
        internal static bool ValidPoint(int xpos, int ypos)
        {
            return IsGdiRange(xpos) && IsGdiRange(ypos);
        }

        /// <summary>
        /// If the first end of a segment is below xmin or above xmax, it moves onto that bound and
        /// its other coordinate is recomputed with LinInterpY toward the second end. An end already
        /// inside the range is left alone. Callers swap the argument roles to clip on y with the
        /// same code.
        /// </summary>
        internal static void AdjustPoint(ref double x1, ref double y1, double x2, double y2, double xmin, double xmax, bool xlog, bool ylog)
        {
            if (x1 < xmin)
            {
                y1 = Interpolation.LinInterpY(y1, y2, xmin, x1, x2, xlog, ylog);
                x1 = xmin;
            }
            else if(x1 > xmax)
            {
                y1 = Interpolation.LinInterpY(y1, y2, xmax, x1, x2, xlog, ylog);
                x1 = xmax;
            }
        }

        internal static void AddValidPoint(double x1, double y1, double x2, double y2, GraphicsPath path, AxisParams xaxisParam, AxisParams yaxisParam)
        {
            double ymax = yaxisParam.Maximum;
            double ymin = yaxisParam.Minimum;
            double xmax = xaxisParam.Maximum;
            double xmin = xaxisParam.Minimum;
            // A segment with both ends beyond the same x bound adds nothing, not even a figure
            // break: with xmax 10, ends at x 12 and 15 are dropped.
            if (((x1 > xmax) && (x2 > xmax)) || ((x1 < xmin) && (x2 < xmin)))
            {
                return;
            }
            // Both ends are clipped to the x range before the y test, and the second call
            // interpolates toward the already adjusted first end.
            AdjustPoint(ref x1, ref y1, x2, y2, xmin, xmax, xaxisParam.Log, yaxisParam.Log);
            AdjustPoint(ref x2, ref y2, x1, y1, xmin, xmax, xaxisParam.Log, yaxisParam.Log);
            if (((y1 > ymax) && (y2 > ymax)) || ((y1 < ymin) && (y2 < ymin)))
            {
                return;
            }
            // With x and y swapped in the arguments, these calls clip to the y range and recompute
            // x; the adjusted first end again feeds the second call.
            AdjustPoint(ref y1, ref x1, y2, x2, ymin, ymax, yaxisParam.Log, xaxisParam.Log);
            AdjustPoint(ref y2, ref x2, y1, x1, ymin, ymax, yaxisParam.Log, xaxisParam.Log);
            AddLine(path, x1, y1, x2, y2, xaxisParam, yaxisParam);
        }

        internal static void FixupMinMax(ref double y1, bool isLog, bool isdB)
        {
            // Log axes get a floor of 1e-300, so y1 = 0 or -3 becomes 1e-300 instead of lying
            // outside the log domain. +Infinity becomes double.MaxValue.
            double smallestLogValue = Math.Pow(10.0, -300.0);
            if (isLog)
            {
                if (y1 < smallestLogValue)
                {
                    y1 = smallestLogValue;
                }
                if (y1 > double.MaxValue)
                {
                    y1 = double.MaxValue;
                }
            }
            else if (isdB)
            {
                // dB values are held between -6000 and 6000.
                if (y1 < -6000.0)
                {
                    y1 = -6000.0;
                }
                if (y1 > 6000.0)
                {
                    y1 = 6000.0;
                }
            }
            else
            {
                // On linear axes only infinities change, becoming double.MinValue or
                // double.MaxValue. NaN passes every branch unchanged because all its comparisons
                // are false.
                if (y1 < double.MinValue)
                {
                    y1 = double.MinValue;
                }
                if (y1 > double.MaxValue)
                {
                    y1 = double.MaxValue;
                }
            }
        }

        private static void AddLine(GraphicsPath path, double x1, double y1, double x2, double y2, AxisParams xaxisParam, AxisParams yaxisParam)
        {
            // A NaN first point returns without starting a new figure.
            if (double.IsNaN(x1) || double.IsNaN(y1))
            {
                return;
            }
            // Pixel x counts forward from the axis start, and pixel y counts back from the axis
            // end because screen y grows downward.
            float xpos = xaxisParam.IStartPos + ((float) Interpolation.Value2GraphIdx(x1, xaxisParam.Minimum, xaxisParam.ScalingFactor, xaxisParam.Log));
            float ypos = yaxisParam.IEndPos - ((float) Interpolation.Value2GraphIdx(y1, yaxisParam.Minimum, yaxisParam.ScalingFactor, yaxisParam.Log));
            // StartFigure breaks the path so the next segment is not joined to earlier ones. This
            // happens when the first point is outside the GDI range or the second point is NaN.
            if (!ValidPoint((int) xpos, (int) ypos) || (double.IsNaN(x2) || double.IsNaN(y2)))
            {
                path.StartFigure();
            }
            else
            {
                float x2pos = xaxisParam.IStartPos + ((float) Interpolation.Value2GraphIdx(x2, xaxisParam.Minimum, xaxisParam.ScalingFactor, xaxisParam.Log));
                float y2pos = yaxisParam.IEndPos - ((float) Interpolation.Value2GraphIdx(y2, yaxisParam.Minimum, yaxisParam.ScalingFactor, yaxisParam.Log));
                // The segment is also dropped and the figure broken when the second point's pixel
                // position fails ValidPoint.
                if (!ValidPoint((int) x2pos, (int) y2pos))
                {
                    path.StartFigure();
                }
                else
                {
                    path.AddLine(xpos, ypos, x2pos, y2pos);
                }
            }
        }

        public void NextXY(double xValue, double yValue, int incr, out double x, out double y)
        {
            this.series.NextXY(xValue, yValue, incr, out x, out y);
        }
        
        public string GetMetadataAtPoint(Point point)
        {
            return this.series.GetMetadataAtPoint(point);
        }

        public void CalculateXyPoint(double xval, ref double yval, out float x, out float y)
        {
            this.series.CalculateXyPoint(xval, ref yval, out x, out y);
        }

        /// <summary>
        /// Holds a copy of an axis's layout and scale, taken once, so the static helpers read fixed
        /// values while a path is built.
        /// </summary>
        internal class AxisParams
        {
            public readonly int IStartPos;
            public readonly int IEndPos;
            public readonly int Size;
            public readonly double Minimum;
            public readonly double Maximum;
            public readonly bool Log;
            public readonly double ScalingFactor;
            public readonly bool ToggleRefresh;
            public readonly double Tolerance;

            public AxisParams(Axis axis)
            {
                this.IStartPos = axis.StartPos;
                this.IEndPos = axis.EndPos;
                this.Size = axis.AxisSize;
                this.Minimum = axis.Minimum;
                this.Maximum = axis.Maximum;
                this.Log = axis.IsLog;
                // ScalingFactor is the data units per pixel step over Size + 1 steps, in
                // natural-log units on log axes. Minimum 0, Maximum 100 and Size 99 give 1;
                // Minimum 1, Maximum 1000 and Size 299 give ln(1000)/300, about 0.023.
                this.ScalingFactor = Log ? Math.Log(Maximum / Minimum) / (Size + 1) : (Maximum - Minimum) / (Size + 1);
                this.ToggleRefresh = axis.ToggleRefresh;
                // Tolerance is the difference in axis value between the first two pixel positions.
                this.Tolerance = axis.CalcPosPoint(IStartPos + 1, false) - axis.CalcPosPoint(IStartPos, false);
             }

            public AxisParams(AxisParams axis)
            {
                this.IStartPos = axis.IStartPos;
                this.IEndPos = axis.IEndPos;
                this.Size = axis.Size;
                this.Minimum = axis.Minimum;
                this.Maximum = axis.Maximum;
                this.Log = axis.Log;
                this.ScalingFactor = axis.ScalingFactor;
                this.ToggleRefresh = axis.ToggleRefresh;
                this.Tolerance = axis.Tolerance;
            }

            /// <summary>
            /// Compares by reference first, then every field except ScalingFactor and Tolerance.
            /// ScalingFactor follows from the compared Minimum, Maximum, Size and Log, but
            /// Tolerance does not. This is an overload and does not replace object.Equals.
            /// </summary>
            public bool Equals(AxisParams axis)
            {
                if (axis == null)
                {
                    return false;
                }
                if (this == axis)
                {
                    return true;
                }
                return ((((this.IStartPos == axis.IStartPos) && (this.IEndPos == axis.IEndPos)) && ((this.Size == axis.Size) && (this.Minimum == axis.Minimum))) && (((this.Maximum == axis.Maximum) && (this.Log == axis.Log)) && (this.ToggleRefresh == axis.ToggleRefresh)));
            }
        }
    }
}
