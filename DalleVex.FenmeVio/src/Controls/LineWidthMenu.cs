using DalleVex.FenmeVio.UserModel.Properties;
using System.Drawing;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary>
    /// Represents a line width drop down menu.
    /// </summary>
    internal class LineWidthMenu : ToolStripMenuItem, ICheckedMenu<int>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LineWidthMenu" /> class.
        /// </summary>
        /// <param name="text">The text.</param>
        public LineWidthMenu(string text)
            : base(text)
        {
            // Widths 1 to 5 in pixels; each item's Tag holds its width for the click and check
            // handlers.
            for (int i = 1; i <= 5; i++)
            {
                // The color is read lazily at paint time, so later LineColor changes take effect
                // in the preview.
                LineWidthToolStripItem tsItem = new LineWidthToolStripItem(i, delegate { return LineColor; });
                DropDownItems.Add(tsItem);
            }
        }

        /// <summary>
        /// Occurs when the line width changes.
        /// </summary>
        public event LineWidthChangedDelegate LineWidthChanged;

        /// <inheritdoc />
        protected override void OnDropDownItemClicked(ToolStripItemClickedEventArgs e)
        {
            base.OnDropDownItemClicked(e);

            if (LineWidthChanged != null)
            {
                // Relies on every drop-down item having an int Tag; any other item would throw
                // here.
                LineWidthChanged((int)e.ClickedItem.Tag);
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
                // The int cast on Tag throws for any item added without an integer Tag.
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
