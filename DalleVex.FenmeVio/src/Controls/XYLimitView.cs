using System.Diagnostics.CodeAnalysis;
using DalleVex.API;
using DalleVex.FenmeVio.Forms;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.GraphModel;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModel.Services;
using static DalleVex.Common.Controls.APSpread;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.Om;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary>
    /// XYLimitView displays the limit for a result. Each channel in the limit is represented by
    /// two columns in the table representing the x and y components of the graph.
    /// </summary>
    [FilterCandidate(ElementWrapperUserModel.XYLimitViewsDisplayType, TelviRixOperatingMode.FenmeVio_AllModes)]
    class XYLimitView : XYSheetView
    {
        /// <summary> Limit Object</summary>
        protected GraphLimit limit;

        private string _name;

        /// <summary> Default Constructor</summary>
        /// <param name="limit">Limit displayed by this view.</param>
        public XYLimitView(GraphLimit limit)
        {
            SheetName = limit.ToString();
            // The sheet name is kept because base initialization may change it; Initialize sets it
            // back.
            _name = SheetName;

            this.limit = limit;
            // Both handlers are removed in Dispose so the limit does not keep a disposed view
            // alive.
            this.limit.TrackFirstChannelChanged += TrackFirstLimitChannelChanged;
            this.limit.LimitChanged += LimitChanged;

            LockBackColor = SystemColors.GrayText;
            LockForeColor = Color.Black;

            // Cell edits are written back into the limit through this handler.
            CellChanged += XYLimitView_CellChanged;
        }

        /// <summary>
        /// When the limit changes update the sheet display.
        /// </summary>
        /// <param name="sender">Limit</param>
        /// <param name="eventArgs">EmptyEventArgs</param>
        private void LimitChanged(object sender, EventArgs eventArgs)
        {
            UpdateValues();
        }

        /// <summary>The analogous range on this view</summary>
        protected override CellRange CurrentViewRange { get { return new CellRange(0, 0, RowCount, ColumnCount); } }

        /// <summary>Initializes the view to specified result</summary>
        /// <param name="baseResult">The result assigned to this view</param>
        public override void Initialize(ResultBase baseResult)
        {
            base.Initialize(baseResult);
            UpdateValues();
            // Restores the name taken from the limit after the base initialization.
            SheetName = _name;
        }

        /// <summary> Initializes the columns to reflect display from the Data</summary>
        public override void InitializeColumns()
        {
            // A limit without channels gets no columns and no header rows.
            if (limit.ChannelCount == 0)
            {
                ColumnCount = 0;
                ColumnHeader.RowCount = 0;
                return;
            }

            // Columns are rebuilt only when the channel count changed; otherwise existing locks
            // and cell types stay as they are.
            if (limit.ChannelCount * 2 != ColumnCount)
            {
                ColumnCount = limit.ChannelCount * 2;
                ColumnHeader.RowCount = 2;
                InitializeFirstColumnHeaderRow();

                for (int i = 0; i < limit.ChannelCount; i++)
                {
                    int j = (i * 2);
                    ColumnHeader.Cells.Get(1, j).Value = "X";
                    // X and Y columns of the first channel (columns 0 and 1) are never locked;
                    // others lock while the first channel is tracked.
                    Columns[j].Locked = ShouldLockColumn(j);
                    Columns[j].Resizable = true;
                    Columns[j].CellType = GetValueCellType(true);
                    Columns[j].Invalidate();

                    j++;
                    ColumnHeader.Cells.Get(1, j).Value = "Y";
                    Columns[j].Locked = ShouldLockColumn(j);
                    Columns[j].Resizable = true;
                    Columns[j].CellType = GetValueCellType(false);
                    Columns[j].Invalidate();
                }
            }
        }

        /// <summary> Fills top left cell of the column header with CellType displaying "CH1" etc</summary>
        protected override void InitializeFirstColumnHeaderRow()
        {
            for (int i = 0; i < limit.ChannelCount; i++)
            {
                Cell cell = ColumnHeader.Cells.Get(0, i * 2);
                cell.ColumnSpan = 2;
                cell.CellType = TextCellType;
                // Channel numbers shown to the user start at 1, e.g. column pair 0/1 is labeled
                // with 1.
                cell.Text = string.Format(UserModelResources.ChannelFormat, i + 1);
                cell.Invalidate();
            }
        }

        /// <summary> Determines if this limit has data</summary>
        public bool HasData => limit.HasData;

        /// <summary> Updates the limit when a cell on the spread has changed its value.</summary>
        /// <param name="sender">Spread sheet on which this event happened.</param>
        /// <param name="e">Unused.</param>
        private void XYLimitView_CellChanged(object sender, SheetViewEventArgs e)
        {
            // An index of -1 means a whole row or column event, not a single edited cell.
            if (e.Row == -1 || e.Column == -1) // There was no Cell Changed.
                return;
            // The blocker stops a reentrant call when writing the corrected text back into the
            // cell raises CellChanged again.
            if (!Blocker.IsBlocked(BLOCKER_KEY))
            {
                using (new Blocker(BLOCKER_KEY))
                {
                    if (limit.Data != null)
                        UpdateLimitDataValue(Cells[e.Row, e.Column].Text, e.Row, Cells[e.Row, e.Column]);
                }
            }
        }

        /// <summary>Update this spread and the spread on the xchannel if the x unit from the limit changes</summary>
        protected override void OnXUnitChanged()
        {
            base.OnXUnitChanged();
            UpdateValues();
        }

        /// <summary>Update this spread and the spread on the ychannel if the y unit from the limit changes</summary>
        protected override void OnYUnitChanged()
        {
            base.OnYUnitChanged();
            UpdateValues();
        }

        /// <summary>Enable/Disable the columns that are not part of the limit channel, when TrackFirstLimitChannel
        /// is changed.</summary>
        /// <param name="sender">Limit that raised the event.</param>
        /// <param name="e">Unused.</param>
        private void TrackFirstLimitChannelChanged(object sender, EventArgs e)
        {
            EnableDisableCells();
        }

        /// <summary>Lock or unlock cells if should lock column is true.</summary>
        private void EnableDisableCells()
        {
            using (new Blocker(BLOCKER_KEY))
            {
                // The active cell is moved to column 0 when its column is about to be locked, so
                // focus does not stay on a locked cell.
                if (ActiveCell != null && ShouldLockColumn(ActiveCell.Column.Index))
                    SetActiveCell(0, 0);

                for (int col = 0; col < ColumnHeader.Columns.Count; col++)
                {
                    bool lockCol = ShouldLockColumn(col);
                    Columns[col].Locked = lockCol;
                    Columns[col].CanFocus = !lockCol;
                    Columns[col].ForeColor = lockCol ? SystemColors.GrayText : SystemColors.WindowText;
                    for (int row = 0; row < RowCount; row++)
                    {
                        // Cell locks are applied after the column lock, so within unlocked columns
                        // empty cells are still locked.
                        lockCol = ShouldLockCell(row, col);
                        Cells[row, col].Locked = lockCol;
                    }
                }
            }
        }

        /// <summary>Determines if a CellType column should be locked.</summary>
        protected virtual bool ShouldLockColumn(int col)
        {
            if (col <= 1)
                return false;
            return limit.TrackFirstLimitChannel;
        }

        /// <summary>Determines if a cell should be locked.</summary>
        protected virtual bool ShouldLockCell(int row, int col)
        {
            // A cell with no text has no point behind it, so it cannot be edited.
            return Cells[row, col].Text.Length == 0;
        }

        /// <summary>Exports the limit data to a file.</summary>
        /// <param name="filename">File where the data will be exported.</param>
        public void Export(string filename)
        {
            limit.ExportData(filename);
        }

        /// <summary>Cleans up resources.</summary>
        protected override void Dispose(bool disposing)
        {
            for (int i = 0; i < ColumnHeader.Columns.Count; i++)
            {
                ColumnHeader.Cells[0, i].ResetCellType();
            }
            if (limit != null)
            {
                // Limit handlers are removed before the reference is cleared so the limit no
                // longer calls into this view.
                limit.LimitChanged -= LimitChanged;
                limit.TrackFirstChannelChanged -= TrackFirstLimitChannelChanged;
                limit = null;
            }
            CellChanged -= XYLimitView_CellChanged;
            base.Dispose(disposing);
        }

        /// <summary>Update this spread sheet with the y and x unit cell types.</summary>
        protected internal override void UpdateValues()
        {
            InitializeColumns();
            SetGridValues();
        }

        /// <summary>Returns the cell type for the channel</summary>
        /// <returns>Text cell type.</returns>
        protected override ICellType GetChannelCellType()
        {
            return TextCellType;
        }

        /// <summary>Updates the gridview with all the legal values from the limit and X and Y units with correct formatting</summary>
        protected void SetGridValues()
        {
            using (new Blocker(BLOCKER_KEY))
            {
                string[,] limitValues = GetLimitValues();
                // When the limit has fewer columns than the sheet, an empty array of sheet width
                // is written first to clear cells the limit no longer covers.
                if (limitValues.GetUpperBound(1) + 1 < ColumnCount)
                {
                    var arr = new string[limitValues.GetUpperBound(0) + 1, ColumnCount];
                    SetArray(0, 0, arr);
                }
                // Row count follows the limit data, so rows beyond the longest channel are
                // removed.
                RowCount = limitValues.GetUpperBound(0) + 1;
                SetArray(0, 0, limitValues);
                // Locks depend on which cells have text, so they are recomputed after the new
                // values are written.
                EnableDisableCells();
            }
        }

        /// <summary>Gets the actual limit data</summary>
        /// <returns>Limit values as text, two columns per channel.</returns>
        protected virtual string[,] GetLimitValues()
        {
            return limit.GetValuesXY();
        }

        /// <summary>Updates the limit with the correct formatting and error checking</summary>
        /// <param name="proposedVal">Text entered in the cell.</param>
        /// <param name="row">Row of the edited cell.</param>
        /// <param name="cell">Edited cell.</param>
        private void UpdateLimitDataValue(string proposedVal, int row, Cell cell)
        {
            // Two columns per channel: even columns are X, odd columns are Y, e.g. column 5 is the
            // Y of channel 2.
            int channel = cell.Column.Index / 2;
            if (limit.Data[channel] == null)
            {
                return;
            }
            var omDatas = limit.Data;
            if (cell.Column.Index % 2 == 0)
            {
                // The old value is used as fallback by GetDouble and restored into the cell if the
                // new value is rejected.
                var old = omDatas[channel].XValues[row]; // We have to give it a default for no reason
                try
                {
                    var inputUnit = limit.XUnit;
                    // The unit may be changed by what the user typed; CheckValue then requires it
                    // to match the axis display unit.
                    var gridval = limit.GetDouble(proposedVal, old, true, ref inputUnit);
                    CheckValue(inputUnit, gridval, limit.XAxis);
                    limit.SetX(channel, row, gridval);
                }
                catch (APException ex)
                {
                    ErrorService.ReportError(ex, false);
                    cell.Text = limit.GetDisplayString(old, true, false);
                    // Focus returns to the rejected cell so the user can correct the X value.
                    SetActiveCell(cell.Row.Index, cell.Column.Index);
                }
            }
            else
            {
                double old = omDatas[channel].YValues[row];// We have to give it a default
                try
                {
                    Unit outputUnit = limit.YUnit;
                    double gridVal = limit.GetDouble(proposedVal, old, false, ref outputUnit);
                    CheckValue(outputUnit, gridVal, limit.YAxis);
                    string gridText = limit.GetDisplayString(gridVal, false, false);
                    // The cell text is set to the formatted value before the limit is updated, so
                    // the table shows the parsed number.
                    cell.Text = gridText;
                    limit.SetY(channel, row, gridVal);
                }
                catch (APException ex)
                {
                    ErrorService.ReportError(ex, false);
                    cell.Text = limit.GetDisplayString(old, false, false);
                }
            }
        }

        /// <summary>Determines if the unit, value and axis(that determines whether log or linear) are correct.</summary>
        /// <param name="currentUnit">Current unit being edited</param>
        /// <param name="val">Current value being placed in the table</param>
        /// <param name="axis">Axis denoting whether its log or linear</param>
        private static void CheckValue(Unit currentUnit, double val, AxisModel axis)
        {
            // NaN or infinite values and units other than the axis display unit are rejected as
            // invalid units.
            if (val.IsNanOrInfinity() || currentUnit != axis.DisplayUnit)
            {
                throw new APException(ResourceService.GetString(APError.InvalidUnits), APError.InvalidUnits);
            }

            // Negative values are only allowed for units that permit them.
            if (val < 0 && !currentUnit.IsNegativeAllowed())
            {
                throw CoreError.LimitValueOutOfRange.MakeException().ToAPException();
            }

            // A logarithmic axis cannot show zero or negative values, so such points are rejected.
            if (val <= 0 && axis.IsLog)
            {
                throw new APException(ResourceService.GetString(APError.LogLimitCanntaonePointAtOrBelowZero), APError.LogLimitCanntaonePointAtOrBelowZero);
            }
        }

        /// <summary>Adds an empty point to the limit, on the first limit channel when tracking it,
        /// otherwise on the selected channels or on all channels.</summary>
        public void AddPoint()
        {
            int row = -1;
            if (limit.TrackFirstLimitChannel)
            {
                int channel = -1;
                // When tracking, only the first channel that has a limit gets the new point.
                for (int ch = 0; ch < limit.ChannelCount; ch++)
                {
                    if (limit.HasLimitOnChannel(ch))
                    {
                        channel = ch;
                        break;
                    }
                }

                if (channel == -1) //No channels exist in the limit
                {

                    // With no channel yet, the limit is created with one empty point; NaN marks a
                    // value not yet entered.
                    var newXValues = new[] { double.NaN };
                    var newYValues = new[] { double.NaN };
                    limit.SetValues(newXValues, newYValues);
                    row = 0;
                }
                else
                {
                    row = AddLimitPointOnChannel(channel);

                }
            }
            else
            {
                // Without a selection the point goes on every channel; otherwise on each selected
                // channel.
                CellRange selectedRange = GetSelection(0);
                if (selectedRange == null)
                {
                    for (int i = 0; i < limit.ChannelCount; i++)
                    {
                        row = AddLimitPointOnChannel(i);
                    }
                }
                else
                {
                    for (int i = 0; i < selectedRange.ColumnCount; i = i + 2)
                    {
                        // An odd start column is moved back to the X column of its channel, then
                        // divided by 2 for the channel index.
                        int currentCh = (selectedRange.Column + i) % 2 == 0 ? selectedRange.Column + i : selectedRange.Column + i - 1; /* always even number */
                        currentCh = currentCh / 2; /* divide by 2 since two columns per channel */
                        row = AddLimitPointOnChannel(currentCh);
                    }
                }
            }

            // Row stays -1 only when no point was added; otherwise the new row is selected in
            // column 0.
            if (row >= 0)
            {
                SetActiveCell(row, 0);
                Models.Selection.SetSelection(row, 0, 1, 1);
            }
        }

        /// <summary>Utility to add a point to limit on a specific channel</summary>
        /// <param name="channel">Channel that gets the new point.</param>
        /// <returns>Row of the new point.</returns>
        private int AddLimitPointOnChannel(int channel)
        {
            int newRow;
            var oldXValues = limit.HasLimitOnChannel(channel) ? limit.GetXValues(channel) : null;
            var oldYValues = limit.HasLimitOnChannel(channel) ? limit.GetYValues(channel) : null;
            var range = GetSelection(0);
            // Without a row selection or existing data, the point goes at the end.
            if (range == null || range.RowCount <= 0 || oldXValues == null)
            {
                newRow = AddPointAtEndOfLimit(channel, oldXValues, oldYValues);
            }
            else
            {
                ProcessSelection(this, oldXValues.Length, out int selectionStart, out int selectionCount);
                // A selection reaching the last point also appends at the end.
                if (selectionStart + selectionCount >= oldXValues.Length) // end
                {
                    newRow = AddPointAtEndOfLimit(channel, oldXValues, oldYValues);
                }
                else
                {
                    var newXValues = new List<double>(oldXValues);
                    var newYValues = new List<double>(oldYValues);

                    // The new empty point goes right after the first selected row, e.g. selection
                    // starting at row 2 inserts at row 3.
                    newXValues.Insert(selectionStart + 1, double.NaN);
                    newYValues.Insert(selectionStart + 1, double.NaN);
                    limit.SetValues(channel, newXValues.ToArray(), newYValues.ToArray());
                    newRow = selectionStart + 1;
                }
            }
            return newRow;
        }

        /// <summary>Utility to add a point at the end of a limit.</summary>
        private int AddPointAtEndOfLimit(int channel, ICollection<double> oldXValues, IEnumerable<double> oldYValues)
        {
            List<double> newXValues;
            List<double> newYValues;
            if (oldXValues == null || oldXValues.Count == 0)
            {
                newXValues = new List<double>();
                newYValues = new List<double>();
            }
            else
            {
                newXValues = new List<double>(oldXValues);
                newYValues = new List<double>(oldYValues);
            }
            newXValues.Add(double.NaN);
            newYValues.Add(double.NaN);
            limit.SetValues(channel, newXValues.ToArray(), newYValues.ToArray());
            // The index of the appended point is the last index of the new list.
            return newXValues.Count - 1;
        }

        /// <summary> Deletes the selected limit point, updates current point</summary>
        public void DeleteSelectedPoints()
        {
            int rowStart;
            int rowCount;
            List<double> values;
            List<double> valuesY;
            if (limit.TrackFirstLimitChannel)
            {
                int chan = -1;
                //Find first limit channel with data.
                for (int i = 0; limit.Data != null && i < limit.Data.ChannelCount; i++)
                {
                    if (limit.HasLimitOnChannel(i))
                    {
                        chan = i;
                        break;
                    }
                }
                if (chan == -1)
                    return;
                // When tracking, points are removed only from the first channel that has a limit.
                values = new List<double>(limit.GetXValues(chan));
                valuesY = new List<double>(limit.GetYValues(chan));
                ProcessSelection(this, values.Count, out rowStart, out rowCount);
                values.RemoveRange(rowStart, rowCount);
                valuesY.RemoveRange(rowStart, rowCount);
                limit.SetValues(values.ToArray(), valuesY.ToArray());
                return;
            }
            CellRange selectedRange = GetSelection(0);
            int columnStart, columnCount;
            // A missing selection or a ColumnCount of -1 means all columns, so every channel is
            // processed.
            if (selectedRange == null || selectedRange.ColumnCount == -1)
            {
                //Select All
                columnStart = 0;
                columnCount = ColumnCount;
            }
            else
            {
                columnStart = selectedRange.Column;
                columnCount = selectedRange.ColumnCount;
            }

            for (int i = 0; i < columnCount; i = i + 2)
            {
                int currentCh = (columnStart + i) % 2 == 0 ? columnStart + i : columnStart + i - 1; /* always even number */
                currentCh = currentCh / 2; /* divide by 2 since two columns per channel */
                values = new List<double>(limit.GetXValues(currentCh));
                valuesY = new List<double>(limit.GetYValues(currentCh));

                // process Selection
                ProcessSelection(this, values.Count, out rowStart, out rowCount);
                // The removal is clipped to the channel's length because channels can have
                // different numbers of points.
                var end = Math.Min(rowStart + rowCount, values.Count); // The selection may reach past the last point

                // Channels with no points in the selected rows are left unchanged.
                if (end - rowStart > 0)
                {
                    values.RemoveRange(rowStart, end - rowStart);
                    valuesY.RemoveRange(rowStart, end - rowStart);
                    limit.SetValues(currentCh, values.ToArray(), valuesY.ToArray());
                }
            }
        }

        /// <summary>Selects a column in a limit values worksheet.</summary>
        /// <param name="column">Column to be selected.</param>
        public void SelectColumn(int column)
        {
            if (!Columns[column].Locked)
            {
                // Selects the column and the one to its right, which for an X column is the
                // channel's X/Y pair.
                Models.Selection.SetSelection(-1, column, -1, 2);
            }
        }

        /// <summary>Deletes the selected limit channel, or the whole limit, after the user confirms.</summary>
        /// <returns>True if something was deleted.</returns>
        public virtual bool DeleteSelectedLimit()
        {
            int channelIndex = -1;
            if (Models.Selection.Count > 0)
            {
                var range = Models.Selection[0];
                // Only a selection of exactly two full columns counts as choosing one channel.
                if (range.ColumnCount == 2 && range.RowCount == -1)
                {
                    channelIndex = range.Column / 2;
                }
            }

            string msg;
            // With tracking on or no single channel selected, the whole limit is cleared after
            // confirmation.
            if (limit.TrackFirstLimitChannel || channelIndex == -1)
            {
                msg = Resources.ConfirmDeleteAllLimitChannels;
                if (MessageBox.Show(msg, Resources.DeleteTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    limit.Clear();
                    return true;
                }
            }
            else
            {
                // The message names the channel by its input channel name so the user knows which
                // one is removed.
                msg = string.Format(Resources.ConfirmDeleteOneLimitChannel, OmManager.Instance.GetInputChannelName(Result.InputIndex, channelIndex));
                if (MessageBox.Show(msg, Resources.DeleteTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    limit.RemoveChannel(channelIndex);
                    return true;
                }
            }
            return false;
        }
    }
}
