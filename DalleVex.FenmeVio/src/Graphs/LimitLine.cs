/*
 * Edits one channel of a GraphLimit as a red polyline of points on a graph. The constructor copies
 * that channel's points into XArray and YArray, and LimitChanged or a Channel change refills them
 * in place; Draw paints from these lists. Mouse moves with no button pressed and axis changes pick
 * the point nearest the cursor, which the editing calls use. AddPoints, Clear, CommitCurrent and
 * RemoveNearestPoint write points back through GraphLimit.SetValues, and Dispose undoes every
 * event subscription made in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using DalleVex.Core;
using DalleVex.Om.Common;
using Steema.TeeChart;
using DalleVex.FenmeVio.UserModel;

namespace DalleVex.FenmeVio.Graphs
{
    class LimitLine : IDisposable
    {
        GraphLimit _limit;
        int _channel;
        Graph _graph;
        Axis _xaxis;
        Axis _yaxis;

        public LimitLine(GraphLimit limit, int channel, Graph graph)
        {
            _limit = limit;
            _channel = channel;
            _graph = graph;
            _graph.MouseMove += OnGraphMouseMove;
            _xaxis = _graph.InternalXAxis;
            _xaxis.AxisChanged += AxisChanged;
            // Secondary limits are scaled on the graph's second y axis.
            _yaxis = limit.IsSecondary ? _graph.InternalY2Axis : _graph.InternalYAxis;
            _yaxis.AxisChanged += AxisChanged;

            limit.LimitChanged += LimitChanged;

            OmDataArray data = GetData();
            XArray = new List<double>(data.XValues);
            YArray = new List<double>(data.YValues);
        }

        void OnGraphMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Skipped while a button is held, so a drag keeps the same nearest point.
            if (e.Button != System.Windows.Forms.MouseButtons.None) return;
            SetNearestPoint(e.Location);
        }
        void LimitChanged(object sender, EventArgs e)
        {
            SetValuesInternal();
        }
        void SetValuesInternal()
        {
            OmDataArray data = GetData();

            XArray.Clear();
            YArray.Clear();

            if (data.Length > 0)
            {
                XArray.AddRange(data.XValues);
                YArray.AddRange(data.YValues);
            }

            _graph.Invalidate();
        }
        OmDataArray GetData()
        {
            // Returns the channel's first block of data, or an empty array when the limit has no
            // data or fewer channels than _channel + 1.
            if (_limit.Data != null && _limit.Data.ChannelCount > _channel)
                return _limit.Data[_channel, 0];
            else
                return new OmDataArray();
        }

        public void Draw(Graphics gr)
        {
            if (XArray == null || YArray == null || XArray.Count == 0) return;

            FastLineTrace.AxisParams xParams = new FastLineTrace.AxisParams(_xaxis);
            FastLineTrace.AxisParams yParams = new FastLineTrace.AxisParams(_yaxis);

            PointList points = new PointList();
            points.Init(xParams, yParams);

            for (int i = 0; i < XArray.Count; i++)
            {
                double x = XArray[i];
                double y = YArray[i];

                // y is adjusted for a logarithmic or dB axis before it goes into the clipped point
                // list.
                FastLineTrace.FixupMinMax(ref y, _yaxis.IsLog, UnitServices.IsDb(_yaxis.DisplayUnit));
                points.Add(x, y);
            }

            using (GraphicsPath linePath = new GraphicsPath())
            {
                points.PointsToPath(linePath);

                gr.DrawPath(Pens.Red, linePath);

                for (int i = 0; i < points.Count; i++)
                {
                    XyPoint pt = points[i];
                    if (pt.IsClipped) continue;

                    // Each unclipped point is a 6 by 6 square centred on its pixel; the nearest
                    // point also gets a circle inflated by 6 on each side, 18 pixels across.
                    RectangleF pts = new RectangleF(pt.Px - PtSzHalf, pt.Py - PtSzHalf, PtSz, PtSz);
                    gr.FillRectangle(Brushes.Red, pts);

                    if (_nearest == i)
                    {
                        pts.Inflate(PtSz, PtSz);
                        gr.DrawEllipse(Pens.Black, pts);
                    }
                }
            }
        }

        /// <summary>
        /// Re-selects the nearest point from its own new pixel position, so the selection stays on
        /// it after the axes move; NearestPointChanged fires only if another point wins.
        /// </summary>
        void AxisChanged(object sender, EventArgs e)
        {
            if (_nearest != -1 && XArray.Count > _nearest && YArray.Count > _nearest)
            {
                Point p = GetValidPoint(XArray[_nearest], YArray[_nearest]);
                SetNearestPoint(p);
            }
        }

        public void Clear()
        {
            XArray.Clear();
            YArray.Clear();
            _limit.SetValues(_channel, XArray.ToArray(), YArray.ToArray());
        }
        /// <summary>
        /// Merges new points into the lists, keeping x ascending when both XArray and xVals are
        /// ascending; yVals must have at least as many entries as xVals. A new x goes before the
        /// first existing larger x and after equal ones. Example: XArray 1, 3, 5 and xVals 2, 6: 2
        /// goes before 3, then 6 is appended, giving 1, 2, 3, 5, 6, which is then written to the
        /// limit.
        /// </summary>
        public void AddPoints(double[] xVals, double[] yVals)
        {
            int newIdx = 0;
            int i = 0;
            while (newIdx < xVals.Length)
            {
                if (i < XArray.Count)
                {
                    if (XArray[i] > xVals[newIdx])
                    {
                        XArray.Insert(i, xVals[newIdx]);
                        YArray.Insert(i, yVals[newIdx]);
                        ++newIdx;
                    }
                    else
                    {
                        ++i;
                    }
                }
                else
                {
                    XArray.Add(xVals[newIdx]);
                    YArray.Add(yVals[newIdx]);
                    ++newIdx;
                }
            }

            _limit.SetValues(_channel, XArray.ToArray(), YArray.ToArray());
        }

        bool IsInvalid(double x, double y)
        { 
           // A point is unusable if either coordinate is NaN or infinite, or is zero or negative
           // on a logarithmic axis.
           return ((_xaxis.IsLog && x <= 0.0) || CoreUtils.IsNanOrInfinity(x))
                ||
                  ((_yaxis.IsLog && y <= 0.0) || CoreUtils.IsNanOrInfinity(y));
        }

        public event NearestPointChangedHandler NearestPointChanged;
        int _nearest = -1;
        /// <summary>
        /// Scans every usable point by pixel distance to p; because of &lt;=, a tie goes to the
        /// later index. If no point is usable the selection becomes -1. The event fires only when
        /// the index actually changes.
        /// </summary>
        public void SetNearestPoint(Point p)
        {
            int nearest = -1;
            double nearestDist = double.MaxValue;

            for (int i = 0; i < XArray.Count; i++)
            {
                if (IsInvalid(XArray[i], YArray[i])) continue;
                Point pt = GetValidPoint(XArray[i], YArray[i]);
                if (pt.IsEmpty) continue;

                double dist = Math.Sqrt(Utils.Sqr(p.X - pt.X) + Utils.Sqr(p.Y - pt.Y));
                if (dist <= nearestDist)
                {
                    nearestDist = dist;
                    nearest = i;
                }
            }
            if (nearest != _nearest)
            {
                _nearest = nearest;
                if (NearestPointChanged != null) NearestPointChanged(_nearest);
            }
        }
        Point GetValidPoint(double x, double y)
        {
            int px = _xaxis.ChartAxis.IStartPos + Interpolation.Value2GraphIdx(x, _xaxis.Minimum, _xaxis.Maximum, _xaxis.AxisSize + 1, _xaxis.IsLog);
            // Screen y is measured back from the axis end position while x is measured forward
            // from its start; pixels failing FastLineTrace.ValidPoint come back as Point.Empty and
            // are skipped by SetNearestPoint.
            int py = _yaxis.ChartAxis.IEndPos - Interpolation.Value2GraphIdx(y, _yaxis.Minimum, _yaxis.Maximum, _yaxis.AxisSize + 1, _yaxis.IsLog);

            if (FastLineTrace.ValidPoint(px, py)) return new Point(px, py);

            return Point.Empty;
        }

        #region Accessors

        public int NearestPoint
        {
            get { return _nearest; }
            set { _nearest = value; }
        }
        /// <summary>
        /// NaN when no point is selected or the index is past the list.
        /// </summary>
        public double NearestX
        {
            get
            {
                if (_nearest > -1 && _nearest < XArray.Count) return XArray[_nearest];
                else return double.NaN;
            }
        }
        public double NearestY
        {
            get
            {
                if (_nearest > -1 && _nearest < YArray.Count) return YArray[_nearest];
                else return double.NaN;
            }
        }
        public int Channel
        {
            get { return _channel; }
            // Changing the channel reloads the lists from that channel of the limit and repaints.
            set
            {
                _channel = value;
                SetValuesInternal();
            }
        }
        public bool IsEmpty
        {
            // Reads the stored limit data, so points placed in the lists but not yet committed do
            // not count.
            get { return GetData().Length == 0; }
        }
        public Axis YAxis
        {
            get { return _yaxis; }
        }

        #endregion

        const int PtSz = 6;
        const int PtSzHalf = 3;

        public delegate void NearestPointChangedHandler(int point);

        public void Dispose()
        {
            if (_graph != null) _graph.MouseMove -= OnGraphMouseMove;
            _graph = null;
            if (_limit != null) _limit.LimitChanged -= LimitChanged;
            _limit = null;
            if (_xaxis != null) _xaxis.AxisChanged -= AxisChanged;
            _xaxis = null;
            if (_yaxis != null) _yaxis.AxisChanged -= AxisChanged;
            _yaxis = null;
        }

        /// <summary>
        /// The list objects never change; reloads clear and refill them, so references handed out
        /// stay current.
        /// </summary>
        public readonly List<double> XArray;
        public readonly List<double> YArray;

        /// <summary>
        /// Works on a fresh copy of the stored data rather than on XArray and YArray, and does
        /// nothing without a selection or when the index is past that data.
        /// </summary>
        public void RemoveNearestPoint()
        {
            OmDataArray data = GetData();

            if (_nearest == -1 || data.Length <= _nearest) return;

            List<double> xVals = new List<double>(data.XValues);
            List<double> yVals = new List<double>(data.YValues);

            // The pixel position is taken before removal, since the index then refers to the
            // following point.
            Point p = GetValidPoint(xVals[_nearest], yVals[_nearest]);

            xVals.RemoveAt(NearestPoint);
            yVals.RemoveAt(NearestPoint);

            SetNearestPoint(p);

            _limit.SetValues(_channel, xVals.ToArray(), yVals.ToArray());
        }

        public double YValueAtPoint(int py)
        {
            return _yaxis.CalcPosPoint(py, false);
        }
        public double XValueAtPoint(int px)
        {
            return _xaxis.CalcPosPoint(px, false);
        }

        public void CommitCurrent()
        {
            _limit.SetValues(_channel, XArray.ToArray(), YArray.ToArray());
        }

        /// <summary>
        /// True when the selected point lies within offset pixels of location on both axes; false
        /// with no valid selection.
        /// </summary>
        public bool HitTestPoint(Point location, int offset)
        {
            if (NearestPoint <= -1 || NearestPoint >= XArray.Count || NearestPoint >= YArray.Count)
            {
                return false;
            }

            if (!_xaxis.HitTest(XArray[NearestPoint], location.X, offset))
            {
                return false;
            }

            return _yaxis.HitTest(YArray[NearestPoint], location.Y, offset);
        }
    }
}
