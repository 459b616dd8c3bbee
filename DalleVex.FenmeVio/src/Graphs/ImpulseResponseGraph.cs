using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Core;
using DalleVex.Common.Controls;
using DalleVex.FenmeVio.UserModel;
using static DalleVex.Core.UnitServices;

namespace DalleVex.FenmeVio.Graphs
{
    /// <summary>
    /// Class ImpulseResponseGraph.
    /// Implements the <see cref="DalleVex.FenmeVio.Graphs.XYGraph" />
    /// </summary>
    /// <seealso cref="DalleVex.FenmeVio.Graphs.XYGraph" />
    internal class ImpulseResponseGraph : XYGraph
    {
        /// <summary>
        /// The endloc
        /// </summary>
        private int endLoc = 0;
        /// <summary>
        /// The startloc
        /// </summary>
        private int startLoc = 0;
        /// <summary>
        /// The time window maxsec
        /// </summary>
        private const double TIMEWINDOW_MAXSEC = 5;
        /// <summary>
        /// The time window minsec
        /// </summary>
        private const double TIMEWINDOW_MINSEC = -.1;
        /// <summary>
        /// The mouse tolerance
        /// </summary>
        private const int MOUSE_TOLERANCE = 3;
        /// <summary>
        /// The result
        /// </summary>
        private DalleVex.FenmeVio.UserModel.Results.TimeDomainGatedLinearResult _result = null;
        /// <summary>
        /// The drag start
        /// </summary>
        private bool dragStart = false;
        /// <summary>
        /// The drag end
        /// </summary>
        private bool dragEnd = false;
        /// <summary>
        /// The start location
        /// </summary>
        private Point startLocation = Point.Empty;
        /// <summary>
        /// Initializes the specified base result.
        /// </summary>
        /// <param name="baseResult">The base result.</param>
        /// <param name="unitrefs">The unitrefs.</param>
        internal override void Initialize(DalleVex.FenmeVio.UserModel.Results.ResultBase baseResult, DalleVex.Om.Common.ICustomKind_ReadOnly<DalleVex.Core.ReferencedValues> unitrefs)
        {
            base.Initialize(baseResult, unitrefs);

            // The cast throws if the graph is initialized with any other result type.
            _result = (DalleVex.FenmeVio.UserModel.Results.TimeDomainGatedLinearResult)baseResult;

            // Each of these triggers a repaint so the cursors track axis zoom and setting changes;
            // Dispose removes the same handlers.
            this.InternalXAxis.AxisChanged += this.OnAxisChanged;
            this._result.AutoStartWindowSetting.ValueChanged += this.OnTimeWindowChanged;
            this._result.TimeWindowStartSetting.ValueChanged += this.OnTimeWindowChanged;
            this._result.TimeWindowEndSetting.ValueChanged += this.OnTimeWindowChanged;
        }
        /// <summary>
        /// Called when [time window changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnTimeWindowChanged(object sender, EventArgs e)
        {
            this.Invalidate();
        }
        /// <summary>
        /// Called when [axis changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnAxisChanged(object sender, EventArgs e)
        {
            this.Invalidate();
        }
        /// <summary>
        /// Draws the cursors.
        /// </summary>
        /// <param name="g">The graphics context.</param>
        protected override void DrawCursors(Graphics g)
        {
            if (this.InnerRect.IsEmpty)
                return;

            g.SetClip(this.InnerRect);

            // A dragged cursor keeps the pixel position set by mouse moves; only an idle cursor
            // follows the stored setting.
            if(!dragEnd)
                endLoc = this.InternalXAxis.CalcPosValue(_result.GetEndTime(Unit.Sample));

            // The end shade runs from the end cursor to the right edge; Intersect trims it when
            // the cursor lies outside the plot, where the width could otherwise come out negative.
            Rectangle rectangle = new Rectangle(endLoc, this.InnerRect.Y, this.InnerRect.Right - endLoc, this.InnerRect.Height);
            rectangle.Intersect(this.InnerRect);
            
            this.DrawCursor(g, endLoc, rectangle, Utility.NearFarFormat, this.GetValueText(endLoc, _result.TimeWindowEndSetting.Unit, dragEnd));

            if (!dragStart)
                startLoc = this.InternalXAxis.CalcPosValue(_result.GetStartTime(Unit.Sample));

            // The start shade runs from the left edge to the start cursor, so the window between
            // the cursors stays unshaded.
            Rectangle startRectangle = new Rectangle(this.InnerRect.Left, this.InnerRect.Y, startLoc - this.InnerRect.Left, this.InnerRect.Height);
            this.DrawCursor(g, startLoc, startRectangle, Utility.FarFarFormat, this.GetValueText(startLoc, _result.TimeWindowStartSetting.Unit, dragStart));

            base.DrawCursors(g);
        }
        /// <summary>
        /// Gets the value text.
        /// </summary>
        /// <param name="loc">The loc.</param>
        /// <param name="unit">The unit.</param>
        /// <param name="drawText">if set to <c>true</c> [draw text].</param>
        /// <returns>System.String.</returns>
        private string GetValueText(int loc, Unit unit, bool drawText)
        {
            // Text appears only for the cursor being dragged, converted from the axis value in
            // samples to the unit the setting is shown in.
            if (drawText)
                return UnitServices.GetString(this.unitReferences.Value, this.InternalXAxis.CalcPosPoint(loc, true), Unit.Sample, unit);
            return string.Empty;
        }
        /// <summary>
        /// Draws the cursor.
        /// </summary>
        /// <param name="g">The graphics context.</param>
        /// <param name="loc">The loc.</param>
        /// <param name="rect">The rectangle to use.</param>
        /// <param name="format">The format instructions.</param>
        /// <param name="text">The text to display, if any.</param>
        private void DrawCursor(Graphics g, int loc, Rectangle rect, StringFormat format, string text)
        {
            g.FillRectangle(Utility.AP_DISABLED_BRUSH, rect);
            
            if (!string.IsNullOrEmpty(text))
            {
                // The label follows the mouse vertically rather than a fixed height.
                int startY = PointToClient(Control.MousePosition).Y;
                g.DrawString(text, this.InternalXAxis.Font, SystemBrushes.WindowText, loc, startY, format);
            }

            g.DrawLine(Utility.TimeWindowCursorPen, loc, this.InnerRect.Top, loc, this.InnerRect.Bottom);
        }
        /// <summary>
        /// Selects the axis.
        /// </summary>
        /// <param name="location">The location.</param>
        /// <returns>Axis.</returns>
        protected override Axis SelectAxis(Point location)
        {
            // Returning null while dragging keeps the base class from treating the drag as an axis
            // interaction.
            if (dragStart || dragEnd)
                return null;
            return base.SelectAxis(location);
        }
        /// <summary>
        /// Called when [graph mouse down].
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs" /> instance containing the event data.</param>
        internal override void OnGraphMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Both cursors are hit-tested against the same press, so when they sit within
                // MOUSE_TOLERANCE pixels of each other both flags can become true; the choice is
                // deferred to the first mouse move.
                dragStart = this.HitTestCursor(e.Location, startLoc, _result.TimeWindowStartSetting.Active);
                // While a cursor is dragged, DrawCursors stops recomputing its position, so the
                // other cursor's pixel position is refreshed from the result here before
                // hit-testing or drawing uses it.
                if (dragStart)
                    endLoc = InternalXAxis.CalcPosValue(_result.GetEndTime(Unit.Sample));
                dragEnd = this.HitTestCursor(e.Location, endLoc, _result.TimeWindowEndSetting.Active);
                if (dragEnd)
                    startLoc = InternalXAxis.CalcPosValue(_result.GetStartTime(Unit.Sample));
                // Remembered so the first move can be compared against the press point to resolve
                // a double hit.
                startLocation = e.Location;
            }
            // The base handler runs only when neither cursor was grabbed, so a cursor drag is not
            // also handled as a graph interaction.
            if (!dragStart && !dragEnd)
                base.OnGraphMouseDown(e);
        }
        /// <summary>
        /// Gets the value from position.
        /// </summary>
        /// <param name="loc">The loc.</param>
        /// <param name="targetUnit">The target unit.</param>
        /// <returns>System.Double.</returns>
        private double GetValueFromPosition(int loc, Unit targetUnit)
        {
            return UnitServices.GetDouble(this.UnitReferences.Value, InternalXAxis.CalcPosPoint(loc, true), Unit.Sample, targetUnit);
        }
        /// <summary>
        /// Hits the cursor.
        /// </summary>
        /// <param name="location">The location.</param>
        /// <param name="cursorLoc">The cursor loc.</param>
        /// <param name="active">if set to <c>true</c> [active].</param>
        /// <returns><c>true</c> if the cursor is being hit, <c>false</c> otherwise.</returns>
        private bool HitTestCursor(Point location, int cursorLoc, bool active)
        {
            // An inactive setting cannot be grabbed.
            if (!active)
                return false;
            // A hit needs the pointer strictly inside the Y-axis span and fewer than
            // MOUSE_TOLERANCE pixels from the cursor, so with 3 an offset of 0 to 2 pixels counts.
            return location.Y > this.InternalYAxis.StartPos && location.Y < this.InternalYAxis.EndPos && Math.Abs(location.X - cursorLoc) < MOUSE_TOLERANCE;
        }
        /// <summary>
        /// Called when [graph mouse move].
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs" /> instance containing the event data.</param>
        internal override void OnGraphMouseMove(MouseEventArgs e)
        {
            base.OnGraphMouseMove(e);
            if (dragEnd || dragStart || HitTestCursor(e.Location, this.endLoc, _result.TimeWindowEndSetting.Active) || HitTestCursor(e.Location, this.startLoc, _result.TimeWindowStartSetting.Active))
            {
                this.Cursor = Cursors.VSplit;
            }
            if (dragStart || dragEnd)
            {
                // When one press lands within tolerance of both cursors, both flags are set; the
                // first horizontal movement picks the cursor: rightward keeps the end, leftward
                // keeps the start, and no movement keeps both until the mouse moves.
                if (dragEnd && dragStart)
                {
                    // make the one we are NOT dragging no longer try to drag.
                    if (e.Location.X > startLocation.X)
                        dragStart = false;
                    else if (e.Location.X < startLocation.X)
                        dragEnd = false;
                }
                // The pointer's pixel position is converted to an axis value and clamped before
                // being turned back into a pixel.
                double x = InternalXAxis.CalcPosPoint(e.Location.X, true);
                if (dragEnd)
                {
                    // clip at min/max values.
                    double startValue = _result.GetStartTime(Unit.Sample);
                    // The end cannot cross the start; TIMEWINDOW_MAXSEC and TIMEWINDOW_MINSEC are
                    // applied after, so they take precedence if the start lies outside them.
                    if (x <= startValue)
                        x = startValue;
                    double maxSamples = UnitServices.GetDouble(this.UnitReferences.Value, TIMEWINDOW_MAXSEC, Unit.Second, Unit.Sample);
                    double minSamples = UnitServices.GetDouble(this.UnitReferences.Value, TIMEWINDOW_MINSEC, Unit.Second, Unit.Sample);
                    if (x >= maxSamples)
                        x = maxSamples;
                    if (x <= minSamples)
                        x = minSamples;

                    endLoc = InternalXAxis.CalcPosValue(x);
                }
                else if (dragStart)
                {
                    //clip at min/max values.
                    double endValue = _result.GetEndTime(Unit.Sample);
                    // The start cannot cross the end and has a lower bound only.
                    if (x >= endValue)
                        x = endValue;
                    if (x <= TIMEWINDOW_MINSEC)
                        x = TIMEWINDOW_MINSEC;

                    startLoc = InternalXAxis.CalcPosValue(x);
                }
                // Redraws so the shade and value text follow the pointer.
                Invalidate();
            }
        }
        /// <summary>
        /// Called when [graph mouse up].
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs" /> instance containing the event data.</param>
        internal override void OnGraphMouseUp(MouseEventArgs e)
        {
            // Settings are written only on release; during the drag only pixel positions change,
            // so the window stays as stored until the button comes up.
            base.OnGraphMouseUp(e);
            if (e.Button == MouseButtons.Left)
            {
                if (dragEnd)
                {
                    // Only one setting is written per release; if both flags are still set, the
                    // end wins.
                    _result.TimeWindowEndSetting.Value = this.GetValueFromPosition(endLoc, this._result.TimeWindowEndSetting.Unit);
                }
                else if (dragStart)
                {
                    _result.TimeWindowStartSetting.Value = this.GetValueFromPosition(startLoc, this._result.TimeWindowStartSetting.Unit);
                }
                // Flags are cleared after writing so the next DrawCursors recomputes both
                // positions from the settings.
                dragStart = false;
                dragEnd = false;
                startLocation = Point.Empty;
                Invalidate();
            }
        }
        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                InternalXAxis.AxisChanged -= this.OnAxisChanged;
                _result.AutoStartWindowSetting.ValueChanged -= this.OnTimeWindowChanged;
                _result.TimeWindowEndSetting.ValueChanged -= this.OnTimeWindowChanged;
                _result.TimeWindowStartSetting.ValueChanged -= this.OnTimeWindowChanged;
                // Cleared after unsubscribing, since the handlers above dereference the result.
                _result = null;
            }
            base.Dispose(disposing);
        }
    }
}
