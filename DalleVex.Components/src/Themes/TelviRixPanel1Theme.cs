/*
 * Theme for the first panel level: toolbar gradients are a flat TOOLBAR_OTHER, back colors are
 * PANEL1, and text stays black from TelviRixThemeBase.
 */
using System.Drawing;

namespace DalleVex.Components.Themes
{
    public class TelviRixPanel1Theme : TelviRixThemeBase
    {
        public override string Name => "TelviRixPanel1";

        public override Color GradientStartColor => DefaultColors.TOOLBAR_OTHER;
        public override Color GradientEndColor => DefaultColors.TOOLBAR_OTHER;

        public override Color CheckedGradientStartColor => DefaultColors.TOOLBAR_OTHER;
        public override Color CheckedGradientEndColor => DefaultColors.TOOLBAR_OTHER;

        public override Color BackColor => DefaultColors.PANEL1;

        public override Color ControlBackColor => DefaultColors.PANEL1;
    }
}
