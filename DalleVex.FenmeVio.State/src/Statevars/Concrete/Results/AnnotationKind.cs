/*
 * Describes one graph note as a container of scalar children: its text, its anchor position in
 * graph values, its box size, its font settings and two colors stored as ARGB integers.
 */
using System.Drawing;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// A note on a graph (an Annotation element): its text at a position in the graph's x and y
    /// values, the size of its box in pixels, its font and its colors (ARGB).
    /// </summary>
    public class AnnotationKind : ContainerKind
    {
        public const int DefaultWidth = 100;

        public const int DefaultHeight = 20;

        /// <summary>
        /// A new note starts at x 0 and y 0 in the graph's values, with the default 100 by 20 box.
        /// </summary>
        public AnnotationKind()
            : this(0, 0, DefaultWidth, DefaultHeight)
        {
        }

        public AnnotationKind(double xPosition, double yPosition, int width, int height)
            : base("Annotation")
        {
            Text = Add(new StringKind("Text"));
            // Positions carry no unit of their own because they are given in the graph's x and y
            // values.
            XPosition = Add(new DoubleKind("XPosition", Unit.NoUnit, xPosition));
            YPosition = Add(new DoubleKind("YPosition", Unit.NoUnit, yPosition));
            Width = Add(new IntKind("Width", width, 1));
            Height = Add(new IntKind("Height", height, 1));
            FontName = Add(new StringKind("FontName", "Microsoft Sans Serif"));
            FontSize = Add(new IntKind("FontSize", 9, 1));
            Bold = Add(new BoolKind("FontBold"));
            Italic = Add(new BoolKind("FontItalic"));
            Underline = Add(new BoolKind("FontUnderline"));
            // Colors are stored as ints from Color.ToArgb, so a reader rebuilds them with
            // Color.FromArgb. The fill starts transparent, so only the text is drawn until a fill
            // is chosen.
            FontColor = Add(new IntKind("FontColor", Color.Black.ToArgb()));
            FillColor = Add(new IntKind("FillColor", Color.Transparent.ToArgb()));
        }

        public StringKind Text { get; }

        public DoubleKind XPosition { get; }

        public DoubleKind YPosition { get; }

        public IntKind Width { get; }

        public IntKind Height { get; }

        public StringKind FontName { get; }

        public IntKind FontSize { get; }

        public BoolKind Bold { get; }

        public BoolKind Italic { get; }

        public BoolKind Underline { get; }

        public IntKind FontColor { get; }

        public IntKind FillColor { get; }
    }
}
