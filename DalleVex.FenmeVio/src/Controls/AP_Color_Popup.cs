/*
 * Declares delegate types for reading a color and for reporting a new color, dash style or integer
 * line width.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace DalleVex.FenmeVio.Controls
{
    public delegate System.Drawing.Color GetColorDelegate();
    public delegate void ColorChangedDelegate(System.Drawing.Color  style);

    public delegate void LineStyleChangedDelegate(System.Drawing.Drawing2D.DashStyle style);
    public delegate void LineWidthChangedDelegate(int width);

    
}
