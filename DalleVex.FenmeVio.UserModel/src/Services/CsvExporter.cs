/*
 * Writes bench data to CSV files in three ways. CsvExportData saves a set of sheets through a
 * temporary FakeSpreadsheet. CsvMergeExportData either does the same with channel-filtered sheets,
 * or appends rows to an existing file by rebuilding it through a temp file. CsvExport writes rows
 * from an enumerator as separator-joined lines. The two methods that build lines themselves take
 * the separator from the current UI culture.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Globalization;
using System.IO;
using DalleVex.FenmeVio.UserModel.Data;
using DalleVex.Core;
using DalleVex.Core.Services;

namespace DalleVex.FenmeVio.UserModel.Services
{
    static class CsvExporter
    {
        public static void CsvMergeExportData(FakeSpreadsheet spread, string fileName, bool append, bool appendYOnly, string headerVariable)
        {
            // The largest ColumnCount over all sheets; for example, sheets of 3 and 5 columns give
            // 5. It is passed to MakeLegalCsvRow for every appended row.
            int longestRowNumbChannels = 0;
            var channelSheets = new List<FakeSpreadsheet.SheetView>();
            foreach (FakeSpreadsheet.SheetView sheet in spread.Sheets)
            {
                longestRowNumbChannels = Math.Max(longestRowNumbChannels, sheet.ColumnCount);

                channelSheets.AddRange(DataExportHelper2.FilterChannels(sheet, false, false, new List<string>(),
                    headerVariable, append));
            }
            // Appending to a file that does not exist yet falls back to a fresh write, the same as
            // append being false.
            if (!append || !File.Exists(fileName))
            {
                CsvExportData(fileName, channelSheets, false);
            }
            else
            {
                // The existing file is copied into a temp file, new rows are added after it, and
                // only then is the original deleted and replaced. If anything throws before the
                // delete, the original stays as it was.
                var tempFile = Path.GetTempFileName();

                using (var sr = new StreamReader(fileName))
                {
                    using (var sw = new StreamWriter(tempFile, false))
                    {
                        // ReadLine and WriteLine rewrite each copied line with the platform
                        // newline, and a last line that had none gains one.
                        while (!sr.EndOfStream)
                        {
                            var line = sr.ReadLine();
                            sw.WriteLine(line);
                        }

                        foreach (FakeSpreadsheet.SheetView sheet in spread.Sheets)
                        {
                            int totalRows = sheet.NonEmptyRowCount;
                            int columns = sheet.NonEmptyColumnCount;
                            for (int i = 0; i < totalRows; i++)
                            {
                                // GetArray takes a single row, starting at column 0 and
                                // NonEmptyColumnCount wide, as a two-dimensional array.
                                sw.WriteLine(CoreUtils.MakeLegalCsvRow((object[,]) sheet.GetArray(i, 0, 1, columns),
                                    CultureUtils.GetListSeparator(CultureInfo.CurrentUICulture),
                                    longestRowNumbChannels));

                            }

                            // A blank line follows every sheet, which separates one appended sheet
                            // from the next.
                            sw.WriteLine();
                        }
                    }
                }


                File.Delete(fileName);

                File.Move(tempFile, fileName);
            }
        }

        public static void CsvExportData(string fileName, IEnumerable<FakeSpreadsheet.SheetView> sheets, bool mergeFile)
        {
            using (FakeSpreadsheet spread = new FakeSpreadsheet())
            {
                spread.Sheets.AddRange(sheets);
                spread.SaveCsv(fileName, mergeFile);
            }
        }

        /// <summary>
        /// Export data to CSV
        /// </summary>
        /// <param name="filename">The filename to export to.</param>
        /// <param name="rowEnumerator">Enumerator across the set of lines (rows) to export.</param>
        /// <param name="maxColumns">The longest row in the file being exported</param>
        /// <param name="mergeFile">True if appending to an existing file.</param>
        public static void CsvExport(string filename, IEnumerator<IList> rowEnumerator, int maxColumns, bool mergeFile)
        {
            // When mergeFile is true, rows are appended to an existing file; when false, the file
            // is overwritten or created.
            using (var writer = new StreamWriter(filename, mergeFile))
            {
                string separator = CultureUtils.GetListSeparator(CultureInfo.CurrentUICulture); //Respect UI CULTURE not current culture, because current culture will get overriden if set before results are calculated
                // Reset is called first, so an enumerator from a yield-based iterator method,
                // which throws NotSupportedException on Reset, cannot be passed in.
                rowEnumerator.Reset();
                while (rowEnumerator.MoveNext())
                {
                    IList row = rowEnumerator.Current;
                    // An empty row produces no line at all, not even a blank one.
                    if (row.Count > 0)
                    {
                        string line = "";
                        int idx = 0;
                        foreach (object o in row)
                        {
                            if (idx > 0)
                                line += separator;
                            // A null element throws NullReferenceException at ToString.
                            line += CoreUtils.MakeLegalCsvField(o.ToString(), separator);
                            idx++;
                        }
                        // Pads short rows with separators up to maxColumns; for example, 2 fields
                        // with maxColumns 4 give "a,b,,". Longer rows are neither padded nor cut.
                        for (int ix = idx; ix < maxColumns; ix++)
                        {
                            line += separator;
                        }
                        // Lines always end in CRLF here, whatever the platform.
                        line += "\r\n";
                        writer.Write(line);
                    }
                }
            }
        }
    }
}
