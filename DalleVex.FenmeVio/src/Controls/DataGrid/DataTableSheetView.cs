/*
 * Shows a result's two-dimensional grid data in a spreadsheet sheet with a single header row,
 * sizes its columns and rows, scales its font to fit an area, and paints the whole table onto a
 * Graphics surface. Initialize creates the cell types, lays out the columns and loads the data.
 * UpdateValues reloads the data and rebuilds the columns only when the column count or the header
 * labels no longer match. Columns up to the label count show text labels and are frozen; any later
 * columns get channel headers. Subclasses choose each column's cell type and lock state through
 * GetCellType and IsCellLocked, and can check IsUpdating to ignore changes raised while values
 * load.
 */
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Common.Controls;
using static DalleVex.Common.Controls.APSpread;
using static DalleVex.Common.Controls.Utility;
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.Core;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace DalleVex.FenmeVio.Controls.DataGrid
{
    class DataTableSheetView : APSheetView
    {
        /// <summary>
        /// Default data cell type, built from the main font and handed out by GetCellType; it is
        /// disposed in Dispose along with the two header cell types.
        /// </summary>
        TableValue _cellTypeGeneralText;
        /// <summary>
        /// Header cell type for channel columns, meaning those past the last label.
        /// </summary>
        CellTypeChannelLabel _channelCell;
        TextCellType _headerTextCellType;
        /// <summary>
        /// Key of the Blocker held while UpdateValues runs; IsUpdating tests it.
        /// </summary>
        const string UpdatingValues = "DataTableSheetViewUpdateValues";

        public override void Initialize(ResultBase baseResult)
        {
            base.Initialize(baseResult);

            // The cell types must exist before InitializeColumns, because the header and column
            // setup assign them.
            _cellTypeGeneralText = new TableValue(string.Empty, MainFont.FontFamily.Name, MainFont.Size);
            _channelCell = new CellTypeChannelLabel(true);
            _headerTextCellType = new TextCellType();
            var columnLabels = GetColumnLabels();
            ColumnHeader.RowCount = 1;
            // The sheet starts with one column per label; UpdateValues then changes this to the
            // data's column count if the two differ.
            ColumnCount = columnLabels.Length;
            InitializeColumns();
            UpdateValues();
        }

        protected override void Dispose(bool disposing)
        {
            _cellTypeGeneralText?.Dispose();
            _cellTypeGeneralText = null;
            _channelCell?.Dispose();
            _channelCell = null;
            _headerTextCellType?.Dispose();
            _headerTextCellType = null;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Allows subclasses to provide a cell type for each column.
        /// </summary>
        /// <param name="col">Column number of sheet in which to get column's cell type.</param>
        /// <returns>The cell type.</returns>
        protected virtual ICellType GetCellType(int col)
        {
            // Unless a subclass overrides this, every column shares this one instance.
            return _cellTypeGeneralText;
        }

        /// <summary>
        /// Allows subclasses to determine if a cell should be editable.
        /// </summary>
        /// <param name="col">Column number of sheet in which to determine if cell is editable.</param>
        /// <returns>True if cell is editable.</returns>
        protected virtual bool IsCellLocked(int col)
        {
            // By default every column is read-only.
            return true;
        }

        internal override void UpdateColumnWidths()
        {
            // Sizing happens only inside a DataGridWindow. A Graphics is created from the parent
            // for text measurement and is disposed straight after.
            if (parent is DataGridWindow)
            {
                using (var g = parent.CreateGraphics())
                {
                    SetRowHeightAndColumnWidth(g);
                }
            }
        }

        /// <summary>
        /// True only while UpdateValues holds its Blocker, so handlers can skip cell changes caused
        /// by loading values.
        /// </summary>
        protected bool IsUpdating => Blocker.IsBlocked(UpdatingValues);

        protected internal override void UpdateValues()
        {
            using (new Blocker(UpdatingValues))
            {
                // The first array dimension gives the rows and the second gives the columns; a
                // null array clears all rows.
                var values = Result.GetGridData(0, -1, VerticalAxis.Left);
                if (values != null)
                {
                    RowCount = values.GetLength(0);

                    // initialize columns?
                    int columns = values.GetLength(1);
                    // A zero-column array never forces a rebuild by count. Example: 3 columns
                    // shown and 5 in the data set the flag, and the loop below then does not run.
                    var recreateColumns = columns != ColumnCount && columns > 0;
                    var columnLabels = GetColumnLabels();
                    // Compares the header text with the current labels and stops at the first
                    // mismatch; channel headers are not compared.
                    for (int i = 0; i < Math.Min(columnLabels.Length, ColumnCount) && !recreateColumns; i++)
                    {
                        var cell = ColumnHeader.Cells.Get(0, i);
                        recreateColumns |= String.Compare(cell.Text, columnLabels[i], StringComparison.InvariantCulture) != 0;
                    }
                    if (recreateColumns)
                    {
                        // ColumnCount must be set first, because InitializeColumns lays out
                        // exactly ColumnCount columns.
                        ColumnCount = columns;
                        InitializeColumns();
                    }

                    // set cell values
                    SetArray(0, 0, values);
                }
                else
                {
                    // no values
                    RowCount = 0;
                }

                // Runs after the values are set, because widths and heights are measured from the
                // cell contents.
                UpdateColumnWidths();
            }
        }

        string[] GetColumnLabels()
        {
            // Falls back to a single resource label when the result's labels are null or empty, so
            // there is always at least one label column.
            return Result.ColumnLabels != null && Result.ColumnLabels.Length > 0 ? Result.ColumnLabels : new[] { UserModelResources.Data };
        }

        protected virtual void InitializeFirstColumnHeaderRow()
        {
            var columnLabels = GetColumnLabels();
            ColumnHeader.Columns.Count = ColumnCount;

            //Set the first row's values from the column labels
            for (int i = 0; i < Math.Min(ColumnCount, columnLabels.Length); i++)
            {
                var value = columnLabels[i];
                var cell = ColumnHeader.Cells.Get(0, i);
                cell.Value = value;
                cell.CellType = _headerTextCellType;
            }

            // Columns past the labels get channel headers numbered from 0. Example: 2 labels and 5
            // columns give columns 2, 3 and 4 the channels 0, 1 and 2.
            int j = 0;
            for (int i = columnLabels.Length; i < ColumnCount; i++)
            {
                var graphChannel = new GraphChannel(new Om.Common.DataChannelInfo(j), null);
                var cell = ColumnHeader.Cells.Get(0, i);
                cell.Value = graphChannel;
                cell.CellType = _channelCell;
                j++;
            }

            // the label columns are frozen
            FrozenColumnCount = columnLabels.Length;
        }

        /// <summary>
        /// Builds the header row first, then sets alignment, lock state, resizability and cell type
        /// for each column through the virtual hooks.
        /// </summary>
        public override void InitializeColumns()
        {
            InitializeFirstColumnHeaderRow();

            // set attributes for each column
            for (int col = 0; col < ColumnCount; col++)
            {
                Columns[col].HorizontalAlignment = CellHorizontalAlignment.Left;
                Columns[col].Locked = IsCellLocked(col);
                Columns[col].Resizable = true;
                Columns[col].CellType = GetCellType(col);
            }
        }

        /// <summary>
        /// Scales the font so the table fits into width by height, and returns true when it changed
        /// the font or the sizes. The current size comes from column 0's ScalingFontCellStyle if it
        /// has one, otherwise from the parent's font.
        /// </summary>
        public bool AdjustFontSize(System.Drawing.Graphics g, int width, int height)
        {
            if (RowCount > 0)
            {
                var cellType = Columns[0].CellType as ScalingFontCellStyle;
                // With neither a scaling cell type nor a parent there is no font to scale.
                if (cellType == null && parent == null)
                {
                    return false;
                }
                // Height available to each data row once the header is taken away.
                float max = (height - ColumnHeader.Rows[0].Height) / RowCount;
                var columnWidths = new float[ColumnCount];
                // Row height starts at the header height and grows to the tallest preferred cell
                // size.
                float rowHeight = ColumnHeader.Rows[0].Height;
                float originalWidth = 0;
                for (int i = 0; i < columnWidths.Length; i++)
                {
                    originalWidth += Columns[i].Width;
                    var cell = Columns[i].CellType;
                    for (int j = 0; j < RowCount; j++)
                    {
                        Size size;
                        if (cell == null)
                        {
                            size = GetPreferredCellSize(j, i);
                        }
                        else
                        {
                            var c = Cells[j, i];
                            size = ((IRenderer)cell).GetPreferredSize(g, Size.Empty, appearance, c.Value, 100);
                        }
                        columnWidths[i] = Math.Max(size.Width, columnWidths[i]);
                        rowHeight = Math.Max(size.Height, rowHeight);
                    }
                    var headerCell = ColumnHeader.Cells[0, i];
                    // A channel header can be wider than its data, so its measured label width
                    // also counts.
                    if (headerCell.CellType is CellTypeChannelLabel channelHeader)
                    {
                        // figure out the needed column width based on the graphChannel label
                        float width2 = (channelHeader.MeasureSize(g, headerCell.Value as GraphChannel, parent.Font)).Width;
                        columnWidths[i] = Math.Max(columnWidths[i], width2);
                    }
                }

                var scalar = columnWidths.Sum();
                var heightScalar = max / rowHeight;
                var widthScalar = width / scalar;
                // The tighter fit wins. Example: a height ratio of 0.5 and a width ratio of 1.5
                // give 0.5, and a 12-point font becomes the floor of max(6, 9.25), which is 9.
                var ratio = Math.Min(heightScalar, widthScalar);
                var originalFontSize = cellType?.FontSize ?? parent.Font.Size;
                var newFontSize = (float)Math.Floor(Math.Max(originalFontSize * ratio, 9.25f));

                // Acts when the font size moved or the measured widths differ from the current
                // column widths; otherwise nothing changes and the method returns false.
                if(newFontSize != originalFontSize || columnWidths.Sum() != originalWidth)
                {
                    for (int i = 0; i < Columns.Count; i++)
                    {
                        var cell = Columns[i].CellType;
                        cellType = cell as ScalingFontCellStyle;
                        if (cellType != null)
                        {
                            cellType.FontSize = newFontSize;
                        }
                        else
                        {
                            // A column without a scaling cell type sets the parent's font instead,
                            // once for each such column.
                            parent.SetFontSize(newFontSize);
                        }
                    }
                    // Sizes are measured again with the new font.
                    SetRowHeightAndColumnWidth(g);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gives each column, data and header alike, the largest of its cells' widths, its
        /// preferred column width and any channel label width rounded up. Every row gets the same
        /// height: the tallest cell found in any column.
        /// </summary>
        private void SetRowHeightAndColumnWidth(System.Drawing.Graphics g)
        {
            var columnWidths = new float[ColumnCount];
            // Unlike AdjustFontSize, the height starts at 0, so the header height is not counted.
            float rowHeight = 0;
            for (int i = 0; i < columnWidths.Length; i++)
            {
                var width1 = GetPreferredColumnWidth(i, false, forceColumnHeaderAsTextWidth: false, forceRowHeaderAsTextWidth: false);
                var cell = Columns[i].CellType;
                for (int j = 0; j < RowCount; j++)
                {
                    var c = Cells[j, i];
                    Size size = cell != null ? ((IRenderer)cell).GetPreferredSize(g, Size.Empty, appearance, c.Value, 100) : GetPreferredCellSize(j, i);
                    columnWidths[i] = Math.Max(columnWidths[i], size.Width);
                    rowHeight = Math.Max(rowHeight, size.Height);
                }
                columnWidths[i] = Math.Max(columnWidths[i], width1);


                var headerCell = ColumnHeader.Cells[0, i];
                if (headerCell.CellType is CellTypeChannelLabel channelHeader)
                {
                    // figure out the needed column width based on the longest channel label
                    float width2 = (float)Math.Ceiling((channelHeader.MeasureSize(g, headerCell.Value as GraphChannel, parent.Font)).Width);
                    columnWidths[i] = Math.Max(columnWidths[i], width2);
                }
            }
            
            for (int i = 0; i < columnWidths.Length; i++)
            {
                Columns[i].Width = columnWidths[i];
                ColumnHeader.Columns[i].Width = columnWidths[i];
            }
            for (int i = 0; i < RowCount; i++)
            {
                Rows[i].Height = rowHeight;
            }
        }


        /// <summary>
        /// Paints column by column from the top-left corner: the header cell first, then each data
        /// row below it, moving x right by the column width rounded up.
        /// </summary>
        public void DrawImage(System.Drawing.Graphics gr, int width, int height)
        {
            int x = 0;
            StyleInfo headerStyle = ColumnHeader.DefaultStyle;
            for (int col = 0; col < ColumnCount; col++)
            {
                int colWidth = (int)Math.Ceiling(ColumnHeader.Columns[col].Width);
                RectangleF rect = new RectangleF(x, 0, colWidth, ColumnHeader.Rows[0].Height);
                using (var headerBrush = new SolidBrush(headerStyle.BackColor))
                {
                    // White goes under the header colour, so a partly transparent back colour
                    // shows over white.
                    gr.FillRectangle(Brushes.White, rect);
                    gr.FillRectangle(headerBrush, rect);
                    gr.DrawRectangle(Pens.Black, rect.X, rect.Y, rect.Width, rect.Height);
                    gr.DrawString(ColumnHeader.Cells[0, col].Text, Utility.LegendItemFont, SystemBrushes.WindowText, rect, Utility.CenterCenterFormat);
                }
                // Data rows start below the header, and each row's height is rounded up to whole
                // pixels.
                int y = (int)Math.Ceiling(rect.Height);
                for (int row = 0; row < RowCount; row++)
                {
                    var cell = Cells[row, col];
                    int rowHeight = (int)Math.Ceiling(Rows[row].Height);

                    var cellRect = new Rectangle(x, y, colWidth, rowHeight);
                    //Respect grid's background, but odd rows have a slightly different color
                    gr.FillRectangle(Brushes.White, cellRect);
                    // Odd rows get the alternation brush laid over white.
                    if (row % 2 != 0)
                    {
                        gr.FillRectangle(AP_ALTERNATION_GRIDBRUSH, cellRect);
                    }
                    // A scaling cell type draws its own content; any other cell draws its text in
                    // the cell's font, or the parent's font if the cell has none.
                    if (Columns[col].CellType is ScalingFontCellStyle scalingCellType)
                    {
                        scalingCellType.DrawCell(gr, cellRect, cell.Value);
                    }
                    else
                    {
                        gr.DrawString(cell.Text, cell.Font ?? parent.Font, SystemBrushes.WindowText, cellRect);
                    }
                    gr.DrawRectangle(Pens.Black, cellRect);
                    y += rowHeight;
                }
                x += colWidth;
            }
        }
    }
}
