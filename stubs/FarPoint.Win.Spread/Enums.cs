// Stand-in for FarPoint Spread: the enumerations and small value types that the project's grids set.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FarPoint.Win
{
    /// <summary>
    /// Enumerations and small value holders for grid settings: Picture draws its image at its own
    /// size from the cell's top left when Style is Normal and stretched over the cell otherwise,
    /// Keystroke compares by key and modifiers so that InputMap can key a dictionary on it, and
    /// InputMap's Get gives null for a keystroke that was never put.
    /// </summary>
    public enum VisualStyles { Auto, On, Off, ForceOn, ForceOff }
    public enum RenderStyle { Normal, Flat }
    public enum ButtonAlign { Left, Right }
    public enum ButtonTextAlign { Left, Center, Right }

    /// <summary>An image a cell paints under its text, at the cell's top left at its own size (Normal) or stretched over the cell.</summary>
    public class Picture
    {
        public Picture(Image image, RenderStyle style)
        {
            Image = image;
            Style = style;
        }

        public Image Image { get; }

        public RenderStyle Style { get; }

        internal void Paint(Graphics g, Rectangle r)
        {
            if (Image == null) return;
            g.DrawImage(Image, Style == RenderStyle.Normal ? new Rectangle(r.Location, Image.Size) : r);
        }
    }
}

namespace FarPoint.Win.Spread
{
    public enum CellHorizontalAlignment { General, Left, Center, Right }
    public enum CellVerticalAlignment { General, Top, Center, Bottom }
    public enum CursorType { Normal, ColumnResize, RowResize, LockedCell, ColumnHeader, RowHeader }
    public enum GridLineType { None, Flat, Raised, Lowered }
    public enum HeaderAutoText { Blank, Numbers, Letters }
    public enum HorizontalPosition { Nearest, Left, Center, Right }
    public enum VerticalPosition { Nearest, Top, Center, Bottom }
    public enum ScrollBarPolicy { AsNeeded, Always, Never }
    public enum ScrollBarTrackPolicy { Off, Vertical, Horizontal, Both }
    public enum ScrollTipPolicy { Off, Vertical, Horizontal, Both }
    public enum SelectionBlockOptions { None, Cells, Rows, Columns, Sheet }
    public enum SplitBoxPolicy { AsNeeded, Always, Never }
    public enum TabStripButtonPolicy { AsNeeded, Always, Never }
    public enum TabStripPlacement { Top, Bottom }
    public enum TabStripPolicy { AsNeeded, Always, Never }
    public enum TextTipPolicy { Off, Fixed, Floating }
    public enum NoteStyle { Hidden, PopupNote, StickyNote }
    public enum InputMapMode { WhenFocused, WhenAncestorOfFocusedComponent }
    public enum SpreadActions { None, ClearCell, MoveToNextRow, StartEditing }
    public enum PrintType { All, CurrentPage, CellRange }
    public enum PrintHeader { Show, Hide }

    /// <summary>The line between cells.</summary>
    public class GridLine
    {
        public GridLine(GridLineType type, Color color, Color highlightColor, Color shadowColor, int width)
        {
            this.Type = type;
            this.Color = color;
            this.HighlightColor = highlightColor;
            this.ShadowColor = shadowColor;
            this.Width = width;
        }

        public GridLineType Type { get; }
        public Color Color { get; }
        public Color HighlightColor { get; }
        public Color ShadowColor { get; }
        public int Width { get; }
    }

    /// <summary>A key with its modifiers, for input maps.</summary>
    public struct Keystroke : IEquatable<Keystroke>
    {
        public Keystroke(Keys key, Keys modifiers)
        {
            this.Key = key;
            this.Modifiers = modifiers;
        }

        public Keys Key { get; }
        public Keys Modifiers { get; }
        public bool Equals(Keystroke other) => this.Key == other.Key && this.Modifiers == other.Modifiers;
        public override bool Equals(object obj) => obj is Keystroke k && this.Equals(k);
        public override int GetHashCode() => ((int)this.Key * 397) ^ (int)this.Modifiers;
    }

    /// <summary>Which action a key runs.</summary>
    public class InputMap
    {
        readonly System.Collections.Generic.Dictionary<Keystroke, SpreadActions> map = new System.Collections.Generic.Dictionary<Keystroke, SpreadActions>();

        public void Put(Keystroke keystroke, SpreadActions action) => this.map[keystroke] = action;

        public SpreadActions? Get(Keystroke keystroke) => this.map.TryGetValue(keystroke, out SpreadActions a) ? a : (SpreadActions?)null;
    }

    /// <summary>How a sheet is printed.</summary>
    public class PrintInfo
    {
        public int RowStart { get; set; }
        public int RowEnd { get; set; }
        public int ColStart { get; set; }
        public int ColEnd { get; set; }
        public PrintHeader ShowColumnHeader { get; set; }
        public PrintType PrintType { get; set; }
        public bool UseMax { get; set; }
    }
}

namespace FarPoint.Win.Spread.Model
{
    public enum ReferenceStyle { A1, R1C1 }
    public enum SelectionPolicy { Single, Range, MultiRange }
    public enum SelectionUnit { Cell, Row, Column }
}
