using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary>
    /// Represents a line style drop down button.
    /// </summary>
    internal class LineStyleDropDownButton : ToolStripDropDownButton, ICheckedMenu<DashStyle>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LineStyleDropDownButton" /> class.
        /// </summary>
        public LineStyleDropDownButton()
            : base()
        {
            // Default color so previews are visible before any caller sets LineColor; the menu
            // version has no such default and starts with an empty Color.
            LineColor = Color.Black;
            foreach (DashStyle value in Enum.GetValues(typeof(DashStyle)))
            {
                // Custom needs a caller-defined dash pattern, which is never supplied, so it is
                // left out.
                if (value != DashStyle.Custom)
                {
                    // The delegate reads LineColor at paint time rather than capturing its current
                    // value.
                    LineStyleToolStripItem lst = new LineStyleToolStripItem(value, delegate { return LineColor; });
                    DropDownItems.Add(lst);
                }
            }
        }

        /// <summary>
        /// Occurs when the line style changes.
        /// </summary>
        public event LineStyleChangedDelegate LineStyleChanged;

        /// <inheritdoc />
        protected override void OnDropDownItemClicked(ToolStripItemClickedEventArgs e)
        {
            base.OnDropDownItemClicked(e);

            // Items of another type raise no event.
            LineStyleToolStripItem item = e.ClickedItem as LineStyleToolStripItem;
            if (item == null)
            {
                return;
            }

            if (LineStyleChanged != null)
            {
                LineStyleChanged(item.LineStyle);
            }
        }

        /// <summary>
        /// Gets or sets the line color.
        /// </summary>
        /// <value>
        /// The color of the line.
        /// </value>
        public Color LineColor { get; set; }

        /// <inheritdoc />
        public void ClearSelected()
        {
            // Every drop-down item must be a LineStyleToolStripItem or the cast throws.
            foreach (LineStyleToolStripItem item in DropDownItems)
            {
                item.Checked = false;
            }
        }

        /// <inheritdoc />
        public void CheckSelected(DashStyle style)
        {
            foreach (LineStyleToolStripItem item in DropDownItems)
            {
                item.Checked = style == item.LineStyle;
            }
        }
    }
}
