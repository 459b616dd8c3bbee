/*
 * Graph title settings: text, alignment, visibility, a read-only font object and an Auto flag.
 */
namespace DalleVex.API
{
    public interface IGraphTitle
    {
        string Text { get; set; }
        TitleAlignment Alignment { get; set; }
        bool Visible { get; set; }
        IGraphFont Font { get; }
        bool Auto { get; set; }
    }
}
