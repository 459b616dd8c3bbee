using DalleVex.API;
using DalleVex.Common.Controls;
using System.Drawing;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary>
    /// Represents a cursor shape tool strip item.
    /// </summary>
    internal class CursorShapeToolStripItem : ToolStripMenuItem
    {
        private readonly CursorShape _shape;
        private readonly GetColorDelegate getColor;

        /// <summary>
        /// Initializes a new instance of the <see cref="CursorShapeToolStripItem" /> class.
        /// </summary>
        /// <param name="shape">The shape.</param>
        /// <param name="getColorDelegate">The get color delegate.</param>
        public CursorShapeToolStripItem(CursorShape shape, GetColorDelegate getColorDelegate)
        {
            // Size is set by hand; OnPaint stretches the item to its parent's width.
            AutoSize = false;
            _shape = shape;
            getColor = getColorDelegate;
            Tag = shape;
        }

        /// <inheritdoc />
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The color is fetched on every paint, so the marker follows the owning menu's current
            // LineColor.
            using (Pen pen = new Pen(getColor()))
            using (SolidBrush brush = new SolidBrush(pen.Color))
            {
                // Resizing here makes the item as wide as the drop-down so the marker centers
                // across it.
                Width = Parent.Width;

                // Centers a 6 by 6 marker: subtracting 3, half its side, from the midpoint.
                float x = (Width / 2.0f) - 3;
                float y = (Height / 2.0f) - 3;
                RectangleF marker = new RectangleF(x, y, 6, 6);
                Utility.DrawCursorShape(e.Graphics, pen, brush, marker, _shape, true);
            }
        }

        /// <summary>
        /// Gets the shape.
        /// </summary>
        /// <value>
        /// The shape.
        /// </value>
        public CursorShape Shape
        {
            get { return _shape; }
        }
    }
}
