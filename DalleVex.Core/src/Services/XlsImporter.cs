/*
 * Opens the workbook read-only while letting others read it too, and lets ExcelDataReader detect
 * its format from the stream. Each pass of the outer loop reads one worksheet row by row and
 * stores only non-null cells. NextResult then moves to the next sheet until none is left.
 */
using System.Collections.Generic;
using System.IO;
using ExcelDataReader;

namespace DalleVex.Core.Services
{
    /// <summary>Reads the sheets of an Excel workbook (.xls or .xlsx) into sheets of values.</summary>
    public static class XlsImporter
    {
        /// <summary>One sheet per worksheet, named as in the workbook, holding the cells' values.</summary>
        public static List<FakeSpreadsheet.SheetView> OpenExcelFile(string fileName)
        {
            var sheets = new List<FakeSpreadsheet.SheetView>();
            using (Stream stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    // ColumnCount is taken from the field count at the start of each sheet, and
                    // rows are numbered from 0 for each sheet.
                    var sheet = new FakeSpreadsheet.SheetView(reader.Name) { ColumnCount = reader.FieldCount };
                    int row = 0;
                    while (reader.Read())
                    {
                        for (int column = 0; column < reader.FieldCount; column++)
                        {
                            object value = reader.GetValue(column);
                            if (value != null)
                            {
                                sheet.Cells[row, column].Value = value;
                            }
                        }
                        row++;
                    }
                    // Every row read counts here, empty ones included.
                    sheet.RowCount = row;
                    sheets.Add(sheet);
                }
                while (reader.NextResult());
            }
            return sheets;
        }
    }
}
