/*
 * Holds the fixed RGB palette for the TelviRix themes and the abstract base that supplies header,
 * sub-header, selection, text and default back colors. Derived themes override only what differs,
 * mostly gradients and back colors.
 */
using System.Drawing;

namespace DalleVex.Components.Themes
{
    /// <summary>
    /// These are static readonly because a Color struct cannot be a C# const. Some entries share an
    /// RGB value: HEADER equals PANEL1, and HEADER_SELECTED equals TOOLBAR_HIGHLIGHT.
    /// </summary>
    public static class DefaultColors
    {
        public static readonly Color TOOLBAR_MAIN = Color.FromArgb(110, 146, 169);
        public static readonly Color HEADER = Color.FromArgb(75, 109, 130);
        public static readonly Color HEADER_SELECTED = Color.FromArgb(60, 88, 104);
        public static readonly Color TOOLBAR_OTHER = Color.FromArgb(218, 226, 230);
        public static readonly Color TOOLBAR_HIGHLIGHT = Color.FromArgb(60, 88, 104);
        public static readonly Color PANEL1 = Color.FromArgb(75, 109, 130);
        public static readonly Color PANEL2 = Color.FromArgb(181, 197, 206);
        public static readonly Color PANEL3 = Color.FromArgb(217, 228, 230);
        public static readonly Color TEXT = Color.FromArgb(65, 87, 100);
    }

    public abstract class TelviRixThemeBase : UiThemeBase
    {
        public override Color TextColor => Color.Black;

        public override Color BackColor => DefaultColors.TOOLBAR_MAIN;

        public override Color ControlBackColor => DefaultColors.TOOLBAR_MAIN;

        public override Color HeaderBackColor => DefaultColors.HEADER;

        public override Color HeaderForeColor => Color.White;

        public override Color HeaderSelectedColor => DefaultColors.HEADER_SELECTED;

        /// <summary>
        /// Start and end use the same color, so a selected item is drawn flat.
        /// </summary>
        public override Color SelectedGradientEndColor => DefaultColors.TOOLBAR_HIGHLIGHT;

        public override Color SelectedGradientStartColor => DefaultColors.TOOLBAR_HIGHLIGHT;

        public override Color SubHeaderBackColor => DefaultColors.TOOLBAR_MAIN;

        public override Color SubHeaderForeColor => Color.White;

        public override Color SubHeaderSelectedColor => DefaultColors.HEADER;
    }
}
