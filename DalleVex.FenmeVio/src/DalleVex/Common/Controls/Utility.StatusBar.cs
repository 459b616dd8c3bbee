using System.Drawing;
using System.Windows.Forms;
using DalleVex.Core;

namespace DalleVex.Common.Controls
{
    public static partial class Utility
    {
        /// <summary>
        /// Shows one status bar field in a label of a status strip: its text, with the field's
        /// name as the tip. A field that has no text (nothing read for it) shows the error icon in
        /// its place.
        /// </summary>
        public static void SetStatusLabel(this ToolStripItem item, StatusBarInfo info, Image errorIcon)
        {
            var hasText = !string.IsNullOrEmpty(info.Text);
            item.Text = info.Text;
            item.ToolTipText = ResourceService.GetString(info.Field);
            item.Image = hasText ? null : errorIcon;
            item.DisplayStyle = hasText ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.Image;
        }
    }
}
