using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// Each line shows which signal to view and what source that signal resides in.
    /// </summary>
    public interface IPsioMonitorLine
    {
        /// <summary>
        /// Get or set the signal that this line will use
        /// </summary>
        PsioMonitorSignal Signal { get; set; }
        /// <summary>
        /// Get or set the source bus for the signal that this line will use
        /// </summary>
        PsioMonitorSource Source { get; set; }
    }
}
