using System.Windows.Forms;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary>
    /// A read-only stand-in for an editing control: a dialog shows the reading in the control's
    /// place while the value cannot be edited, and the control itself while it can.
    /// </summary>
    internal static class ReadingControlExtensions
    {
        /// <summary>
        /// Puts a reading text box at the control's place (the same table cell and span, or the
        /// same location in its parent), with its size, anchor, dock and margin. A hidden reading
        /// is shown by the caller once the control is hidden.
        /// </summary>
        public static ReadingTextBox CloneControlWithReadingControl(this Control control, bool hidden)
        {
            var reading = new ReadingTextBox
            {
                Name = control.Name + "Reading",
                Size = control.Size,
                Location = control.Location,
                Anchor = control.Anchor,
                Dock = control.Dock,
                Margin = control.Margin,
                TabIndex = control.TabIndex,
                Visible = !hidden
            };
            Control parent = control.Parent;
            if (parent is TableLayoutPanel table)
            {
                TableLayoutPanelCellPosition cell = table.GetCellPosition(control);
                table.Controls.Add(reading, cell.Column, cell.Row);
                table.SetColumnSpan(reading, table.GetColumnSpan(control));
                table.SetRowSpan(reading, table.GetRowSpan(control));
            }
            else
            {
                parent?.Controls.Add(reading);
            }
            return reading;
        }
    }
}
