// Stand-in for FarPoint Spread: styles (StyleInfo, NamedStyle, Appearance), the settings a cell, row, column or sheet
// carries; unset values fall through from cell to row to column to the sheet's default.
using System.Drawing;
using FarPoint.Win.Spread.CellType;

namespace FarPoint.Win.Spread
{
    /// <summary>What a cell type paints with.</summary>
    public class Appearance
    {
        public Color BackColor { get; set; } = SystemColors.Window;
        public Color ForeColor { get; set; } = SystemColors.WindowText;
        public Font Font { get; set; } = System.Windows.Forms.Control.DefaultFont;
        public CellHorizontalAlignment HorizontalAlignment { get; set; }
        public CellVerticalAlignment VerticalAlignment { get; set; }
    }

    public class StyleInfo
    {
        Color? backColor, foreColor, noteIndicatorColor;
        CellHorizontalAlignment? horizontalAlignment;
        CellVerticalAlignment? verticalAlignment;
        bool? locked;

        public Color BackColor { get { return this.backColor ?? Color.Empty; } set { this.backColor = value; } }
        public Color ForeColor { get { return this.foreColor ?? Color.Empty; } set { this.foreColor = value; } }
        public Color NoteIndicatorColor { get { return this.noteIndicatorColor ?? Color.Red; } set { this.noteIndicatorColor = value; } }
        public CellHorizontalAlignment HorizontalAlignment { get { return this.horizontalAlignment ?? CellHorizontalAlignment.General; } set { this.horizontalAlignment = value; } }
        public CellVerticalAlignment VerticalAlignment { get { return this.verticalAlignment ?? CellVerticalAlignment.General; } set { this.verticalAlignment = value; } }
        public bool Locked { get { return this.locked ?? false; } set { this.locked = value; } }
        public Font Font { get; set; }
        public ICellType CellType { get; set; }
        /// <summary>What paints the cells of this style (headers, corner); the cell type where unset.</summary>
        public IRenderer Renderer { get; set; }
        /// <summary>The name of the named style this one builds on.</summary>
        public string Parent { get; set; }

        public void SetAppearance(Appearance appearance)
        {
            this.BackColor = appearance.BackColor;
            this.ForeColor = appearance.ForeColor;
            this.Font = appearance.Font;
            this.HorizontalAlignment = appearance.HorizontalAlignment;
            this.VerticalAlignment = appearance.VerticalAlignment;
        }

        /// <summary>Fills what this style leaves unset from a lower one.</summary>
        internal StyleInfo Over(StyleInfo lower)
        {
            if (lower == null) return this;
            return new StyleInfo
            {
                backColor = this.backColor ?? lower.backColor,
                foreColor = this.foreColor ?? lower.foreColor,
                noteIndicatorColor = this.noteIndicatorColor ?? lower.noteIndicatorColor,
                horizontalAlignment = this.horizontalAlignment ?? lower.horizontalAlignment,
                verticalAlignment = this.verticalAlignment ?? lower.verticalAlignment,
                locked = this.locked ?? lower.locked,
                Font = this.Font ?? lower.Font,
                CellType = this.CellType ?? lower.CellType,
                Renderer = this.Renderer ?? lower.Renderer,
                Parent = this.Parent ?? lower.Parent,
            };
        }

        internal bool HasBackColor => this.backColor.HasValue;
        internal bool HasForeColor => this.foreColor.HasValue;

        internal Appearance ToAppearance(Font font)
        {
            return new Appearance
            {
                BackColor = this.backColor ?? SystemColors.Window,
                ForeColor = this.foreColor ?? SystemColors.WindowText,
                Font = this.Font ?? font,
                HorizontalAlignment = this.HorizontalAlignment,
                VerticalAlignment = this.VerticalAlignment,
            };
        }
    }

    /// <summary>A style with a name that other styles can name as their Parent.</summary>
    public class NamedStyle : StyleInfo
    {
        public NamedStyle(string name)
        {
            this.Name = name;
        }

        public string Name { get; }
    }
}
