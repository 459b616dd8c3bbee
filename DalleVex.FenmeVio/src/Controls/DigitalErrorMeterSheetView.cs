using DalleVex.FenmeVio.UserModel.Data;
using DalleVex.API;
using static DalleVex.Common.Controls.APSpread;
using System.Diagnostics.CodeAnalysis;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary>Spread object used for <see cref="DalleVex.FenmeVio.UserModel.Results.DigitalErrorMeterResult"/>.</summary>
    [FilterCandidate(ElementWrapperUserModel.DigitalErrorMeterResultsDisplayType, TelviRixOperatingMode.FenmeVio_DigitalAnalog)]
    internal class DigitalErrorMeterSheetView : MeterSheetView
    {
        /// <summary>Cell type that displays the number of bits.</summary>
        private CellTypeNumberOfBits _digitalErrorCellType;

        /// <summary>Constructor</summary>
        public DigitalErrorMeterSheetView()
        {
            // Column 0 keeps the channel label; every reading column from 1 on shows a bit count,
            // so all of them share this one cell type instance.
            _digitalErrorCellType = new CellTypeNumberOfBits();
            for (int i = 1; i < ColumnCount; i++)
            {
                Columns[i].CellType = _digitalErrorCellType;
            }
        }

        /// <summary>Formats the <paramref name="meterValues"/> with the given <paramref name="unit"/>.</summary>
        /// <param name="meterValues"> Values to be formatted.</param>
        /// <param name="unit">Unit used in the formatting.</param>
        /// <returns>Formatted values.</returns>
        protected override string[] FormatMeterReadingValues(MeterValues meterValues, string unit)
        {
            var doubleVals = meterValues.GetValues(unit);
            var meterValueStr = new string[doubleVals.Length];
            for (int i = 0; i < meterValueStr.Length; i++)
            {
                // A value that is not equal to itself is NaN, shown as "----"; other values use
                // two-digit scientific notation, e.g. 1234 becomes "1.23E+003".
                meterValueStr[i] = (doubleVals[i] != doubleVals[i]) ? "----" : doubleVals[i].ToString("E2");
            }
            return meterValueStr;
        }

        /// <summary> Disposes resources.</summary>
        /// <param name="disposing">Indicates whether to dispose manage resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The shared cell type is released before the base class disposes the sheet, and set
            // to null so a second Dispose call does nothing.
            _digitalErrorCellType?.Dispose();
            _digitalErrorCellType = null;
            base.Dispose(disposing);
        }
    }
}
