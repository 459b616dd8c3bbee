/*
 * Draws one graph cursor for a CursorModel and lets the user move it with the mouse or the arrow
 * keys. It keeps a proposed X/Y position separate from the model's committed values. The model's
 * six change events feed handlers that refresh the proposed position, pen or brush, and then raise
 * CursorValueChanged. The model also calls back into UpdateProposedValues to get proposed values.
 * A drag runs BeginDrag, repeated SetProposed calls, then EndDrag, which snaps the position and
 * commits it to the model; Draw and the hit test both turn proposed values into pixels through the
 * graph's axes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel.GraphModel;
using DalleVex.Common.Controls;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using Cursor = System.Windows.Forms.Cursor;

namespace DalleVex.FenmeVio.Graphs
{
    internal class GraphCursor : IDisposable
    {
        private Graph _graph;
        private CursorModel _cursorModel;
        /// <summary>
        /// Created only while the model is connected, so it stays null for a cursor that has never
        /// been connected; StyleChanged checks for that before touching it.
        /// </summary>
        private Pen _pen;
        private SolidBrush _brush;
        /// <summary>
        /// Set by BeginDrag and reset by EndDrag; any value other than None means a drag is under
        /// way, and it also forces the label to be drawn.
        /// </summary>
        private DragDirection _dragDirection;

        /// <summary>
        /// Proposed position in axis units, where NaN means no position yet; during a drag it can
        /// differ from the model's XValue/YValue until CommitProposed writes it back.
        /// </summary>
        private double _proposedX = double.NaN;
        private double _proposedY = double.NaN;

        /// <summary>
        /// Subscribes to the model and hands it UpdateProposedValues as a callback; Dispose undoes
        /// these six subscriptions and the callback, so any handler added here needs a matching
        /// removal there.
        /// </summary>
        internal GraphCursor(Graph graph, CursorModel cursorModel)
        {
            _graph = graph;
            _cursorModel = cursorModel;
            _cursorModel.CursorActiveChanged += CursorActiveChanged;
            _cursorModel.DataInfoValueChanged += DataInfoValueChanged;
            _cursorModel.ValueChanged += ValueChanged;
            _cursorModel.StyleChanged += StyleChanged;
            _cursorModel.CursorChanged += CursorChanged;
            _cursorModel.VisibleChanged += VisibleChanged;
            _cursorModel.SetUpdateProposedFunc(UpdateProposedValues);
            // A disconnected model gets no pen or brush yet; CursorActiveChanged creates them once
            // the model reports being connected.
            if (_cursorModel.IsConnected)
            {
                _pen = new Pen(_cursorModel.Color, _cursorModel.LineWidth) { DashStyle = _cursorModel.LineStyle };
                _brush = new SolidBrush(_pen.Color);
                _proposedX = _cursorModel.XValue;
                _proposedY = _cursorModel.YValue;
            }
        }

        /// <summary>
        /// Called back by the model with a list of pending changes. It starts from the committed
        /// values, gives a cursor with no X a default spot, lets the graph resolve the point, and
        /// then adds the result to the list through the model.
        /// </summary>
        private void UpdateProposedValues(List<StatebaseChange> changes)
        {
            _proposedX = _cursorModel.XValue;
            _proposedY = _cursorModel.YValue;
            // With no X value, a primary cursor goes two thirds of the way across the X axis and a
            // secondary one goes one third.
            if (Double.IsNaN(_proposedX))
            {
                double min = _graph.InternalXAxis.Minimum;
                double max = _graph.InternalXAxis.Maximum;
                if (_graph.InternalXAxis.IsLog)
                {
                    // On a log axis the thirds are geometric: for min 10 and max 10000 the ratio
                    // 1000 has cube root 10, so the primary lands at 1000 and the secondary at
                    // 100.
                    double numberOfOctaves = Math.Pow(max / min, 1.0 / 3);
                    _proposedX = _cursorModel.IsPrimary ? min * numberOfOctaves * numberOfOctaves : min * numberOfOctaves;
                }
                else
                {
                    // On a linear axis, min 0 and max 30 give frac 10, so the primary lands at 20
                    // and the secondary at 10.
                    double frac = (max - min) / 3;
                    _proposedX = _cursorModel.IsPrimary ? max - frac : min + frac;
                }
            }
            // The graph's out values overwrite both proposed fields, with step 0 rather than the
            // -1 or +1 that SelectNextX passes.
            _graph.NextXY(_cursorModel.DataInfo, _cursorModel.IsRightAxis, 
                _proposedX, _cursorModel.DisplayUnitX, _proposedY, 
                _cursorModel.DisplayUnitY, 0, out _proposedX, out _proposedY);
            _cursorModel.AddProposedChanges(changes, _proposedX, _proposedY);
        }

        /// <summary>
        /// Returns the point that the matching FastLineTrace resolves for x and y, or the inputs
        /// unchanged when no FastLineTrace is found.
        /// </summary>
        private GraphPoint DisplayValues(DataChannelInfo datainfo, double x, double y)
        {
            var trace = _graph.FindTrace(datainfo, _cursorModel.IsRightAxis) as FastLineTrace;
            if (trace != null)
            {
                double unusedX, unusedY;
                trace.NextXY(x, y, 0, out unusedX, out unusedY);
                return new GraphPoint(unusedX, unusedY);
            }
            return new GraphPoint(x, y);
        }

        internal Axis XAxis
        {
            get { return _graph.InternalXAxis; }
        }

        /// <summary>
        /// Cursors bound to the right axis read and convert Y through the graph's second Y axis.
        /// </summary>
        internal Axis YAxis
        {
            get { return _cursorModel.IsRightAxis ? _graph.InternalY2Axis : _graph.InternalYAxis; }
        }

        private void CursorChanged(object sender, EventArgs e)
        {
            OnCursorValueChanged();
        }

        /// <summary>
        /// Pen and brush are rebuilt rather than updated, so a cursor that becomes connected gets
        /// drawing objects. While the model stays disconnected, the previous pen and brush are kept.
        /// </summary>
        private void CursorActiveChanged(object sender, EventArgs e)
        {
            if (_cursorModel.IsConnected)
            {
                _pen?.Dispose();
                _brush?.Dispose();
                _pen = new Pen(_cursorModel.Color, _cursorModel.LineWidth) { DashStyle = _cursorModel.LineStyle };
                _brush = new SolidBrush(_pen.Color);
                NextXY(_cursorModel.XValue, _cursorModel.YValue, 0);
            }
        }
        /// <summary>
        /// Runs StyleChanged first so the pen and brush match the model before the position is
        /// resolved against the new data.
        /// </summary>
        private void DataInfoValueChanged(object sender, EventArgs e)
        {
            StyleChanged(this, EventArgs.Empty);
            NextXY(_cursorModel.XValue, _cursorModel.YValue, 0);
        }

        /// <summary>
        /// On becoming visible, the stored proposed position is resolved again; in both cases
        /// listeners are notified.
        /// </summary>
        private void VisibleChanged(object sender, EventArgs e)
        {
            if (_cursorModel.Visible)
            {
                NextXY(_proposedX, _proposedY, 0);
            }
            OnCursorValueChanged();
        }

        /// <summary>
        /// Resets the proposed position to the model's committed values, dropping any uncommitted
        /// drag position.
        /// </summary>
        private void ValueChanged(object sender, EventArgs e)
        { 
            _proposedX = _cursorModel.XValue;
            _proposedY = _cursorModel.YValue;
            OnCursorValueChanged();
        }

        /// <summary>
        /// Updates the existing pen and brush in place; a disconnected cursor that has neither only
        /// raises the notification.
        /// </summary>
        private void StyleChanged(object sender, EventArgs e)
        {
            if (_pen != null && _brush != null)
            {
                _pen.Color = _cursorModel.Color;
                _pen.Width = _cursorModel.LineWidth;
                _pen.DashStyle = _cursorModel.LineStyle;
                _brush.Color = _cursorModel.Color;
            }
            OnCursorValueChanged();
        }

        /// <summary>
        /// A cursor that is not attached, or whose data is inactive, takes the values as given.
        /// Otherwise the graph resolves them against the cursor's data using step incr.
        /// </summary>
        private void NextXY(double xval, double yval, int incr)
        {
            if (!_cursorModel.IsAttached || !_cursorModel.DataInfoActive)
            {
                _proposedX = xval;
                _proposedY = yval;
            } 
           else
            {
                _graph.NextXY(_cursorModel.DataInfo, _cursorModel.IsRightAxis, 
                    xval, _cursorModel.DisplayUnitX, yval, _cursorModel.DisplayUnitY, 
                    incr, out _proposedX, out _proposedY);
            }
            // Force cursor to update it's labels
            OnCursorValueChanged();
        }

        /// <summary>
        /// Free cursors map each proposed value through its own axis. Attached ones go through the
        /// graph, which takes Y by ref and so may update _proposedY.
        /// </summary>
        private void CalculatePoint(out float x, out float y)
        {
            if (!_cursorModel.IsAttached || !_cursorModel.DataInfoActive)
            {
                x = XAxis.CalcPosValue(_proposedX);
                y = YAxis.CalcPosValue(_proposedY);
            }
            else
            {
                // If either proposed value is NaN, both fall back to the model's committed values
                // before the graph is asked.
                if (Double.IsNaN(_proposedX) || Double.IsNaN(_proposedY))
                {
                    _proposedX = _cursorModel.XValue;
                    _proposedY = _cursorModel.YValue;
                }
                _graph.CalculateCursorXyPoint(_cursorModel.DataInfo, _cursorModel.IsRightAxis, _proposedX, ref _proposedY, out x, out y);
            }
        }

        public event EventHandler CursorValueChanged;

        protected void OnCursorValueChanged()
        {
            CursorValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Setting X or Y writes the proposed value directly, without resolving it or notifying
        /// listeners.
        /// </summary>
        internal double X
        {
            get { return _proposedX; }
            set { _proposedX = value; }
        }

        /// <summary>
        /// While the model is not valid, the text is the X axis formatting of NaN rather than the
        /// proposed value.
        /// </summary>
        public string XText
        {
            get
            {
                return _cursorModel.IsValid ? _graph.InternalXAxis.GetStringValue(_proposedX, false) : _graph.InternalXAxis.GetStringValue(Double.NaN, false);
            }
        }

        internal double Y
        {
            get { return _proposedY; }
            set { _proposedY = value; }
        }

        public string YText
        {
            get
            {
                return _cursorModel.IsValid ? YAxis.GetStringValue(_proposedY, false) : _graph.InternalXAxis.GetStringValue(Double.NaN, false);
            }
        }

        public string[] ValueLabels
        {
            get
            {
                return new string[]
                {
                    "X:" + XText,
                    "Y:" + YText,
                };
            }
        }

        /// <summary>
        /// Only attached cursors react: Left steps by -1 and Right by +1 through NextXY, and other
        /// keys do nothing.
        /// </summary>
        public void SelectNextX(Keys keyCode)
        {
            if (_cursorModel.IsAttached)
            {
                int incr = 0;
                if (keyCode == Keys.Left)
                {
                    incr = -1;
                }
                else if (keyCode == Keys.Right)
                {
                    incr = +1;
                }

                if (incr != 0)
                {
                    NextXY(_proposedX, _proposedY, incr);
                }
            }
        }

        public override string ToString()
        {
            return _cursorModel.Label;
        }

        /// <summary>
        /// Removes the same six handlers and the callback added in the constructor, disposes the
        /// pen and brush, and drops the model and graph references.
        /// </summary>
        public void Dispose()
        {
            _cursorModel.CursorActiveChanged -= CursorActiveChanged;
            _cursorModel.DataInfoValueChanged -= DataInfoValueChanged;
            _cursorModel.ValueChanged -= ValueChanged;
            _cursorModel.StyleChanged -= StyleChanged;
            _cursorModel.CursorChanged -= CursorChanged;
            _cursorModel.VisibleChanged -= VisibleChanged;
            _cursorModel.SetUpdateProposedFunc(null);
            _cursorModel = null;
            _pen?.Dispose();
            _pen = null;
            _brush?.Dispose();
            _brush = null;
            _graph = null;
        }

        /// <summary>
        /// Draws nothing while the model is not valid. Otherwise it draws a full-height line when Y
        /// is unknown or out of drawing range, or else a marker with optional graticule lines. The
        /// label follows when it is shown or a drag is in progress.
        /// </summary>
        public void Draw(Graphics graphics, bool savingImage)
        {
            if (_cursorModel.IsValid)
            {
                CalculatePoint(out float x, out float y);
                // An X outside the drawable range is moved one pixel left of the plot area.
                if (!Trace.IsGdiRange((int)x))
                {
                    x = _graph.InnerRect.Left - 1;
                }

                // Without a usable Y, the cursor becomes a vertical line across the plot, and the
                // label anchors at the plot's top.
                if (Double.IsNaN(_proposedY) || !Trace.IsGdiRange((int)y))
                {
                    graphics.DrawLine(_pen, x, _graph.InnerRect.Top, x, _graph.InnerRect.Bottom);
                    y = _graph.InnerRect.Top;
                }
                else
                {
                    // The marker box is centred on the point and is 6 px when selected, 4 px
                    // otherwise; a selected cursor at x 100 spans 97 to 103.
                    float size = _cursorModel.Selected ? 6f : 4f;
                    RectangleF rect = new RectangleF(x - size / 2, y - size / 2, size, size);
                    Utility.DrawCursorShape(graphics, _pen, _brush, rect, _cursorModel.Shape, _cursorModel.Selected);
                    // Graticule lines start one marker height away from the point so they do not
                    // cover the marker. Centered lines then run 10 px further, and Spanning lines
                    // reach the plot edge.
                    switch (_cursorModel.VerticalGraticule)
                    {
                        case Graticule.None:
                            break;
                        case Graticule.Centered:
                            graphics.DrawLine(_pen, x, y - rect.Height - 10, x, y - rect.Height);
                            graphics.DrawLine(_pen, x, y + rect.Height + 10, x, y + rect.Height);
                            break;
                        case Graticule.Spanning:
                            graphics.DrawLine(_pen, x, _graph.InnerRect.Top, x, y - rect.Height);
                            graphics.DrawLine(_pen, x, _graph.InnerRect.Bottom, x, y + rect.Height);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                    // Same scheme along the horizontal, measured from the marker width.
                    switch (_cursorModel.HorizontalGraticule)
                    {
                        case Graticule.None:
                            break;
                        case Graticule.Centered:
                            graphics.DrawLine(_pen, x - rect.Width - 10, y, x - rect.Width, y);
                            graphics.DrawLine(_pen, x + rect.Width + 10, y, x + rect.Width, y);
                            break;
                        case Graticule.Spanning:
                            graphics.DrawLine(_pen, _graph.InnerRect.Left, y, x - rect.Width, y);
                            graphics.DrawLine(_pen, _graph.InnerRect.Right, y, x + rect.Width, y);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }

                if (_cursorModel.ShowLabel || _dragDirection != DragDirection.None)
                {
                    Utility.SetDefaultTextRendering(graphics, Utility.LegendItemFont.Size);
                    SizeF sizef = graphics.MeasureString(Label, Utility.LegendItemFont);
                    // The label sits above the point unless that would cross the plot's top, in
                    // which case its top is placed at the point.
                    float labely = y - sizef.Height;
                    if (labely < _graph.InnerRect.Top)
                    {
                        labely = y;
                    }
                    RectangleF rectangle = new RectangleF(x, labely, sizef.Width, sizef.Height);
                    if (rectangle.Top < _graph.InnerRect.Top)
                    {
                        rectangle.Offset(0, y + sizef.Height);
                    }

                    // A label that would pass the plot's right edge is moved so it ends at the
                    // cursor's X instead of starting there.
                    bool overflow = rectangle.Right > _graph.InnerRect.Right;
                    if (overflow)
                    {
                        rectangle.Offset(-rectangle.Width, 0);
                    }
                    string sup = _cursorModel.Superscript;
                    string sub = _cursorModel.Subscript;
                    // A superscript is drawn at the label's left, and the label is shifted right
                    // by the superscript's width. On overflow the group is first moved left by
                    // that width so it still ends at the cursor.
                    if (!String.IsNullOrEmpty(sup))
                    {
                        int superWidth = (int)Math.Floor(graphics.MeasureString(sup, Utility.LegendItemSuperFont).Width);
                        if (overflow)
                        {
                            rectangle.Offset(-superWidth, 0);
                        }
                        var supRect = new RectangleF(rectangle.Left, rectangle.Top, superWidth, rectangle.Height);
                        graphics.DrawString(sup, Utility.LegendItemSuperFont, Brushes.Black, supRect, Utility.NearNearFormat);
                        rectangle.Offset(superWidth, 0);
                    }
                    graphics.DrawString(Label, Utility.LegendItemFont, Brushes.Black, rectangle, Utility.NearCenterEllipsisFormat);
                    // A subscript goes just past the label's right edge.
                    if (!String.IsNullOrEmpty(sub))
                    {
                        float subWidth = graphics.MeasureString(sub, Utility.LegendItemSubFont).Width;
                        var subRect = new RectangleF(rectangle.Right, rectangle.Top, subWidth, rectangle.Height);
                        graphics.DrawString(sub, Utility.LegendItemSubFont, Brushes.Black, subRect, Utility.NearFarFormat);
                    }
                }
            }
        }

        public void Center()
        {
            _cursorModel.Center();
        }

        public bool IsDeltaCursor
        {
            get { return false; }
        }

        public SolidBrush Brush
        {
            get { return _brush; }
        }

        /// <summary>
        /// Runs only while visible and dragging. It converts the pointer pixel to axis values on
        /// the axes the drag direction allows, repaints, and then resolves the point through
        /// NextXY.
        /// </summary>
        public void SetProposed(Point location)
        {
            if (_cursorModel.Visible)
            {
                switch (_dragDirection)
                {
                    case DragDirection.None:
                        return;
                    case DragDirection.Horizontal:
                        _proposedX = XAxis.CalcPosPoint(location.X);
                        break;
                    case DragDirection.Vertical:
                        _proposedY = YAxis.CalcPosPoint(location.Y);
                        break;
                    case DragDirection.All:
                        _proposedX = XAxis.CalcPosPoint(location.X);
                        _proposedY = YAxis.CalcPosPoint(location.Y);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                _graph.Invalidate();
                NextXY(_proposedX, _proposedY, 0);
            }
        }

        public void GetProposed(out double proposedX, out double proposedY)
        {
            proposedX = _proposedX;
            proposedY = _proposedY;
        }

        /// <summary>
        /// A horizontal drag moves a vertical line, hence VSplit; a vertical drag shows HSplit.
        /// </summary>
        public Cursor GetMouseCursor(Point loc)
        {
            switch (GetDragDirection(loc))
            {
                case DragDirection.None:
                    return Cursors.Default;
                case DragDirection.Horizontal:
                    return Cursors.VSplit;
                case DragDirection.Vertical:
                    return Cursors.HSplit;
                case DragDirection.All:
                    return Cursors.SizeAll;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Hit tests the pointer against the cursor's pixel position with a 5 px tolerance. Y can
        /// be hit only when the cursor is free, has no data on the graph, or has inactive data, so
        /// an attached cursor on live data can only be dragged sideways.
        /// </summary>
        private DragDirection GetDragDirection(Point loc)
        {
            if (_cursorModel.Visible && _cursorModel.CursorActive && !Double.IsNaN(_proposedX) && !Double.IsNaN(_proposedY))
            {
                int x = XAxis.CalcPosValue(_proposedX);
                int y = YAxis.CalcPosValue(_proposedY);
                if (!Trace.IsGdiRange(x) || !Trace.IsGdiRange(y))
                {
                    return DragDirection.None;
                }
                int xDiff = Math.Abs(loc.X - x);
                int yDiff = Math.Abs(loc.Y - y);
                bool haveData = _graph.HasData(_cursorModel.DataInfo, _cursorModel.IsRightAxis);
                bool canHitTestY = !_cursorModel.IsAttached || !haveData || !_cursorModel.DataInfoActive;
                // Near the point itself, the cursor moves both ways.
                if (xDiff < 5 && canHitTestY && yDiff < 5)
                {
                    return DragDirection.All;
                }
                // On the vertical graticule the drag is horizontal; for example, a Centered
                // graticule with yDiff 8 gives Horizontal.
                if (xDiff < 5 && HitTestGraticule(yDiff, _cursorModel.VerticalGraticule))
                {
                    return DragDirection.Horizontal;
                }
                if (canHitTestY && yDiff < 5 && HitTestGraticule(xDiff, _cursorModel.HorizontalGraticule))
                {
                    return DragDirection.Vertical;
                }
            }
            return DragDirection.None;
        }

        public bool Selected
        {
            get { return _cursorModel.Selected; }
            set { _cursorModel.Selected = value; }
        }

        public bool Visible
        {
            get { return _cursorModel.Visible; }
            set { _cursorModel.Visible = value; }
        }

        public CursorModel Model
        {
            get { return _cursorModel; }
        }

        public bool IsDragging
        {
            get { return _dragDirection != DragDirection.None; }
        }

        public string Label
        {
            get { return _cursorModel.LabelInternal; }
        }

        public string ToolTip
        {
            get { return _cursorModel.ToolTip; }
        }

        /// <summary>
        /// Tolerance along a graticule: None accepts only the point's 5 px, Centered the 10 px
        /// stubs, and Spanning the whole line.
        /// </summary>
        private static bool HitTestGraticule(int diff, Graticule grat)
        {
            switch (grat)
            {
                case Graticule.None:
                    return diff < 5;
                case Graticule.Centered:
                    return diff <= 10;
                case Graticule.Spanning:
                    return true;
                default:
                    throw new ArgumentOutOfRangeException(grat.ToString());
            }
        }

        /// <summary>
        /// The direction is updated only while the cursor is active, so an inactive cursor keeps
        /// its previous direction.
        /// </summary>
        public bool BeginDrag(Point location)
        {
            if (_cursorModel.CursorActive)
            {
                _dragDirection = GetDragDirection(location);
            }
            return _dragDirection != DragDirection.None;
        }

        /// <summary>
        /// Snaps the dropped position through NextXY before committing it; the direction is reset
        /// even when no drag was under way.
        /// </summary>
        public void EndDrag()
        {
            if (_cursorModel.CursorActive)
            {
                if (_dragDirection != DragDirection.None)
                {
                    NextXY(_proposedX, _proposedY, 0); // Force it to snap
                    CommitProposed();
                }
                _dragDirection = DragDirection.None;
                OnCursorValueChanged();
            }
        }

        /// <summary>
        /// Writes the proposed position to the model and notifies listeners; does nothing once the
        /// model has been cleared by Dispose.
        /// </summary>
        public void CommitProposed()
        {
            if (_cursorModel != null)
            {
                _cursorModel.Commit(_proposedX, _proposedY);
                OnCursorValueChanged();
            }
        }
    }
}
