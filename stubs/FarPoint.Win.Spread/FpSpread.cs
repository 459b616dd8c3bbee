// Stand-in for FarPoint Spread: FpSpread, the WinForms control that shows the active sheet (headers, cells painted by
// their cell types, selection, active cell), scrolls it, and lets the user select, edit and resize.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;

namespace FarPoint.Win.Spread
{
    public class FpSpread : Control, ISupportInitialize
    {
        readonly System.Collections.Generic.Dictionary<InputMapMode, InputMap> inputMaps = new System.Collections.Generic.Dictionary<InputMapMode, InputMap>();
        readonly System.Collections.Generic.Dictionary<CursorType, Cursor> cursors = new System.Collections.Generic.Dictionary<CursorType, Cursor>();
        SpreadVScrollBar vScroll;
        readonly System.Collections.Generic.Stack<(SheetView Sheet, int Row, int Column, object Value)> undo = new System.Collections.Generic.Stack<(SheetView, int, int, object)>();
        int activeSheetIndex, topRow, leftColumn, resizingColumn = -1, editRow, editColumn, dragRow = -1;
        BaseCellType editType;

        public FpSpread()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor, true);
            this.Sheets = new SheetViewCollection(this);
            this.HorizontalScrollBar = new SpreadHScrollBar { Dock = DockStyle.Bottom };
            this.HorizontalScrollBar.Scroll += (s, e) => { this.leftColumn = e.NewValue; this.Invalidate(); };
            this.VerticalScrollBar = new SpreadVScrollBar();
            this.Controls.Add(this.HorizontalScrollBar);
            this.TabStrip = new TabStrip(this);
        }

        public event CellClickEventHandler CellClick;
        public event CellClickEventHandler CellDoubleClick;
        public event EnterCellEventHandler EnterCell;
        public event SelectionChangedEventHandler SelectionChanged;
        public event EditorNotifyEventHandler EditChange;
        public event EditorNotifyEventHandler ButtonClicked;
        public event EditorNotifyEventHandler ComboSelChange;
        public event EditorNotifyEventHandler ComboDropDown;
        public event EditorNotifyEventHandler ComboCloseUp;
        public event EditErrorEventHandler EditError;
        public event EditModeStartingEventHandler EditModeStarting;
        public event EventHandler EditModeOn;
        public event EventHandler EditModeOff;
        public event EventHandler ActiveSheetChanged;
        public event ColumnWidthChangedEventHandler ColumnWidthChanged;
        public event DragDropBlockEventHandler DragDropBlock;
        public event PaintGrayAreaEventHandler PaintGrayArea;

        public SheetViewCollection Sheets { get; }
        public NamedStyleCollection NamedStyles { get; } = new NamedStyleCollection();
        public SpreadHScrollBar HorizontalScrollBar { get; }
        /// <summary>
        /// The horizontal and vertical scroll-bar policies are read by UpdateScrollBars. The track,
        /// tip, split-box and tab-strip settings that follow are only stored, because this stub's
        /// OnPaint draws no tab strip, split boxes or scroll tips. In FarPoint Spread these
        /// settings decide whether those parts show and how they behave.
        /// </summary>
        public ScrollBarPolicy HorizontalScrollBarPolicy { get; set; }
        public ScrollBarPolicy VerticalScrollBarPolicy { get; set; }
        public ScrollBarTrackPolicy ScrollBarTrackPolicy { get; set; }
        public ScrollTipPolicy ScrollTipPolicy { get; set; }
        public TextTipPolicy TextTipPolicy { get; set; }
        public SplitBoxPolicy ColumnSplitBoxPolicy { get; set; }
        public SplitBoxPolicy RowSplitBoxPolicy { get; set; }
        public TabStripPolicy TabStripPolicy { get; set; }
        public TabStripPlacement TabStripPlacement { get; set; }
        public TabStripButtonPolicy TabStripButtonPolicy { get; set; }
        public SelectionBlockOptions SelectionBlockOptions { get; set; } = SelectionBlockOptions.Cells;
        /// <summary>
        /// In this stub, AllowUserZoom has no effect, because OnMouseWheel always scrolls rows
        /// whatever the modifier keys. In FarPoint Spread, AllowUserZoom lets Ctrl with the mouse
        /// wheel zoom the sheet.
        /// </summary>
        public VisualStyles VisualStyles { get; set; }
        public bool AllowUserZoom { get; set; } = true;
        /// <summary>Typing into a cell replaces its text rather than adding to it.</summary>
        public bool EditModeReplace { get; set; }
        public bool RetainSelectionBlock { get; set; } = true;
        public FocusIndicatorRenderer FocusRenderer { get; set; } = new DefaultFocusIndicatorRenderer();
        /// <summary>
        /// This stub stores BorderStyle but OnPaint draws no border from it, whereas FarPoint
        /// Spread draws the control's border in this style.
        /// </summary>
        public BorderStyle BorderStyle { get; set; } = BorderStyle.Fixed3D;
        /// <summary>Rows dragged by their header are dropped elsewhere and reported through DragDropBlock, whose handler moves them.</summary>
        public bool AllowDragDrop { get; set; }
        /// <summary>Rows dragged by their header move there (when AllowDragDrop leaves the move to a DragDropBlock handler, that handler does it).</summary>
        public bool AllowRowMove { get; set; }
        /// <summary>The user may reorder the sheets' tabs.</summary>
        public bool AllowSheetMove { get; set; } = true;
        /// <summary>Ctrl+Z takes back the last cell edit or paste.</summary>
        public bool AllowUndo { get; set; } = true;
        /// <summary>Ctrl+C, Ctrl+X and Ctrl+V copy, cut and paste the selected cells as tab-separated text.</summary>
        public bool AutoClipboard { get; set; } = true;
        public TabStrip TabStrip { get; }
        /// <summary>The tab strip ends with a tab that adds a sheet.</summary>
        public bool TabStripInsertTab { get; set; } = true;
        /// <summary>The share of the bottom edge the tab strip takes beside the horizontal scroll bar.</summary>
        public double TabStripRatio { get; set; } = 0.5;
        public SpreadSkin Skin { get { return this.skin; } set { this.skin = value; value?.Apply(this); } }
        SpreadSkin skin;

        /// <summary>The control that edits the active cell, while it is edited.</summary>
        public Control EditingControl { get; private set; }

        public SpreadVScrollBar VerticalScrollBar
        {
            get { return this.vScroll; }
            set
            {
                if (this.vScroll != null) { this.vScroll.Scroll -= this.OnVScroll; this.Controls.Remove(this.vScroll); }
                this.vScroll = value;
                value.Dock = DockStyle.Right;
                value.Scroll += this.OnVScroll;
                this.Controls.Add(value);
            }
        }

        void OnVScroll(object sender, ScrollEventArgs e)
        {
            this.topRow = e.NewValue;
            this.Invalidate();
        }

        public int ActiveSheetIndex
        {
            get { return this.activeSheetIndex; }
            set { this.activeSheetIndex = value; this.topRow = this.leftColumn = 0; this.ActiveSheetChanged?.Invoke(this, EventArgs.Empty); this.Invalidate(); }
        }

        public SheetView ActiveSheet
        {
            get { return this.activeSheetIndex < this.Sheets.Count ? this.Sheets[this.activeSheetIndex] : null; }
            set { int i = this.Sheets.IndexOf(value); if (i >= 0) this.ActiveSheetIndex = i; }
        }

        public bool EditMode
        {
            get { return this.EditingControl != null; }
            set { if (value) this.StartEditing(); else this.StopEditing(true); }
        }

        public void SetCursor(CursorType type, Cursor cursor) => this.cursors[type] = cursor;

        public InputMap GetInputMap(InputMapMode mode)
        {
            if (!this.inputMaps.TryGetValue(mode, out InputMap map)) this.inputMaps[mode] = map = new InputMap();
            return map;
        }

        public SpreadView GetRootWorkbook() => new SpreadView(this);

        /// <summary>
        /// The viewport indexes are ignored here, and the point is tested against the one layout
        /// this stub has. FarPoint Spread resolves the pixel within the given viewport of a split
        /// sheet.
        /// </summary>
        public CellRange GetCellFromPixel(int rowViewportIndex, int columnViewportIndex, int x, int y) => this.CellAt(new Point(x, y));

        /// <summary>
        /// These overloads ignore the viewport index, and the sheet index too. They return the
        /// single scroll position kept for whichever sheet is active, and ActiveSheetIndex resets
        /// that position to zero. FarPoint Spread keeps a top row for each viewport of each sheet.
        /// </summary>
        public int GetViewportTopRow(int rowViewportIndex) => this.topRow;
        public int GetViewportTopRow(int sheetIndex, int rowViewportIndex) => this.topRow;
        public int GetViewportBottomRow(int rowViewportIndex) => Math.Max(this.topRow, this.LastVisibleRow() - 1);
        public int GetViewportBottomRow(int sheetIndex, int rowViewportIndex) => Math.Max(this.topRow, this.LastVisibleRow() - 1);
        public void SetViewportTopRow(int rowViewportIndex, int row) { this.topRow = Math.Max(0, row); this.UpdateScrollBars(); this.Invalidate(); }

        /// <summary>Scrolls the sheet (when it is the one shown) so that the row is its first unfrozen one.</summary>
        public void SetViewportTopRow(int sheetIndex, int rowViewportIndex, int row)
        {
            if (sheetIndex != this.activeSheetIndex) return;
            this.SetViewportTopRow(rowViewportIndex, row);
        }

        /// <summary>Scrolls the sheet (when it is the one shown) so that the column is its first unfrozen one.</summary>
        public void SetViewportLeftColumn(int sheetIndex, int columnViewportIndex, int column)
        {
            if (sheetIndex != this.activeSheetIndex) return;
            this.leftColumn = Math.Max(0, column);
            this.UpdateScrollBars();
            this.Invalidate();
        }

        /// <summary>Makes a viewport of the sheet the one that keys and scrolling act on; this stand-in shows one viewport, always
        /// the active one, so it brings the sheet's active cell into view there.</summary>
        public void SetActiveViewport(int sheetIndex, int rowViewportIndex, int columnViewportIndex)
        {
            if (sheetIndex == this.activeSheetIndex) this.ShowActiveCell(VerticalPosition.Nearest, HorizontalPosition.Nearest);
        }

        public void ShowActiveCell(VerticalPosition vertical, HorizontalPosition horizontal)
        {
            if (this.Sheet != null) this.ShowCell(0, 0, this.Sheet.ActiveRowIndex, this.Sheet.ActiveColumnIndex, vertical, horizontal);
        }

        /// <summary>Scrolls so that the cell shows at the given places.</summary>
        public void ShowCell(int rowViewportIndex, int columnViewportIndex, int row, int column, VerticalPosition vertical, HorizontalPosition horizontal)
        {
            this.ShowRow(rowViewportIndex, row, vertical);
            SheetView sheet = this.Sheet;
            if (sheet == null || column < sheet.FrozenColumnCount || column >= sheet.ColumnCount) return;
            int visible = Math.Max(1, this.VisibleColumns().Count(c => c.Column >= sheet.FrozenColumnCount && c.X + c.Width <= this.DataArea.Right));
            switch (horizontal)
            {
                case HorizontalPosition.Left: this.leftColumn = column; break;
                case HorizontalPosition.Center: this.leftColumn = Math.Max(0, column - visible / 2); break;
                case HorizontalPosition.Right: this.leftColumn = Math.Max(0, column - visible + 1); break;
                default: if (column < this.leftColumn) this.leftColumn = column; else if (column >= this.leftColumn + visible) this.leftColumn = column - visible + 1; break;
            }
            this.UpdateScrollBars();
            this.Invalidate();
        }

        /// <summary>Scrolls so that the row shows at the given place.</summary>
        public void ShowRow(int rowViewportIndex, int row, VerticalPosition position)
        {
            SheetView sheet = this.ActiveSheet;
            if (sheet == null || row < 0 || row >= sheet.RowCount) return;
            int visible = Math.Max(1, this.LastVisibleRow() - this.topRow);
            switch (position)
            {
                case VerticalPosition.Top: this.topRow = row; break;
                case VerticalPosition.Center: this.topRow = Math.Max(0, row - visible / 2); break;
                case VerticalPosition.Bottom: this.topRow = Math.Max(0, row - visible + 1); break;
                default: if (row < this.topRow) this.topRow = row; else if (row >= this.topRow + visible) this.topRow = row - visible + 1; break;
            }
            this.UpdateScrollBars();
            this.Invalidate();
        }

        public void BeginInit() { }

        public void EndInit()
        {
            this.UpdateScrollBars();
            this.Invalidate();
        }

        // ---- layout ----

        SheetView Sheet => this.ActiveSheet;
        int ColumnHeaderHeight => this.Sheet == null || !this.Sheet.ColumnHeader.Visible ? 0 : (int)Enumerable.Range(0, this.Sheet.ColumnHeader.RowCount).Sum(r => this.Sheet.ColumnHeader.Rows.Get(r).Height);
        int RowHeaderWidth => this.Sheet == null || !this.Sheet.RowHeader.Visible ? 0 : (int)Enumerable.Range(0, this.Sheet.RowHeader.ColumnCount).Sum(c => this.Sheet.RowHeader.Columns.Get(c).Width);
        Rectangle DataArea => new Rectangle(this.RowHeaderWidth, this.ColumnHeaderHeight, this.ClientSize.Width - this.RowHeaderWidth - (this.vScroll != null && this.vScroll.Visible ? this.vScroll.Width : 0), this.ClientSize.Height - this.ColumnHeaderHeight - (this.HorizontalScrollBar.Visible ? this.HorizontalScrollBar.Height : 0));

        int LastVisibleRow()
        {
            SheetView sheet = this.Sheet;
            if (sheet == null) return 0;
            int y = this.DataArea.Top, r = this.topRow;
            for (; r < sheet.RowCount && y < this.DataArea.Bottom; r++) if (sheet.Rows.Get(r).Visible) y += (int)sheet.Rows.Get(r).Height;
            return r;
        }

        /// <summary>The columns (frozen ones first, then from the left column) with their x and width.</summary>
        System.Collections.Generic.IEnumerable<(int Column, int X, int Width)> VisibleColumns()
        {
            SheetView sheet = this.Sheet;
            int x = this.RowHeaderWidth;
            var order = Enumerable.Range(0, Math.Min(sheet.FrozenColumnCount, sheet.ColumnCount)).Concat(Enumerable.Range(Math.Max(this.leftColumn, sheet.FrozenColumnCount), Math.Max(0, sheet.ColumnCount - Math.Max(this.leftColumn, sheet.FrozenColumnCount))));
            foreach (int c in order)
            {
                Column col = sheet.Columns.Get(c);
                if (!col.Visible) continue;
                if (x >= this.ClientSize.Width) yield break;
                yield return (c, x, (int)col.Width);
                x += (int)col.Width;
            }
        }

        System.Collections.Generic.IEnumerable<(int Row, int Y, int Height)> VisibleRows()
        {
            SheetView sheet = this.Sheet;
            int y = this.ColumnHeaderHeight;
            var order = Enumerable.Range(0, Math.Min(sheet.FrozenRowCount, sheet.RowCount)).Concat(Enumerable.Range(Math.Max(this.topRow, sheet.FrozenRowCount), Math.Max(0, sheet.RowCount - Math.Max(this.topRow, sheet.FrozenRowCount))));
            foreach (int r in order)
            {
                Row row = sheet.Rows.Get(r);
                if (!row.Visible) continue;
                if (y >= this.ClientSize.Height) yield break;
                yield return (r, y, (int)row.Height);
                y += (int)row.Height;
            }
        }

        Rectangle CellRect(int row, int column)
        {
            var c = this.VisibleColumns().FirstOrDefault(v => v.Column == column);
            var r = this.VisibleRows().FirstOrDefault(v => v.Row == row);
            return c.Width == 0 || r.Height == 0 ? Rectangle.Empty : new Rectangle(c.X, r.Y, c.Width, r.Height);
        }

        internal CellRange CellAt(Point p)
        {
            if (this.Sheet == null) return null;
            int row = p.Y < this.ColumnHeaderHeight ? -1 : this.VisibleRows().Where(v => p.Y >= v.Y && p.Y < v.Y + v.Height).Select(v => v.Row).DefaultIfEmpty(-2).First();
            int column = p.X < this.RowHeaderWidth ? -1 : this.VisibleColumns().Where(v => p.X >= v.X && p.X < v.X + v.Width).Select(v => v.Column).DefaultIfEmpty(-2).First();
            return row == -2 || column == -2 ? null : new CellRange(row, column, 1, 1);
        }

        void UpdateScrollBars()
        {
            SheetView sheet = this.Sheet;
            if (sheet == null || this.vScroll == null) return;
            int visibleRows = Math.Max(1, this.LastVisibleRow() - this.topRow);
            bool vNeeded = sheet.RowCount > visibleRows || this.topRow > 0;
            this.vScroll.Visible = this.VerticalScrollBarPolicy == ScrollBarPolicy.Always || (this.VerticalScrollBarPolicy == ScrollBarPolicy.AsNeeded && vNeeded);
            this.vScroll.Maximum = Math.Max(0, sheet.RowCount - 1);
            this.vScroll.LargeChange = visibleRows;
            this.vScroll.Value = Math.Min(this.topRow, this.vScroll.Maximum);
            int width = (int)Enumerable.Range(0, sheet.ColumnCount).Sum(c => sheet.Columns.Get(c).Visible ? sheet.Columns.Get(c).Width : 0);
            bool hNeeded = width > this.DataArea.Width || this.leftColumn > 0;
            this.HorizontalScrollBar.Visible = this.HorizontalScrollBarPolicy == ScrollBarPolicy.Always || (this.HorizontalScrollBarPolicy == ScrollBarPolicy.AsNeeded && hNeeded);
            this.HorizontalScrollBar.Maximum = Math.Max(0, sheet.ColumnCount - 1);
            this.HorizontalScrollBar.Value = Math.Min(this.leftColumn, this.HorizontalScrollBar.Maximum);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.UpdateScrollBars();
        }

        // ---- painting ----

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            SheetView sheet = this.Sheet;
            using (var back = new SolidBrush(this.BackColor)) g.FillRectangle(back, this.ClientRectangle);
            if (sheet != null)
            {
                this.UpdateScrollBars();
                var columns = this.VisibleColumns().ToList();
                var rows = this.VisibleRows().ToList();
                int chh = this.ColumnHeaderHeight, rhw = this.RowHeaderWidth;
                if (chh > 0 && rhw > 0)
                    this.Paint(g, new Rectangle(0, 0, rhw, chh), sheet.SheetCornerStyle, null, false, false);
                if (chh > 0)
                    foreach (var c in columns)
                    {
                        int y = 0;
                        for (int hr = 0; hr < sheet.ColumnHeader.RowCount; hr++)
                        {
                            int h = (int)sheet.ColumnHeader.Rows.Get(hr).Height;
                            this.Paint(g, new Rectangle(c.X, y, c.Width, h), sheet.StyleAt(sheet.columnHeaderArea, hr, c.Column), sheet.DisplayValue(sheet.columnHeaderArea, hr, c.Column), false, true);
                            y += h;
                        }
                    }
                if (rhw > 0)
                    foreach (var r in rows)
                    {
                        int x = 0;
                        for (int hc = 0; hc < sheet.RowHeader.ColumnCount; hc++)
                        {
                            int w = (int)sheet.RowHeader.Columns.Get(hc).Width;
                            this.Paint(g, new Rectangle(x, r.Y, w, r.Height), sheet.StyleAt(sheet.rowHeaderArea, r.Row, hc), sheet.DisplayValue(sheet.rowHeaderArea, r.Row, hc), false, true);
                            x += w;
                        }
                    }
                foreach (var r in rows)
                    foreach (var c in columns)
                    {
                        var rect = new Rectangle(c.X, r.Y, c.Width, r.Height);
                        Cell cell = sheet.data.Find(r.Row, c.Column);
                        if (cell != null && cell.ColumnSpan > 1)
                            rect.Width = columns.Where(v => v.Column >= c.Column && v.Column < c.Column + cell.ColumnSpan).Sum(v => v.Width);
                        StyleInfo style = sheet.StyleAt(sheet.data, r.Row, c.Column);
                        if (style.Locked && !sheet.LockBackColor.IsEmpty) style.BackColor = sheet.LockBackColor;
                        if (style.Locked && !sheet.LockForeColor.IsEmpty) style.ForeColor = sheet.LockForeColor;
                        bool selected = sheet.IsSelected(r.Row, c.Column);
                        this.Paint(g, rect, style, cell?.Value, selected, style.Locked);
                        if (selected)
                            using (var sel = new SolidBrush(sheet.SelectionBackColor)) g.FillRectangle(sel, rect);
                        if (!string.IsNullOrEmpty(cell?.Note))
                            using (var note = new SolidBrush(style.NoteIndicatorColor))
                                g.FillPolygon(note, new[] { new Point(rect.Right - 5, rect.Top), new Point(rect.Right, rect.Top), new Point(rect.Right, rect.Top + 5) });
                    }
                if (sheet.VerticalGridLine != null && sheet.VerticalGridLine.Type != GridLineType.None)
                    using (var pen = new Pen(sheet.VerticalGridLine.Color))
                        foreach (var c in columns) g.DrawLine(pen, c.X + c.Width - 1, chh, c.X + c.Width - 1, rows.Count == 0 ? chh : rows.Last().Y + rows.Last().Height);
                if (sheet.HorizontalGridLine != null && sheet.HorizontalGridLine.Type != GridLineType.None)
                    using (var pen = new Pen(sheet.HorizontalGridLine.Color))
                        foreach (var r in rows) g.DrawLine(pen, rhw, r.Y + r.Height - 1, columns.Count == 0 ? rhw : columns.Last().X + columns.Last().Width, r.Y + r.Height - 1);
                Rectangle active = this.CellRect(sheet.ActiveRowIndex, sheet.ActiveColumnIndex);
                if (!active.IsEmpty && this.Focused) this.FocusRenderer?.Paint(g, active);
                int right = columns.Count == 0 ? rhw : columns.Last().X + columns.Last().Width, bottom = rows.Count == 0 ? chh : rows.Last().Y + rows.Last().Height;
                Rectangle area = this.DataArea;
                if (right < area.Right) this.PaintGray(g, Rectangle.FromLTRB(right, 0, area.Right, area.Bottom));
                if (bottom < area.Bottom) this.PaintGray(g, Rectangle.FromLTRB(0, bottom, right, area.Bottom));
            }
            base.OnPaint(e);
        }

        void PaintGray(Graphics g, Rectangle rect)
        {
            using (var brush = new SolidBrush(SystemColors.AppWorkspace)) g.FillRectangle(brush, rect);
            this.PaintGrayArea?.Invoke(this, new PaintGrayAreaEventArgs(g, rect));
        }

        void Paint(Graphics g, Rectangle rect, StyleInfo style, object value, bool selected, bool locked)
        {
            IRenderer renderer = style.Renderer ?? (style.CellType as IRenderer) ?? GeneralCellType.Shared;
            var state = g.Save();
            g.SetClip(rect);
            renderer.PaintCell(g, rect, style.ToAppearance(this.Font), value, selected, locked, 1f);
            g.Restore(state);
        }

        // ---- mouse and keys ----

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.Focus();
            SheetView sheet = this.Sheet;
            CellRange hit = this.CellAt(e.Location);
            if (sheet == null || hit == null) return;
            if (hit.Row == -1 && hit.Column >= 0)
            {
                var c = this.VisibleColumns().First(v => v.Column == hit.Column);
                if (e.X > c.X + c.Width - 4 && sheet.Columns.Get(hit.Column).Resizable) { this.resizingColumn = hit.Column; return; }
            }
            if (hit.Column == -1 && hit.Row >= 0 && e.Button == MouseButtons.Left && (this.AllowDragDrop || this.AllowRowMove)) this.dragRow = hit.Row;
            var click = new CellClickEventArgs(this.GetRootWorkbook(), hit.Row, hit.Column, e.X, e.Y, e.Button, hit.Row == -1, hit.Column == -1);
            if (e.Clicks > 1) this.CellDoubleClick?.Invoke(this, click); else this.CellClick?.Invoke(this, click);
            if (click.Cancel || hit.Row < 0 || hit.Column < 0 || e.Button != MouseButtons.Left) return;
            this.StopEditing(true);
            this.MoveActiveCell(hit.Row, hit.Column, (ModifierKeys & Keys.Control) != 0);
            if (sheet.StyleAt(sheet.data, hit.Row, hit.Column).CellType is ButtonCellType)
                this.ButtonClicked?.Invoke(this, new EditorNotifyEventArgs(this, null, hit.Row, hit.Column));
            else if (e.Clicks > 1) this.StartEditing();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            SheetView sheet = this.Sheet;
            if (sheet == null) return;
            if (this.resizingColumn >= 0 && e.Button == MouseButtons.Left)
            {
                var c = this.VisibleColumns().FirstOrDefault(v => v.Column == this.resizingColumn);
                sheet.Columns.Get(this.resizingColumn).Width = Math.Max(4, e.X - c.X);
                return;
            }
            CellRange hit = this.CellAt(e.Location);
            CursorType type = CursorType.Normal;
            if (hit != null && hit.Row == -1 && hit.Column >= 0)
            {
                var c = this.VisibleColumns().First(v => v.Column == hit.Column);
                type = e.X > c.X + c.Width - 4 ? CursorType.ColumnResize : CursorType.ColumnHeader;
            }
            else if (hit != null && hit.Column == -1) type = CursorType.RowHeader;
            else if (hit != null && sheet.StyleAt(sheet.data, hit.Row, hit.Column).Locked) type = CursorType.LockedCell;
            this.Cursor = this.cursors.TryGetValue(type, out Cursor cur) ? cur : type == CursorType.ColumnResize ? Cursors.VSplit : Cursors.Default;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (this.resizingColumn >= 0) this.ColumnWidthChanged?.Invoke(this, new ColumnWidthChangedEventArgs(this.resizingColumn));
            this.resizingColumn = -1;
            CellRange drop = this.dragRow >= 0 ? this.CellAt(e.Location) : null;
            if (drop != null && drop.Row >= 0 && drop.Row != this.dragRow)
            {
                if (this.AllowDragDrop) this.OnDragDropBlock(new DragDropBlockEventArgs(this.dragRow, 1, drop.Row));
                else this.Sheet.MoveRow(this.dragRow, drop.Row, true);
            }
            this.dragRow = -1;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (this.Sheet == null) return;
            this.topRow = Math.Max(0, Math.Min(Math.Max(0, this.Sheet.RowCount - 1), this.topRow - Math.Sign(e.Delta) * 3));
            this.UpdateScrollBars();
            this.Invalidate();
        }

        void MoveActiveCell(int row, int column, bool addToSelection)
        {
            SheetView sheet = this.Sheet;
            row = Math.Max(0, Math.Min(sheet.RowCount - 1, row));
            column = Math.Max(0, Math.Min(sheet.ColumnCount - 1, column));
            sheet.SetActiveCell(row, column, !addToSelection);
            CellRange range = this.SelectionBlockOptions == SelectionBlockOptions.Rows || sheet.SelectionUnit == Model.SelectionUnit.Row ? new CellRange(row, -1, 1, -1) : new CellRange(row, column, 1, 1);
            if (this.SelectionBlockOptions != SelectionBlockOptions.None)
                sheet.AddSelection(range.Row, range.Column, range.RowCount, range.ColumnCount);
            this.ShowRow(0, row, VerticalPosition.Nearest);
            this.EnterCell?.Invoke(this, new EnterCellEventArgs(this.GetRootWorkbook(), row, column));
            this.SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(this.GetRootWorkbook(), range));
        }

        protected override bool IsInputKey(Keys keyData) => (keyData & Keys.KeyCode) is Keys.Up or Keys.Down or Keys.Left or Keys.Right or Keys.Return || base.IsInputKey(keyData);

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            SheetView sheet = this.Sheet;
            if (e.Handled || sheet == null || sheet.RowCount == 0 || sheet.ColumnCount == 0) return;
            SpreadActions? action = this.GetInputMap(InputMapMode.WhenFocused).Get(new Keystroke(e.KeyCode, e.Modifiers));
            switch (action)
            {
                case SpreadActions.None: e.Handled = true; return;
                case SpreadActions.MoveToNextRow: this.MoveActiveCell(sheet.ActiveRowIndex + 1, sheet.ActiveColumnIndex, false); e.Handled = true; return;
                case SpreadActions.StartEditing: this.StartEditing(); e.Handled = true; return;
                case SpreadActions.ClearCell:
                    if (!sheet.StyleAt(sheet.data, sheet.ActiveRowIndex, sheet.ActiveColumnIndex).Locked) sheet.Cells[sheet.ActiveRowIndex, sheet.ActiveColumnIndex].Value = null;
                    e.Handled = true;
                    return;
            }
            if (e.Control && this.ClipboardKey(sheet, e.KeyCode)) { e.Handled = true; return; }
            switch (e.KeyCode)
            {
                case Keys.Up: this.MoveActiveCell(sheet.ActiveRowIndex - 1, sheet.ActiveColumnIndex, false); break;
                case Keys.Down: this.MoveActiveCell(sheet.ActiveRowIndex + 1, sheet.ActiveColumnIndex, false); break;
                case Keys.Left: this.MoveActiveCell(sheet.ActiveRowIndex, sheet.ActiveColumnIndex - 1, false); break;
                case Keys.Right: this.MoveActiveCell(sheet.ActiveRowIndex, sheet.ActiveColumnIndex + 1, false); break;
                case Keys.F2: this.StartEditing(); break;
                default: return;
            }
            e.Handled = true;
        }

        /// <summary>Copy, cut, paste (AutoClipboard) and undo (AllowUndo) on the sheet's selected cells.</summary>
        bool ClipboardKey(SheetView sheet, Keys key)
        {
            if (key == Keys.Z && this.AllowUndo && this.undo.Count > 0)
            {
                var last = this.undo.Pop();
                last.Sheet.Cells[last.Row, last.Column].Value = last.Value;
                return true;
            }
            if (!this.AutoClipboard || !(key == Keys.C || key == Keys.X || key == Keys.V)) return false;
            if (key != Keys.V) sheet.ClipboardCopy();
            if (key == Keys.X)
                foreach (CellRange r in sheet.GetSelections().DefaultIfEmpty(new CellRange(sheet.ActiveRowIndex, sheet.ActiveColumnIndex, 1, 1)))
                    for (int row = Math.Max(0, r.Row); row < (r.Row < 0 ? sheet.RowCount : r.Row + r.RowCount); row++)
                        for (int column = Math.Max(0, r.Column); column < (r.Column < 0 ? sheet.ColumnCount : r.Column + r.ColumnCount); column++)
                            this.SetCellValue(sheet, row, column, null);
            if (key == Keys.V && Clipboard.ContainsText())
            {
                string[] lines = Clipboard.GetText().TrimEnd('\r', '\n').Split('\n');
                for (int i = 0; i < lines.Length && sheet.ActiveRowIndex + i < sheet.RowCount; i++)
                {
                    string[] values = lines[i].TrimEnd('\r').Split('\t');
                    for (int j = 0; j < values.Length && sheet.ActiveColumnIndex + j < sheet.ColumnCount; j++)
                        this.SetCellValue(sheet, sheet.ActiveRowIndex + i, sheet.ActiveColumnIndex + j, values[j]);
                }
            }
            return true;
        }

        /// <summary>Sets an unlocked cell's value, keeping the old one for undo.</summary>
        void SetCellValue(SheetView sheet, int row, int column, object value)
        {
            if (sheet.StyleAt(sheet.data, row, column).Locked) return;
            if (this.AllowUndo) this.undo.Push((sheet, row, column, sheet.Cells[row, column].Value));
            sheet.Cells[row, column].Value = value;
        }

        // ---- editing ----

        void StartEditing()
        {
            SheetView sheet = this.Sheet;
            if (sheet == null || this.EditingControl != null || sheet.RowCount == 0 || sheet.ColumnCount == 0) return;
            int row = sheet.ActiveRowIndex, column = sheet.ActiveColumnIndex;
            StyleInfo style = sheet.StyleAt(sheet.data, row, column);
            if (style.Locked) return;
            var starting = new EditModeStartingEventArgs(row, column);
            this.EditModeStarting?.Invoke(this, starting);
            if (starting.Cancel) return;
            this.editType = style.CellType as BaseCellType ?? GeneralCellType.Shared;
            Appearance appearance = style.ToAppearance(this.Font);
            Control editor = this.editType.GetEditorControl(appearance, 1f);
            this.editType.InitializeEditorControl(editor, appearance, 1f);
            this.editType.SetEditorValue(sheet.Cells[row, column].Value);
            editor.Bounds = this.CellRect(row, column);
            this.editRow = row;
            this.editColumn = column;
            editor.TextChanged += (s, e) => this.EditChange?.Invoke(this, new EditorNotifyEventArgs(this, editor, row, column));
            editor.KeyDown += this.OnEditorKeyDown;
            editor.Leave += (s, e) => this.StopEditing(true);
            if (editor is FpCombo combo)
            {
                combo.SelectedIndexChanged += (s, e) => this.ComboSelChange?.Invoke(this, new EditorNotifyEventArgs(this, combo, row, column));
                combo.DropDown += (s, e) =>
                {
                    var opening = new SubEditorOpeningEventArgs(row, column);
                    this.OnSubEditorOpening(opening);
                    this.ComboDropDown?.Invoke(this, new EditorNotifyEventArgs(this, combo, row, column));
                };
                combo.DropDownClosed += (s, e) => this.ComboCloseUp?.Invoke(this, new EditorNotifyEventArgs(this, combo, row, column));
            }
            this.EditingControl = editor;
            this.Controls.Add(editor);
            editor.Focus();
            this.OnEditModeOn(EventArgs.Empty);
        }

        void OnEditorKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) { this.StopEditing(false); e.Handled = true; }
            else if (e.KeyCode == Keys.Return && !(sender is TextBoxBase t && t.Multiline))
            {
                this.StopEditing(true);
                SpreadActions? action = this.GetInputMap(InputMapMode.WhenAncestorOfFocusedComponent).Get(new Keystroke(Keys.Return, Keys.None));
                if (action == SpreadActions.MoveToNextRow) this.MoveActiveCell(this.Sheet.ActiveRowIndex + 1, this.Sheet.ActiveColumnIndex, false);
                e.Handled = true;
            }
        }

        /// <summary>Ends editing, storing the editor's value in the cell when commit is set.</summary>
        void StopEditing(bool commit)
        {
            Control editor = this.EditingControl;
            if (editor == null) return;
            if (commit)
            {
                object value = this.editType.GetEditorValue();
                if (value == null && !string.IsNullOrEmpty(editor.Text) && this.editType is NumberCellType)
                    this.EditError?.Invoke(this, new EditErrorEventArgs(this, this.editRow, this.editColumn, editor.Text));
                else
                {
                    if (this.AllowUndo) this.undo.Push((this.Sheet, this.editRow, this.editColumn, this.Sheet.Cells[this.editRow, this.editColumn].Value));
                    this.Sheet.Cells[this.editRow, this.editColumn].Value = value;
                }
            }
            this.OnEditModeOff(EventArgs.Empty);
            this.EditingControl = null;
            this.Controls.Remove(editor);
            editor.Dispose();
            this.Focus();
        }

        internal bool IsEditing(SheetView sheet, int row, int column) => this.EditingControl != null && sheet == this.Sheet && row == this.editRow && column == this.editColumn;

        internal void CancelEditing() => this.StopEditing(false);

        protected virtual void OnEditModeOn(EventArgs e) => this.EditModeOn?.Invoke(this, e);

        protected virtual void OnEditModeOff(EventArgs e) => this.EditModeOff?.Invoke(this, e);

        /// <summary>
        /// This hook is empty in this stub, so opening a combo's list raises no SubEditorOpening
        /// event and cannot be cancelled. FarPoint Spread raises that event from here.
        /// </summary>
        protected virtual void OnSubEditorOpening(SubEditorOpeningEventArgs e) { }

        /// <summary>Moves a dragged block of rows and reports it.</summary>
        protected virtual void OnDragDropBlock(DragDropBlockEventArgs e) => this.DragDropBlock?.Invoke(this, e);
    }

    /// <summary>The sheet tabs' strip of an FpSpread; its settings stand on the control.</summary>
    public class TabStrip
    {
        readonly FpSpread owner;

        internal TabStrip(FpSpread owner) => this.owner = owner;

        public TabStripButtonPolicy ButtonPolicy { get { return this.owner.TabStripButtonPolicy; } set { this.owner.TabStripButtonPolicy = value; } }
    }
}
