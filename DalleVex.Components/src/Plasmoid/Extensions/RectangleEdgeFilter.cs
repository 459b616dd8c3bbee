using System;

namespace Plasmoid.Extensions
{
    /// <summary>
    /// Flags enum, so edges can be combined with bitwise OR, for example TopLeft | BottomRight ==
    /// 0x9.
    /// </summary>
    [Flags]
    public enum RectangleEdgeFilter
    {
        /// <summary>
        /// No edge selected. Any test with HasFlag(None) returns true, so check for None with ==
        /// instead.
        /// </summary>
        None = 0x0,

        /// <summary>
        /// The top left.
        /// </summary>
        TopLeft = 0x1,

        /// <summary>
        /// The top right.
        /// </summary>
        TopRight = 0x2,

        /// <summary>
        /// The bottom left.
        /// </summary>
        BottomLeft = 0x4,

        /// <summary>
        /// The bottom right.
        /// </summary>
        BottomRight = 0x8,

        /// <summary>
        /// All.
        /// </summary>
        All = TopLeft | TopRight | BottomLeft | BottomRight
    }
}
