using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DalleVex.Common.Controls
{
    public static partial class Utility
    {
        /// <summary>
        /// The bounds of a cell of the table, in the table's client coordinates, from its present
        /// column widths and row heights and the width of its cell borders.
        /// </summary>
        public static Rectangle GetCellRect(this TableLayoutPanel table, int row, int column)
        {
            int border;
            switch (table.CellBorderStyle)
            {
                case TableLayoutPanelCellBorderStyle.None: border = 0; break;
                case TableLayoutPanelCellBorderStyle.Single: border = 1; break;
                case TableLayoutPanelCellBorderStyle.Inset:
                case TableLayoutPanelCellBorderStyle.Outset: border = 2; break;
                default: border = 3; break;
            }
            int[] widths = table.GetColumnWidths();
            int[] heights = table.GetRowHeights();
            Rectangle display = table.DisplayRectangle;
            int x = display.X + border + widths.Take(column).Sum(w => w + border);
            int y = display.Y + border + heights.Take(row).Sum(h => h + border);
            return new Rectangle(x, y, widths[column], heights[row]);
        }
    }
}
