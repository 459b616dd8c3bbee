/*
 * Formats meter readings as six-digit uppercase hexadecimal strings, one per reading.
 */
using DalleVex.FenmeVio.UserModel.Data;

namespace DalleVex.FenmeVio.Controls
{
    internal class BitsMeterSheetView : MeterSheetView
    {
        protected override string[] FormatMeterReadingValues(MeterValues meterValues, string unit)
        {
            var values = meterValues.GetValues(unit);
            var formattedValues = new string[meterValues.Count];
            for (var i = 0; i < formattedValues.Length; i++)
            {
                // A NaN reading fails the self-comparison and shows as "----"; others are
                // truncated to int, so 255.7 becomes "0000FF".
                formattedValues[i] = values[i] == values[i] ? ((int) values[i]).ToString("X6") : "----";
            }
            return formattedValues;
        }
    }
}
