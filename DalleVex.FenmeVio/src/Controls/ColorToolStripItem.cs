using System.Drawing;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary>
    /// Represents a color tool strip item that has a fill.
    /// </summary>
    internal class ColorToolStripItem : ToolStripMenuItem
    {
        private readonly Color _color;

        /// <summary>
        /// Initializes a new instance of the <see cref="ColorToolStripItem" /> class.
        /// </summary>
        /// <param name="text">The text.</param>
        public ColorToolStripItem(string text)
            : base(text)
        {
            AutoSize = true;
            // Text items (Auto, "more") use Transparent, so their swatch fill draws nothing
            // visible.
            _color = Color.Transparent;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ColorToolStripItem" /> class.
        /// </summary>
        /// <param name="color">The color.</param>
        public ColorToolStripItem(Color color)
        {
            AutoSize = true;
            _color = color;
        }

        /// <summary>
        /// Gets the color.
        /// </summary>
        /// <value>
        /// The color.
        /// </value>
        public Color Color
        {
            get { return _color; }
        }

        /// <inheritdoc />
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            using (SolidBrush brush = new SolidBrush(_color))
            {
                // Text is pushed right so it does not sit under the swatch drawn on the left.
                TextAlign = ContentAlignment.MiddleRight;

                // Shrinks the drop-down's area by half the image width on each side and then moves
                // it right by one full image width, so the swatch starts past the image margin;
                // with 16 px images a 100 px area becomes 84 px starting 16 px in.
                Rectangle rect = Rectangle.Inflate(DropDown.DisplayRectangle, (int)-(DropDown.ImageScalingSize.Width / 2.0), 0);
                rect.Offset(DropDown.ImageScalingSize.Width, 0);

                e.Graphics.FillRectangle(brush, rect);
            }
        }
    }
}
