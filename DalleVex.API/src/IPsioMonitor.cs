using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// A window that shows a signal monitor that is similar to a logic analyzer's behavior.
    /// </summary>
    public interface IPsioMonitor : ISignalMonitorWindow
    {
        /// <summary>
        /// Each line shows which signal to view and what source that signal resides in.  The line settings are used one at a time if not all 4 are required
        /// </summary>
        IPsioMonitorLine Line1 { get; }
        /// <summary>
        /// Each line shows which signal to view and what source that signal resides in.  The line settings are used one at a time if not all 4 are required
        /// </summary>
        IPsioMonitorLine Line2 { get; }
        /// <summary>
        /// Each line shows which signal to view and what source that signal resides in.  The line settings are used one at a time if not all 4 are required
        /// </summary>
        IPsioMonitorLine Line3 { get; }
        /// <summary>
        /// Each line shows which signal to view and what source that signal resides in.  The line settings are used one at a time if not all 4 are required
        /// </summary>
        IPsioMonitorLine Line4 { get; }
    }
}
