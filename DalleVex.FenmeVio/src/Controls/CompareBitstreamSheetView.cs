/*
 * Displays a compare-bitstream result as a two-column field/value grid. Initialize stores the
 * result, then labels and configures the columns. UpdateValues reads a string grid from the
 * result, sizes the rows to it, and writes it from the top-left cell. It then marks the value cell
 * of the error row in dark red when an error frame is set, and fits each column to its content.
 */
using System.Drawing;
using System.Linq;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Results;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace DalleVex.FenmeVio.Controls
{
    class CompareBitstreamSheetView : APSheetView
    {

        public CompareBitstreamSheetView()
        {
            Columns.Count = 2;
            Columns[0].HorizontalAlignment = CellHorizontalAlignment.Left;
            Columns[1].HorizontalAlignment = CellHorizontalAlignment.Left;
            Rows.Count = 10;

        }



        /// <summary>
        /// The cast throws InvalidCastException if the sheet was initialized with a different
        /// result type.
        /// </summary>
        public new CompareBitstreamResult Result
        {
            get { return (CompareBitstreamResult)base.Result; }
        }

        public override void Initialize(UserModel.Results.ResultBase baseResult)
        {
            base.Initialize(baseResult);
            InitializeColumns();
        }

        internal override void UpdateColumnWidths()
        {
            foreach (FarPoint.Win.Spread.Column c in Columns)
            {
                c.Width = c.GetPreferredWidth();
            }
        }
        protected internal override void UpdateValues()
        {
            string[,] data = Result.GetGridData(true, true);
            // GetUpperBound(0) + 1 gives the length of the first dimension; a 5x2 grid has upper
            // bound 4, so 5 rows.
            InitializeRows(data.GetUpperBound(0) + 1);
            int row = 0;
            int col = 0;
            SetArray(row, col, data);
            // The data retrieved from the result is being put into the sheet.
            if (Result.Error.ErrorFrame >= 0)
            {
                Cells[Result.ErrorRowIndex, 1].BackColor = Color.DarkRed;
                Cells[Result.ErrorRowIndex, 1].ForeColor = Color.White;
            }
            else
            {
                // Resetting to Color.Empty clears a red highlight left by an earlier update, when
                // the error frame was set.
                Cells[Result.ErrorRowIndex, 1].BackColor = Color.Empty;
                Cells[Result.ErrorRowIndex, 1].ForeColor = Color.Empty;
            }
            UpdateColumnWidths();
        }

        public override void InitializeColumns()
        {
            Columns.Count = 2;
            ColumnHeader.Columns[0].Label = UserModelResources.ColumnHeader_Field;
            Columns[0].Locked = true;
            ColumnHeader.Columns[1].Label = UserModelResources.ColumnHeader_Value;
            Columns[0].Locked = true;
            Columns[0].Resizable = true;
            Columns[1].Resizable = true;
            UpdateColumnWidths();
        }
        private void InitializeRows(int rowCount)
        {
            RowHeader.Visible = true;
            Rows.Count = rowCount;
        }
        public void DrawReportImage(Graphics gr, Rectangle frame)
        {
        }
    }
}
