// Stand-in for FarPoint Spread: the control's parts (sheet and style collections, skins, scroll bars, focus
// renderers) and its event arguments.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;

namespace FarPoint.Win.Spread
{
    public class SheetViewCollection : IEnumerable<SheetView>
    {
        readonly List<SheetView> items = new List<SheetView>();
        readonly FpSpread owner;

        internal SheetViewCollection(FpSpread owner)
        {
            this.owner = owner;
        }

        public event CollectionChangeEventHandler Changed;

        public int Count => this.items.Count;
        public SheetView this[int index] => this.items[index];
        public int IndexOf(SheetView sheet) => this.items.IndexOf(sheet);

        public void Add(SheetView sheet)
        {
            sheet.Owner = this.owner;
            this.items.Add(sheet);
            this.Changed?.Invoke(this, new CollectionChangeEventArgs(CollectionChangeAction.Add, sheet));
            this.owner.Invalidate();
        }

        public void AddRange(SheetView[] sheets)
        {
            foreach (SheetView s in sheets) this.Add(s);
        }

        public void Clear()
        {
            foreach (SheetView s in this.items.ToList()) this.Remove(s);
        }

        public void Remove(SheetView sheet)
        {
            if (!this.items.Remove(sheet)) return;
            sheet.Owner = null;
            this.Changed?.Invoke(this, new CollectionChangeEventArgs(CollectionChangeAction.Remove, sheet));
            this.owner.Invalidate();
        }

        public IEnumerator<SheetView> GetEnumerator() => this.items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => this.GetEnumerator();
    }

    public class NamedStyleCollection : IEnumerable<NamedStyle>
    {
        readonly List<NamedStyle> items = new List<NamedStyle>();

        public void Add(NamedStyle style)
        {
            this.items.RemoveAll(s => s.Name == style.Name);
            this.items.Add(style);
        }

        public void AddRange(NamedStyle[] styles)
        {
            foreach (NamedStyle s in styles) this.Add(s);
        }

        public NamedStyle Find(string name) => this.items.FirstOrDefault(s => s.Name == name);
        public IEnumerator<NamedStyle> GetEnumerator() => this.items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => this.GetEnumerator();
    }

    /// <summary>The look of a sheet's headers and data area.</summary>
    public class SheetSkin
    {
        public SheetSkin(string name, Color headerBackColor, Color headerForeColor, Color backColor, Color gridLineColor, Color selectionBackColor)
        {
            this.Name = name;
            this.HeaderBackColor = headerBackColor;
            this.HeaderForeColor = headerForeColor;
            this.BackColor = backColor;
            this.GridLineColor = gridLineColor;
            this.SelectionBackColor = selectionBackColor;
        }

        public string Name { get; }
        public Color HeaderBackColor { get; }
        public Color HeaderForeColor { get; }
        public Color BackColor { get; }
        public Color GridLineColor { get; }
        public Color SelectionBackColor { get; }

        public void Apply(SheetView sheet)
        {
            sheet.ColumnHeader.DefaultStyle.BackColor = this.HeaderBackColor;
            sheet.ColumnHeader.DefaultStyle.ForeColor = this.HeaderForeColor;
            sheet.RowHeader.DefaultStyle.BackColor = this.HeaderBackColor;
            sheet.RowHeader.DefaultStyle.ForeColor = this.HeaderForeColor;
            sheet.SheetCornerStyle.BackColor = this.HeaderBackColor;
            sheet.DefaultStyle.BackColor = this.BackColor;
            sheet.SelectionBackColor = this.SelectionBackColor;
            sheet.HorizontalGridLine = new GridLine(GridLineType.Flat, this.GridLineColor, Color.Empty, Color.Empty, 1);
            sheet.VerticalGridLine = new GridLine(GridLineType.Flat, this.GridLineColor, Color.Empty, Color.Empty, 1);
        }
    }

    public static class DefaultSkins
    {
        public static SheetSkin Classic { get; } = new SheetSkin("Classic", SystemColors.Control, SystemColors.ControlText, SystemColors.Window, Color.LightGray, Color.FromArgb(80, SystemColors.Highlight));
    }

    /// <summary>The look of a whole spread: its sheets' skin and its own colours.</summary>
    public class SpreadSkin
    {
        public SpreadSkin(string name, SheetSkin sheetSkin)
        {
            this.Name = name;
            this.SheetSkin = sheetSkin;
        }

        public string Name { get; }
        public SheetSkin SheetSkin { get; }

        public void Apply(SheetView sheet) => this.SheetSkin.Apply(sheet);

        public void Apply(FpSpread spread)
        {
            foreach (SheetView sheet in spread.Sheets) this.SheetSkin.Apply(sheet);
            spread.Invalidate();
        }
    }

    public static class DefaultSpreadSkins
    {
        public static SpreadSkin Classic { get; } = new SpreadSkin("Classic", DefaultSkins.Classic);

        /// <summary>Takes a spread back to the classic look.</summary>
        public static void Reset(FpSpread spread) => Classic.Apply(spread);
    }

    /// <summary>Paints the frame around the active cell.</summary>
    public abstract class FocusIndicatorRenderer
    {
        public abstract void Paint(Graphics g, Rectangle r);
    }

    public class DefaultFocusIndicatorRenderer : FocusIndicatorRenderer
    {
        public override void Paint(Graphics g, Rectangle r) => ControlPaint.DrawFocusRectangle(g, r);
    }

    public class SolidFocusIndicatorRenderer : FocusIndicatorRenderer
    {
        public SolidFocusIndicatorRenderer(Color color, int thickness)
        {
            this.Color = color;
            this.Thickness = thickness;
        }

        public Color Color { get; }
        public int Thickness { get; }

        public override void Paint(Graphics g, Rectangle r)
        {
            using (var pen = new Pen(this.Color, this.Thickness) { Alignment = System.Drawing.Drawing2D.PenAlignment.Inset })
                g.DrawRectangle(pen, r);
        }
    }

    /// <summary>The colours of a scroll bar.</summary>
    public class DefaultScrollBarRenderer
    {
        public Color ArrowColor { get; set; } = SystemColors.ControlText;
        public Color TrackColor { get; set; } = SystemColors.ScrollBar;
    }

    /// <summary>Which buttons a scroll bar shows, from a comma list such as "BackwardLineButton,ThumbTrack,ForwardLineButton".</summary>
    public class FpScrollBarButtonCollection
    {
        public FpScrollBarButtonCollection(string buttons)
        {
            this.Buttons = (buttons ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(b => b.Trim()).ToArray();
        }

        public string[] Buttons { get; }
    }

    public class SpreadVScrollBar : VScrollBar
    {
        /// <summary>
        /// Buttons and Renderer are only stored on this stub's scroll bar and change nothing about
        /// how it is drawn, unlike Spread, whose scroll bar paints its buttons and colours from
        /// them.
        /// </summary>
        public FpScrollBarButtonCollection Buttons { get; set; }
        public DefaultScrollBarRenderer Renderer { get; set; }
    }

    public class SpreadHScrollBar : HScrollBar
    {
        /// <summary>
        /// As with the vertical bar, Buttons and Renderer are only held here and do not affect
        /// drawing, unlike Spread.
        /// </summary>
        public FpScrollBarButtonCollection Buttons { get; set; }
        public DefaultScrollBarRenderer Renderer { get; set; }
    }

    /// <summary>The view of a spread's sheets as laid out on screen.</summary>
    public class SpreadView
    {
        readonly FpSpread spread;

        internal SpreadView(FpSpread spread)
        {
            this.spread = spread;
        }

        /// <summary>The cell at a client point, as a one-cell range; -1 for a header row or column, null outside.</summary>
        public CellRange GetCellFromPixel(int x, int y) => this.spread.CellAt(new Point(x, y));
    }

    public class CellClickEventArgs : EventArgs
    {
        public CellClickEventArgs(SpreadView view, int row, int column, int x, int y, MouseButtons button, bool columnHeader, bool rowHeader)
        {
            this.View = view; this.Row = row; this.Column = column; this.X = x; this.Y = y; this.Button = button; this.ColumnHeader = columnHeader; this.RowHeader = rowHeader;
        }

        public SpreadView View { get; }
        public int Row { get; }
        public int Column { get; }
        public int X { get; }
        public int Y { get; }
        public MouseButtons Button { get; }
        public bool ColumnHeader { get; }
        public bool RowHeader { get; }
        public bool Cancel { get; set; }
    }

    public delegate void CellClickEventHandler(object sender, CellClickEventArgs e);

    public class EnterCellEventArgs : EventArgs
    {
        public EnterCellEventArgs(SpreadView view, int row, int column) { this.View = view; this.Row = row; this.Column = column; }
        public SpreadView View { get; }
        public int Row { get; }
        public int Column { get; }
    }

    public delegate void EnterCellEventHandler(object sender, EnterCellEventArgs e);

    public class EditorNotifyEventArgs : EventArgs
    {
        public EditorNotifyEventArgs(FpSpread view, Control editingControl, int row, int column) { this.View = view; this.EditingControl = editingControl; this.Row = row; this.Column = column; }
        public FpSpread View { get; }
        public Control EditingControl { get; }
        public int Row { get; }
        public int Column { get; }
    }

    public delegate void EditorNotifyEventHandler(object sender, EditorNotifyEventArgs e);

    public class EditErrorEventArgs : EventArgs
    {
        public EditErrorEventArgs(FpSpread view, int row, int column, string message) { this.View = view; this.Row = row; this.Column = column; this.Message = message; }
        public FpSpread View { get; }
        public int Row { get; }
        public int Column { get; }
        public string Message { get; }
    }

    public delegate void EditErrorEventHandler(object sender, EditErrorEventArgs e);

    public class EditModeStartingEventArgs : EventArgs
    {
        public EditModeStartingEventArgs(int row, int column) { this.Row = row; this.Column = column; }
        public int Row { get; }
        public int Column { get; }
        public bool Cancel { get; set; }
    }

    public delegate void EditModeStartingEventHandler(object sender, EditModeStartingEventArgs e);

    public class SubEditorOpeningEventArgs : EventArgs
    {
        public SubEditorOpeningEventArgs(int row, int column) { this.Row = row; this.Column = column; }
        public int Row { get; }
        public int Column { get; }
        public bool Cancel { get; set; }
    }

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(SpreadView view, CellRange range) { this.View = view; this.Range = range; }
        public SpreadView View { get; }
        public CellRange Range { get; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class ColumnWidthChangedEventArgs : EventArgs
    {
        public ColumnWidthChangedEventArgs(int column) { this.Column = column; }
        public int Column { get; }
    }

    public delegate void ColumnWidthChangedEventHandler(object sender, ColumnWidthChangedEventArgs e);

    public class DragDropBlockEventArgs : EventArgs
    {
        public DragDropBlockEventArgs(int rowBegin, int rowCount, int destinationRowBegin) { this.RowBegin = rowBegin; this.RowCount = rowCount; this.DestinationRowBegin = destinationRowBegin; }
        public int RowBegin { get; }
        public int RowCount { get; }
        public int DestinationRowBegin { get; }
        public bool Handled { get; set; }
    }

    public delegate void DragDropBlockEventHandler(object sender, DragDropBlockEventArgs e);

    public class PaintGrayAreaEventArgs : EventArgs
    {
        public PaintGrayAreaEventArgs(Graphics graphics, Rectangle drawRectangle) { this.Graphics = graphics; this.DrawRectangle = drawRectangle; }
        public Graphics Graphics { get; }
        /// <summary>The gray area, already painted; a handler draws over it (a note where the grid has no rows).</summary>
        public Rectangle DrawRectangle { get; }
    }

    public delegate void PaintGrayAreaEventHandler(object sender, PaintGrayAreaEventArgs e);
}
