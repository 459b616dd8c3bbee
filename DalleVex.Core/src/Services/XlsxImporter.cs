using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace DalleVex.Core.Services
{
    /// <summary>Reads the rows of an .xlsx workbook through the Open XML SDK.</summary>
    public sealed class XlsxImporter : IDisposable
    {
        private readonly SpreadsheetDocument _document;

        public XlsxImporter(string fileName)
        {
            _document = SpreadsheetDocument.Open(fileName, false);
        }

        /// <summary>A worksheet of the workbook, with its name and rows.</summary>
        public sealed class XlsxWorksheet
        {
            internal XlsxWorksheet(string name, WorksheetPart part)
            {
                Name = name;
                Rows = part.Worksheet.Descendants<Row>();
            }

            public string Name { get; }

            public IEnumerable<Row> Rows { get; }
        }

        /// <summary>The worksheets in workbook order.</summary>
        public IEnumerable<XlsxWorksheet> Worksheets
        {
            get
            {
                WorkbookPart workbook = _document.WorkbookPart;
                foreach (Sheet sheet in workbook.Workbook.Descendants<Sheet>())
                {
                    if (workbook.GetPartById(sheet.Id) is WorksheetPart part)
                    {
                        yield return new XlsxWorksheet(sheet.Name, part);
                    }
                }
            }
        }

        /// <summary>The workbook's shared strings; null when it has none.</summary>
        public SharedStringTable Sst => _document.WorkbookPart.SharedStringTablePart?.SharedStringTable;

        /// <summary>
        /// The texts of a row's cells from column A on, with "" for cells the row leaves out, so
        /// each text stands at its column's index. Shared and inline strings are resolved;
        /// numbers are given as stored.
        /// </summary>
        public static IEnumerable<string> GetOpenXmlCols(Row row, SharedStringTable sst)
        {
            var texts = new List<string>();
            foreach (Cell cell in row.Elements<Cell>())
            {
                int column = ColumnIndex(cell.CellReference?.Value) ?? texts.Count;
                while (texts.Count < column)
                {
                    texts.Add(string.Empty);
                }
                texts.Add(CellText(cell, sst));
            }
            return texts;
        }

        public void Dispose() => _document.Dispose();

        private static string CellText(Cell cell, SharedStringTable sst)
        {
            if (cell.DataType?.Value == CellValues.SharedString && sst != null
                && int.TryParse(cell.CellValue?.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int index))
            {
                return sst.Elements<SharedStringItem>().ElementAtOrDefault(index)?.InnerText ?? string.Empty;
            }
            if (cell.DataType?.Value == CellValues.InlineString)
            {
                return cell.InlineString?.InnerText ?? string.Empty;
            }
            return cell.CellValue?.Text ?? string.Empty;
        }

        /// <summary>The 0-based column of a reference such as "C5"; null when there is none.</summary>
        private static int? ColumnIndex(string reference)
        {
            if (string.IsNullOrEmpty(reference))
            {
                return null;
            }
            int column = 0;
            foreach (char c in reference.TakeWhile(char.IsLetter))
            {
                column = column * 26 + (char.ToUpperInvariant(c) - 'A' + 1);
            }
            return column - 1;
        }
    }
}
