/*
 * Describes a graph text font with bold, italic, underline and strikeout flags, color, face name
 * and size, plus a read-only System.Drawing FontStyle.
 */
using System.Drawing;

namespace DalleVex.API
{
    public interface IGraphFont
    {
        bool Bold { get; set; }
        bool Italic { get; set; }
        bool Underline { get; set; }
        bool Strikeout { get; set; }
        Color Color { get; set; }
        string FontName { get; set; }
        int Size { get; set; }
        FontStyle Style { get; }
    }
}
