/*
 * Writes the sheets of a spreadsheet into one MAT-file stream, each sheet as a named cell array.
 * The sheet's Tag picks how its cells are read, and the cells are added column by column to a
 * buffer that is then wrapped with a row and column count. Summary and user-input sheets are
 * skipped. An unknown tag throws before anything reaches the stream, because the file is built in
 * memory and written once at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using static DalleVex.Core.MatWriter;
using DalleVex.Core.Services;

namespace DalleVex.FenmeVio.UserModel.Data
{
    class MatlabWriter
    {
        /// <summary>
        /// Counts repeats per sanitized name, so sheets named Data, Data, Data become Data, Data1,
        /// Data2. It is never cleared, so names also stay distinct across calls on one instance.
        /// </summary>
        private readonly Dictionary<string, int> _dupList = new Dictionary<string, int>();

        public void ExportData(FileStream writer, FakeSpreadsheet spread)
        {
            var final = MakeMatHeader();

            foreach (var sheet in spread.Sheets)
            {
                var type = (ExportSheetType)sheet.Tag;
                var data = new ByteWriter();
                int rowCount;
                int colCount;

                switch (type)
                {
                    case ExportSheetType.ThieleSmall:
                        {
                            // Only rows from index 2 with a value in column 1 count. Their names
                            // go in first as column one, then their values as column two, since
                            // cells are stored column by column.
                            rowCount = 0;
                            colCount = 2;
                            for (var i = 2; i < sheet.NonEmptyRowCount; i++)
                            {
                                if (sheet.Cells[i, 1].Value != null)
                                {
                                    data.Add(MakeCharArray(null, sheet.Cells[i, 0].Text));
                                    rowCount++;
                                }
                            }
                            for (var i = 2; i < sheet.NonEmptyRowCount; i++)
                            {
                                var item = sheet.Cells[i, 1].Value;
                                if (item != null) { data.Add(MakeNumericArray(null, new[] { (double)item })); }
                            }
                            break;
                        }
                    case ExportSheetType.MeterData:
                        {
                            // One row for row 2 plus one for each row from 3 on: with
                            // NonEmptyRowCount 5, rows 2 to 4 give rowCount 3.
                            rowCount = sheet.NonEmptyRowCount - 2;
                            colCount = 2;
                            // Column one starts with an empty 0 x 0 array in the row-2 slot, then
                            // the names of rows 3 on. Column two starts with the text of cell
                            // [2,1], then the values.
                            data.Add(MakeNumericArray(null, null));
                            for (var i = 3; i < sheet.NonEmptyRowCount; i++)
                            {
                                data.Add(MakeCharArray(null, sheet.Cells[i, 0].Text));
                            }
                            data.Add(MakeCharArray(null, sheet.Cells[2, 1].Text));
                            for (var i = 3; i < sheet.NonEmptyRowCount; i++)
                            {
                                var cell = sheet.Cells[i, 1].Value;
                                // A blank cell becomes an empty array instead of being left out,
                                // so each later value stays in its own row.
                                data.Add(MakeNumericArray(null, cell == null || string.IsNullOrEmpty(cell.ToString()) ? null as double[] : new[] { (double)cell }));
                            }
                            break;
                        }
                    case ExportSheetType.Text:
                        {
                            // The row count and the loop both use NonEmptyRowCount. The
                            // row count is clamped at zero so a sheet with fewer than two rows
                            // does not give a negative dimension.
                            rowCount = Math.Max(0, sheet.NonEmptyRowCount - 2);
                            colCount = sheet.ColumnCount;
                            // Columns run in the outer loop, matching the column-major order of
                            // MAT cell data.
                            for (var i = 0; i < colCount; i++)
                            {
                                for (var j = 2; j < sheet.NonEmptyRowCount; j++)
                                {
                                    data.Add(MakeCharArray(null, sheet.Cells[j, i].Text));
                                }
                            }
                            break;
                        }
                    case ExportSheetType.XyData:
                        {
                            // Each column gives four cells: three label rows, then all of its
                            // values from row 4 on as one array.
                            rowCount = 4;
                            colCount = sheet.NonEmptyColumnCount;

                            for (var i = 0; i < colCount; i++)
                            {
                                for (var j = 1; j <= 3; j++)
                                {
                                    // Column 1 takes its first label from row 0 instead of row 1.
                                    if (i == 1 && j == 1)
                                    {
                                        data.Add(MakeCharArray(null, sheet.Cells[0, 1].Text));
                                    }
                                    else
                                    {
                                        data.Add(MakeCharArray(null, sheet.Cells[j, i].Text));
                                    }
                                }
                                var vals = new double[sheet.NonEmptyRowCount - 4];
                                // Records whether any cell in the column held a value. Blank cells
                                // inside stay 0, so rows 4 to 7 with only row 5 filled give [0, v,
                                // 0, 0]. A column with no values gives an empty array.
                                var valOrder = false;
                                for (var j = 0; j < sheet.NonEmptyRowCount - 4; j++)
                                {
                                    var cell = sheet.Cells[j + 4, i].Value;
                                    if (cell != null && !string.IsNullOrEmpty(cell.ToString()))
                                    {
                                        vals[j] = (double)cell;
                                        valOrder = true;
                                    }
                                }
                                data.Add(MakeNumericArray(null, valOrder ? vals : null));
                            }
                            break;
                        }
                    case ExportSheetType.Summary:
                    case ExportSheetType.UserInputs:
                        // Summary sheets (and the user inputs beside them) are not exported and do not reserve a variable name.
                        continue;
                    default:
                        throw new ArgumentOutOfRangeException(type.ToString());
                }

                var name = SanitizeVariableName(sheet.SheetName);
                if (_dupList.ContainsKey(name))
                {
                    name += ++_dupList[name];
                }
                else
                {
                    _dupList.Add(name, 0);
                }

                // The number of cells in data must equal rowCount times colCount, the dimensions
                // this cell array declares.
                final.Add(MakeCellArray(name, rowCount, colCount, data));
            }

            // ToArray is a property that copies the buffer, and Size is its length, so the whole
            // file goes out in one write.
            writer.Write(final.ToArray, 0, final.Size);
        }
    }
}
