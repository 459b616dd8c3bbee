using System.Drawing;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary>
    /// Represents a line width tool strip item.
    /// </summary>
    internal class LineWidthToolStripItem : ToolStripMenuItem
    {
        private readonly int lineWidth;
        private readonly GetColorDelegate getColor;

        /// <summary>
        /// Initializes a new instance of the <see cref="LineWidthToolStripItem" /> class.
        /// </summary>
        /// <param name="width">The line width.</param>
        /// <param name="getColorDelegate">The get color delegate.</param>
        public LineWidthToolStripItem(int width, GetColorDelegate getColorDelegate)
        {
            // Manual sizing; OnPaint makes the item as wide as its parent.
            AutoSize = false;
            lineWidth = width;
            getColor = getColorDelegate;
            Tag = width;
        }


        /// <inheritdoc />
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The pen width equals the item's width value, so the preview shows the real
            // thickness.
            using (Pen pen = new Pen(getColor(), lineWidth))
 {
                this.Width = Parent.Width;
                // The line is drawn across the item's vertical middle and stops 4 px short of the
                // right edge; the start comes from the parent's display rectangle.
                e.Graphics.DrawLine(pen, Parent.DisplayRectangle.X, this.Height / 2, Parent.Width - 4, this.Height / 2);
            }
        }

        /// <summary>
        /// Gets the line width.
        /// </summary>
        /// <value>
        /// The line width.
        /// </value>
        public int LineWidth
        {
            get { return lineWidth; }
        }
    }
}
