// Stand-in for FarPoint Spread: cells, rows and columns of a sheet (or of its headers) and their collections.
using System;
using System.Collections.Generic;
using System.Drawing;
using FarPoint.Win.Spread.CellType;

namespace FarPoint.Win.Spread
{
    /// <summary>The cells of a grid area (the data area or a header), made on first use.</summary>
    public class CellArea
    {
        readonly Dictionary<long, Cell> cells = new Dictionary<long, Cell>();
        internal readonly Rows rows;
        internal readonly Columns columns;

        internal CellArea(SheetView sheet, Func<int> rowCount, Action<int> setRowCount, Func<int> columnCount, Action<int> setColumnCount)
        {
            this.Sheet = sheet;
            this.rows = new Rows(this, rowCount, setRowCount);
            this.columns = new Columns(this, columnCount, setColumnCount);
        }

        internal SheetView Sheet { get; }
        internal IEnumerable<Cell> All => this.cells.Values;

        static long Key(int row, int column) => ((long)row << 32) | (uint)column;

        internal Cell Find(int row, int column) => this.cells.TryGetValue(Key(row, column), out Cell c) ? c : null;

        internal Cell Get(int row, int column)
        {
            if (row < 0 || column < 0) throw new ArgumentOutOfRangeException(row < 0 ? nameof(row) : nameof(column));
            long key = Key(row, column);
            if (!this.cells.TryGetValue(key, out Cell cell))
                this.cells[key] = cell = new Cell(this, row, column);
            return cell;
        }

        internal object GetValue(int row, int column) => this.Find(row, column)?.Value;

        /// <summary>Moves the cells as rows are inserted (count &gt; 0) or removed (count &lt; 0) at a row.</summary>
        internal void ShiftRows(int at, int count)
        {
            var moved = new List<Cell>();
            foreach (Cell c in new List<Cell>(this.cells.Values))
            {
                if (c.RowIndex < at) continue;
                this.cells.Remove(Key(c.RowIndex, c.ColumnIndex));
                if (count < 0 && c.RowIndex < at - count) continue;
                c.RowIndex += count;
                moved.Add(c);
            }
            foreach (Cell c in moved) this.cells[Key(c.RowIndex, c.ColumnIndex)] = c;
            this.rows.Shift(at, count);
        }

        internal void SwapRows(int a, int b)
        {
            var ca = new List<Cell>(); var cb = new List<Cell>();
            foreach (Cell c in this.cells.Values) { if (c.RowIndex == a) ca.Add(c); else if (c.RowIndex == b) cb.Add(c); }
            foreach (Cell c in ca) this.cells.Remove(Key(c.RowIndex, c.ColumnIndex));
            foreach (Cell c in cb) this.cells.Remove(Key(c.RowIndex, c.ColumnIndex));
            foreach (Cell c in ca) { c.RowIndex = b; this.cells[Key(b, c.ColumnIndex)] = c; }
            foreach (Cell c in cb) { c.RowIndex = a; this.cells[Key(a, c.ColumnIndex)] = c; }
            this.rows.Swap(a, b);
        }

        internal void Clear()
        {
            this.cells.Clear();
            this.rows.ClearItems();
            this.columns.Clear();
        }
    }

    public class Cells
    {
        readonly CellArea area;

        internal Cells(CellArea area)
        {
            this.area = area;
        }

        public Cell this[int row, int column] => this.area.Get(row, column);

        /// <summary>A cell that stands for a block: what is set on it is set on every cell of the block.</summary>
        public Cell this[int row, int column, int row2, int column2] => new Cell(this.area, row, column, row2 - row + 1, column2 - column + 1);

        public Cell Get(int row, int column) => this.area.Get(row, column);
    }

    public class Cell
    {
        readonly CellArea area;
        readonly int blockRows = 1, blockColumns = 1;
        object value;
        string note;

        internal Cell(CellArea area, int row, int column)
        {
            this.area = area;
            this.RowIndex = row;
            this.ColumnIndex = column;
        }

        internal Cell(CellArea area, int row, int column, int rows, int columns) : this(area, row, column)
        {
            this.blockRows = rows;
            this.blockColumns = columns;
        }

        internal int RowIndex { get; set; }
        internal int ColumnIndex { get; }
        internal StyleInfo Style { get; } = new StyleInfo();
        internal bool IsBlock => this.blockRows != 1 || this.blockColumns != 1;

        IEnumerable<Cell> Targets()
        {
            if (!this.IsBlock) { yield return this; yield break; }
            for (int r = this.RowIndex; r < this.RowIndex + this.blockRows; r++)
                for (int c = this.ColumnIndex; c < this.ColumnIndex + this.blockColumns; c++)
                    yield return this.area.Get(r, c);
        }

        void SetAll(Action<Cell> set)
        {
            foreach (Cell c in this.Targets()) set(c);
            this.Invalidate();
        }

        public Row Row => this.area.rows.Get(this.RowIndex);
        public Column Column => this.area.columns.Get(this.ColumnIndex);

        public object Value
        {
            get { return this.value; }
            set
            {
                if (this.IsBlock) { this.SetAll(c => c.Value = value); return; }
                if (Equals(this.value, value)) return;
                this.value = value;
                this.area.Sheet.OnCellChanged(this.area, this.RowIndex, this.ColumnIndex);
            }
        }

        /// <summary>The value as the cell type formats it; setting it parses it back into the value.</summary>
        public string Text
        {
            get { return this.area.Sheet.FormatValue(this.area, this.RowIndex, this.ColumnIndex, this.value); }
            set
            {
                if (this.IsBlock) { this.SetAll(c => c.Text = value); return; }
                ICellType type = this.area.Sheet.CellTypeAt(this.area, this.RowIndex, this.ColumnIndex);
                this.Value = type is BaseCellType b ? b.Parse(value) : value;
            }
        }

        public ICellType CellType { get { return this.Style.CellType; } set { this.SetAll(c => c.Style.CellType = value); } }
        public Color BackColor { get { return this.Style.BackColor; } set { this.SetAll(c => c.Style.BackColor = value); } }
        public Color ForeColor { get { return this.Style.ForeColor; } set { this.SetAll(c => c.Style.ForeColor = value); } }
        public Font Font { get { return this.Style.Font; } set { this.SetAll(c => c.Style.Font = value); } }
        public bool Locked { get { return this.area.Sheet.StyleAt(this.area, this.RowIndex, this.ColumnIndex).Locked; } set { this.SetAll(c => c.Style.Locked = value); } }
        public CellHorizontalAlignment HorizontalAlignment { get { return this.Style.HorizontalAlignment; } set { this.SetAll(c => c.Style.HorizontalAlignment = value); } }
        public CellVerticalAlignment VerticalAlignment { get { return this.Style.VerticalAlignment; } set { this.SetAll(c => c.Style.VerticalAlignment = value); } }
        public Color NoteIndicatorColor { get { return this.Style.NoteIndicatorColor; } set { this.SetAll(c => c.Style.NoteIndicatorColor = value); } }
        public NoteStyle NoteStyle { get; set; }
        public string Note { get { return this.note; } set { if (this.IsBlock) this.SetAll(c => c.Note = value); else { this.note = value; this.Invalidate(); } } }
        public object Tag { get; set; }
        /// <summary>How many columns this cell spans to its right.</summary>
        public int ColumnSpan { get; set; } = 1;
        public int RowSpan { get; set; } = 1;

        /// <summary>The cell can take the focus (become the active cell).</summary>
        public bool CanFocus { get; set; } = true;

        /// <summary>Drops the cell's own cell type, so the row's or column's applies.</summary>
        public void ResetCellType() => this.SetAll(c => c.Style.CellType = null);

        public void Invalidate() => this.area.Sheet.Invalidate();
    }

    /// <summary>What rows and columns share: size, label and a style for their cells.</summary>
    public abstract class Band
    {
        protected Band(int index)
        {
            this.Index = index;
        }

        public int Index { get; internal set; }
        internal StyleInfo Style { get; } = new StyleInfo();
        internal bool? visible;
        internal bool? resizable;
        internal Action Changed;

        public virtual string Label { get; set; }
        public object Tag { get; set; }
        public bool Visible { get { return this.visible ?? true; } set { this.visible = value; this.Changed?.Invoke(); } }
        public bool Resizable { get { return this.resizable ?? true; } set { this.resizable = value; } }
        public ICellType CellType { get { return this.Style.CellType; } set { this.Style.CellType = value; this.Changed?.Invoke(); } }
        public Color BackColor { get { return this.Style.BackColor; } set { this.Style.BackColor = value; this.Changed?.Invoke(); } }
        public Color ForeColor { get { return this.Style.ForeColor; } set { this.Style.ForeColor = value; this.Changed?.Invoke(); } }
        public Font Font { get { return this.Style.Font; } set { this.Style.Font = value; this.Changed?.Invoke(); } }
        public bool Locked { get { return this.Style.Locked; } set { this.Style.Locked = value; this.Changed?.Invoke(); } }
        public CellHorizontalAlignment HorizontalAlignment { get { return this.Style.HorizontalAlignment; } set { this.Style.HorizontalAlignment = value; this.Changed?.Invoke(); } }
        public CellVerticalAlignment VerticalAlignment { get { return this.Style.VerticalAlignment; } set { this.Style.VerticalAlignment = value; this.Changed?.Invoke(); } }
        public Color NoteIndicatorColor { get { return this.Style.NoteIndicatorColor; } set { this.Style.NoteIndicatorColor = value; this.Changed?.Invoke(); } }
        public Size NoteIndicatorSize { get; set; } = new Size(5, 5);
        public bool CanFocus { get; set; } = true;
        public bool ShowSortIndicator { get; set; }
        public FarPoint.Win.VisualStyles VisualStyles { get; set; }

        public void ResetCellType() { this.Style.CellType = null; this.Changed?.Invoke(); }

        public void Invalidate() => this.Changed?.Invoke();
    }

    public class Column : Band
    {
        readonly Columns owner;
        float? width;

        internal Column(Columns owner, int index) : base(index)
        {
            this.owner = owner;
            this.Changed = () => owner?.Area.Sheet.Invalidate();
        }

        public float Width
        {
            get { return this.width ?? this.owner?.Default.width ?? 60f; }
            set { this.width = value; this.Changed?.Invoke(); }
        }

        /// <summary>A sheet column's label is the text of its cell in the last column header row: setting it writes that cell.</summary>
        public override string Label
        {
            get { return base.Label; }
            set
            {
                base.Label = value;
                SheetView sheet = this.owner?.Area.Sheet;
                int labelRow = sheet == null ? -1 : sheet.columnHeaderArea.rows.Count - 1;
                if (labelRow >= 0 && this.owner.Area == sheet.data)
                    sheet.columnHeaderArea.Get(labelRow, this.Index).Value = value;
            }
        }

        /// <summary>The width that shows every cell of the column whole.</summary>
        public float GetPreferredWidth() => this.owner.Area.Sheet.GetPreferredColumnWidth(this.owner.Area, this.Index);
    }

    public class Row : Band
    {
        readonly Rows owner;
        float? height;

        internal Row(Rows owner, int index) : base(index)
        {
            this.owner = owner;
            this.Changed = () => owner?.Area.Sheet.Invalidate();
        }

        public float Height
        {
            get { return this.height ?? this.owner?.Default.height ?? 20f; }
            set { this.height = value; this.Changed?.Invoke(); }
        }

        /// <summary>Takes the default height again.</summary>
        public void ResetHeight() { this.height = null; this.Changed?.Invoke(); }

        /// <summary>The height that shows every cell of the row whole.</summary>
        public float GetPreferredHeight() => this.owner.Area.Sheet.GetPreferredRowHeight(this.owner.Area, this.Index);
    }

    public class Columns : System.Collections.IEnumerable
    {
        readonly Dictionary<int, Column> items = new Dictionary<int, Column>();
        readonly Func<int> count;
        readonly Action<int> setCount;

        internal Columns(CellArea area, Func<int> count, Action<int> setCount)
        {
            this.Area = area;
            this.count = count;
            this.setCount = setCount;
            this.Default = new Column(null, -1);
            this.Default.Changed = () => area.Sheet.Invalidate();
        }

        internal CellArea Area { get; }
        internal Column Find(int index) => this.items.TryGetValue(index, out Column c) ? c : null;

        /// <summary>The settings of every column that has none of its own.</summary>
        public Column Default { get; }
        public int Count { get { return this.count(); } set { this.setCount(value); } }
        public Column this[int index] => this.Get(index);

        public Column Get(int index)
        {
            if (index < 0) throw new ArgumentOutOfRangeException(nameof(index));
            if (!this.items.TryGetValue(index, out Column c))
                this.items[index] = c = new Column(this, index);
            return c;
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            for (int i = 0; i < this.Count; i++) yield return this.Get(i);
        }

        internal void Clear() => this.items.Clear();
    }

    public class Rows : System.Collections.IEnumerable
    {
        readonly Dictionary<int, Row> items = new Dictionary<int, Row>();
        readonly Func<int> count;
        readonly Action<int> setCount;

        internal Rows(CellArea area, Func<int> count, Action<int> setCount)
        {
            this.Area = area;
            this.count = count;
            this.setCount = setCount;
            this.Default = new Row(null, -1);
            this.Default.Changed = () => area.Sheet.Invalidate();
        }

        internal CellArea Area { get; }
        internal Row Find(int index) => this.items.TryGetValue(index, out Row r) ? r : null;

        public Row Default { get; }
        public int Count { get { return this.count(); } set { this.setCount(value); } }
        public Row this[int index] => this.Get(index);

        public Row Get(int index)
        {
            if (index < 0) throw new ArgumentOutOfRangeException(nameof(index));
            if (!this.items.TryGetValue(index, out Row r))
                this.items[index] = r = new Row(this, index);
            return r;
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            for (int i = 0; i < this.Count; i++) yield return this.Get(i);
        }

        internal void Shift(int at, int count)
        {
            var moved = new List<Row>();
            foreach (Row r in new List<Row>(this.items.Values))
            {
                if (r.Index < at) continue;
                this.items.Remove(r.Index);
                if (count < 0 && r.Index < at - count) continue;
                r.Index += count;
                moved.Add(r);
            }
            foreach (Row r in moved) this.items[r.Index] = r;
        }

        internal void Swap(int a, int b)
        {
            Row ra = this.Find(a), rb = this.Find(b);
            this.items.Remove(a); this.items.Remove(b);
            if (ra != null) { ra.Index = b; this.items[b] = ra; }
            if (rb != null) { rb.Index = a; this.items[a] = rb; }
        }

        internal void ClearItems() => this.items.Clear();

        /// <summary>Removes every row and its cells (the sheet then has no rows).</summary>
        public void Clear()
        {
            this.Area.ShiftRows(0, -this.Count);
            this.Count = 0;
        }
    }

    /// <summary>The styles of alternating rows: entry i applies to rows where row % Count == i.</summary>
    public class AlternatingRows
    {
        readonly List<StyleInfo> items = new List<StyleInfo> { new StyleInfo(), new StyleInfo() };

        public int Count => this.items.Count;
        public StyleInfo this[int index] => this.Get(index);

        public StyleInfo Get(int index)
        {
            while (this.items.Count <= index) this.items.Add(new StyleInfo());
            return this.items[index];
        }

        internal StyleInfo For(int row) => this.items[row % this.items.Count];
    }

    /// <summary>A block of cells; -1 as row or column means all of them.</summary>
    public class CellRange
    {
        public CellRange(int row, int column, int rowCount, int columnCount)
        {
            this.Row = row;
            this.Column = column;
            this.RowCount = rowCount;
            this.ColumnCount = columnCount;
        }

        public int Row { get; }
        public int Column { get; }
        public int RowCount { get; }
        public int ColumnCount { get; }

        public bool Contains(int row, int column) =>
            (this.Row == -1 || (row >= this.Row && row < this.Row + this.RowCount)) &&
            (this.Column == -1 || (column >= this.Column && column < this.Column + this.ColumnCount));

        /// <summary>Whether the other block lies wholly inside this one.</summary>
        public bool Contains(CellRange range) =>
            range != null &&
            (this.Row == -1 || (range.Row != -1 && range.Row >= this.Row && range.Row + range.RowCount <= this.Row + this.RowCount)) &&
            (this.Column == -1 || (range.Column != -1 && range.Column >= this.Column && range.Column + range.ColumnCount <= this.Column + this.ColumnCount));

        public bool IsValidRange(SheetView sheet) => this.IsValidRange(sheet.RowCount, sheet.ColumnCount);

        public bool IsValidRange(int rowCount, int columnCount) =>
            (this.Row == -1 || (this.Row >= 0 && this.Row + this.RowCount <= rowCount)) &&
            (this.Column == -1 || (this.Column >= 0 && this.Column + this.ColumnCount <= columnCount));
    }

    /// <summary>A header of a sheet: its own rows, columns and cells beside the data area.</summary>
    public class SheetHeader
    {
        readonly CellArea area;

        internal SheetHeader(CellArea area)
        {
            this.area = area;
            this.Cells = new Cells(area);
        }

        internal CellArea Area => this.area;
        public Cells Cells { get; }
        public Rows Rows => this.area.rows;
        public Columns Columns => this.area.columns;
        public StyleInfo DefaultStyle { get; } = new StyleInfo();
        public HeaderAutoText AutoText { get; set; } = HeaderAutoText.Numbers;
        public bool Visible { get; set; } = true;
        public int RowCount { get { return this.Rows.Count; } set { this.Rows.Count = value; } }
        public int ColumnCount { get { return this.Columns.Count; } set { this.Columns.Count = value; } }
    }

    /// <summary>
    /// In this stub a column header starts with AutoText set to Numbers, the value it takes from
    /// SheetHeader. In Spread, column headers show letters by default.
    /// </summary>
    public class ColumnHeader : SheetHeader
    {
        internal ColumnHeader(CellArea area) : base(area) { }
    }

    public class RowHeader : SheetHeader
    {
        internal RowHeader(CellArea area) : base(area) { AutoText = HeaderAutoText.Numbers; }
    }
}
