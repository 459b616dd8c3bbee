/*
 * Supplies the colors a ProfessionalColorTable-based renderer reads when it paints tool strips and
 * menus. The six colors and the menu flag are fixed in the constructor, and each overridden
 * property returns one of them. In every three-stop gradient the middle stop repeats the start
 * color, so each blend uses only two colors. Pressed buttons and pressed menu items reuse the
 * checked colors. When isMenu is false, the menu strip and drop-down properties fall back to the
 * base table's values.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DalleVex.Components
{
    /// <summary>
    /// The colors of the program's tool strips and menus: the strip's background gradient, and the
    /// gradients of checked and selected (hovered) buttons; a menu strip and its drop-downs take the
    /// strip's colors as their background too.
    /// </summary>
    public class APColorTable : ProfessionalColorTable
    {
        private readonly Color _gradientStart, _gradientEnd, _checkedStart, _checkedEnd, _selectedStart, _selectedEnd;
        private readonly bool _isMenu;

        public APColorTable(Color gradientStart, Color gradientEnd, Color checkedGradientStart, Color checkedGradientEnd,
                            Color selectedGradientStart, Color selectedGradientEnd, bool isMenu)
        {
            _gradientStart = gradientStart;
            _gradientEnd = gradientEnd;
            _checkedStart = checkedGradientStart;
            _checkedEnd = checkedGradientEnd;
            _selectedStart = selectedGradientStart;
            _selectedEnd = selectedGradientEnd;
            _isMenu = isMenu;
            // Stops the base table from using system colors. This affects the properties not
            // overridden here and the base values returned when isMenu is false.
            UseSystemColors = false;
        }

        public override Color ToolStripGradientBegin => _gradientStart;
        /// <summary>
        /// The middle stop equals the start, so the strip blends only from start to end.
        /// </summary>
        public override Color ToolStripGradientMiddle => _gradientStart;
        public override Color ToolStripGradientEnd => _gradientEnd;

        public override Color ButtonCheckedGradientBegin => _checkedStart;
        public override Color ButtonCheckedGradientMiddle => _checkedStart;
        public override Color ButtonCheckedGradientEnd => _checkedEnd;
        /// <summary>
        /// A pressed button is drawn with the same gradient as a checked one.
        /// </summary>
        public override Color ButtonPressedGradientBegin => _checkedStart;
        public override Color ButtonPressedGradientMiddle => _checkedStart;
        public override Color ButtonPressedGradientEnd => _checkedEnd;

        public override Color ButtonSelectedGradientBegin => _selectedStart;
        public override Color ButtonSelectedGradientMiddle => _selectedStart;
        public override Color ButtonSelectedGradientEnd => _selectedEnd;
        /// <summary>
        /// Hovered menu items share the hovered-button gradient, and pressed menu items share the
        /// checked gradient.
        /// </summary>
        public override Color MenuItemSelectedGradientBegin => _selectedStart;
        public override Color MenuItemSelectedGradientEnd => _selectedEnd;
        public override Color MenuItemPressedGradientBegin => _checkedStart;
        public override Color MenuItemPressedGradientEnd => _checkedEnd;

        public override Color MenuStripGradientBegin => _isMenu ? _gradientStart : base.MenuStripGradientBegin;
        public override Color MenuStripGradientEnd => _isMenu ? _gradientEnd : base.MenuStripGradientEnd;
        /// <summary>
        /// In menu mode, drop-downs take the strip's end color as a flat background.
        /// </summary>
        public override Color ToolStripDropDownBackground => _isMenu ? _gradientEnd : base.ToolStripDropDownBackground;
    }
}
