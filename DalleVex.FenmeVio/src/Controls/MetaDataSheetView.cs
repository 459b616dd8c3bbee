using DalleVex.Core;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Linq;
using DalleVex.FenmeVio.UserModel.Results;
using static DalleVex.Common.Controls.APSpread;
using DalleVex.API;
using DalleVex.FenmeVio.Forms;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary> Spread object for <see cref="DalleVex.FenmeVio.UserModel.Results.MetadataResult"/>.</summary>
    [FilterCandidate(ElementWrapperUserModel.MetadataResultsDisplayType, TelviRixOperatingMode.FenmeVio_AllModes)]
    internal class MetaDataSheetView : APSheetView
    {
        /// <summary>Channel label of the MetaDataSheetView.</summary>
        private CellTypeChannelLabel _cellTypeChannelLabel;

        /// <summary>Default Constructor.</summary>
        public MetaDataSheetView()
        {
            // Starts empty; columns are built in InitializeColumns once the result and its
            // channels are known.
            Columns.Count = 0;
            Rows.Count = 0;
            _cellTypeChannelLabel = new CellTypeChannelLabel(true);
        }

        /// <summary> Disposes resources.</summary>
        /// <param name="disposing">Indicates whether to dispose manage resources.</param>
        protected override void Dispose(bool disposing)
        {
            _cellTypeChannelLabel?.Dispose();
            _cellTypeChannelLabel = null;
            base.Dispose(disposing);
        }

        /// <summary>Gets the <see cref="MetadataResult"/> from the sheet.</summary>
        public new MetadataResult Result => (MetadataResult)base.Result;

        /// <summary>Initializes this sheet with a MetaDataResult.</summary>
        /// <param name="baseResult">The result on which this sheet is presenting data.</param>
        public override void Initialize(ResultBase baseResult)
        {
            base.Initialize(baseResult);
            InitializeColumns();
        }

        /// <summary> Size the columns to fit its contents</summary>
        internal override void UpdateColumnWidths()
        {
            foreach (Column c in Columns)
            {
                c.Width = c.GetPreferredWidth();
            }
        }

        /// <summary>Updates this view to reflect the current state of the model.</summary>
        protected internal override void UpdateValues()
        {
            if (!IsActive)
                return;
            var arr = Result.GetGridData(0);
            // Rows are cleared before the new array is written so rows from a longer previous
            // result do not remain.
            InitializeRows();
            RowCount = (int)arr.GetUpperBound(0) + 1;
            SetArray(0, 0, arr);
            // Highlighting runs after SetArray because it compares the newly written cell text.
            HighlightTransitionCells();
            UpdateColumnWidths();
        }

        /// <summary> Initializes the columns on the Metadata Display</summary>
        public override void InitializeColumns()
        {//Show some advanced metadata channel names like voltage, onoff, gyromaggz, etc
            // Only channels with a label get a column, so column i maps to currChList[i - 1] and
            // column 0 stays the metadata name column.
            var currChList = ActiveGraphChannels.Where(gc => !string.IsNullOrEmpty(gc.Label)).ToList();

            ColumnCount = currChList.Count + 1;
            for (int i = 0; i < ColumnCount; i++)
            {
                Cell headerCell = ColumnHeader.Cells.Get(0, i);

                if (i == 0)
                {
                    headerCell.Value = ResourceService.GetString(AxisDataType.MetaData);
                    headerCell.CellType = TextCellType;
                }
                else
                {
                    headerCell.Value = currChList[i - 1];
                    headerCell.CellType = _cellTypeChannelLabel;
                }
                Columns[i].Locked = true;
                Columns[i].Resizable = true;
            }
            // Widths are set after all header cells are filled because they are measured from
            // those contents.
            UpdateColumnWidths();
        }

        /// <summary>Highlights the Cells that are different from their sequential ColumnNeighbors with a red background using foreground text.</summary>
        private void HighlightTransitionCells()
        {
            // Starts at row 1 because each row is compared with the row above; row 0 has nothing
            // to compare with.
            for (int row = 1; row < RowCount; row++)
            {
                List<int> badCols = new List<int>();
                // Column 0 is the metadata name column and is never highlighted.
                for (int col = 1; col < ColumnCount; col++)
                {
                    string value = Cells[row, col].Text;
                    string prevVal = Cells[row - 1, col].Text;
                    // An ordinal text compare, so any change, including case or whitespace, marks
                    // the cell.
                    if (string.Compare(value, prevVal) != 0)
                    {
                        badCols.Add(col);
                    }
                }
                if (badCols.Count > 0)
                {
                    // Cells are collected per row so each changed row is highlighted in one call.
                    FarpointCells.HighlightCells(this, row, badCols.ToArray(), 1, parent.Font, false);
                }
            }
        }

        /// <summary>Sets the rows on this spread sheet.</summary>
        protected void InitializeRows()
        {
            RowHeader.Visible = true;
            Rows.Count = 0;
        }
    }
}
