/*
 * Converts data values to pixel positions with the axis parameters captured by Init, keeps the
 * resulting points in order of addition, and turns them into GraphicsPath line runs kept inside a
 * padded plot area. Init must run first, because it sets the axis parameters and the padded bounds
 * that CreatePoint, GetDrawingPoint, AddTimeouts and DropOutRects read. Add builds each point and
 * tracks whether x keeps strictly increasing, and that flag decides whether
 * InterpolateClosestPoint may interpolate between neighbours. Dropout ranges and timeout markers
 * are held beside the main points and converted to pixels on their own. Hit testing and
 * closest-point lookups work on the stored pixel positions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using DalleVex.Om.Common;


namespace DalleVex.FenmeVio.Graphs {

    internal class PointList : List<XyPoint>, IDisposable {
   

        /// <summary>
        /// Axis parameters set by Init; every pixel conversion reads them, and YAxisChanged and
        /// NeedInterpolation compare against them.
        /// </summary>
        private FastLineTrace.AxisParams xaxis;
        private FastLineTrace.AxisParams yaxis;
        private bool _ignoreInvalid;
        /// <summary>
        /// True while every added point's x is strictly greater than the previous stored point's x;
        /// once false it stays false until the next Init.
        /// </summary>
        private bool _ordered;
        /// <summary>
        /// Padded pixel bounds: y extends buffer (20) pixels past the axis and x extends 40 pixels,
        /// so an axis from 50 to 450 gives ystart 30 and yend 470.
        /// </summary>
        private int ystart;
        private int yend;
        private int xstart;
        private int xend;
        private const int buffer = 20;
        private readonly List<XyPoint> _timeouts = new List<XyPoint>();
        /// <summary>
        /// Each entry is read at index 0 and 1 as the start and end x of a dropout in data units.
        /// </summary>
        private double[][] _dropouts;

        public void Init(FastLineTrace.AxisParams xAxis, FastLineTrace.AxisParams yAxis, bool ignoreInvalid = true) {
            // Clear followed by TrimExcess also releases the storage left over from a previous
            // series.
            Clear();
            TrimExcess();
            this.xaxis = new FastLineTrace.AxisParams(xAxis);
            this.yaxis = new FastLineTrace.AxisParams(yAxis);
            this.ystart = yAxis.IStartPos - buffer;
            this.yend = yAxis.IEndPos + buffer;
            this._ignoreInvalid = ignoreInvalid;
            this.xstart = xaxis.IStartPos - 40;
            this.xend = xaxis.IEndPos + 40;
            _dropouts = null;
            _timeouts.Clear();
            _ordered = true;
        }

        public void Add(double x, double y) {
          
            // An invalid point is stored only when the last stored point is valid, so a run of
            // invalid values collapses into one break marker and a leading invalid value is
            // dropped.
            XyPoint lastPoint = CreatePoint(x, y);
            XyPoint prev = this.LastOrDefault();
            if (!lastPoint.IsValid) {
                if (prev != null && prev.IsValid) {
                    AddXYPoint(lastPoint);
                }
            }
            else {
                AddXYPoint(lastPoint);
            }

            // The check uses the new point even if it was not stored, and an equal x counts as
            // unordered.
            if (_ordered && prev != null) {
                _ordered = lastPoint.X > prev.X;
            }
        }

        private void AddXYPoint(XyPoint xypoint) {          
            if (xypoint.IsClipped) {
                Add(xypoint);
            }
            Add(xypoint);
        }

        internal XyPoint CreatePoint(double xval, double yval) {                    
            // x is measured from the axis start, while y is measured back from the axis end
            // because screen y grows downward, so larger values sit higher.
            float xpt = xaxis.IStartPos + (float)Interpolation.Value2GraphIdx(xval, xaxis.Minimum, xaxis.ScalingFactor, xaxis.Log);
            float ypt = yaxis.IEndPos - (float)Interpolation.Value2GraphIdx(yval, yaxis.Minimum, yaxis.ScalingFactor, yaxis.Log);
            // Only y decides clipping here; x outside the padded range is handled when the path is
            // built.
            bool isClipped = !InYRange(ypt);
            return new XyPoint(xval, yval, xpt, ypt, isClipped, null, false);
        }

        /// <summary>
        /// Returns the pixel to draw for pt, moved onto the padded edge along the segment toward a
        /// neighbour when it lies outside, or null when it cannot be drawn.
        /// </summary>
        private PointF? GetDrawingPoint(XyPoint pt, XyPoint prev, XyPoint next) {
            float px = pt.Px;
            float py = pt.Py;
            // Left of xstart the point is kept only if the next point lies right of xstart, so the
            // segment actually crosses into the padded area; otherwise it is dropped.
            if (px < xstart) {
                if (next != null && next.Px > xstart) {
                    py = (float)Interpolation.LinInterpY(pt.Py, next.Py, xstart, pt.Px, next.Px);
                    px = xstart;
                }
                else {
                    return null;
                }
            }
            else if (px > xend) {
                if (prev != null && prev.Px < xend) {
                    py = (float)Interpolation.LinInterpY(pt.Py, prev.Py, xend, pt.Px, prev.Px);
                    px = xend;
                }
                else {
                    return null;
                }
            }

            // A y outside the padded range is clamped to yend (below the plot) or ystart (above
            // it), and x is moved along the line to the previous point, or to the next if there is
            // no distinct previous one.
            if (!InYRange(py)) {
                XyPoint otherPt = null;
                if (prev != null && !prev.Equals(pt)) {
                    otherPt = prev;
                }
                else if (next != null && !next.Equals(pt)) {
                    otherPt = next;
                }

                if (otherPt == null) {
                    return null;
                }

                py = py > yend ? yend : ystart;
                px = (float)Interpolation.LinInterpX(pt.Px, otherPt.Px, py, pt.Py, otherPt.Py);
            }
            // Points that FastLineTrace.ValidPoint rejects at their integer-truncated coordinates
            // are dropped.
            if (!FastLineTrace.ValidPoint((int)px, (int)py)) {
                return null;
            }
            return new PointF(px, py);
        }

        private bool InYRange(float ypt) {
            return ypt <= yend && ypt >= ystart;
        }

        /// <summary>
        /// Returns the index of the next valid point, or Count if none is left; without
        /// ignoreInvalid it is simply the next index.
        /// </summary>
        private int GetNextValidIndex(int i) {
            if (!_ignoreInvalid) {
                return i + 1;
            }

            for (int j = i + 1; j < Count; j++) {
                if (this[j].IsValid) {
                    return j;
                }
            }
            return Count;
        }

        /// <summary>
        /// Adds the points of this list to the path.
        /// </summary>
        /// <param name="path"></param>
        public void PointsToPath(GraphicsPath path) {
            List<PointF> pnts = new List<PointF>();
            XyPoint prev = null;
            int i = 0;
            while (i < this.Count) {
                XyPoint pt = this[i];
                // The index moves on before pt is handled, so next is the following valid point
                // used for edge clipping.
                i = GetNextValidIndex(i);
                if (!pt.IsValid) {
                    AddPointsToPath(pnts, path);
                }
                else {
                    XyPoint next = i < this.Count ? this[i] : null;
                    var drawingPoint = GetDrawingPoint(pt, prev, next);
                    prev = pt;
                    if (drawingPoint == null) {
                        AddPointsToPath(pnts, path);
                    }
                    else {
                        pnts.Add((PointF)drawingPoint);
                    }
                }
            }

            // A run needs at least two points to form a line.
            if (pnts.Count > 1) {
                path.AddLines(pnts.ToArray());
            }
        }

        private void AddPointsToPath(List<PointF> pnts, GraphicsPath path) {
            // In ignore-invalid mode runs are never split: the pending points are kept, so the
            // line continues straight across gaps.
            if (_ignoreInvalid) {
                return;
            }
            // A run of two or more points is added, and StartFigure stops the following run from
            // being joined to it; a lone point is discarded.
            if (pnts.Count > 1) {
                path.AddLines(pnts.ToArray());
                path.StartFigure();
            }
            pnts.Clear();
        }

        internal void AddDropouts(double[][] dropouts) {
            _dropouts = dropouts;
        }

        public Rectangle[] DropOutRects {
            get {
                if (_dropouts == null || _dropouts.Length == 0) {
                    return new Rectangle[0];
                }

                List<Rectangle> rects = new List<Rectangle>();

                // Every rectangle spans the whole y axis pixel range; only its x extent comes from
                // the dropout.
                int dy1 = yaxis.IStartPos;
                int dy2 = yaxis.IEndPos;

                for (int i = 0; i < _dropouts.Length; i++) {
                    int dx1 = (int)(xaxis.IStartPos + (float)Interpolation.Value2GraphIdx(_dropouts[i][0], xaxis.Minimum, xaxis.ScalingFactor, xaxis.Log));
                    // A dropout of [5, 5] maps both ends to the same pixel, giving a zero
                    // difference.
                    int dx2 = (int)(xaxis.IStartPos + (float)Interpolation.Value2GraphIdx(_dropouts[i][1], xaxis.Minimum, xaxis.ScalingFactor, xaxis.Log));

                    // drop-out width is always at least 1
                    int dw = Math.Max(dx2 - dx1, 1);

                    rects.Add(new Rectangle(dx1, dy1, dw, dy2 - dy1));
                }

                return rects.ToArray();
            }
        }

        internal bool Ordered {
            get {
                return _ordered;
            }
        }

        /// <summary>
        /// Appends to any timeouts already held; yvals and isRegulation are read at every index of
        /// xvals, so they must be at least as long, while a missing or short message array yields
        /// empty strings.
        /// </summary>
        internal void AddTimeouts(double[] xvals, double[] yvals, string[] message, bool[] isRegulation) {
            if (xvals == null || yvals == null || xvals.Length == 0) {
                return;
            }
            for (int i = 0; i < xvals.Length; i++) {
                double x = xvals[i];
                double y = yvals[i];

                float xpt = xaxis.IStartPos + (float)Interpolation.Value2GraphIdx(x, xaxis.Minimum, xaxis.ScalingFactor, xaxis.Log);
                float ypt = yaxis.IEndPos - (float)Interpolation.Value2GraphIdx(y, yaxis.Minimum, yaxis.ScalingFactor, yaxis.Log);
                // Unlike CreatePoint, a timeout also counts as clipped when its x lies outside the
                // padded x bounds.
                bool isClipped = !InYRange(ypt) || xpt < xstart || xpt > xend;

                string m = message != null && i < message.Length ? message[i] : string.Empty;

                _timeouts.Add(new XyPoint(x, y, xpt, ypt, isClipped, m, isRegulation[i]));
            }

        }

        public XyPoint[] TimeoutPoints {
            get {
                return _timeouts.ToArray();
            }
        }

        public bool YAxisChanged(FastLineTrace.AxisParams yaxisParam) {
            return !yaxisParam.Equals(yaxis);
        }

        /// <summary>
        /// Points must be rebuilt when the list is empty although raw x values exist, or when the x
        /// axis differs from the one captured by Init.
        /// </summary>
        public bool NeedInterpolation(FastLineTrace.AxisParams xaxisParam, OmDataArray rawData) {
            if (Count == 0 && rawData.XValues.Length>0) {
                return true;
            }
            return !xaxisParam.Equals(xaxis);
        }

        /// <summary>
        /// Return the index of the first point near the location, or -1
        /// </summary>
        public int HitTest(Point location) {
            for (int i = 0; i < Count; i++) {
                if (HitTestPoint(i, location)) {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// A hit needs both pixel distances within 3, a square: with a point at (100,100), location
        /// (103,97) hits but (104,100) misses.
        /// </summary>
        public bool HitTestPoint(int index, Point location) {
            if (index < 0 || index>= this.Count) {
                return false;
            }
            float dx = Math.Abs(this[index].Px - location.X);
            if (dx <= 3) {
                float dy = Math.Abs(this[index].Py - location.Y);
                if (dy <= 3) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only the held collections are released here.
        /// </summary>
        private void Dispose(bool disposing) {
            if (disposing) {
                _timeouts.Clear();
                _dropouts = null;
                Clear();

            }
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Keeps the valid points with the smallest horizontal pixel distance, counting others
        /// within 0.001 pixel of it as ties, then returns the tie closest in data y, or null when
        /// no point is valid.
        /// </summary>
        public XyPoint FindClosestPoint(XyPoint pnt) {
            var dist = double.MaxValue;
            var list = new List<XyPoint>();
            foreach (XyPoint p in this) {
                if (p.IsValid) {
                    var dx = Math.Abs(p.Px - pnt.Px);
                    if (dx < dist) {
                        list.Clear(); list.Add(p);
                        dist = dx;
                    }
                    else if (Math.Abs(dx - dist) <= 0.001 && !list.Contains(p)) {
                        list.Add(p);
                    }
                }
            }
            return list.OrderBy(p => Math.Abs(p.Y - pnt.Y)).FirstOrDefault();
        }

        public XyPoint InterpolateClosestPoint(XyPoint xypoint) {
            var xypt = FindClosestPoint(xypoint);
            // Interpolating between list neighbours is only meaningful when x strictly increases.
            if (!_ordered) {
                return xypt;
            }

            if (xypt != null) {

                if (xypt.Equals(xypoint)) {
                    return xypoint;
                }

                // IndexOf gives -1 if the point is not found, and both branches then return the
                // nearest point as it is.
                int index = IndexOf(xypt);
                XyPoint p1 = null;
                XyPoint p2 = null;

                // The nearest point and its neighbour on the other side of the query should
                // bracket it; if that neighbour lies past the query, the neighbour is returned
                // instead.
                if (xypt.Px <= xypoint.Px) {
                    if (index < Count - 1 && index>-1) {
                        p1 = xypt;
                        p2 = this[index + 1];
                        if (p2.Px < xypoint.Px) {
                            return p2;
                        }
                    }
                    else {
                        return xypt;
                    }
                }
                else if (xypt.Px > xypoint.Px) {
                    if (index > 0) {
                        p1 = this[index - 1];
                        p2 = xypt;
                        if (p1.Px > xypoint.Px) {
                            return p1;
                        }
                    }
                    else {
                        return xypt;
                    }
                }
            
                if(p1 != null) {
                    if (xypoint.Px == p1.Px) {
                        return p1;
                    }
                    // y is interpolated in data units, taking the log setting of each axis into
                    // account, and CreatePoint recomputes the pixels.
                    double yint = Interpolation.LinInterpY(p1.Y, p2.Y, xypoint.X, p1.X, p2.X, xaxis.Log, yaxis.Log);
                    return CreatePoint(xypoint.X, yint);
                }
            }
            // Reached when no valid point exists, so the query comes back unchanged.
            return xypoint;
        }
    }
}
