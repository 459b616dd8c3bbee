/*
 * A graph zoom tool that always shows a cross cursor; CalculateZoomRect turns a drag into the zoom
 * rectangle.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.Graphs
{
    internal class ZoomTool : GraphTool
    {
        #region Constructors

        public ZoomTool(Graph g)
        {
            Initialize(g);
        }

        #endregion Constructors

        #region Private Members

        internal static Rectangle CalculateZoomRect(MouseEventArgs e, Point start, Axis axis, Rectangle innerRect)
        {
            // Returns an empty rectangle when the mouse has not moved. Otherwise it orders the
            // corners, and when an axis is given it stretches the box across the whole plot area
            // in the other direction. For example, start (10,50) and end (60,20) on a horizontal
            // axis give left 10 and right 60, with top and bottom taken from innerRect.
            if (start == e.Location)
            {
                return Rectangle.Empty;
            }

            var left = start.X;
            var right = e.X;
            var top = start.Y;
            var bottom = e.Y;

            if (start.X > e.X)
            {
                left = e.X;
                right = start.X;
            }

            if (start.Y > e.Y)
            {
                top = e.Y;
                bottom = start.Y;
            }

            if (axis != null)
            {
                if (axis.Horizontal)
                {
                    top = innerRect.Top;
                    bottom = innerRect.Bottom;
                }
                else
                {
                    left = innerRect.Left;
                    right = innerRect.Right;
                }
            }

            return new Rectangle(left, top, right - left, bottom - top);
        }

        #endregion Private Members

        #region Properties

        public override Cursor MouseCursor
        {
            get
            {
                return Cursors.Cross;
            }
            set
            {
                // The assigned value is ignored; the base cursor is always set to the cross.
                base.MouseCursor = Cursors.Cross;
            }
        }

        #endregion Properties
    }
}
