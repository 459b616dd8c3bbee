/*
 * Turns raw x/y data arrays into a cached PointList of display-unit points and draws them as one
 * GraphicsPath, with optional markers, dropout rectangles and timeout or regulation icons.
 * UpdatePath fills the list. It does no work unless the data hash, interpolation flag, axis
 * display units or y-axis parameters changed. Otherwise it interpolates in raw units, sorts
 * ascending, converts to display units, then adds timeouts, trace points and dropouts in that
 * order. Draw, HitTest, GetMetadataAtPoint, CalculateXyPoint and NextXY all read that same list,
 * so they reflect the last build. XyPoint holds one point's data value, pixel position, clip flag
 * and optional failure message.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Om.Common;
using GraphicsPath = System.Drawing.Drawing2D.GraphicsPath;
using TimeoutData = DalleVex.Om.Common.TimeoutData;

namespace DalleVex.FenmeVio.Graphs
{
    /// <summary>
    /// For use in scenarios where we want blazing fast and accurate plotting
    /// of very large amounts of points. Scatter plots and such.
    /// </summary>

    internal class FastLineSeries : TraceSeries
    {
        /// <summary>
        /// Requested interpolation; GetInterpolationType resolves it against the current interp
        /// flag and axis data type on each build.
        /// </summary>
        private readonly InterpolationType _interpType;
        private GraphChannel _graphChannel;
        private readonly bool ignoreInvalidPoints;
        private Graph _graph;
        /// <summary>
        /// Hash of the rawdata used for the last build; null means nothing is cached, so the next
        /// UpdatePath with data always rebuilds.
        /// </summary>
        private int? _rawDataHash;
        /// <summary>
        /// Interp flag used for the last build; a different flag on the next call forces a rebuild.
        /// </summary>
        private bool _interp;
        private Axis _yAxis;
        /// <summary>
        /// When set, Draw lowers the alpha of the pen and brush it is given to 64.
        /// </summary>
        private bool _tempfade;

        /// <summary>
        /// Pixel tolerance for HitTest: a point matches if the mouse is less than 4 pixels away on
        /// both axes.
        /// </summary>
        private static readonly SizeF HitTestTolerance = new SizeF(4, 4);
        private static readonly SizeF MetaHitTestTolerance = new SizeF(4, 6.5f); // Fudged somewhat to make it feel natural

        /// <summary>
        /// Display unit of the last build, compared with the axis display unit in UpdatePath so a
        /// unit switch forces a rebuild.
        /// </summary>
        public Unit XUnit
        {
            get;
            private set;
        }

        public Unit YUnit
        {
            get;
            private set;
        }

        /// <summary>
        /// The cached points, rebuilt by UpdatePath and read by drawing and hit testing.
        /// </summary>
        private readonly PointList points = new PointList();

        /// <summary>
        /// Leaves the series empty but configured: points is initialised against the current x and
        /// y axes, so Draw returns at once until UpdatePath adds data.
        /// </summary>
        public FastLineSeries(Graph graph, GraphChannel graphChannel, bool ingoreInvalid, InterpolationType interpTyp, Axis yAxis) : base(graph.Chart)
        {
            _graph = graph;
            _graphChannel = graphChannel;
            _interpType = interpTyp;


            XUnit = Unit.Unknown;
            YUnit = Unit.Unknown;
            // Any Marks present at this point are disposed along with their brush, and the
            // property is cleared.
            if (Marks != null)
            {
                Marks.Brush.Dispose();
                Marks.Dispose();
            }
            Marks = null;

            ignoreInvalidPoints = ingoreInvalid;

            _yAxis = yAxis;
            var pa = new FastLineTrace.AxisParams(_graph.InternalXAxis);
            var pb = new FastLineTrace.AxisParams(_yAxis);
            points.Init(pa, pb, ignoreInvalidPoints);
        }

        /// <summary>
        /// Data on a Toi axis is never interpolated.
        /// </summary>
        private bool CanInterpolate()
        {
            return _graphChannel.AxisDataType != AxisDataType.Toi;
        }

        /// <summary>
        /// Automatic and Monotone need both the interp flag and an interpolable axis, Smooth needs
        /// only the axis, and the rest pass through unchanged; e.g. Monotone with interp false
        /// gives None.
        /// </summary>
        private InterpolationType GetInterpolationType(bool interp)
        {
            switch (_interpType)
            {
                case InterpolationType.Automatic:
                case InterpolationType.Monotone:
                    {
                        return CanInterpolate() & interp ? _interpType : InterpolationType.None;
                    }
                case InterpolationType.Smooth:
                    {
                        return CanInterpolate() ? _interpType : InterpolationType.None;
                    }
                case InterpolationType.None:
                case InterpolationType.Linear:
                case InterpolationType.CubicSpline:
                case InterpolationType.Span:
                    return _interpType;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Rebuilds the cached points from rawdata, or empties them when rawdata is null; timeouts
        /// may be null.
        /// </summary>
        public void UpdatePath(bool interp, OmDataArray rawdata, Unit rawXUnit, Unit rawYUnit, TimeoutData timeouts)
        {
            var xAxis = _graph.InternalXAxis;
            var pa = new FastLineTrace.AxisParams(_graph.InternalXAxis);
            var pb = new FastLineTrace.AxisParams(_yAxis);
            // Clearing the hash and units here means the next call with data rebuilds regardless
            // of its hash.
            if (rawdata == null)
            {
                XUnit = Unit.Unknown;
                YUnit = Unit.Unknown;
                _rawDataHash = null;
                points.Init(pa, pb, ignoreInvalidPoints);
                return;
            }

            var dataHash = rawdata.GetHashCode();
            // A rebuild is due when there is no cached hash, the data hash or interp flag changed,
            // the list reports it needs interpolation for these x-axis parameters, or either
            // display unit differs from the one cached.
            var rebuildPoints = !_rawDataHash.HasValue || _rawDataHash.Value != dataHash || _interp != interp || points.NeedInterpolation(pa, rawdata) || XUnit != xAxis.DisplayUnit || YUnit != _yAxis.DisplayUnit;

            // A y-axis change alone also rebuilds, even when the data and units are unchanged.
            if(rebuildPoints || points.YAxisChanged(pb))
            { 
            var unitRefs = _graph.UnitReferences.Value;
            // Re-initialising empties the list before it is refilled, so points are never appended
            // to a stale build.
            points.Init(pa, pb, ignoreInvalidPoints);

            XUnit = xAxis.DisplayUnit; // Keep track of the unit used so we can cache calculationss
            YUnit = _yAxis.DisplayUnit;

            // Work this out in raw units for efficiency sake...
            var axisMin = xAxis.Minimum;
            var axisMax = xAxis.Maximum;
            // Raw values are interpolated before unit conversion, so the axis limits are converted
            // into the raw x unit to match them.
            if (rawXUnit != xAxis.DisplayUnit)
            {
                // fix up xAxisMin and xAxisMax so they work with the raw points...
                axisMin = UnitServices.GetDouble(unitRefs, axisMin, xAxis.DisplayUnit, rawXUnit);
                axisMax = UnitServices.GetDouble(unitRefs, axisMax, xAxis.DisplayUnit, rawXUnit);
            }

            // With a zero-size axis the list stays empty and the hash is not stored, so the next
            // call rebuilds again.
            if (xAxis.AxisSize == 0) return;
            double[] xVals;
            double[] yVals;

                // Passes the axis size plus one with the raw-unit limits and the log flag; the
                // output arrays are still in raw units.
                Interpolation.InterpolatePoints(GetInterpolationType(interp), xAxis.AxisSize + 1, axisMin, axisMax,
                                            xAxis.IsLog, rawdata.XValues, rawdata.YValues, out xVals, out yVals);

            // Recorded only after a successful interpolation, so later calls can skip the rebuild
            // when nothing has changed.
            _rawDataHash = dataHash;
            _interp = interp;

            // Have to make sure all X points are sorted ascending, the graph won't be drawn
            // properly otherwise
            if (xVals.Length > 1 && xVals[0] > xVals[xVals.Length - 1])
            {
                Array.Reverse(xVals);
                Array.Reverse(yVals);
            }

            // check if we have dropouts to paint
            double[][] dropOutsConverted = null;
            // Each dropout array is converted from the raw x unit to the display x unit; the list
            // turns them into rectangles after the trace points are added.
            if (rawdata.DropOuts != null)
            {
                dropOutsConverted = new double[rawdata.DropOuts.Length][];
                for (int i = 0; i < rawdata.DropOuts.Length; i++)
                {
                    dropOutsConverted[i] = UnitServices.ConvertTo(unitRefs, rawdata.DropOuts[i], rawXUnit, xAxis.DisplayUnit);
                }
            }

            // Now adjust each point accordingly
            var xVals2 = UnitServices.ConvertTo(unitRefs, xVals, rawXUnit, xAxis.DisplayUnit);
            var yVals2 = UnitServices.ConvertTo(unitRefs, yVals, rawYUnit, _yAxis.DisplayUnit);

            // Timeouts are added before the trace points, using the same unit conversions.
            AddTimeoutData(points, rawXUnit, rawYUnit, timeouts, unitRefs, xAxis);

            for (int i = 0; i < xVals2.Length; i++)
            {
                double cx = xVals2[i];
                double cy = yVals2[i];

                FastLineTrace.FixupMinMax(ref cy, (_yAxis.IsLog), UnitServices.IsDb(_yAxis.DisplayUnit));

                // Without interpolation the trace is drawn as steps: two points are added at the
                // midpoint x, first with the previous y and then with the current y. For example,
                // (0,1),(2,3) becomes (0,1),(1,1),(1,3),(2,3).
                if (!interp && i > 0)
                {
                    var mid = cx - ((cx - xVals2[i - 1]) / 2);
                    var last = yVals2[i - 1];

                    // yVals2 holds unadjusted values, so the previous y gets the same log/dB
                    // fix-up as the current one.
                    FastLineTrace.FixupMinMax(ref last, (_yAxis.IsLog), UnitServices.IsDb(_yAxis.DisplayUnit));

                        points.Add(mid, last);
                        points.Add(mid, cy);
                    }

                    points.Add(cx, cy);
                }
                points.AddDropouts(dropOutsConverted);
            }
        }

        /// <summary>
        /// Converts timeout x and y into display units. With null timeouts, nulls are passed so the
        /// list still receives the call.
        /// </summary>
        private void AddTimeoutData(PointList pointList, Unit rawXUnit, Unit rawYUnit, TimeoutData timeouts,
            ReferencedValues unitRefs, Axis xaxis)
        {
            double[] xvals = null;
            double[] yval = null;
            string[] failures = null;
            bool[] failuretype = null;
            if (timeouts != null)
            {
                xvals = UnitServices.ConvertTo(unitRefs, timeouts.XValues, rawXUnit, xaxis.DisplayUnit);
                yval = UnitServices.ConvertTo(unitRefs, timeouts.YValues, rawYUnit, _yAxis.DisplayUnit);
                failures = timeouts.Failures;
                failuretype = timeouts.IsRegulation;
            }
            pointList.AddTimeouts(xvals, yval, failures, failuretype);
        }

        /// <summary>
        /// Draws in layers: the trace path, then markers and labels, then dropout rectangles, then
        /// timeout icons. Nothing is drawn when the list is empty.
        /// </summary>
        public override void Draw(Graphics gr, Pen pen, SolidBrush brush)
        {
            if (points.Count <= 0) return;
            TraceStyle style = _graphChannel.TraceStyle;

            if (_tempfade)
            {
                // Changes the caller's pen and brush objects themselves, so the faded colour stays
                // on them after this call.
                pen.Color = Color.FromArgb(64, pen.Color);
                brush.Color = Color.FromArgb(64, brush.Color);
            }
            pen.Width = style.LineWidth;
            pen.DashStyle = style.LineStyle;

            // draw entire path in one go!
            using (var trace = new GraphicsPath())
            {
                points.PointsToPath(trace);
                gr.DrawPath(pen, trace);
            }
            if (_graph.ShowMarkers)
            {
                foreach (var point in points)
                {
                    if (!point.IsClipped)
                    {
                        // An 8x8 square centred on the point's pixel; clipped points get no marker
                        // or label.
                        gr.FillRectangle(brush, point.Px - 4, point.Py - 4, 8, 8);
                        {
                            string str = string.Empty;

                            // Both axes shown gives "(x, y)"; otherwise only the shown axis value
                            // is used, and no label is drawn when neither is shown.
                            if (_graph.ShowXLabels && _graph.ShowYLabels)
                            {
                                str = $"({_graph.InternalXAxis.GetStringValue(point.X)}, {_graph.InternalYAxis.GetStringValue(point.Y)})";
                            }
                            else if (_graph.ShowYLabels)
                            {
                                str = _graph.InternalYAxis.GetStringValue(point.Y);
                            }
                            else if (_graph.ShowXLabels)
                            {
                                str = _graph.InternalXAxis.GetStringValue(point.X);
                            }

                            if (!string.IsNullOrEmpty(str))
                            {
                                // The label is anchored 4 pixels above the point centre, at the
                                // top edge of the marker square.
                                gr.DrawString(str, _graph.Font, brush, point.Px, point.Py-4, Utility.MarkerValueFormat);
                            }
                        }
                    }
                }
            }

            // Each dropout gets a translucent fill plus a stronger outline drawn as a path.
            if (_graph.ShowDropouts(_yAxis.IsRightAxis))
            {
                foreach (var rect in points.DropOutRects)
                {
                    gr.FillRectangle(Utility.AP_BLUE_BRUSH_ALPHA32, rect.X, rect.Y, rect.Width, rect.Height);
                    using (var gp = new GraphicsPath())
                    {
                        gp.AddRectangle(rect);
                        gr.DrawPath(Utility.AP_BLUE_PEN_ALPHA64, gp); // A little border to get outside rectangle edge
                    }
                }
            }

            // draw icons if enabled
            var innerRect = _graph.InnerRect;
            var timeoutPoints = this.points.TimeoutPoints;
            var indicators = _graph.Indicators;
            // Icons need an indicator mode and a timeout list; the Draw call ends here otherwise.
            if (indicators == ShowIndicatorsType.None || timeoutPoints == null) return;
            var toleranceX = MetaHitTestTolerance.Width;
            var toleranceY = MetaHitTestTolerance.Height;
            foreach (var point in timeoutPoints)
            {
                if (point.IsClipped) continue;
                // draw the appropriate icon....
                Bitmap icon = point.IsRegulationFailure ? StaticResources.RegulationPoint : StaticResources.TimeoutPoint;
                // The icon's left edge sits one metadata tolerance width left of the point, the
                // same width GetMetadataAtPoint uses to find it.
                var rawX = (int)(point.Px - toleranceX);
                switch (indicators)
                {
                    case ShowIndicatorsType.None:
                        break;
                    case ShowIndicatorsType.Top:
                        // Top mode pins every icon to the top of the plot area, whatever the
                        // point's y.
                        gr.DrawImageUnscaled(icon, rawX, innerRect.Top);
                        break;
                    case ShowIndicatorsType.TraceX:
                        // TraceX mode places the icon at the point's own pixel height, offset by
                        // the metadata tolerance height.
                        gr.DrawImageUnscaled(icon, rawX, (int)(point.Py-toleranceY));
                        break;
                    case ShowIndicatorsType.Bottom:
                        // have to shift by height of icon so its within the viewport
                        gr.DrawImageUnscaled(icon, rawX, innerRect.Bottom - icon.Height);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Releases the base resources first, then the value lists, marks, point list and
        /// references to the graph, channel and axis.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if(disposing)
            {
                ValuesLists.Clear();
                XValues.Dispose();
                YValues.Dispose();

                if (Marks != null) Marks.Dispose();
                Marks = null;
                _graphChannel = null;
                points.Dispose();
                _graph = null;
                _yAxis = null;
            }
        }

        /// <summary>
        /// Empties the list and resets both units to Unknown; the cached hash is left as it is.
        /// </summary>
        public void ClearData()
        {
            points.Clear();
            XUnit = Unit.Unknown;
            YUnit = Unit.Unknown;
            Invalidate();
        }

        /// <summary>
        /// A single point is not enough; at least two are needed to count as data.
        /// </summary>
        public override bool HasData => points.Count >= 2;

        /// <summary>
        /// Returns the pixel position of the point interpolated nearest to (xval, yval) and
        /// replaces yval with that point's Y.
        /// </summary>
        public void CalculateXyPoint(double xval, ref double yval, out float x, out float y)
        {
            XyPoint pt = points.InterpolateClosestPoint(points.CreatePoint(xval, yval));
            x = pt.Px;
            y = pt.Py;
            yval = pt.Y;

        }

        /// <summary>
        /// Steps incr entries from the point closest to (xValue, yValue), clamping to the ends. For
        /// example, with incr 1 and the closest point left of the first point, the result is
        /// points[1].
        /// </summary>
        public void NextXY(double xValue, double yValue, int incr, out double x, out double y)
        {
            var curr = points.FindClosestPoint(points.CreatePoint(xValue, yValue));
            if (curr == null)
            {
                // Without a closest point a new one is created from the inputs, so curr is set
                // before the check below.
                curr = points.CreatePoint(xValue, yValue);
            }
            if (curr != null)
            {
                x = curr.X;
                y = curr.Y;
               
                // With fewer than two points or a zero increment, the result is the closest
                // point's own value.
                if (points.Count > 1 && incr != 0)
                {
                    int indx = -1;
                    if (curr.Px < points[0].Px)
                    {
                        indx = incr;
                    }
                    else if (curr.Px > points[points.Count - 1].Px)
                    {
                        indx = points.Count - 1 + incr;
                    }
                    else
                    {
                        indx = points.IndexOf(curr) + incr;
                        // Entries equal to curr are skipped so that a step always moves to a
                        // different value.
                        while (indx >= 0 && indx < points.Count && curr.Equals(points[indx]))
                            indx = indx + incr;
                    }
                    // An index past either end is clamped to the first or last point instead of
                    // failing.
                    if (indx >= 0 && indx < points.Count)
                    {
                        x = points[indx].X;
                        y = points[indx].Y;
                    }
                    else if (indx < 0)
                    {
                        x = points[0].X;
                        y = points[0].Y;
                    }
                    else
                    {
                        x = points[points.Count - 1].X;
                        y = points[points.Count - 1].Y;
                    }

                   
                    return;
                }
            }
            else
            {
                x = xValue;
                y = yValue;
            }
        }

        /// <summary>
        /// Only stores the flag; the next Draw applies it.
        /// </summary>
        public void TempFade(bool fade)
        {
            if (_tempfade == fade) { return; }
            _tempfade = fade;
        }

        public bool HitTest(Point point)
        {
            return points.Any(p => p.HitTest(point, HitTestTolerance));
        }

        /// <summary>
        /// Returns the message of the first timeout icon under the mouse. In Top and Bottom modes
        /// the mouse y is compared with that plot edge instead of the point's own y; in TraceX mode
        /// NaN makes each point's Py the reference.
        /// </summary>
        public string GetMetadataAtPoint(Point point)
        {
            float yIndicatorPoint = float.NaN;
            var indicators = _graph.Indicators;
            switch (indicators)
            {
                case ShowIndicatorsType.None:
                    return string.Empty;
                case ShowIndicatorsType.Top:
                    yIndicatorPoint = _graph.InnerRect.Top;
                    break;
                case ShowIndicatorsType.Bottom:
                    yIndicatorPoint = _graph.InnerRect.Bottom;
                    break;
                case ShowIndicatorsType.TraceX:
                    yIndicatorPoint = float.NaN;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            foreach (var timeoutPoint in points.TimeoutPoints)
            {
                if (timeoutPoint.HitTest(point, MetaHitTestTolerance, yIndicatorPoint)) return timeoutPoint.Message;
            }
            return string.Empty;
        }
    }

    /// <summary>
    /// One plotted point: data value in display units, pixel position, clip state, and for timeouts
    /// a message and failure kind.
    /// </summary>
    class XyPoint
    {
        public string Message { get; private set; }
        public bool IsRegulationFailure { get; private set; }

        public XyPoint(double x, double y, float px, float py, bool clipped, string message = null, bool isregfailure = false)
        {
            X = x;
            Y = y;
            Px = px;
            Py = py;
            IsClipped = clipped;
            Message = message;
            IsRegulationFailure = isregfailure;
        }

        public readonly double X;
        public readonly double Y;

        public readonly float Px;
        public readonly float Py;

        public readonly bool IsClipped;

        /// <summary>
        /// Tolerance is float.Epsilon, so only values that are equal or differ by less than that
        /// count as equal.
        /// </summary>
        public bool Equals(XyPoint pt)
        {
            return (Math.Abs(pt.X - X) < float.Epsilon &&
             Math.Abs(pt.Y - Y) < float.Epsilon);
        }

        /// <summary>
        /// The x distance must be strictly under the tolerance width: with Px 100 and width 4, X
        /// 104 misses. When ypnt is given, y is measured from it instead of Py.
        /// </summary>
        public bool HitTest(Point point, SizeF tolerance, float ypnt = float.NaN)
        {
            if (Math.Abs(Px - point.X) >= tolerance.Width) return false;
            return float.IsNaN(ypnt) ? Math.Abs(Py - point.Y) < tolerance.Height : Math.Abs(ypnt - point.Y) < tolerance.Height;
        }

        /// <summary>
        /// A point is valid only when both pixel coordinates are finite numbers.
        /// </summary>
        public bool IsValid => CoreUtils.NotNanOrInfinity(Px) && CoreUtils.NotNanOrInfinity(Py);
    }
}
