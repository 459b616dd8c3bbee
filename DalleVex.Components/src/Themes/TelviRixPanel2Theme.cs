/*
 * Theme for the second panel level: the same flat TOOLBAR_OTHER gradients as the other panels,
 * with PANEL2 as back color and black text from the base.
 */
using System.Drawing;

namespace DalleVex.Components.Themes
{
    public class TelviRixPanel2Theme : TelviRixThemeBase
    {
        public override string Name => "TelviRixPanel2";

        public override Color GradientStartColor => DefaultColors.TOOLBAR_OTHER;
        public override Color GradientEndColor => DefaultColors.TOOLBAR_OTHER;

        public override Color CheckedGradientStartColor => DefaultColors.TOOLBAR_OTHER;
        public override Color CheckedGradientEndColor => DefaultColors.TOOLBAR_OTHER;

        public override Color BackColor => DefaultColors.PANEL2;

        public override Color ControlBackColor => DefaultColors.PANEL2;

    }
}
