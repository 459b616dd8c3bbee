using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Linq;
using DalleVex.Om;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The trace style cycles a new project starts with, and that a cycle is reset to: each cycle
    /// gives the channels their colours, in channel order, and the cycles differ by line style
    /// (solid, dashed, dotted, dash-dotted).
    /// </summary>
    public static class DefaultStyleCycleCollection
    {
        private static readonly DashStyle[] CycleLineStyles = { DashStyle.Solid, DashStyle.Dash, DashStyle.Dot, DashStyle.DashDot };

        /// <summary>The default cycles; each holds one style per channel.</summary>
        public static readonly List<List<TraceStyle>> Defaults = CycleLineStyles
            .Select(lineStyle => Enumerable.Range(0, TraceStyleList.StyleCount)
                .Select(channel => new TraceStyle(OmUtils.AP_CHANNEL_COLORS[channel], lineStyle))
                .ToList())
            .ToList();
    }
}
