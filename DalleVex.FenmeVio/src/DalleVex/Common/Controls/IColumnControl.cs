/*
 * A contract for a control whose column widths are read and set by column index.
 */
namespace DalleVex.Common.Controls
{
    public interface IColumnControl
    {
        int ColumnCount { get; }
        int GetColumnWidth(int col);
        void SetColumnWidth(int col, int width);
    }
}
