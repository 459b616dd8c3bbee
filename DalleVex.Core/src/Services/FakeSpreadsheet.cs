using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace DalleVex.Core.Services
{
    /// <summary>
    /// A workbook held in memory that imitates the spreadsheet control's sheets, so results can be
    /// laid out as sheets of cells and exported (CSV here, XLSX and MAT by the export code) without
    /// a control. Sheets grow to take any cell that is written.
    /// </summary>
    public sealed class FakeSpreadsheet : IDisposable
    {
        public enum CellHorizontalAlignment
        {
            General,
            Left,
            Center,
            Right
        }

        /// <summary>How a cell's value is shown.</summary>
        public interface ICellType
        {
            /// <summary>The text shown for a value.</summary>
            string Format(object value);
        }

        /// <summary>Shows values as text, as they are.</summary>
        public class TextCellType : ICellType
        {
            public string Format(object value) => value == null ? string.Empty : System.Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        /// <summary>Shows numbers in full precision in the user's culture, other values as text.</summary>
        public class GeneralCellType : ICellType
        {
            public string Format(object value) =>
                value is double d ? d.ToString("R", CultureInfo.CurrentCulture) : value == null ? string.Empty : System.Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        public sealed class Style
        {
            public ICellType CellType { get; set; }
        }

        public sealed class Column
        {
            private readonly SheetView _sheet;

            internal Column(SheetView sheet)
            {
                _sheet = sheet;
            }

            public ICellType CellType { get; set; }
            public string Label { get; set; }

            /// <summary>The column's width in characters; 0 until it is set.</summary>
            public float Width { get; set; }

            /// <summary>Whether a user may edit the column's cells where the sheet is shown.</summary>
            public bool Locked { get; set; }

            /// <summary>Whether a user may resize the column where the sheet is shown.</summary>
            public bool Resizable { get; set; } = true;

            /// <summary>The width (in characters) that shows the longest text of the column, its label included.</summary>
            public float GetPreferredWidth()
            {
                int widest = Label?.Length ?? 0;
                int column = _sheet.IndexOfColumn(this);
                for (int r = 0; column >= 0 && r < _sheet.RowCount; r++)
                {
                    Cell cell = _sheet.Cells[r, column];
                    if (cell.ColumnSpan == 1)
                        widest = Math.Max(widest, cell.Text.Length);
                }
                return widest + 1;
            }
        }

        public sealed class Cell
        {
            private readonly SheetView _sheet;
            private readonly int _column;

            internal Cell(SheetView sheet, int column)
            {
                _sheet = sheet;
                _column = column;
            }

            public object Value { get; set; }

            /// <summary>Formula text kept for the cell; the sheet does not evaluate it.</summary>
            public string Formula { get; set; }

            /// <summary>The value as its cell type shows it; setting it stores the text as the value.</summary>
            public string Text
            {
                get => Formula ?? EffectiveCellType.Format(Value);
                set
                {
                    Value = value;
                    Formula = null;
                }
            }

            public ICellType CellType { get; set; }
            public object Tag { get; set; }
            public string Note { get; set; }
            public int ColumnSpan { get; set; } = 1;
            public CellHorizontalAlignment HorizontalAlignment { get; set; }
            public System.Drawing.Color BackColor { get; set; } = System.Drawing.Color.Empty;
            public System.Drawing.Color ForeColor { get; set; } = System.Drawing.Color.Empty;

            internal bool IsEmpty => Value == null && Formula == null || Text.Length == 0;

            private ICellType EffectiveCellType =>
                CellType ?? _sheet.ColumnAt(_column).CellType ?? _sheet.DefaultStyle.CellType ?? GeneralType;

            internal Cell CopyTo(SheetView sheet, int column) => new Cell(sheet, column)
            {
                Value = Value, Formula = Formula, CellType = CellType, Tag = Tag, Note = Note,
                ColumnSpan = ColumnSpan, HorizontalAlignment = HorizontalAlignment, BackColor = BackColor, ForeColor = ForeColor
            };
        }

        private static readonly ICellType GeneralType = new GeneralCellType();

        /// <summary>A sheet of cells addressed [row, column] from 0.</summary>
        public class SheetView
        {
            private readonly List<List<Cell>> _rows = new List<List<Cell>>();
            private readonly List<Column> _columns = new List<Column>();
            private int _columnCount;

            public SheetView() : this(string.Empty)
            {
            }

            public SheetView(string sheetName)
            {
                SheetName = sheetName;
            }

            public string SheetName { get; set; }
            public object Tag { get; set; }
            public bool Protect { get; set; }
            public Style DefaultStyle { get; } = new Style();

            public int RowCount
            {
                get => _rows.Count;
                set
                {
                    while (_rows.Count < value) _rows.Add(NewRow());
                    if (_rows.Count > value) _rows.RemoveRange(value, _rows.Count - value);
                }
            }

            public int ColumnCount
            {
                get => _columnCount;
                set
                {
                    _columnCount = value;
                    while (_columns.Count < value) _columns.Add(new Column(this));
                    if (_columns.Count > value) _columns.RemoveRange(value, _columns.Count - value);
                    for (int r = 0; r < _rows.Count; r++) _rows[r] = Fit(_rows[r]);
                }
            }

            public CellIndexer Cells => new CellIndexer(this);

            public ColumnIndexer Columns => new ColumnIndexer(this);

            /// <summary>The number of rows up to the last one holding something.</summary>
            public int NonEmptyRowCount => GetLastNonEmptyRow(NonEmptyItemFlag.Data) + 1;

            /// <summary>The number of columns up to the last one holding something.</summary>
            public int NonEmptyColumnCount
            {
                get
                {
                    int last = -1;
                    foreach (var row in _rows)
                        for (int c = row.Count - 1; c > last; c--)
                            if (!row[c].IsEmpty) { last = c; break; }
                    return last + 1;
                }
            }

            /// <summary>The index of the last row holding data (or a note); -1 when there is none.</summary>
            public int GetLastNonEmptyRow(NonEmptyItemFlag flag)
            {
                for (int r = _rows.Count - 1; r >= 0; r--)
                {
                    if (_rows[r].Any(c => flag == NonEmptyItemFlag.Note ? c.Note != null : !c.IsEmpty))
                        return r;
                }
                return -1;
            }

            /// <summary>The values of a block of cells, [row, column].</summary>
            public object[,] GetArray(int row, int column, int rowCount, int columnCount)
            {
                var values = new object[rowCount, columnCount];
                for (int r = 0; r < rowCount; r++)
                    for (int c = 0; c < columnCount; c++)
                        values[r, c] = row + r < _rows.Count && column + c < _columnCount ? _rows[row + r][column + c].Value : null;
                return values;
            }

            /// <summary>
            /// Writes a block of values from [row, column]; with formulas, texts starting with "="
            /// are kept as the cells' formulas.
            /// </summary>
            public void SetArray(int row, int column, object[,] values, bool formulas)
            {
                for (int r = 0; r < values.GetLength(0); r++)
                    for (int c = 0; c < values.GetLength(1); c++)
                    {
                        Cell cell = this.Cells[row + r, column + c];
                        if (formulas && values[r, c] is string s && s.StartsWith("=", StringComparison.Ordinal))
                        {
                            cell.Formula = s;
                            cell.Value = null;
                        }
                        else
                        {
                            cell.Value = values[r, c];
                            cell.Formula = null;
                        }
                    }
            }

            public string GetText(int row, int column) => this.Cells[row, column].Text;

            public string GetNote(int row, int column) => this.Cells[row, column].Note;

            public void SetNote(int row, int column, string note) => this.Cells[row, column].Note = note;

            public void AddRows(int row, int count)
            {
                for (int i = 0; i < count; i++) _rows.Insert(Math.Min(row, _rows.Count), NewRow());
            }

            public void RemoveRows(int row, int count) => _rows.RemoveRange(row, Math.Min(count, _rows.Count - row));

            public void AddColumns(int column, int count)
            {
                for (int i = 0; i < count; i++)
                {
                    _columns.Insert(column, new Column(this));
                    foreach (var cells in _rows) cells.Insert(column, null);
                }
                _columnCount += count;
                Renumber();
            }

            public void RemoveColumns(int column, int count)
            {
                count = Math.Min(count, _columnCount - column);
                _columns.RemoveRange(column, count);
                foreach (var cells in _rows) cells.RemoveRange(column, count);
                _columnCount -= count;
                Renumber();
            }

            /// <summary>Moves a column to another place, the columns between shifting over; with moveStyle its cell type goes along.</summary>
            public void MoveColumn(int from, int to, bool moveStyle)
            {
                foreach (var cells in _rows)
                {
                    Cell moved = cells[from];
                    cells.RemoveAt(from);
                    cells.Insert(to, moved);
                }
                if (moveStyle)
                {
                    Column column = _columns[from];
                    _columns.RemoveAt(from);
                    _columns.Insert(to, column);
                }
                Renumber();
            }

            internal int IndexOfColumn(Column column) => _columns.IndexOf(column);

            internal Column ColumnAt(int column) => column < _columns.Count ? _columns[column] : new Column(this);

            internal Cell CellAt(int row, int column)
            {
                if (row >= _rows.Count) RowCount = row + 1;
                if (column >= _columnCount) ColumnCount = column + 1;
                return _rows[row][column];
            }

            private List<Cell> NewRow() => Fit(new List<Cell>());

            private List<Cell> Fit(List<Cell> cells)
            {
                while (cells.Count < _columnCount) cells.Add(new Cell(this, cells.Count));
                if (cells.Count > _columnCount) cells.RemoveRange(_columnCount, cells.Count - _columnCount);
                return cells;
            }

            /// <summary>Cells keep their column number, so they are rebuilt after columns move.</summary>
            private void Renumber()
            {
                foreach (var cells in _rows)
                    for (int c = 0; c < cells.Count; c++)
                        cells[c] = cells[c] == null ? new Cell(this, c) : cells[c].CopyTo(this, c);
            }
        }

        public struct CellIndexer
        {
            private readonly SheetView _sheet;

            internal CellIndexer(SheetView sheet) => _sheet = sheet;

            public Cell this[int row, int column] => _sheet.CellAt(row, column);

            /// <summary>The cells from [row, column] to [row2, column2], both included.</summary>
            public CellBlock this[int row, int column, int row2, int column2] => new CellBlock(_sheet, row, column, row2, column2);

            public Cell Get(int row, int column) => _sheet.CellAt(row, column);
        }

        /// <summary>A block of cells whose colors are set together.</summary>
        public sealed class CellBlock
        {
            private readonly List<Cell> _cells = new List<Cell>();

            internal CellBlock(SheetView sheet, int row, int column, int row2, int column2)
            {
                for (int r = row; r <= row2; r++)
                    for (int c = column; c <= column2; c++)
                        _cells.Add(sheet.CellAt(r, c));
            }

            public System.Drawing.Color BackColor
            {
                set { _cells.ForEach(cell => cell.BackColor = value); }
            }

            public System.Drawing.Color ForeColor
            {
                set { _cells.ForEach(cell => cell.ForeColor = value); }
            }

            public string Note
            {
                set { _cells.ForEach(cell => cell.Note = value); }
            }
        }

        public struct ColumnIndexer : IEnumerable<Column>
        {
            private readonly SheetView _sheet;

            internal ColumnIndexer(SheetView sheet) => _sheet = sheet;

            public int Count => _sheet.ColumnCount;

            public IEnumerator<Column> GetEnumerator()
            {
                for (int c = 0; c < _sheet.ColumnCount; c++)
                    yield return _sheet.ColumnAt(c);
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

            public Column this[int column]
            {
                get
                {
                    if (column >= _sheet.ColumnCount) _sheet.ColumnCount = column + 1;
                    return _sheet.ColumnAt(column);
                }
            }
        }

        public List<SheetView> Sheets { get; } = new List<SheetView>();

        /// <summary>
        /// Writes the non-empty rows of every sheet as CSV with the user's list separator, a blank
        /// line after each sheet; with append, adds to the end of an existing file.
        /// </summary>
        public void SaveCsv(string fileName, bool append)
        {
            string separator = CultureUtils.GetListSeparator(CultureInfo.CurrentUICulture);
            using (var writer = new StreamWriter(fileName, append))
            {
                foreach (SheetView sheet in Sheets)
                {
                    int columns = sheet.NonEmptyColumnCount;
                    for (int r = 0; r < sheet.NonEmptyRowCount; r++)
                    {
                        var fields = Enumerable.Range(0, columns).Select(c => CoreUtils.MakeLegalCsvField(sheet.Cells[r, c].Text, separator));
                        writer.WriteLine(string.Join(separator, fields));
                    }
                    writer.WriteLine();
                }
            }
        }

        public void Dispose() => Sheets.Clear();
    }
}
