/*
 * Shows an editable target curve as a spline drawn through the target points. A user can select a
 * point by clicking near it and then drag it. Each move is reported through the callback supplied
 * to Initialize. UpdateData supplies the point arrays, which drawing and mouse handling read. It
 * also commits changed ranges and display units to the statebase in one batch. The selection is
 * held in pointIndex, where -1 means none. While a drag is in progress the cursor is clipped to
 * the plot area. Mouse-up sends the final position with the design flag set to true and releases
 * the clip.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel.GraphModel;
using DalleVex.FenmeVio.Properties;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.Graphs
{
    internal class EqGraph : Graph
    {
        /// <summary>
        /// These sizes are in pixels: the small filled dot drawn on the selected point, and the
        /// highlight ring around it. SELECTEDPOINTRADIUS is also the tolerance used when grabbing
        /// the selected point.
        /// </summary>
        private const int POINTRADIUS = 2;
        private const int POINTDIAMETER = 4;
        private const int SELECTEDPOINTRADIUS = 6;
        private const int SELECTEDPOINTDIAMETER = 12;

        internal AxisModel xAxisModel;
        internal AxisModel leftAxisModel;
        internal AxisModel rightAxisModel;
        /// <summary>
        /// The callback receives the point index, the new x and y values, and a flag. The flag is
        /// false during a drag and true on the final mouse-up.
        /// </summary>
        private Action<int, double, double, bool> _updateData;
        List<DisconnectedTrace> _traces;
        /// <summary>
        /// These arrays are set by UpdateData. UpdateTable writes moved coordinates into them in
        /// place before invoking the callback.
        /// </summary>
        double[] _targetX;
        double[] _targetY;

        private EqGraphKind _eqgraphKind;

        internal void Initialize(EqGraphKind graphKind, ICustomKind_ReadOnly<ReferencedValues> unitrefs, Action<int, double, double, bool> updateData)
        {
            _eqgraphKind = graphKind;
            _traces = new List<DisconnectedTrace>
            {
                new DisconnectedTrace("Target", new TraceStyle(Color.Black, DashStyle.Dot, 1), new DataChannelInfo(0, 0)),
            };
            _updateData = updateData;
            Chart.Header.Visible = false;
            base.Initialize(null, unitrefs);

            // The x and left axes each get a range validator. The right axis has none and is not
            // connected to the graph kind.
            xAxisModel = new AxisModel(AxisType.X, unitrefs, true, false, IsValidXRange);
            leftAxisModel = new AxisModel(AxisType.Y, unitrefs, true, true, IsValidYRange);
            rightAxisModel = new AxisModel(AxisType.Y2, unitrefs, false, false, null);
            xAxisModel.Connect(null, graphKind.XAxis);
            leftAxisModel.Connect(null, graphKind.LeftAxis);
            // Because pointIndex starts at -1, this assignment goes through the setter: it raises
            // SelectedPointChanged and requests a repaint.
            SelectedPoint = 0;
            ConnectAxis(null, xAxisModel, leftAxisModel, rightAxisModel);
        }

        private bool IsValidYRange(double min, double max)
        {
            var range = Math.Abs(max - min);
            // The span must be strictly between 0.01 and 120. For example, -60 to 60 gives 120 and
            // is rejected, while -59 to 60 is accepted.
            return range > 0.01 && range < 120;
        }

        private bool IsValidXRange(double min, double max)
        {
            var range = Math.Abs(max - min);
            // The span must be strictly between 1 and 100000. For example, 20 to 20000 gives 19980
            // and is accepted.
            return range > 1 && range < 100000.0;
        }

        public override string Title
        {
            get
            {
                return Resources.EQGraphTitle;
            }
        }

        protected override void DrawTraces(System.Drawing.Graphics g)
        {
            double[] x, y;
            // A spline is fitted through the target points and sampled once per pixel plus one
            // across the current x range.
            Interpolation.InterpolatePoints(InterpolationType.SplineInterpolate, InternalXAxis.AxisSize + 1, xAxisModel.Minimum, xAxisModel.Maximum, xAxisModel.IsLog, _targetX, _targetY, out x, out y, true);

            var axX = new FastLineTrace.AxisParams(InternalXAxis);
            var axY = new FastLineTrace.AxisParams(InternalYAxis);
            using (var plist = new PointList())
            {
                plist.Init(axX, axY, true);
                Point selectedPoint = Point.Empty;
                // The handle is placed from the stored target values, not from the interpolated
                // curve.
                if (pointIndex > -1)
                {
                    double valueX = _targetX[pointIndex];
                    double valueY = _targetY[pointIndex];

                    // Get the pixel values of the selected point so its handle can be drawn
                    var posX = InternalXAxis.CalcPosValue(valueX);
                    var posY = InternalYAxis.CalcPosValue(valueY);
                    selectedPoint = new Point(posX, posY);
                }

                DrawTrace(g, plist, x, y, _traces[0].TraceStyle, selectedPoint);
            }
        }

        private void DrawTrace(Graphics g, PointList points, double[] xArray, double[] yArray, TraceStyle ts, Point selectedPoint)
        {
            // If interpolation yields nothing, neither the curve nor the selection handle is
            // drawn.
            if (xArray == null)
            {
                return;
            }

            for (var i = 0; i < xArray.Length; i++)
            {
                var valueX = xArray[i];
                var valueY = yArray[i];
                FastLineTrace.FixupMinMax(ref valueY, InternalYAxis.IsLog, UnitServices.IsDb(InternalYAxis.DisplayUnit));
                points.Add(valueX, valueY);
            }

            if (points.Count > 0)
            {
                using (var path = new GraphicsPath())
                {
                    points.PointsToPath(path);
                    using (Pen pen = new Pen(ts.Color, ts.LineWidth))
                    {
                        pen.DashStyle = ts.LineStyle;
                        g.DrawPath(pen, path);
                    }
                }

                if (!selectedPoint.IsEmpty)
                {
                    // The handle is drawn only when it falls inside the plot rectangle, so
                    // selected points that are scrolled or zoomed out of view show no marker.
                    if (InnerRect.Contains(selectedPoint))
                    {
                        using (var brush = new SolidBrush(ts.Color))
                        {
                            g.FillEllipse(brush, selectedPoint.X - POINTRADIUS, selectedPoint.Y - POINTRADIUS, POINTDIAMETER, POINTDIAMETER);
                            // SystemPens.Highlight is a shared system pen, so it is used directly
                            // without disposal.
                            g.DrawEllipse(SystemPens.Highlight, selectedPoint.X - SELECTEDPOINTRADIUS, selectedPoint.Y - SELECTEDPOINTRADIUS, SELECTEDPOINTDIAMETER, SELECTEDPOINTDIAMETER);
                        }
                    }
                }
            }
        }

        public override System.Collections.Generic.IEnumerable<DisconnectedTrace> DisconnectedTraces
        {
            get { return _traces; }
        }

        public event EventHandler SelectedPointChanged;

        int pointIndex = -1; //The x input bin

        public int SelectedPoint
        {
            get
            {
                return pointIndex;
            }
            set
            {
                // Assigning the current index again does nothing: no event is raised and no
                // repaint happens.
                if (pointIndex != value)
                {
                    pointIndex = value;
                    if (SelectedPointChanged != null)
                    {
                        SelectedPointChanged(this, EventArgs.Empty);
                    }
                    Invalidate();
                }
            }
        }

        //if certain conditions are met, select the point that was clicked
        internal override void OnGraphMouseDown(MouseEventArgs e)
        {
            base.OnGraphMouseDown(e);
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // A drag starts only if the press lands within SELECTEDPOINTRADIUS of the selected
                // point in both x and y. The y test runs only when the x test passes.
                if (pointIndex > -1)
                {
                    if (InternalXAxis.HitTest(_targetX[pointIndex], e.Location.X, SELECTEDPOINTRADIUS))
                    {
                        DraggingPoint = InternalYAxis.HitTest(_targetY[pointIndex], e.Location.Y, SELECTEDPOINTRADIUS);
                    }
                }
                else
                {
                    DraggingPoint = false;
                }
                if (!DraggingPoint)
                {
                    // When no drag starts, the click selects the first point within 6 pixels.
                    // Clicks away from any point leave the selection unchanged.
                    int hit = HitTest(e.Location);
                    if (hit != -1)
                    {
                        SelectedPoint = hit;
                    }
                }
                else //limit the mouse movement to the plot area within the x axis range
                {
                    var baseUnit = UnitServices.GetBaseUnit(InternalXAxis.DisplayUnit);
                    var min = InternalXAxis.Minimum;
                    var max = InternalXAxis.Maximum;
                    // For an ohm axis, mouse travel is bounded to 1 to 1048576 in base units,
                    // converted to display units, and then limited to the visible axis.
                    if (baseUnit == Unit.Ohm)
                    {
                        // Override to ensure a finite mouse travel, normally user drives this
                        min = 1;
                        max = 1048576;  //1 Meg
                    }
                    // For example, if an ohm axis shows 10 to 2000000 in base units, the left
                    // limit is max(1, 10) = 10 and the right limit is min(1048576, 2000000) =
                    // 1048576.
                    var limitmouseleft = InternalXAxis.CalcPosValue(Math.Max(UnitServices.GetDouble(unitReferences.Value, min, baseUnit, InternalXAxis.DisplayUnit), InternalXAxis.Minimum));
                    var limitmouseright = InternalXAxis.CalcPosValue(Math.Min(UnitServices.GetDouble(unitReferences.Value, max, baseUnit, InternalXAxis.DisplayUnit), InternalXAxis.Maximum));
                    var rect = new Rectangle(limitmouseleft, InternalYAxis.StartPos, limitmouseright - limitmouseleft, InternalYAxis.AxisSize);
                    // Cursor.Clip expects screen coordinates, so the rectangle, which spans the
                    // full y-axis height, is converted from client coordinates first.
                    Cursor.Clip = RectangleToScreen(rect);
                }
            }
        }

        internal override void OnGraphMouseUp(MouseEventArgs e)
        {
            base.OnGraphMouseUp(e);
            if(DraggingPoint)
            {
                // The last position is committed with the design flag set to true, after the
                // intermediate false updates sent during the drag.
                UpdateTable(e.Location, true);
            }
            DraggingPoint = false;
            // The clip is released and SuspendTraceSelection is cleared on every mouse-up, whether
            // or not a drag took place.
            Cursor.Clip = Rectangle.Empty;
            SuspendTraceSelection = false;
        }

        internal override void OnGraphMouseMove(MouseEventArgs e)
        {
            base.OnGraphMouseMove(e);
            // Hover feedback and dragging are both skipped while zoom is active.
            if (!IsZoomActive)
            {
                bool onpoint = false;
                if (pointIndex > -1)
                {
                    if (InternalXAxis.HitTest(_targetX[pointIndex], e.Location.X, SELECTEDPOINTRADIUS))
                    {
                        onpoint = InternalYAxis.HitTest(_targetY[pointIndex], e.Location.Y, SELECTEDPOINTRADIUS);
                    }
                }

                if (onpoint)
                {
                    Cursor = Cursors.Hand;
                }
                if (e.Button == System.Windows.Forms.MouseButtons.Left && DraggingPoint)
                {
                    // Each move during a drag updates the point with the design flag false and
                    // repaints it.
                    UpdateTable(e.Location,false);
                    Invalidate();
                }
            }
        }

        private int HitTest(Point location)
        {
            // This is a linear scan and the first match wins. Where points overlap within 6
            // pixels, the lower index is selected.
            for (var i = 0; i < _targetX.Length; i++)
            {
                if (InternalXAxis.HitTest(_targetX[i], location.X, 6) && InternalYAxis.HitTest(_targetY[i], location.Y, 6))
                {
                    return i;
                }
            }
            return -1;
        }

        private void UpdateTable(Point location, bool design)
        {
            var xvalue = InternalXAxis.CalcPosPoint(location.X, true);
            // A new x is accepted only if the points stay strictly increasing; y always follows
            // the mouse. For example, with neighbours at 100 and 200, dragging to x = 250 keeps
            // the old x but still updates y.
            if (ValidateXValue(xvalue))
            {
                _targetX[pointIndex] = xvalue;
            }

            _targetY[pointIndex] = InternalYAxis.CalcPosPoint(location.Y, true);
            // The callback fires even when the new x was rejected, passing the retained x value.
            _updateData(pointIndex, _targetX[pointIndex], _targetY[pointIndex], design);
        }

        // Performs validation of the modified X value
        private bool ValidateXValue(double newx)
        {
            if (_targetX.Length < 2)
                return true;    // no validation for one point

            int before = pointIndex-1;
            int after = pointIndex+1;

            // The first point has no left neighbour, so only the point after it bounds the move.
            if (before < 0)             // Must be zeroth point, no checks on the previous
            {
                return after >= _targetX.Length || _targetX[after] > newx;  // Just validate the one after, or no validation for only one point
            }
            else if (after >= _targetX.Length)
            {
                return before < 0 || _targetX[before] < newx;// Last point, just validate the one before
            }

            // For example, with x values [100, 200, 400] and pointIndex 1: 300 is accepted, while
            // 400 and 50 are rejected because the checks are strict.
            return (newx > _targetX[before]) && (newx < _targetX[after]);  // normal point, check neighbours
        }

        protected override void DrawCursors(System.Drawing.Graphics g)
        {
            //nothing
        }

        protected override void DrawTitle(System.Drawing.Graphics gr)
        {
            //nothing
        }

        public override Trace GetTraceAtPoint(System.Drawing.Point point)
        {
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            xAxisModel.Dispose();
            leftAxisModel.Dispose();
            rightAxisModel.Dispose();
        }

        public void UpdateData(OmDataArray target, Unit xunit, Unit yunit)
        {
            if(target != null)
            {
                var chlist = new List<StatebaseChange>();
                _targetX = target.XValues;
                _targetY = target.YValues;
                // If the new array is shorter, the selection is clamped to its last index. An
                // empty array gives -1, meaning no selection.
                if (pointIndex >= _targetX.Length)
                {
                    SelectedPoint = _targetX.Length - 1;
                }
                // The ranges are converted to base units so they can be compared with the min/max
                // values stored by the graph kind.
                var converted = target.ConvertToBase(unitReferences.Value, xunit, yunit);
                // Only ranges that differ beyond the FuzzyEquals tolerance are queued as changes.
                if (!converted.MinMaxX.FuzzyEquals(_eqgraphKind.MinMaxX.Value))
                {
                    chlist.Add(new ScalarChange(_eqgraphKind.MinMaxX, converted.MinMaxX));
                }
                if (!converted.MinMaxY.FuzzyEquals(_eqgraphKind.MinMaxY.Value))
                {
                    chlist.Add(new ScalarChange(_eqgraphKind.MinMaxY, converted.MinMaxY));
                }

                if (xunit != xAxisModel.DisplayUnit)
                {
                    xAxisModel.AddUnitChanges(chlist, xunit);
                }
                if(yunit != leftAxisModel.DisplayUnit)
                {
                    leftAxisModel.AddUnitChanges(chlist, yunit);
                }

                // All queued range and unit changes are committed together in one call. When
                // nothing differs, nothing is committed.
                if (chlist.Count > 0)
                {
                    OmManager.Instance.CommitMultipleChanges(chlist);
                }
            }
            // The repaint happens even when target is null, in which case the previously stored
            // arrays are drawn.
            Invalidate();
        }

        protected override GraphPropertiesDialog CreateGraphPropertiesDialog()
        {
            // The dialog receives the same three axis models, including the unconnected right
            // axis.
            return new GraphPropertiesDialog(null, xAxisModel, leftAxisModel, rightAxisModel);
        }
    }
}
