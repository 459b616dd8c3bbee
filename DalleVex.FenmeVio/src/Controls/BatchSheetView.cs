/*
 * Grid for appended graph results that lays each active graph channel out as an X and Y column
 * pair and loads only the rows in the current viewport. UpdateValues asks the parent for the
 * visible row range, fetches those rows from the result and writes them through SetGridValues,
 * which then resizes columns and the row header, reapplies channel selection and marks limit
 * failures. Limit and pass-state events from the result rerun the limit marking, and a change of
 * active data set reloads values. CopyToClipboard briefly loads every row so a copy covers the
 * whole data set, then restores the viewport rows.
 */
using System;
using System.Drawing;
using System.Linq;
using DalleVex.Common.Controls;
using static DalleVex.Common.Controls.APSpread;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel.Data;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Om.Common;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using DalleVex.Common;

namespace DalleVex.FenmeVio.Controls
{
    internal class BatchSheetView : XYSheetView
    {
        /// <summary>
        /// Row range currently written into the grid; SetGridValues places data at its Row, and
        /// limit marking and row scans stay inside it.
        /// </summary>
        private CellRange currentViewport;
        private CellTypePrefixedDouble prefixedDoubleXUnitCellType;
        private CellTypePrefixedDouble prefixedDoubleYUnitCellType;
        private bool canImport;

        protected override CellRange CurrentViewRange { get { return currentViewport; } }

        private AppendedGraphResultBase _appendedResult;

        public override void Initialize(ResultBase baseResult)
        {
            // The cast requires an AppendedGraphResultBase; any other result type throws here.
            _appendedResult = (AppendedGraphResultBase) baseResult;
            canImport = baseResult.CanImportData;
            DisplayChannel = (int)baseResult.DisplayChannel;
            // Cell types for X and Y values are built from the result's axis models before the
            // base class wires up the events.
            prefixedDoubleXUnitCellType = new CellTypePrefixedDouble((_appendedResult).XAxisModel);
            prefixedDoubleYUnitCellType = new CellTypePrefixedDouble(_appendedResult.YAxisModel);
            base.Initialize(baseResult);
            _appendedResult.PassedLimitChecksChanged += PassedLimitChecksChanged;
            _appendedResult.ActiveDataSetChanged += ActiveDataSetChanged;
            _appendedResult.LimitsChanged += LimitsChanged;
            // The viewport starts with zero rows, which UpdateValues reads as the first load.
            currentViewport = new CellRange(0, 0, 0, ColumnCount);
        }

        private void LimitsChanged(object sender, EventArgs eventArgs)
        {
            UpdateLimitFailures();
        }

        private void PassedLimitChecksChanged(object sender, EventArgs eventArgs)
        {
            UpdateLimitFailures();
        }

        private void ActiveDataSetChanged(object sender, EventArgs eventArgs)
        {
            UpdateValues();
        }

        /// <summary>
        /// Channel n gets header cell 2n spanning two columns; a cell already tagged with the same
        /// channel is skipped so unchanged headers are not rebuilt.
        /// </summary>
        protected override void InitializeFirstColumnHeaderRow()
        {
            var offset = 0;
            foreach (var gc in ActiveGraphChannels) // check to see if the values are properly initialized already
            {
                var cell = ColumnHeader.Cells.Get(0, offset*2);
                offset++;
                if (cell.Tag != null && cell.Tag.Equals(gc)) continue;
                cell.Tag = gc;
                cell.ColumnSpan = 2;
                cell.CellType = GetChannelCellType();
                cell.Value = gc;
                cell.Invalidate();
            }
        }

        protected override ICellType GetValueCellType(bool xcell)
        {
            return xcell ? prefixedDoubleXUnitCellType : prefixedDoubleYUnitCellType;
        }

        private void SetSelections()
        {
            // Each channel header covers two columns, so after handling one the extra ++i skips
            // its Y column; columns without a channel tag advance by one.
            for (var i = 0; i < ColumnCount; ++i)
            {
                var cell = ColumnHeader.Cells.Get(0, i);
                if (!(cell.Tag is GraphChannel)) continue;
                var gc = (GraphChannel) cell.Tag;
                if (Result.GetSelectedState(gc) == SelectedState.Selected)
                {
                    // Selection follows the result's selected state for the channel, across all
                    // rows of both its columns.
                    if (RowCount > 0) AddSelection(0, i, RowCount, 2);
                }
                else if (RowCount > 0) RemoveSelection(0, i, RowCount, 2);
                ++i;
            }
        }

        public void OnSelectedTraceChanged(int ch)
        {

            // clear selection if ch is -1
            if (ch < 0)
            {
                Models.Selection.ClearSelection();
                return;
            }

            // Channel ch maps to columns 2ch and 2ch+1; a row of -1 selects whole columns.
            Models.Selection.SetSelection(-1, ch * 2, -1, 2);
        }

        protected virtual string GetCellText(int row, int col)
        {
            // Even columns hold X values and odd columns Y values, so each is formatted with its
            // axis cell type.
            var iCellType = (col%2 == 0) ? prefixedDoubleXUnitCellType : prefixedDoubleYUnitCellType;
            if (Cells[row, col].Value == null) return "";
            return iCellType.Format(Cells[row, col].Value);
        }

        public override int UpdateViewPort(int top, int bottom)
        {
            // Hidden or inactive sheets keep the requested top row and do not rebuild columns.
            if (!(IsActive && IsVisible)) return top;
            InitializeColumns();
            if (RowCount == 0) return top;
            // If the view runs past the last row, top is moved up so the view ends at the grid's
            // end, never above row 0; for 100 rows and a 20-row view, top becomes 80.
            var visibleRows = bottom - top + 1;
            // if the end of our view is beyond the end of the grid
            if (bottom >= RowCount)
            {
                var bottomRow = RowCount - 1;
                // shift top up as long as that doesn't cause it to go off the top
                top = Math.Max(0, bottomRow - visibleRows + 1);
            }
            return top;
        }

        protected internal override void UpdateValues()
        {
            // Skipped while hidden or inactive; SetActive(true) calls this again to catch up.
            if (!(IsActive && IsVisible)) return;
            try
            {
                InitializeColumns(); // Only needed if this is called from a constructor.

                var calc = _appendedResult.GetXYValues(_appendedResult.ActiveDataSetSingle,
                    _appendedResult.GetDataGridSpec(), ActiveGraphChannels);
                // Row count is the longest data length among the fetched channels, or 0 when there
                // are no values.
                RowCount = calc.XYValues?.MaxDataLength ?? 0;
                if (RowCount == 0) return;

                var firstVisibleRow = parent.GetFirstVisibleRow(this);
                var lastVisibleRow = parent.GetLastVisibleRow(this);
                int length;
                // When the data has shrunk below the first visible row, the viewport restarts at
                // row 0 with no more rows than before.
                if (RowCount < firstVisibleRow)
                {
                    length = Math.Min(currentViewport.RowCount, RowCount);
                    firstVisibleRow = 0;
                }
                else
                {
                    // Otherwise the length is clamped to the rows left; with 50 rows and visible
                    // rows 40 to 59, length is min(20, 10) = 10.
                    length = Math.Min(lastVisibleRow - firstVisibleRow + 1, RowCount - firstVisibleRow);
                }

                // We want to copy this to the clipboard
                bool copyToClip = currentViewport.RowCount == 0 && currentViewport.ColumnCount == 0 &&
                                  _appendedResult != null && _appendedResult.IsCustomData;

                // The viewport must be set before SetGridValues, which writes at
                // currentViewport.Row.
                currentViewport = new CellRange(firstVisibleRow, 0, length, ColumnCount);
                var vals = calc.XYValues.GetRangeXYObjectValues(currentViewport.Row,
                    currentViewport.RowCount);
                SetGridValues(vals); 
                if (copyToClip)
                    InvokeServices.BeginInvoke(
                        () =>
                            CopyToClipboard(true)); // Blocking here seems to cause the values not to load. Wait or use Begin Invoke and move the method.

            }
            finally
            {
                // Runs even when the method returns early with no rows, so the parent's data
                // controls are always updated.
                parent.UpdateDataControls(this);
            }
        }

        public override void CopyToClipboard(bool updateSelectionOnly = false)
        {
            // The viewport is widened to every row and all data loaded so the base copy sees the
            // full data set, then the saved viewport and its rows are restored.
            var temp = currentViewport;
            currentViewport = new CellRange(0, 0, RowCount, ColumnCount);
            SetGridValues((object[,]) _appendedResult.GetGridData(0, -1, VerticalAxis.Left));
            base.CopyToClipboard(updateSelectionOnly);
            currentViewport = temp;
            SetGridValues((object[,]) _appendedResult.GetGridData(currentViewport.Row, currentViewport.RowCount, VerticalAxis.Left));
        }

        /// <summary>
        /// Order matters: cells are written first, because selection and limit marking read the
        /// grid that was just filled.
        /// </summary>
        protected void SetGridValues(object[,] data)
        {
            if(RowCount > 0) SetArray(currentViewport.Row, 0, data);
            UpdateColumnWidths();
            SetRowHeaderWidth();
            SetSelections();
            UpdateLimitFailures();
        }

        protected virtual int ColumnsPerChannel
        {
            get { return 2; }
        }

        /// <summary>
        /// For each channel column pair it clears colours and notes over the viewport rows, then
        /// marks lower and upper limit crossings up to the last row with X text.
        /// </summary>
        private void UpdateLimitFailures()
        {
            if (!(IsActive && IsVisible)) return;
            InitializeColumns();
            var calc = RowCount;
            if (calc == 0) return;
            if (RowCount != calc) return;
            if (currentViewport.RowCount == 0) return;

            var vals =
                _appendedResult.GetXYValues(_appendedResult.ActiveDataSetSingle,
                    _appendedResult.GetDataGridSpec(), ActiveGraphChannels)
                    .XYValues;
            // Steps by two because each channel occupies an X and Y column pair headed by the X
            // column.
            for (var col = 0; col < ColumnCount; col += 2)
            {
                Cell header = ColumnHeader.Cells.Get(0, col);
                var gc = header.Tag as GraphChannel;
                if (gc == null)
                {
                    continue;
                }
                var ch = gc.Channel;
                var range = Cells[currentViewport.Row, col, currentViewport.Row + currentViewport.RowCount - 1, col + 1];
                range.BackColor = Color.Empty;
                range.ForeColor = SystemColors.WindowText;
                range.Note = "";
                var lowerLimits = vals.GetXCrossings(ch, XAxisModel.Unit, LimitType.Lower);
                var upperLimits = vals.GetXCrossings(ch, XAxisModel.Unit, LimitType.Upper);
                var data = vals.GetXValues(ch, XAxisModel.Unit);

                var lastNonEmptyRow = LastNonEmptyRow(col);
                if (lastNonEmptyRow > -1)
                {
                    Utility.MarkLimitFailures(this, data, lowerLimits, ch, currentViewport.Row, lastNonEmptyRow, 0);
                    Utility.MarkLimitFailures(this, data, upperLimits, ch, currentViewport.Row, lastNonEmptyRow, 0);
                }
            }
        }

        /// <summary>
        /// Scans the column upward from the viewport's end until a cell has text, stopping at the
        /// viewport's first row, which is returned even if empty.
        /// </summary>
        private int LastNonEmptyRow(int col)
        {
            var lastRow = Math.Min(currentViewport.Row + currentViewport.RowCount, RowCount - 1);
            for (; string.IsNullOrEmpty(Cells[lastRow, col].Text) && lastRow > currentViewport.Row; lastRow--) { };
            return lastRow;
        }

        protected override void Dispose(bool disposing)
        {
            // Header cell types are reset before the prefixed cell types they may reference are
            // disposed.
            for (var i = 0; i < ColumnHeader.Columns.Count; i++)
            {
                ColumnHeader.Cells[0,i].ResetCellType();
            }
            if (prefixedDoubleXUnitCellType != null)
            {
                prefixedDoubleXUnitCellType.Dispose();
                prefixedDoubleXUnitCellType = null;
            }
            if (prefixedDoubleYUnitCellType != null)
            {
                prefixedDoubleYUnitCellType.Dispose();
                prefixedDoubleYUnitCellType = null;
            }
            currentViewport = null;
            if (_appendedResult != null)
            {
                _appendedResult.ActiveDataSetChanged -= ActiveDataSetChanged;
                _appendedResult.PassedLimitChecksChanged -= PassedLimitChecksChanged;
                _appendedResult.LimitsChanged -= LimitsChanged;
                _appendedResult = null;
            }
            base.Dispose(disposing);
        }

        internal override bool CanImportData
        {
            get { return canImport; }
        }
    }
}
