using DalleVex.API;
using static DalleVex.Common.Controls.APSpread;
using System.Diagnostics.CodeAnalysis;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary>Spread object used for <see cref="DalleVex.FenmeVio.UserModel.Results.DigitalErrorResult"/>.</summary>
    [FilterCandidate(ElementWrapperUserModel.DigitalErrorResultsDisplayType, TelviRixOperatingMode.FenmeVio_DigitalAnalog)]
    internal class DigitalErrorSheetView : BatchSheetView
    {
        /// <summary>Cell type that displays the number of bits.</summary>
        private CellTypeNumberOfBits _digitalErrorCellType;

        /// <summary> Default Constructor creates CellTypeNumberOfBits </summary>
        public DigitalErrorSheetView()
        {
            _digitalErrorCellType = new CellTypeNumberOfBits();
        }

        /// <summary> Initializes the columns contained within the Spread sheet.</summary>
        public override void InitializeColumns()
        {
            // First, do base class work of initializing the columns.
            base.InitializeColumns();

            // Modify every other column to have CellTypeNumberOfBits
            for (int i = 1; i < ColumnCount; /* modified inside! */)
            {
                // Odd columns (1, 3, 5, ...) get the bit-count cell type; even columns keep the
                // type the base class set, so GetCellText below depends on this layout.
                Columns[i].CellType = _digitalErrorCellType;
                i = i + 2; // increment by 2!
            }
        }

        /// <summary>
        /// Get the text for a given cell when we have an index.
        /// </summary>
        /// <param name="row">Row index.</param>
        /// <param name="col">Column index.</param>
        /// <returns>String displayed in a spreadsheet cell</returns>
        protected override string GetCellText(int row, int col)
        {
            // If our col is an odd index, return the string currently stored in the table without
            // further processing.
            // We know this string is number of bits since on odd columns we set CellTypeNumberOfBits.
            if (col % 2 != 0)
                return Cells[row, col].Text;

            return base.GetCellText(row, col); //We are in col % 2 == 0 ,base class will do the right thing.
        }

        /// <summary> Disposes resources.</summary>
        /// <param name="disposing">Indicates whether to dispose manage resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Released here because the columns only share this instance, and nulled so a repeated
            // Dispose is harmless.
            _digitalErrorCellType?.Dispose();
            _digitalErrorCellType = null;
            base.Dispose(disposing);
        }
    }
}
