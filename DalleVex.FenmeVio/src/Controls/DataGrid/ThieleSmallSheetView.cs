/*
 * Lays out Thiele-Small parameters as a data table: column 0 holds the symbols, one column per
 * driver holds the values, and the last two columns hold the lower and upper limits. Only the
 * limit columns can be edited. Each edit goes to the result as a limit for the parameter shown in
 * column 0 of the same row.
 */
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Results;
using static DalleVex.Common.Controls.APSpread;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace DalleVex.FenmeVio.Controls.DataGrid
{
    class ThieleSmallSheetView : DataTableSheetView
    {
        readonly CellTypeThieleSmallSymbol _cellSymbol;
        readonly CellTypeThieleSmallLimit _cellLower, _cellUpper;
        readonly CellTypeThieleSmallValue _cellValue;

        public ThieleSmallSheetView() : base()
        {
            // Each cell type is created once and shared by all cells of its kind; Dispose releases
            // them.
            _cellSymbol = new CellTypeThieleSmallSymbol("Georgia", 12);
            _cellLower = new CellTypeThieleSmallLimit(false, "Georgia", 12);
            _cellUpper = new CellTypeThieleSmallLimit(true, "Georgia", 12);
            _cellValue = new CellTypeThieleSmallValue("Georgia", 12);

            // Stays subscribed for the view's lifetime so that limit edits reach the result.
            CellChanged += OnCellChanged;
        }

        protected override ICellType GetCellType(int col)
        {
            // Example: 2 drivers give 5 columns: 0 is the symbol, 1 and 2 are values, 3 is the
            // lower limit and 4 is the upper limit.
            if (col == 0)
            {
                return _cellSymbol;
            }
            else if (col == ColumnCount - 2)
            {
                return _cellLower;
            }
            else if (col == ColumnCount - 1)
            {
                return _cellUpper;
            }
            return _cellValue;
        }

        protected override bool IsCellLocked(int col)
        {
            // Only the last two columns, the limits, are editable.
            return col < ColumnCount - 2;
        }

        private void OnCellChanged(object sender, SheetViewEventArgs e)
        {
            // Ignores changes made while UpdateValues loads data and changes in locked columns.
            if (IsUpdating || e.RowCount < 0 || IsCellLocked(e.Column))
            {
                return;
            }

            // get value
            var dataCell = Cells[e.Row, e.Column];
            var dataString = dataCell.Text;
            // The last column holds the upper limit and the one before it holds the lower limit.
            bool upper = e.Column == ColumnCount - 1;
            var parameterCell = Cells[e.Row, 0];
            // Rows whose first cell holds no ThieleSmallDatum are skipped; the text is passed on
            // unparsed.
            if (parameterCell.Value is ThieleSmallDatum td)
            {
                // set limit value
                Result.SetLimitValue(td.Parameter, upper, dataString);
            }
        }

        /// <summary>
        /// Throws InvalidCastException if the result is not a ThieleSmallResult.
        /// </summary>
        public new ThieleSmallResult Result => (ThieleSmallResult)base.Result;

        public override void InitializeColumns()
        {
            // The count always comes from the driver data and replaces any count set by the
            // caller, such as UpdateValues.
            ColumnCount = Result.DriverData.Count + 3;
            ColumnHeader.Columns.Count = ColumnCount;

            // first header cell contains symbols and names
            int col = 0;
            // The loop below moves to the next column before setting each driver header.
            ColumnHeader.Cells[0, col].CellType = _cellSymbol;
            foreach (var data in Result.DriverData)
            {
                var cell = ColumnHeader.Cells[0, ++col];
                cell.Text = data.Name;
                cell.CellType = _cellValue;
            }
            ColumnHeader.Cells[0, ColumnCount - 2].CellType = _cellLower;
            ColumnHeader.Cells[0, ColumnCount - 1].CellType = _cellUpper;

            // do rest
            base.InitializeColumns();
            // Set after the base call, which freezes the label columns, so that only the symbol
            // column stays frozen.
            FrozenColumnCount = 1;
        }

        protected override void Dispose(bool disposing)
        {
            _cellSymbol.Dispose();
            _cellValue.Dispose();
            _cellLower.Dispose();
            _cellUpper.Dispose();
            base.Dispose(disposing);
        }
    }
}
