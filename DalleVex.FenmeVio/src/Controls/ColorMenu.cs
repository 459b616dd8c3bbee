using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Common.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary>
    /// Represents a color drop down menu.
    /// </summary>
    internal class ColorMenu : ToolStripMenuItem
    {
        /// <summary>
        /// Kept from the last CheckSelected so the "more" choice can report the current trace
        /// color.
        /// </summary>
        private Color _traceColor;
        private readonly bool _includeAuto;

        /// <summary>
        /// Initializes a new instance of the <see cref="ColorMenu" /> class.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="includeAuto">if set to <c>true</c> [include automatic].</param>
        public ColorMenu(string text, bool includeAuto = false)
            : base(text)
        {
            _includeAuto = includeAuto;
        }

        /// <summary>
        /// Occurs when a color in the drop down list is clicked.
        /// </summary>
        public event EventHandler<ColorEventArgs> ColorMenuClick;

        /// <inheritdoc />
        protected override void OnDropDownItemClicked(ToolStripItemClickedEventArgs e)
        {
            base.OnDropDownItemClicked(e);

            ColorToolStripItem item = e.ClickedItem as ColorToolStripItem;
            if (item == null)
            {
                return;
            }

            ColorEventArgs eventArgs;
            // Special items are told apart by their resource text, so a swatch must never have
            // text equal to these strings.
            if (item.Text == UserModelResources.Auto)
            {
                // Transparent is only a placeholder; receivers should test Auto rather than the
                // color.
                eventArgs = new ColorEventArgs(Color.Transparent) { Auto = true };
            }
            else if (item.Text == Properties.Resources.MoreDot)
            {
                // Reports the current trace color so a color picker can open on it.
                eventArgs = new ColorEventArgs(_traceColor) { More = true };
            }
            else
            {
                eventArgs = new ColorEventArgs(item.Color);
            }

            if (ColorMenuClick != null)
            {
                ColorMenuClick(this, eventArgs);
            }
        }

        /// <summary>
        /// Checks the selected.
        /// </summary>
        /// <param name="color">The color.</param>
        /// <param name="prevColors">The previous colors.</param>
        /// <param name="isauto">if set to <c>true</c> [isauto].</param>
        public void CheckSelected(Color color, List<Color> prevColors, bool isauto)
        {
            // The whole list is rebuilt on each call, so the order is always: Auto (optional),
            // then previous colors, then "more".
            Utility.ClearToolStripItems(DropDownItems, null, null, null);

            if (_includeAuto)
            {
                ColorToolStripItem tsItem = new ColorToolStripItem(UserModelResources.Auto);
                DropDownItems.Add(tsItem);
                tsItem.Checked = isauto;
            }

            // Must be set before the menu is clicked, or "more" reports the default empty color.
            _traceColor = color;
            foreach (Color clr in prevColors)
            {
                ColorToolStripItem tsItem = new ColorToolStripItem(clr);
                DropDownItems.Add(tsItem);
                // When auto is on no swatch is checked, even if its color matches; duplicate
                // colors in prevColors are all checked.
                tsItem.Checked = !isauto && color.Equals(clr);
            }

            ColorToolStripItem more = new ColorToolStripItem(Properties.Resources.MoreDot);
            DropDownItems.Add(more);
        }
    }

    /// <summary>
    /// Represents the event arguments for a <see cref="ColorEventArgs" />.
    /// </summary>
    public class ColorEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ColorEventArgs" /> class.
        /// </summary>
        /// <param name="color">The color.</param>
        public ColorEventArgs(Color color)
        {
            Color = color;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is more.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is more; otherwise, <c>false</c>.
        /// </value>
        public bool More { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ColorEventArgs"/> is auto.
        /// </summary>
        /// <value>
        ///   <c>true</c> if auto; otherwise, <c>false</c>.
        /// </value>
        public bool Auto { get; set; }

        /// <summary>
        /// Gets or sets the color.
        /// </summary>
        /// <value>
        /// The color.
        /// </value>
        public Color Color { get; set; }
    }
}
