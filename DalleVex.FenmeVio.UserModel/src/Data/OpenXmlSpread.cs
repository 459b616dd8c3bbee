/*
 * Writes sheet views into an Open XML spreadsheet file, either as a new workbook or by merging
 * them into an existing one. SaveSpread builds a fresh workbook with a minimal stylesheet and one
 * worksheet per non-null view, and each view's Tag, read as an ExportSheetType, picks the row
 * builder: XY, meter or generic text. MergeSpread hands off to SaveSpread when not appending or
 * when the file is missing. Otherwise it reads existing sheet names and ids, then adds each
 * filtered view as a new worksheet or merges it into the same-named sheet: XY data is streamed
 * into a replacement part with new columns on the right, meter data gets rows at the end, and
 * summaries get columns or rows. Cell references such as "AB12" are built and parsed by
 * CellReference, GetColumnIndex and IncrementColumn.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using DalleVex.Core;
using DalleVex.Core.Services;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using SheetView = DalleVex.Core.Services.FakeSpreadsheet.SheetView;
using Font = DocumentFormat.OpenXml.Spreadsheet.Font;

namespace DalleVex.FenmeVio.UserModel.Data
{
    internal static class OpenXmlSpread
    {
        /// <summary>
        /// Creates or overwrites fileName with a workbook holding one worksheet per non-null view,
        /// in enumeration order; appendYOnly is passed through to the XY row builder.
        /// </summary>
        internal static void SaveSpread(IEnumerable<SheetView> sheetViews, string fileName, bool appendYOnly)
        {
            using var spreadsheet = SpreadsheetDocument.Create(fileName, SpreadsheetDocumentType.Workbook);
            var workbookPart = spreadsheet.AddWorkbookPart();
            workbookPart.Workbook = new Workbook();

            var sheets = workbookPart.Workbook.AppendChild(new Sheets());
            // Sheet ids start at 1 and advance only when a sheet is actually added, so null views
            // leave no gap in the numbering.
            var sheetNumber = 1U;
            // Must run after AddWorkbookPart, because the stylesheet is attached to
            // spreadsheet.WorkbookPart.
            CreateOpenXmlStylesSheet(spreadsheet);

            foreach (var sheetView in sheetViews)
            {
                if (sheetView != null)
                {
                    // CreateWorksheet adds and fills the worksheet part; the returned Sheet entry
                    // only links that part to the workbook once it is appended here.
                    sheets.AppendChild(CreateWorksheet(workbookPart, sheetView, sheetNumber, appendYOnly));
                    sheetNumber++;
                }
            }

            workbookPart.Workbook.Save();
            spreadsheet.Close();
        }

        /// <summary>
        /// Reparses the value's text as a number so it can be written in invariant form. The number
        /// style comes from CultureUtils.DetermineStyle for the UI culture, while separators come
        /// from the current culture. Null gives an empty string with isDouble false, and text that
        /// does not parse is returned unchanged with isDouble false.
        /// </summary>
        private static string ToInvariantString(this object o, out bool isDouble)
        {
            isDouble = false;
            if (o == null)
            {
                return string.Empty;
            }

            var s = o.ToString();
            if (double.TryParse(s, CultureUtils.DetermineStyle(CultureInfo.CurrentUICulture), CultureInfo.CurrentCulture, out var dbl))
            {
                isDouble = true;
                return dbl.ToString(CultureInfo.InvariantCulture);
            }

            return s;
        }

        /// <summary>
        /// Same conversion when the caller does not need to know whether the value was numeric.
        /// </summary>
        private static string ToInvariantString(this object o)
        {
            return o.ToInvariantString(out _);
        }

        /// <summary>
        /// Writes the spread to fileName. Without append, or when the file does not exist yet, the
        /// file is rebuilt from scratch; otherwise each filtered view either becomes a new
        /// worksheet or is merged into the existing sheet of the same name according to its type.
        /// </summary>
        internal static void MergeSpread(FakeSpreadsheet spread, string fileName, bool append, bool appendYOnly, bool sheetPerChannel, string headerVariable)
        {
            // Stays empty on the new-file path; on the append path it is filled with the
            // workbook's sheet names before FilterChannels sees it.
            var existingSheetNames = new List<string>();
            var sheetData = new List<SheetView>();

            // Both conditions lead to a full rewrite, so the existing file is only opened when
            // appending to a file that is present.
            if (!append || !File.Exists(fileName))
            {
                foreach (var sheetView in spread.Sheets)
                {
                    sheetData.AddRange(DataExportHelper2.FilterChannels(sheetView, sheetPerChannel, appendYOnly, existingSheetNames, headerVariable, append));
                }
                SaveSpread(sheetData, fileName, appendYOnly);
                return;
            }

            using var document = SpreadsheetDocument.Open(fileName, true);
            // An opened package may lack a workbook part or workbook element, so both are created
            // on demand before sheets are read.
            var workbookPart = document.WorkbookPart ?? document.AddWorkbookPart();

            if (workbookPart.Workbook == null)
            {
                workbookPart.Workbook = new Workbook();
            }

            var sheets = workbookPart.Workbook.Sheets ?? workbookPart.Workbook.AppendChild(new Sheets());

            // New sheets take ids above the highest existing one: ids 1, 2 and 5 give 6 as the
            // first new id, whatever order the sheets are listed in.
            var newSheetNumber = 0U;
            foreach (var sheet in sheets.Descendants<Sheet>())
            {
                newSheetNumber = Math.Max(newSheetNumber, sheet.SheetId.Value);
                existingSheetNames.Add(sheet.Name);
            }

            newSheetNumber++;

            foreach (var sheetView in spread.Sheets)
            {
                // Passes true for the append flag because on this path the file is always being
                // appended to.
                sheetData.AddRange(DataExportHelper2.FilterChannels(sheetView, sheetPerChannel, appendYOnly, existingSheetNames, headerVariable, true));
            }

            foreach (var sv in sheetData)
            {
                // Tag must hold an ExportSheetType; the cast fails for anything else.
                var sheetType = (ExportSheetType)sv.Tag;

                // Sheets are matched by exact name.
                var origSheet = sheets.Descendants<Sheet>().FirstOrDefault(s => s.Name == sv.SheetName);

                // Views with no matching sheet, and every Text view, are added as new worksheets,
                // so a Text view never merges into an existing sheet.
                if (origSheet == null || sheetType == ExportSheetType.Text)
                {
                    sheets.AppendChild(CreateWorksheet(workbookPart, sv, newSheetNumber, appendYOnly));
                    newSheetNumber++;
                    continue;
                }

                // The Sheet entry holds a relationship id that resolves to the worksheet part to
                // be merged.
                var worksheetPart = workbookPart.GetPartById(origSheet.Id.Value) as WorksheetPart;

                switch (sheetType)
                {
                    case ExportSheetType.Text:
                        break;
                    case ExportSheetType.XyData:
                    case ExportSheetType.ThieleSmall:
                        MergeXyData(workbookPart, worksheetPart, sv);
                        break;
                    case ExportSheetType.MeterData:
                        MergeMeterData(worksheetPart, sv);
                        break;
                    case ExportSheetType.Summary:
                    case ExportSheetType.UserInputs:
                        MergeSummary(worksheetPart, sv);
                        break;
                    default:
                        // Sheet types not listed here stop the merge with an exception.
                        throw new ArgumentOutOfRangeException();
                }
            }

            workbookPart.Workbook.Save();
            document.Close();
        }

        /// <summary>
        /// Replaces each character in InvalidExcelSheetNameChars with an underscore, so "A/B:C"
        /// becomes "A_B_C"; nothing else about the name is changed.
        /// </summary>
        private static string MakeValidSheetName(string sheetName)
        {
            var validSheetName = sheetName;
            foreach (var invalidChar in InvalidExcelSheetNameChars)
            {
                validSheetName = validSheetName.Replace(invalidChar, "_");
            }
            return validSheetName;
        }

        /// <summary>
        /// Adds an empty worksheet part, fills its rows from the view and returns the Sheet entry
        /// linking it. The entry uses the part's relationship id and the numeric id, and the caller
        /// must append it to the workbook's Sheets.
        /// </summary>
        private static Sheet CreateWorksheet(WorkbookPart workbookPart, SheetView sheetView, uint id, bool appendYOnly)
        {
            var worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
            var sheetData = new SheetData();
            worksheetPart.Worksheet = new Worksheet(sheetData);
            var sheet = new Sheet { Id = workbookPart.GetIdOfPart(worksheetPart), SheetId = id, Name = MakeValidSheetName(sheetView.SheetName) };
            AddOpenXmlRows(worksheetPart.Worksheet, sheetData, sheetView, appendYOnly);
            return sheet;
        }

        /// <summary>
        /// Fills the worksheet's rows using the builder for the view's sheet type, collecting
        /// spanned cells in a MergeCells element that is placed directly after SheetData.
        /// </summary>
        private static void AddOpenXmlRows(Worksheet workSheet, SheetData sheetData, SheetView sheetView, bool appendYOnly)
        {
            var sheetType = (ExportSheetType)sheetView.Tag;
            // A new worksheet has no MergeCells yet, so one is created and inserted after
            // SheetData, where the sheet schema puts it.
            var mergeCells = workSheet.GetFirstChild<MergeCells>();
            if (mergeCells == null)
            {
                mergeCells = new MergeCells();
                workSheet.InsertAfter(mergeCells, sheetData);
            }

            switch (sheetType)
            {

                case ExportSheetType.XyData:
                    AddRowsXy(mergeCells, sheetData, sheetView, appendYOnly);
                    break;
                case ExportSheetType.MeterData:
                    AddMeterRows(mergeCells, sheetData, sheetView);
                    break;
                case ExportSheetType.Text:
                case ExportSheetType.ThieleSmall:
                case ExportSheetType.Summary:
                case ExportSheetType.UserInputs:
                    AddGenericRows(mergeCells, sheetData, sheetView);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // Removing the element when no merges were added keeps an empty mergeCells element out
            // of the sheet.
            if (!mergeCells.HasChildren)
            {
                workSheet.RemoveChild(mergeCells);
            }

        }

        /// <summary>
        /// Writes only non-empty cell text, all as string cells, and omits rows with no text at
        /// all, so sheet row numbers follow the view's row numbers and may skip. View row 0, column
        /// 0 becomes cell A1.
        /// </summary>
        private static void AddGenericRows(MergeCells mergeCells, SheetData sheetData, SheetView sheetView)
        {
            for (var rowNum = 0; rowNum < sheetView.RowCount; rowNum++)
            {
                var containsData = false;
                var row = new Row() { RowIndex = (uint)(rowNum + 1) };
                for (var colNum = 0; colNum < sheetView.ColumnCount; colNum++)
                {
                    var cell = sheetView.Cells[rowNum, colNum];
                    var colIndex = (uint)(colNum + 1);
                    if (string.IsNullOrEmpty(cell.Text))
                    {
                        continue;
                    }

                    var cellRef = CellReference(colIndex, row.RowIndex.Value);
                    var attrs = new List<OpenXmlAttribute> { cellRef, CellValueType(CellValues.String) };
                    row.AppendChild(GetXmlCell(cell.Text, attrs.ToArray()));

                    containsData = true;

                    // A cell whose ColumnSpan exceeds 1 is also registered as a merged range
                    // starting at this cell.
                    AddMergeCell(mergeCells, cell.ColumnSpan, colIndex, row, cellRef);
                }

                if (containsData)
                {
                    sheetData.AppendChild(row);
                }
            }
        }

        /// <summary>
        /// Writes every cell, including empty ones, so each row spans the view's full column count.
        /// A value becomes a number cell only when it parses as numeric, lies at or below the
        /// header rows for meter data and is not in the first column, which stays text.
        /// </summary>
        private static void AddMeterRows(MergeCells mergeCells, SheetData sheetData, SheetView sheetView)
        {
            var numHeaderRows = DataExportHelper2.GetNumHeaderRows(ExportSheetType.MeterData);
            for (var rowNum = 0; rowNum < sheetView.RowCount; rowNum++)
            {
                var row = new Row() { RowIndex = (uint)(rowNum + 1) };
                var cellIndex = (UInt32Value)0;
                for (var colNum = 0; colNum < sheetView.ColumnCount; colNum++)
                {
                    cellIndex += 1;
                    var cell = sheetView.Cells[rowNum, colNum];

                    var value = string.Empty;
                    var dataType = CellValues.String;
                    if (cell.Value != null)
                    {
                        // Values are rewritten in invariant form even when they stay string cells.
                        value = cell.Value.ToInvariantString(out var cellIsNumeric);
                        if (rowNum >= numHeaderRows && colNum > 0 && cellIsNumeric)
                        {
                            dataType = CellValues.Number;
                        }
                    }

                    var cellRef = CellReference(cellIndex, row.RowIndex.Value);
                    var attrs = new List<OpenXmlAttribute> { cellRef, CellValueType(dataType) };
                    AddMergeCell(mergeCells, cell.ColumnSpan, cellIndex, row, cellRef);

                    row.AppendChild(GetXmlCell(value, attrs.ToArray()));
                }
                sheetData.AppendChild(row);
            }
        }

        /// <summary>
        /// Takes the view as one array and writes every row. Header rows keep the raw ToString
        /// text, and later rows become number cells when they parse as numeric. A null array writes
        /// no rows.
        /// </summary>
        private static void AddRowsXy(MergeCells mergeCells, SheetData sheetData, SheetView sheetView, bool appendYOnly)
        {
            var numHeaderRows = DataExportHelper2.GetNumHeaderRows(ExportSheetType.XyData);

            var data = sheetView.GetArray(0, 0, sheetView.RowCount, sheetView.ColumnCount);

            if (data == null)
            {
                return;
            }

            for (var rowNum = 0; rowNum < data.GetLength(0); rowNum++)
            {
                var row = new Row() { RowIndex = (uint)(rowNum + 1) };
                var cellIndex = (UInt32Value)0;
                for (var colNum = 0; colNum < data.GetLength(1); colNum++)
                {
                    var value = string.Empty;
                    var dataType = CellValues.String;
                    if (data[rowNum, colNum] != null)
                    {
                        if (rowNum < numHeaderRows)
                        {
                            value = data[rowNum, colNum].ToString();
                        }
                        else
                        {
                            value = data[rowNum, colNum].ToInvariantString(out var cellIsNumeric);
                            dataType = cellIsNumeric ? CellValues.Number : CellValues.String;
                        }
                    }

                    // cellIndex is incremented before use, so it is colNum + 1: column 0 maps to
                    // A.
                    cellIndex += 1;
                    var cellRef = CellReference(cellIndex, row.RowIndex.Value);
                    // In the second row every even view column is merged with the next one unless
                    // appendYOnly is set: colNum 0 gives A2:B2 and colNum 2 gives C2:D2.
                    if (rowNum == 1 && colNum % 2 == 0 && !appendYOnly)
                    {
                        // merge header row cells for multi-value per channel
                        AddMergeCell(mergeCells, 2, cellIndex, row, cellRef);
                    }
                    var attributes = new List<OpenXmlAttribute> { cellRef, CellValueType(dataType) };

                    row.AppendChild(GetXmlCell(value, attributes.ToArray()));
                }

                sheetData.AppendChild(row);

            }
        }

        /// <summary>
        /// Records a merged range from cellRef across span columns in the same row; a span of 1 or
        /// less adds nothing. For example span 3 at column 2 of row 5 gives "B5:D5".
        /// </summary>
        private static void AddMergeCell(MergeCells mergeCells, int span, uint colIndex,
           Row row, OpenXmlAttribute cellRef)
        {
            if (span > 1)
            {
                var mergeCellRef = CellReference((uint)(colIndex + span - 1), row.RowIndex.Value);
                mergeCells.AppendChild(new MergeCell { Reference = new StringValue(cellRef.Value + ":" + mergeCellRef.Value) });
            }
        }

        /// <summary>
        /// Appends the view's rows below the last row already in the sheet, starting at view row 3,
        /// so view rows 0 to 2 are not copied. Unlike AddMeterRows, every column may become a
        /// number cell, and a cell without a value falls back to its text.
        /// </summary>
        private static void MergeMeterData(WorksheetPart worksheetPart, SheetView sheetView)
        {
            const int startRow = 3;
            var sheetData = worksheetPart.Worksheet.GetFirstChild<SheetData>();
            // Last throws if the sheet data holds no rows.
            var lastRowIndex = sheetData.Elements<Row>().Last().RowIndex;

            for (var rowNum = startRow; rowNum < sheetView.RowCount; rowNum++)
            {
                lastRowIndex += 1;
                var row = new Row() { RowIndex = lastRowIndex };
                var cellIndex = (UInt32Value)0;
                for (var colNum = 0; colNum < sheetView.ColumnCount; colNum++)
                {
                    cellIndex += 1;
                    var cell = sheetView.Cells[rowNum, colNum];

                    var value = string.Empty;
                    var dataType = CellValues.String;
                    if (cell.Value != null)
                    {
                        value = cell.Value.ToInvariantString(out var cellIsNumeric);
                        // The numeric check comes from the same parse that produced the invariant
                        // string, so it does not depend on parsing that string again.
                        if (cellIsNumeric)
                        {
                            dataType = CellValues.Number;
                        }
                    }
                    else if (!string.IsNullOrEmpty(cell.Text))
                    {
                        value = cell.Text;
                    }

                    var attributes = new[] { CellReference(cellIndex, lastRowIndex), CellValueType(dataType) };
                    row.AppendChild(GetXmlCell(value, attributes));
                }
                sheetData.AppendChild(row);
            }
        }

        /// <summary>
        /// Converts a 1-based column index to letters in bijective base 26 and appends the row. For
        /// column 28, row 3: (28 - 1) % 26 = 1 gives 'B', then (28 - 1) / 26 = 1 gives 'A', so the
        /// result is "AB3". Column 26 gives "Z", and column 0 gives only the row number.
        /// </summary>
        public static OpenXmlAttribute CellReference(uint colIndex, uint rowIndex)
        {
            var colName = string.Empty;

            var dividend = colIndex;
            while (dividend > 0)
            {
                var modulo = (dividend - 1) % 26;
                colName = Convert.ToChar('A' + modulo) + colName;
                dividend = (dividend - modulo) / 26;
            }

            return new OpenXmlAttribute("r", null, colName + rowIndex);
        }

        /// <summary>
        /// Uses the view's first cell text as the summary name. If a cell in the sheet holds that
        /// text, ignoring case, each view row from column 1 onward is appended to the right of the
        /// matching row and the rows after it. Otherwise the view is added as new rows at the end.
        /// </summary>
        private static void MergeSummary(WorksheetPart worksheetPart, SheetView sheetView)
        {
            var sheetData = worksheetPart.Worksheet.GetFirstChild<SheetData>();

            var summaryName = sheetView.Cells[0, 0].Text;

            var existingRow = sheetData.Descendants<Cell>().FirstOrDefault(c => string.Compare(c.CellValue.Text, summaryName, StringComparison.OrdinalIgnoreCase) == 0);

            if (existingRow != null)
            {
                // The merge stops silently if the matching cell is not directly inside a row, or
                // if that row has no following row to size the new columns from.
                if (existingRow.Parent is not Row origRow)
                {
                    return;
                }

                var nextRow = origRow.NextSibling<Row>();
                if (nextRow == null)
                {
                    return;
                }

                // Ordering is by column number, so "AA2" sorts after "B2". The appended columns start
                // after the cell that sorts last in the row below the name row.
                var lastCell = nextRow.Elements<Cell>().OrderBy(c => GetColumnIndex(c.CellReference.Value)).Last().CellReference.Value;
                var numRow = (int)origRow.RowIndex.Value;
                // Each view row goes into the next sibling sheet row; when the sheet runs out of
                // rows, the remaining view rows are dropped.
                for (var rowIdx = 0; rowIdx < sheetView.NonEmptyRowCount; rowIdx++)
                {
                    if (origRow == null)
                    {
                        return;
                    }

                    // Starts one column past lastCell, on the row currently being extended.
                    var cellIndex = IncrementColumn(lastCell, numRow);
                    for (var colIdx = 1; colIdx < sheetView.NonEmptyColumnCount; colIdx++)
                    {
                        var attrs = new OpenXmlAttribute("r", null, cellIndex);
                        origRow.AppendChild(GetXmlCell(sheetView.Cells[rowIdx, colIdx].Text, new[] { attrs, CellValueType(CellValues.String) }));

                        // Passing 0 keeps the row number parsed from the previous reference, so
                        // the cells advance along the same row.
                        cellIndex = IncrementColumn(cellIndex, 0);
                    }

                    origRow = origRow.NextSibling<Row>();
                    numRow++;
                }
            }
            else
            {
                // New rows follow the last existing row, and Last throws if there is none. Empty
                // cells are skipped, but a row element is still added for every view row.
                var lastRowIndex = sheetData.Elements<Row>().Last().RowIndex;
                for (var rowNum = 0; rowNum < sheetView.NonEmptyRowCount; rowNum++)
                {
                    lastRowIndex += 1;
                    var row = new Row() { RowIndex = lastRowIndex };
                    var colIndex = 0U;
                    for (var colNum = 0; colNum < sheetView.NonEmptyColumnCount; colNum++)
                    {
                        colIndex += 1;
                        var cell = sheetView.Cells[rowNum, colNum];

                        if (string.IsNullOrEmpty(cell.Text))
                        {
                            continue;
                        }

                        var attributes = new[] { CellReference(colIndex, lastRowIndex), CellValueType(CellValues.String) };
                        row.AppendChild(GetXmlCell(cell.Text, attributes));
                    }
                    sheetData.AppendChild(row);
                }
            }
        }

        /// <summary>
        /// Streams the existing worksheet through an OpenXmlReader into a new part, adding the
        /// view's columns after each existing row's cells and then rows past the last existing one.
        /// It then points the workbook's Sheet entry at the new part and deletes the old one. Rows
        /// numbered above 4 get number cells and the rest string cells.
        /// </summary>
        private static void MergeXyData(WorkbookPart workbookPart, WorksheetPart worksheetPart, SheetView sheetView)
        {
            var newWorksheetPart = workbookPart.AddNewPart<WorksheetPart>();
            var newSheetId = workbookPart.GetIdOfPart(newWorksheetPart);
            var origninalSheetId = workbookPart.GetIdOfPart(worksheetPart);

            var reader = OpenXmlReader.Create(worksheetPart);
            var writer = OpenXmlWriter.Create(newWorksheetPart);

            var rowNum = 0;
            var rowDataType = CellValues.String;

            var newColumnCount = sheetView.NonEmptyColumnCount;

            // References of the cells seen so far in the current row, used to find its last column
            // and to fill in missing references.
            var rowCellRef = new List<string>();
            // Running maximum of the last column over the rows read so far. If row 1 ends at C and
            // row 2 at E, row 1's new cells start at D and row 2's at F.
            var maxCellIndex = 0;

            while (reader.Read())
            {
                // Reading stops at the end of SheetData after the extra rows are written, so
                // elements after the sheet data in the original are not copied by this loop.
                if (reader.ElementType == typeof(SheetData))
                {
                    if (reader.IsEndElement)
                    {
                        // append data
                        var baseCell = CellReference((uint)maxCellIndex, (uint)rowNum).Value;
                        // rowNum still holds the last existing row number, so this continues from
                        // the row after it. View rows map to sheet rows one-to-one, with sheet row n
                        // being view row n-1.
                        for (rowNum++; rowNum <= sheetView.NonEmptyRowCount; rowNum++)
                        {
                            // One view row per sheet row; a null slice writes no row for that
                            // number. Added rows keep the cell type set by the last existing row.
                            var data = sheetView.GetArray(rowNum - 1, 0, 1, newColumnCount);

                            if (data != null)
                            {
                                writer.WriteStartElement(new Row() { RowIndex = (uint)rowNum });
                                var cellRef = IncrementColumn(baseCell, rowNum);
                                for (var idx = 0; idx < newColumnCount; idx++)
                                {
                                    var val = data[0, idx] == null ? string.Empty : data[0, idx].ToInvariantString();
                                    var attributes = new OpenXmlAttribute("r", null, cellRef);
                                    writer.WriteElement(GetXmlCell(val, new[] { CellValueType(rowDataType), attributes }));

                                    cellRef = IncrementColumn(cellRef, rowNum);
                                }
                                writer.WriteEndElement();
                            }
                        }

                        writer.WriteEndElement();
                        break;
                    }

                    if (reader.IsStartElement)
                    {
                        // A fresh SheetData start is written, and its children are copied one by
                        // one by the branches below.
                        writer.WriteStartElement(new SheetData());
                    }

                    continue;
                }

                if (reader.ElementType == typeof(Row))
                {
                    if (reader.IsStartElement)
                    {
                        rowCellRef.Clear();
                        // Copies the row's start tag with its attributes before its cells are
                        // streamed.
                        writer.WriteStartElement(reader);
                        // Every row must carry an "r" attribute; First or int.Parse throws
                        // otherwise.
                        rowNum = int.Parse(reader.Attributes.First(a => a.LocalName == "r").Value);
                        rowDataType = rowNum > 4 ? CellValues.Number : CellValues.String;
                        continue;
                    }
                    if (reader.IsEndElement)
                    {
                        // Sheet row n takes view row n - 1.
                        var idxNum = rowNum - 1;
                        var data = sheetView.GetArray(idxNum, 0, 1, newColumnCount);

                        // A row without cells makes Last throw; an unparsable reference gives -1
                        // and leaves the maximum unchanged.
                        var columnIndex = GetColumnIndex(rowCellRef.Last());
                        if (columnIndex > maxCellIndex)
                        {
                            maxCellIndex = columnIndex;
                        }

                        if (data != null)
                        {
                            for (var cellIdx = 0; cellIdx < newColumnCount; cellIdx++)
                            {
                                // With maxCellIndex 5, the first new cell goes to column 6, F.
                                var newCellIndex = maxCellIndex + cellIdx + 1;
                                var val = data[0, cellIdx] == null ? string.Empty : data[0, cellIdx].ToInvariantString();
                                var attrs = CellReference((uint)newCellIndex, (uint)rowNum);
                                writer.WriteElement(GetXmlCell(val, new[] { CellValueType(rowDataType), attrs }));
                            }
                        }

                        // The row is closed only after the new cells, so they end up inside the
                        // copied row.
                        writer.WriteEndElement();
                    }
                    continue;
                }

                if (reader.ElementType == typeof(Cell))
                {
                    // Loads the whole cell with its children so its reference can be set before it
                    // is written.
                    var cell = (Cell)reader.LoadCurrentElement();
                    // A cell without a reference takes the column after the previous cell in the
                    // row, keeping that cell's row, or column A of the current row if it is the
                    // first.
                    if (cell.CellReference == null || string.IsNullOrEmpty(cell.CellReference.Value))
                    {
                        var lastCellRef = rowCellRef.LastOrDefault();
                        if (lastCellRef != null)
                        {
                            cell.CellReference = IncrementColumn(lastCellRef);
                        }
                        else
                        {
                            cell.CellReference = $"A{rowNum}";
                        }
                    }

                    rowCellRef.Add(cell.CellReference.Value);
                    writer.WriteElement(cell);

                    continue;
                }

                // Any other element is copied tag by tag as it is read.
                if (reader.IsStartElement)
                {
                    writer.WriteStartElement(reader);
                }
                else if (reader.IsEndElement)
                {
                    writer.WriteEndElement();
                }
            }

            reader.Close();
            writer.Close();

            // Repointing the existing Sheet entry keeps its name and sheet id while it now uses
            // the rewritten part.
            var origSheetRef = workbookPart.Workbook.Descendants<Sheet>().First(s => s.Id.Value.Equals(origninalSheetId));
            origSheetRef.Id.Value = newSheetId;

            //Delete the old sheet
            workbookPart.DeletePart(worksheetPart);

            var mergeCells = newWorksheetPart.Worksheet.Descendants<MergeCells>().FirstOrDefault();
            mergeCells?.Remove();
        }

        /// <summary>
        /// Turns the letters of a reference into a 1-based column index, accepting lowercase. For
        /// "AB12": B gives 2, then A adds 1 × 26, so the result is 28. Input not matching letters
        /// followed by digits gives -1.
        /// </summary>
        private static int GetColumnIndex(string cell)
        {
            var match = RegexCellRef.Match(cell);
            if (!match.Success)
            {
                return -1;
            }

            var refStr = match.Groups[1].Value.ToUpper();
            var len = refStr.Length;
            var idx = 0;
            var mult = 1;

            for (var i = len - 1; i >= 0; i--)
            {
                idx += mult * (refStr[i] - 'A' + 1);
                mult *= 26;
            }

            return idx;
        }

        /// <summary>
        /// Builds a cell with the given attributes and a CellValue child holding value; an empty
        /// string still produces a CellValue element.
        /// </summary>
        private static OpenXmlElement GetXmlCell(string value, IEnumerable<OpenXmlAttribute> attributes = null)
        {
            var cell = new Cell();
            if (attributes != null)
            {
                cell.SetAttributes(attributes);
            }

            var cellValue = new CellValue { Text = value };
            cell.AppendChild(cellValue);
            return cell;
        }

        /// <summary>
        /// Maps a cell type to its "t" attribute code; CellValues.String uses "str". Any other
        /// value throws.
        /// </summary>
        private static OpenXmlAttribute CellValueType(CellValues dataType)
        {
            return dataType switch
            {
                CellValues.Boolean => new OpenXmlAttribute("t", null, "b"),
                CellValues.Number => new OpenXmlAttribute("t", null, "n"),
                CellValues.Error => new OpenXmlAttribute("t", null, "e"),
                CellValues.SharedString => new OpenXmlAttribute("t", null, "s"),
                CellValues.String => new OpenXmlAttribute("t", null, "str"),
                CellValues.InlineString => new OpenXmlAttribute("t", null, "inlineStr"),
                CellValues.Date => new OpenXmlAttribute("t", null, "d"),
                _ => throw new ArgumentOutOfRangeException("dataType"),
            };
        }

        /// <summary>
        /// Returns the reference one column to the right. "B7" becomes "C7", and "ZZ3" becomes
        /// "AAA3". Other references ending in Z are recounted in base 26: "AZ" gives 25 + 1 = 26,
        /// written as "BA". A positive overrideRow replaces the row; otherwise the parsed row is
        /// kept. A non-matching reference gives an empty string.
        /// </summary>
        private static string IncrementColumn(string cell, int overrideRow = 0)
        {
            var match = RegexCellRef.Match(cell);
            if (!match.Success)
            {
                return string.Empty;
            }

            var refStr = match.Groups[1].Value.ToUpper();
            var len = refStr.Length;
            var lastCol = refStr[len - 1];
            if (lastCol < 'Z')
            {
                refStr = refStr.Substring(0, len - 1) + ++lastCol;
            }
            else if (Regex.IsMatch(refStr, "^Z+$"))
            {
                refStr = new string('A', len + 1);
            }
            else
            {
                var idx = 0;
                var mult = 1;

                for (var i = len - 1; i >= 0; i--)
                {
                    idx += mult * (refStr[i] - 'A');
                    mult *= 26;
                }

                idx += 1;

                var newStr = "";
                for (; idx > 0; idx /= 26)
                {
                    newStr = (char)(idx % 26 + 'A') + newStr;
                }
                refStr = newStr;
            }

            var row = overrideRow > 0 ? overrideRow.ToInvariantString() : match.Groups[2].Value;
            return refStr + row;
        }

        [SuppressMessage("ReSharper", "UnusedMember.Local")]
        private static string IncrementRow(string cell)
        {
            var match = RegexCellRef.Match(cell);
            if (!match.Success)
            {
                return string.Empty;
            }

            var colNum = int.Parse(match.Groups[2].Value) + 1;
            var refStr = match.Groups[1].Value.ToUpper();

            return refStr + colNum;
        }

        /// <summary>
        /// Builds the stylesheet for a new workbook: one font, one border, one cell style format,
        /// three fills and two cell formats, where format 0 is the default and format 1 centers
        /// text horizontally. The Count properties are set by hand and must match the number of
        /// appended children.
        /// </summary>
        private static void CreateOpenXmlStylesSheet(SpreadsheetDocument spreadsheet)
        {
            var stylesheetPart = spreadsheet.WorkbookPart.AddNewPart<WorkbookStylesPart>();
            stylesheetPart.Stylesheet = new Stylesheet
            {
                Fonts = new Fonts { Count = 1 },
            };

            stylesheetPart.Stylesheet.Fonts.AppendChild(new Font());

            stylesheetPart.Stylesheet.Fills = new Fills();
            var errStyle = new PatternFill { PatternType = PatternValues.Solid };

            errStyle.ForegroundColor = new ForegroundColor { Rgb = HexBinaryValue.FromString("FFFF0000") };
            errStyle.BackgroundColor = new BackgroundColor { Indexed = 64 };
            // The None and Gray125 fills take fill slots 0 and 1, which spreadsheet applications
            // expect, so the solid fill built above lands at index 2.
            stylesheetPart.Stylesheet.Fills.AppendChild(new Fill { PatternFill = new PatternFill { PatternType = PatternValues.None } });
            stylesheetPart.Stylesheet.Fills.AppendChild(new Fill { PatternFill = new PatternFill { PatternType = PatternValues.Gray125 } });
            stylesheetPart.Stylesheet.Fills.AppendChild(new Fill { PatternFill = errStyle });
            stylesheetPart.Stylesheet.Fills.Count = 3;

            stylesheetPart.Stylesheet.Borders = new Borders { Count = 1 };
            stylesheetPart.Stylesheet.Borders.AppendChild(new Border());

            stylesheetPart.Stylesheet.CellStyleFormats = new CellStyleFormats { Count = 1 };
            stylesheetPart.Stylesheet.CellStyleFormats.AppendChild(new CellFormat());

            stylesheetPart.Stylesheet.CellFormats = new CellFormats();
            stylesheetPart.Stylesheet.CellFormats.AppendChild(new CellFormat());

            var cf = stylesheetPart.Stylesheet.CellFormats.AppendChild(new CellFormat
                {
                    FormatId = 0,
                    FontId = 0,
                    BorderId = 0,
                    FillId = 0,
                    ApplyFill = true
                });

            cf.AppendChild(new Alignment { Horizontal = HorizontalAlignmentValues.Center });
            stylesheetPart.Stylesheet.CellFormats.Count = 2;
            stylesheetPart.Stylesheet.Save();
        }

        /// <summary>
        /// Characters MakeValidSheetName replaces with an underscore in sheet names.
        /// </summary>
        private static readonly string[] InvalidExcelSheetNameChars = new[] { "\\", "/", "*", "?", ":", "[", "]" };

        /// <summary>
        /// Matches a reference made only of letters then digits, with group 1 the column and group
        /// 2 the row; a reference with "$" markers, such as "$A$1", does not match.
        /// </summary>
        private static readonly Regex RegexCellRef = new Regex(@"^([A-Za-z]+)(\d+)$", RegexOptions.Compiled);
    }
}
