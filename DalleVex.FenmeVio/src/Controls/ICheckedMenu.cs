/*
 * A contract for a menu that clears its checked item, checks the item matching a value, and
 * exposes a line color.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.Controls
{
    public interface ICheckedMenu<in T>
    {
        void ClearSelected();
        void CheckSelected(T val);
        Color LineColor { get; set; }
    }
}
