/*
 * Theme for the main area: both gradient pairs and both back colors use the single TOOLBAR_MAIN
 * color, so nothing shows a visible gradient, and the text is white instead of the base's black.
 */
using System.Drawing;

namespace DalleVex.Components.Themes
{
    public class TelviRixMainTheme : TelviRixThemeBase
    {
        public override string Name => "TelviRixDefault";

        public override Color GradientStartColor => DefaultColors.TOOLBAR_MAIN;
        public override Color GradientEndColor => DefaultColors.TOOLBAR_MAIN;

        public override Color CheckedGradientStartColor => DefaultColors.TOOLBAR_MAIN;
        public override Color CheckedGradientEndColor => DefaultColors.TOOLBAR_MAIN;

        public override Color TextColor => Color.White;

        public override Color BackColor => DefaultColors.TOOLBAR_MAIN;

        public override Color ControlBackColor => DefaultColors.TOOLBAR_MAIN;
    }
}
