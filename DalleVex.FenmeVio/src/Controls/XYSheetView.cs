using System;
using System.Linq;
using DalleVex.FenmeVio.UserModel.Results;
using static DalleVex.Common.Controls.APSpread;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace DalleVex.FenmeVio.Controls
{
    // base class for views of XY data
    // sets up common properties and methods
    // Provides automatic width adjustment for row header and View Channel Name header item
    internal abstract class XYSheetView : APSheetView
    {
        private CellTypeChannelLabel _cellTypeChannelLabel; // The cell type for the View Channel column.

        /// <summary>
        /// Row range whose cell text is measured to size the row header; derived classes supply the
        /// rows currently shown.
        /// </summary>
        protected abstract CellRange CurrentViewRange
        {
            get;
        }

        protected XYSheetView()
            : base()
        {
            RowHeader.Visible = true;
            RowHeader.Columns.Default.Resizable = true;
            RowHeader.AutoText = HeaderAutoText.Numbers;

            _cellTypeChannelLabel = new CellTypeChannelLabel(true);
            SelectionPolicy = SelectionPolicy.MultiRange;
        }

        // Call the base method, then do specialized initialization
        public override void Initialize(UserModel.Results.ResultBase baseResult)
        {
            base.Initialize(baseResult);
            InitializeColumns();            
        }

        protected override void Dispose(bool disposing)
        {
            if (_cellTypeChannelLabel != null)
            {
                _cellTypeChannelLabel.Dispose();
                _cellTypeChannelLabel = null;
            }

            base.Dispose(disposing);
        }

        // Use the CellTypeChannelLabel class for measuring 
        internal override void UpdateColumnWidths()
        {
            if (IsActive && RowCount > 0)
            {
                using (System.Drawing.Graphics g = parent.CreateGraphics())
                {
                    // get the required width for the row header
                    int columnHeaderWidth = 0;
                    // Last row is Row + RowCount - 1, so a range starting at row 10 with 5 rows
                    // measures rows 10 to 14.
                    string s = GetLongestCellText(CurrentViewRange.Row, CurrentViewRange.Row + CurrentViewRange.RowCount - 1);

                    // if the row header will have content
                    if (s.Length > 0)
                        columnHeaderWidth = (int)Math.Ceiling((g.MeasureString(s, parent.Font).Width));

                    // add the width required for the column headers
                    for (int i = 0; i < ColumnCount; i += 2)
                    {
                        // Each channel label sits in header row 0 over the X column of its pair,
                        // so only even columns are checked.
                        Cell cell = ColumnHeader.Cells[0, i];
                        CellTypeChannelLabel ctcl = (cell.CellType as CellTypeChannelLabel);
                        if (ctcl != null)
                            columnHeaderWidth = Math.Max(columnHeaderWidth, (int)Math.Ceiling(ctcl.MeasureSize(g, cell.Value as GraphChannel, parent.Font).Width));
                        else
                            columnHeaderWidth = Math.Max(columnHeaderWidth, (int)Math.Ceiling(g.MeasureString(cell.Text, parent.Font).Width * 1.15) / 2);
                    }

                    // set all column widths
                    if (columnHeaderWidth > 0)
                    {
                        // One shared width is used for every column, so each X/Y pair is as wide
                        // as the widest label or row-header text.
                        for (int col = 0; col < ColumnCount; col++)
                        {
                            Columns[col].Width = columnHeaderWidth;
                            // The note indicator spans the full column width with a height of 3,
                            // which turns it into a coloured bar across the column.
                            Columns[col].NoteIndicatorSize = new System.Drawing.Size(columnHeaderWidth, 3);
                            Columns[col].NoteIndicatorColor = System.Drawing.Color.DarkRed;
                        }
                    }
                }
            }
        }

        public override void InitializeColumns()
        {
            var channels = ActiveGraphChannels.ToList();

            // With no active channels, both the columns and the header rows are cleared so that no
            // stale headers are left behind.
            if (channels.Count == 0)    // nothing to initialize 
            {
                ColumnCount = 0;
                ColumnHeader.RowCount = 0;
                return;
            }

            // add two columns for each trace - X and Y
            ColumnCount = channels.Count * 2;
            // Header row 0 holds the channel labels and row 1 holds the "X"/"Y" captions.
            ColumnHeader.RowCount = 2;  // For XY Sheet, must set column header after column count.
            InitializeFirstColumnHeaderRow();

            // initialize column headers
            for (int i = 0; i < channels.Count; i++)
            {
                // Channel i owns columns 2i (X) and 2i+1 (Y), so channel 2 owns columns 4 and 5.
                var col = i * 2;
                Cell cell = ColumnHeader.Cells.Get(0, col);

                ColumnHeader.Cells.Get(1, col).Value = "X";
                Columns[col].Locked = true;
                Columns[col].Resizable = true;
                Columns[col].CellType = GetValueCellType(true);
                Columns[col].Invalidate();

                col++;
                ColumnHeader.Cells.Get(1, col).Value = "Y";
                Columns[col].Locked = true;
                Columns[col].Resizable = true;
                Columns[col].CellType = GetValueCellType(false);
                Columns[col].Invalidate();

                // The channel cell type is set before the value, so the GraphChannel object is
                // drawn and measured by that cell type.
                cell.CellType = GetChannelCellType();
                cell.Value = channels[i];
            }
        }

        // Implement for custom cell type for channel label
        protected virtual ICellType GetChannelCellType()
        {
            // One shared instance serves every channel header cell and is disposed with the view.
            return _cellTypeChannelLabel;
        }

        // Implement to override cell type for first row - the X and Y labels 
        protected virtual void InitializeFirstColumnHeaderRow() { }

        // Implement for specialized cell types for X or Y values
        protected virtual ICellType GetValueCellType(bool xcell)
        {
            return APSheetView.TextCellType;
        }
    }
}
