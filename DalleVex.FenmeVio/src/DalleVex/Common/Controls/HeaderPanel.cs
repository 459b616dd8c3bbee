/*
 * Enumerations for painting a header panel: the fill (gradient, pattern or solid), the line
 * pattern (with None for no pattern), and the nine places an image can sit.
 */
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing.Drawing2D;


namespace DalleVex.Common.Controls
{
    #region Enums

    public enum DrawingStyles
    {
        Gradient,
        Pattern,
        Solid
    };
    public enum PatternStyles
    {
        HorizontalLines,
        VerticalLines,
        Crosshatch,
        None
    };
    public enum ImagePosition
    {
        TopLeft,
        TopCenter,
        TopRight,
        CenterLeft,
        CenterRight,
        AbsoluteMiddle,
        BottomLeft,
        BottomCenter,
        BottomRight
    }
    #endregion
}
