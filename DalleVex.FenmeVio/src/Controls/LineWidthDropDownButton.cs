using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary>
    /// Represents a line width drop down button.
    /// </summary>
    internal class LineWidthDropDownButton : ToolStripDropDownButton, ICheckedMenu<int>
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="LineWidthDropDownButton" /> class.
        /// </summary>
        public LineWidthDropDownButton()
            : base()
        {
            // Widths 1 to 5 px with the width in Tag; unlike the menu version, each item's own
            // Click event reports the choice.
            for (int i = 1; i <= 5; i++)
            {
                LineWidthToolStripItem tsItem = new LineWidthToolStripItem(i, delegate { return LineColor; });
                // Per-item Click is used here instead of OnDropDownItemClicked.
                tsItem.Click += item_Click;
                DropDownItems.Add(tsItem);
            }
        }

        /// <summary>
        /// Occurs when the line width changes.
        /// </summary>
        public event LineWidthChangedDelegate LineWidthChanged;

        /// <summary>
        /// Handles the Click event of the item control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void item_Click(object sender, EventArgs e)
        {
            ToolStripItem item = (ToolStripItem)sender;
            if (LineWidthChanged != null)
            {
                // The Tag set by LineWidthToolStripItem is unboxed back to the width.
                LineWidthChanged((int)item.Tag);
            }
        }

        /// <inheritdoc />
        public void ClearSelected()
        {
            foreach (ToolStripMenuItem tsItem in DropDownItems)
            {
                tsItem.Checked = false;
            }
        }

        /// <inheritdoc />
        public void CheckSelected(int width)
        {
            foreach (ToolStripMenuItem tsItem in DropDownItems)
            {
                // Widths outside 1 to 5 leave every item unchecked.
                tsItem.Checked = width == (int)tsItem.Tag;
            }
        }

        /// <summary>
        /// Gets or sets the line color.
        /// </summary>
        /// <value>
        /// The color of the line.
        /// </value>
        public Color LineColor { get; set; }
    }
}
