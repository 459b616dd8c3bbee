using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary>
    /// Represents a line style dropdown menu.
    /// </summary>
    internal class LineStyleMenu : ToolStripMenuItem, ICheckedMenu<DashStyle>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LineStyleMenu" /> class.
        /// </summary>
        /// <param name="text">The text.</param>
        public LineStyleMenu(string text)
            : base(text)
        {
            // DashStyle.Custom is skipped because it only has meaning with a caller-supplied dash
            // pattern, which these items never set.
            foreach (DashStyle value in Enum.GetValues(typeof(DashStyle)))
            {
                if (value != DashStyle.Custom)
                {
                    // The delegate reads LineColor when an item paints, so a color set after
                    // construction still shows in the preview.
                    LineStyleToolStripItem lst = new LineStyleToolStripItem(value, delegate  { return LineColor; } );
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
            
            // Items of another type added to the drop-down are ignored rather than reported.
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
            // This cast assumes every drop-down item is a LineStyleToolStripItem; any other item
            // type throws InvalidCastException.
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
                // At most one item ends up checked, since dash styles are distinct; an unknown
                // style leaves all unchecked.
                item.Checked = style == item.LineStyle;
            }
        }
    }
}
