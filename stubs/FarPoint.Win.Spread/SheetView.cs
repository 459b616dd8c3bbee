// Stand-in for FarPoint Spread: SheetView, one sheet of values with its headers, styles, selection and active cell.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    public class SheetViewEventArgs : EventArgs
    {
        public SheetViewEventArgs(SheetView view, int row, int column, int rowCount = 1)
        {
            this.View = view;
            this.Row = row;
            this.Column = column;
            this.RowCount = rowCount;
        }

        public SheetView View { get; }
        public int Row { get; }
        public int Column { get; }
        public int RowCount { get; }
    }

    public delegate void SheetViewEventHandler(object sender, SheetViewEventArgs e);

    /// <summary>The editing of a cell under way.</summary>
    public class CellEditor
    {
        readonly FpSpread spread;

        internal CellEditor(FpSpread spread)
        {
            this.spread = spread;
        }

        /// <summary>Ends the editing and drops what was typed.</summary>
        public void CancelEditing() => this.spread.CancelEditing();
    }
}

namespace FarPoint.Win.Spread.Model
{
    public class SheetSelectionModelEventArgs : EventArgs
    {
        public SheetSelectionModelEventArgs(int row, int column, int rowCount, int columnCount)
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
    }

    public delegate void SheetSelectionModelEventHandler(object sender, SheetSelectionModelEventArgs e);

    /// <summary>The selected blocks of a sheet.</summary>
    public class SelectionModel
    {
        readonly List<FarPoint.Win.Spread.CellRange> ranges = new List<FarPoint.Win.Spread.CellRange>();

        public event SheetSelectionModelEventHandler Changed;

        internal IReadOnlyList<FarPoint.Win.Spread.CellRange> Ranges => this.ranges;

        /// <summary>A selected block (Count gives how many).</summary>
        public FarPoint.Win.Spread.CellRange this[int index] => this.ranges[index];
        internal SelectionPolicy Policy { get; set; } = SelectionPolicy.MultiRange;

        public void SetSelection(int row, int column, int rowCount, int columnCount)
        {
            this.ranges.Clear();
            this.AddSelection(row, column, rowCount, columnCount);
        }

        public void AddSelection(int row, int column, int rowCount, int columnCount)
        {
            if (this.Policy != SelectionPolicy.MultiRange) this.ranges.Clear();
            if (this.Policy == SelectionPolicy.Single) { rowCount = Math.Min(rowCount, 1); columnCount = Math.Min(columnCount, 1); }
            this.ranges.Add(new FarPoint.Win.Spread.CellRange(row, column, rowCount, columnCount));
            this.Changed?.Invoke(this, new SheetSelectionModelEventArgs(row, column, rowCount, columnCount));
        }

        public void RemoveSelection(int row, int column, int rowCount, int columnCount)
        {
            int removed = this.ranges.RemoveAll(r => r.Row >= row && r.Row + r.RowCount <= row + rowCount && (column == -1 || (r.Column >= column && r.Column + r.ColumnCount <= column + columnCount)));
            if (removed > 0) this.Changed?.Invoke(this, new SheetSelectionModelEventArgs(row, column, rowCount, columnCount));
        }

        public void ClearSelection()
        {
            if (this.ranges.Count == 0) return;
            this.ranges.Clear();
            this.Changed?.Invoke(this, new SheetSelectionModelEventArgs(-1, -1, 0, 0));
        }

        public bool IsSelected(int row, int column) => this.ranges.Any(r => r.Contains(row, column));

        public int Count => this.ranges.Count;
    }

    public class SheetViewModels
    {
        public SelectionModel Selection { get; } = new SelectionModel();
    }
}

namespace FarPoint.Win.Spread
{
    public class SheetView : IDisposable, ISupportInitialize
    {
        int rowCount, columnCount, columnHeaderRowCount = 1, rowHeaderColumnCount = 1;
        internal readonly CellArea data, columnHeaderArea, rowHeaderArea;
        int activeRow, activeColumn;
        SelectionPolicy selectionPolicy = SelectionPolicy.MultiRange;

        public SheetView()
        {
            this.data = new CellArea(this, () => this.rowCount, v => this.RowCount = v, () => this.columnCount, v => this.ColumnCount = v);
            this.columnHeaderArea = new CellArea(this, () => this.columnHeaderRowCount, v => { this.columnHeaderRowCount = v; this.Invalidate(); }, () => this.columnCount, v => this.ColumnCount = v);
            this.rowHeaderArea = new CellArea(this, () => this.rowCount, v => this.RowCount = v, () => this.rowHeaderColumnCount, v => { this.rowHeaderColumnCount = v; this.Invalidate(); });
            this.Cells = new Cells(this.data);
            this.ColumnHeader = new ColumnHeader(this.columnHeaderArea);
            this.RowHeader = new RowHeader(this.rowHeaderArea);
            this.ColumnHeader.AutoText = HeaderAutoText.Letters;
        }

        public event SheetViewEventHandler CellChanged;

        internal FpSpread Owner { get; set; }
        public SheetViewModels Models { get; } = new SheetViewModels();
        public Cells Cells { get; }
        public Rows Rows => this.data.rows;
        public Columns Columns => this.data.columns;
        public ColumnHeader ColumnHeader { get; }
        public RowHeader RowHeader { get; }
        public AlternatingRows AlternatingRows { get; } = new AlternatingRows();
        public StyleInfo DefaultStyle { get; } = new StyleInfo();
        public StyleInfo SheetCornerStyle { get; } = new StyleInfo();
        public string SheetName { get; set; } = "Sheet1";
        public object Tag { get; set; }
        public ReferenceStyle ReferenceStyle { get; set; }
        public SelectionUnit SelectionUnit { get; set; }
        public Color SelectionBackColor { get; set; } = Color.FromArgb(80, SystemColors.Highlight);
        public Color SelectionForeColor { get; set; } = Color.Empty;
        public Color LockBackColor { get; set; } = Color.Empty;
        public Color LockForeColor { get; set; } = Color.Empty;
        public GridLine VerticalGridLine { get; set; } = new GridLine(GridLineType.Flat, Color.LightGray, Color.Empty, Color.Empty, 1);
        public GridLine HorizontalGridLine { get; set; } = new GridLine(GridLineType.Flat, Color.LightGray, Color.Empty, Color.Empty, 1);
        public int FrozenColumnCount { get; set; }
        public int FrozenRowCount { get; set; }
        public int StartingColumnNumber { get; set; } = 1;
        public int StartingRowNumber { get; set; } = 1;
        /// <summary>Recalculate formulas on each change (this sheet holds no formulas).</summary>
        public bool AutoCalculation { get; set; } = true;
        public bool AutoGenerateColumns { get; set; } = true;
        public bool AutoUpdateNotes { get; set; } = true;
        public SheetSkin ActiveSkin { get { return this.skin; } set { this.skin = value; value?.Apply(this); } }
        SheetSkin skin;

        public SelectionPolicy SelectionPolicy
        {
            get { return this.selectionPolicy; }
            set { this.selectionPolicy = value; this.Models.Selection.Policy = value; }
        }

        public bool RowHeaderVisible { get { return this.RowHeader.Visible; } set { this.RowHeader.Visible = value; this.Invalidate(); } }

        public int RowCount
        {
            get { return this.rowCount; }
            set { this.rowCount = Math.Max(0, value); this.activeRow = Math.Min(this.activeRow, Math.Max(0, this.rowCount - 1)); this.Invalidate(); }
        }

        public int ColumnCount
        {
            get { return this.columnCount; }
            set { this.columnCount = Math.Max(0, value); this.activeColumn = Math.Min(this.activeColumn, Math.Max(0, this.columnCount - 1)); this.Invalidate(); }
        }

        public int ActiveRowIndex { get { return this.activeRow; } set { this.SetActiveCell(value, this.activeColumn); } }
        public int ActiveColumnIndex { get { return this.activeColumn; } set { this.SetActiveCell(this.activeRow, value); } }
        public Cell ActiveCell => this.rowCount > 0 && this.columnCount > 0 ? this.data.Get(this.activeRow, this.activeColumn) : null;
        public Row ActiveRow => this.rowCount > 0 ? this.Rows.Get(this.activeRow) : null;
        public Column ActiveColumn => this.columnCount > 0 ? this.Columns.Get(this.activeColumn) : null;

        /// <summary>The last row that holds a value, plus one.</summary>
        public int NonEmptyRowCount => this.data.All.Where(c => c.Value != null).Select(c => c.RowIndex + 1).DefaultIfEmpty(0).Max();
        public int NonEmptyColumnCount => this.data.All.Where(c => c.Value != null).Select(c => c.ColumnIndex + 1).DefaultIfEmpty(0).Max();

        public void SetActiveCell(int row, int column) => this.SetActiveCell(row, column, true);

        public void SetActiveCell(int row, int column, bool clearSelection)
        {
            this.activeRow = Math.Max(0, row);
            this.activeColumn = Math.Max(0, column);
            if (clearSelection) this.Models.Selection.ClearSelection();
            this.Invalidate();
        }

        public void AddSelection(int row, int column, int rowCount, int columnCount) { this.Models.Selection.AddSelection(row, column, rowCount, columnCount); this.Invalidate(); }
        public void RemoveSelection(int row, int column, int rowCount, int columnCount) { this.Models.Selection.RemoveSelection(row, column, rowCount, columnCount); this.Invalidate(); }
        public void ClearSelection() { this.Models.Selection.ClearSelection(); this.Invalidate(); }
        public CellRange GetSelection(int index) => index < this.Models.Selection.Ranges.Count ? this.Models.Selection.Ranges[index] : null;
        public CellRange[] GetSelections() => this.Models.Selection.Ranges.ToArray();
        public bool IsSelected(int row, int column) => this.Models.Selection.IsSelected(row, column);

        public void SetArray(int row, int column, object[,] values)
        {
            for (int r = 0; r < values.GetLength(0); r++)
                for (int c = 0; c < values.GetLength(1); c++)
                    this.data.Get(row + r, column + c).Value = values[r, c];
        }

        public void SetArray(int row, int column, object[] values)
        {
            for (int c = 0; c < values.Length; c++)
                this.data.Get(row, column + c).Value = values[c];
        }

        public object[,] GetArray(int row, int column, int rowCount, int columnCount)
        {
            var values = new object[rowCount, columnCount];
            for (int r = 0; r < rowCount; r++)
                for (int c = 0; c < columnCount; c++)
                    values[r, c] = this.data.GetValue(row + r, column + c);
            return values;
        }

        public void SetStyleInfo(int row, int column, StyleInfo style)
        {
            if (row == -1 && column == -1) this.Copy(style, this.DefaultStyle);
            else if (row == -1) this.Copy(style, this.Columns.Get(column).Style);
            else if (column == -1) this.Copy(style, this.Rows.Get(row).Style);
            else this.Copy(style, this.data.Get(row, column).Style);
            this.Invalidate();
        }

        void Copy(StyleInfo from, StyleInfo to)
        {
            StyleInfo merged = from.Over(to);
            if (merged.HasBackColor) to.BackColor = merged.BackColor;
            if (merged.HasForeColor) to.ForeColor = merged.ForeColor;
            to.HorizontalAlignment = merged.HorizontalAlignment;
            to.VerticalAlignment = merged.VerticalAlignment;
            to.Font = merged.Font;
            to.CellType = merged.CellType;
            to.Renderer = merged.Renderer;
        }

        public void SetColumnVisible(int column, bool visible) => this.Columns.Get(column).Visible = visible;

        public float GetRowHeight(int row) => this.Rows.Get(row).Height;

        public void AddRows(int row, int count)
        {
            this.data.ShiftRows(row, count);
            this.rowHeaderArea.ShiftRows(row, count);
            this.RowCount += count;
        }

        public void RemoveRows(int row, int count)
        {
            count = Math.Min(count, this.rowCount - row);
            if (count <= 0) return;
            this.data.ShiftRows(row + count, -count);
            this.rowHeaderArea.ShiftRows(row + count, -count);
            this.RowCount -= count;
        }

        /// <summary>Moves a row to another place, the rows between shifting up or down by one.</summary>
        public void MoveRow(int from, int to, bool moveStyle)
        {
            // The moveStyle argument is ignored in this stub, unlike Spread, where it decides
            // whether the moved row carries its style with it.
            int step = to > from ? 1 : -1;
            for (int r = from; r != to; r += step)
            {
                this.data.SwapRows(r, r + step);
                this.rowHeaderArea.SwapRows(r, r + step);
            }
            this.Invalidate();
        }

        /// <summary>Empties the sheet and puts its settings back to their defaults.</summary>
        public void Reset()
        {
            // Only the cells, the row and column counts, the active cell and the selection are
            // reset here. DefaultStyle, SheetName, the colours, frozen counts, skin and selection
            // policy keep their values in this stub, unlike Spread, whose Reset also returns those
            // settings to their defaults.
            this.data.Clear();
            this.columnHeaderArea.Clear();
            this.rowHeaderArea.Clear();
            this.rowCount = this.columnCount = 0;
            this.columnHeaderRowCount = this.rowHeaderColumnCount = 1;
            this.activeRow = this.activeColumn = 0;
            this.Models.Selection.ClearSelection();
            this.Invalidate();
        }

        /// <summary>Copies the selected cells (else the active one) to the clipboard as tab-separated text.</summary>
        public void ClipboardCopy()
        {
            CellRange r = this.GetSelection(0) ?? new CellRange(this.activeRow, this.activeColumn, 1, 1);
            int row0 = r.Row < 0 ? 0 : r.Row, col0 = r.Column < 0 ? 0 : r.Column;
            int rows = r.Row < 0 ? this.rowCount : r.RowCount, cols = r.Column < 0 ? this.columnCount : r.ColumnCount;
            var text = new System.Text.StringBuilder();
            for (int i = 0; i < rows; i++)
                text.AppendLine(string.Join("\t", Enumerable.Range(col0, cols).Select(c => this.FormatValue(this.data, row0 + i, c, this.data.GetValue(row0 + i, c)))));
            if (text.Length > 0) System.Windows.Forms.Clipboard.SetText(text.ToString());
        }

        public Size GetPreferredCellSize(int row, int column)
        {
            using (var bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
                return this.PreferredSize(g, this.data, row, column);
        }

        public float GetPreferredColumnWidth(int column) => this.GetPreferredColumnWidth(this.data, column);

        /// <summary>
        /// The width a column's cells need; with ignoreHeaders the column header's text is left out. Headers
        /// are measured as their text here whatever the force flags say.
        /// </summary>
        public float GetPreferredColumnWidth(int column, bool ignoreHeaders, bool forceColumnHeaderAsTextWidth = false, bool forceRowHeaderAsTextWidth = false)
        {
            if (!ignoreHeaders)
                return this.GetPreferredColumnWidth(this.data, column);
            using (var bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
                return Enumerable.Range(0, this.rowCount).Select(r => this.PreferredSize(g, this.data, r, column).Width).DefaultIfEmpty(0).Max();
        }

        /// <summary>Whether the sheet is shown (a hidden sheet keeps its data).</summary>
        public bool Visible { get; set; } = true;

        /// <summary>The height a data row's cells need.</summary>
        public float GetPreferredRowHeight(int row) => this.GetPreferredRowHeight(this.data, row);

        /// <summary>How the sheet is printed (rows, columns, headers).</summary>
        public PrintInfo PrintInfo { get; set; }

        internal float GetPreferredRowHeight(CellArea area, int row)
        {
            using (var bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                int columns = area == this.rowHeaderArea ? this.rowHeaderColumnCount : this.columnCount;
                return Enumerable.Range(0, columns).Select(c => this.PreferredSize(g, area, row, c).Height).DefaultIfEmpty(0).Max();
            }
        }

        /// <summary>The editor of a cell while it is being edited, else null.</summary>
        public CellEditor GetEditor(int row, int column) => this.Owner != null && this.Owner.IsEditing(this, row, column) ? new CellEditor(this.Owner) : null;

        internal float GetPreferredColumnWidth(CellArea area, int column)
        {
            using (var bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                int rows = area == this.columnHeaderArea ? this.columnHeaderRowCount : this.rowCount;
                float width = Enumerable.Range(0, rows).Select(r => this.PreferredSize(g, area, r, column).Width).DefaultIfEmpty(0).Max();
                if (area == this.data)
                    width = Math.Max(width, Enumerable.Range(0, this.columnHeaderRowCount).Select(r => this.PreferredSize(g, this.columnHeaderArea, r, column).Width).DefaultIfEmpty(0).Max());
                return width;
            }
        }

        Size PreferredSize(Graphics g, CellArea area, int row, int column)
        {
            StyleInfo style = this.StyleAt(area, row, column);
            IRenderer renderer = style.Renderer ?? (style.CellType as IRenderer) ?? GeneralCellType.Shared;
            return renderer.GetPreferredSize(g, Size.Empty, style.ToAppearance(this.Owner?.Font ?? System.Windows.Forms.Control.DefaultFont), this.DisplayValue(area, row, column), 1f);
        }

        /// <summary>The style of a cell: its own, then its row's, its column's, the alternating row's and the area's default.</summary>
        internal StyleInfo StyleAt(CellArea area, int row, int column)
        {
            StyleInfo style = area.Find(row, column)?.Style ?? new StyleInfo();
            style = style.Over(area.rows.Find(row)?.Style).Over(area.columns.Find(column)?.Style);
            if (area == this.data)
                style = style.Over(this.AlternatingRows.For(row)).Over(area.rows.Default.Style).Over(area.columns.Default.Style).Over(this.DefaultStyle);
            else
                style = style.Over(area.rows.Default.Style).Over(area.columns.Default.Style).Over((area == this.columnHeaderArea ? (SheetHeader)this.ColumnHeader : this.RowHeader).DefaultStyle);
            NamedStyle named = style.Parent == null ? null : this.Owner?.NamedStyles.Find(style.Parent);
            return style.Over(named);
        }

        internal ICellType CellTypeAt(CellArea area, int row, int column) => this.StyleAt(area, row, column).CellType;

        internal string FormatValue(CellArea area, int row, int column, object value)
        {
            ICellType type = this.CellTypeAt(area, row, column);
            return type is BaseCellType b ? b.Format(value) : value == null ? string.Empty : Convert.ToString(value, System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>What a header cell shows where it holds no value: the column's label, or its letter or number.</summary>
        internal object DisplayValue(CellArea area, int row, int column)
        {
            object value = area.GetValue(row, column);
            if (value != null || area == this.data) return value;
            if (area == this.columnHeaderArea)
            {
                string label = this.data.columns.Find(column)?.Label;
                if (label != null && row == this.columnHeaderRowCount - 1) return label;
                if (row != this.columnHeaderRowCount - 1) return null;
                switch (this.ColumnHeader.AutoText)
                {
                    case HeaderAutoText.Numbers: return (column + this.StartingColumnNumber).ToString();
                    case HeaderAutoText.Letters: return Letters(column + this.StartingColumnNumber - 1);
                    default: return null;
                }
            }
            string rowLabel = this.data.rows.Find(row)?.Label;
            if (rowLabel != null) return rowLabel;
            if (column != this.rowHeaderColumnCount - 1) return null;
            switch (this.RowHeader.AutoText)
            {
                case HeaderAutoText.Numbers: return (row + this.StartingRowNumber).ToString();
                case HeaderAutoText.Letters: return Letters(row + this.StartingRowNumber - 1);
                default: return null;
            }
        }

        static string Letters(int index)
        {
            string s = string.Empty;
            for (index++; index > 0; index = (index - 1) / 26) s = (char)('A' + (index - 1) % 26) + s;
            return s;
        }

        internal void OnCellChanged(CellArea area, int row, int column)
        {
            if (area == this.data) this.CellChanged?.Invoke(this, new SheetViewEventArgs(this, row, column));
            this.Invalidate();
        }

        internal void Invalidate() => this.Owner?.Invalidate();

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() => this.Invalidate();

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing) this.Owner = null;
        }
    }
}
