/*
 * Theme for the third panel level: gradients are the flat TOOLBAR_OTHER, back colors are PANEL3,
 * and the base class still supplies black text.
 */
using System.Drawing;

namespace DalleVex.Components.Themes
{
    public class TelviRixPanel3Theme : TelviRixThemeBase
    {
        public override string Name => "TelviRixPanel3";
        public override Color GradientStartColor => DefaultColors.TOOLBAR_OTHER;
        public override Color GradientEndColor => DefaultColors.TOOLBAR_OTHER;

        public override Color CheckedGradientStartColor => DefaultColors.TOOLBAR_OTHER;
        public override Color CheckedGradientEndColor => DefaultColors.TOOLBAR_OTHER;

        public override Color BackColor => DefaultColors.PANEL3;

        public override Color ControlBackColor => DefaultColors.PANEL3;
    }
}
