using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary>
    /// Represents a line style tool strip item.
    /// </summary>
    internal class LineStyleToolStripItem : ToolStripMenuItem
    {
        private readonly DashStyle lineStyle;
        private readonly GetColorDelegate getColor;

        /// <summary>
        /// Initializes a new instance of the <see cref="LineStyleToolStripItem" /> class.
        /// </summary>
        /// <param name="dash">The dash style.</param>
        /// <param name="getColorDelegate">The get color delegate.</param>
        public LineStyleToolStripItem(DashStyle dash, GetColorDelegate getColorDelegate)
        {
            AutoSize = false;
            lineStyle = dash;
            getColor = getColorDelegate;
            // Tag mirrors the dash style for callers that read Tag rather than LineStyle.
            Tag = dash;
        }


        /// <inheritdoc />
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // A fixed 2 px pen makes the dash pattern visible whatever the trace width.
            using (Pen pen = new Pen(getColor(), 2))
            {
                pen.DashStyle = lineStyle;
                this.Width = Parent.Width;
                // The same geometry as the width preview: the item's middle, stopping 4 px short
                // of the parent's right edge.
                e.Graphics.DrawLine(pen, Parent.DisplayRectangle.X, this.Height / 2, Parent.Width - 4, this.Height / 2);
            }
        }

        /// <summary>
        /// Gets the line style.
        /// </summary>
        /// <value>
        /// The line style.
        /// </value>
        public DashStyle LineStyle
        {
            get { return lineStyle; }
        }
    }
}
