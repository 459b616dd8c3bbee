using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary>
    /// Represents a setting menu tool strip host.
    /// </summary>
    internal class SettingMenuHost : ToolStripControlHost
    {
        private readonly Panel _settingPanel;

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingMenuHost" /> class.
        /// </summary>
        /// <param name="c">The setting panel.</param>
        public SettingMenuHost(Panel c)
            : base(c)
        {
            _settingPanel = c;
        }

        /// <inheritdoc />
        public override Size GetPreferredSize(Size constrainingSize)
        {
            int left = 0;
            int right = 0;
            int height = 0;

            // Each child is resized to its preferred size as a side effect, so layout changes when
            // the size is queried.
            foreach (Control c in _settingPanel.Controls)
            {
                Size preferredSize = c.GetPreferredSize(Size.Empty);
                c.Size = preferredSize;

                // left starts at 0, so the width is always measured from the panel origin and
                // never narrower than the rightmost edge.
                left = Math.Min(left, c.Left);
                right = Math.Max(right, c.Right);

                // Only heights are compared, so children are assumed to sit on one row starting at
                // top 0.
                height = Math.Max(height, preferredSize.Height);
            }

            // An empty panel gives a size of 0 by 0.
            return new Size(right - left, height);
        }
    }
}
