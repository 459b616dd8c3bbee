using DalleVex.API;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary>
    /// Represents a cursor shape drop down menu.
    /// </summary>
    internal class CursorShapeMenu : ToolStripMenuItem
    {
        /// <summary>
        /// Represents a method that performs an action when the cursor shape changes.
        /// </summary>
        /// <param name="shape">The shape.</param>
        public delegate void CursorShapeChangedDelegate(CursorShape shape);

        /// <summary>
        /// Initializes a new instance of the <see cref="CursorShapeMenu" /> class.
        /// </summary>
        /// <param name="text">The text.</param>
        public CursorShapeMenu(string text)
            : base(text)
        {
            // One item per CursorShape value; the order follows the enum's declared values.
            foreach (CursorShape shape in Enum.GetValues(typeof(CursorShape)))
            {
                // LineColor is captured by the delegate and read on each paint, so it may be set
                // after construction.
                CursorShapeToolStripItem item = new CursorShapeToolStripItem(shape, delegate { return LineColor; }) ;
                DropDownItems.Add(item);
            }
        }

        /// <summary>
        /// Occurs when the cursor shape changes.
        /// </summary>
        public event CursorShapeChangedDelegate CursorShapeChanged;

        /// <inheritdoc />
        protected override void OnDropDownItemClicked(ToolStripItemClickedEventArgs e)
        {
            base.OnDropDownItemClicked(e);

            // A clicked item of another type raises no event.
            CursorShapeToolStripItem item = e.ClickedItem as CursorShapeToolStripItem;
            if (item == null)
            {
                return;
            }

            if (CursorShapeChanged != null)
            {
                CursorShapeChanged(item.Shape);
            }
        }

        /// <summary>
        /// Gets or sets the color of the line.
        /// </summary>
        /// <value>
        /// The color of the line.
        /// </value>
        public Color LineColor { get; set; }

        /// <summary>
        /// Clears the selected.
        /// </summary>
        public void ClearSelected()
        {
            // The cast assumes only CursorShapeToolStripItem entries; other items would throw.
            foreach (CursorShapeToolStripItem item in DropDownItems)
            {
                item.Checked = false;
            }
        }

        /// <summary>
        /// Checks the selected.
        /// </summary>
        /// <param name="shape">The shape.</param>
        public void CheckSelected(CursorShape shape)
        {
            foreach (CursorShapeToolStripItem item in DropDownItems)
            {
                // Leaves every item unchecked when the shape matches none.
                item.Checked = shape == item.Shape;
            }
        }
    }
}
