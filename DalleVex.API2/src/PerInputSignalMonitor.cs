using System.CodeDom.Compiler;

namespace DalleVex.API
{
    /// <summary>
    /// Monitors information about the digital input signals on a per-input (DIG IN TX or DIG IN RX) basis. This monitor allows selecting the per-input source (DIG IN TX or DIG IN RX).
    /// </summary>
    [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class PerInputSignalMonitor
    {
        internal readonly IPerInputSignalMonitor Instance;

        internal PerInputSignalMonitor(IPerInputSignalMonitor instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Indicates input DIG IN TX or DIG IN RX.
        /// </summary>
        public TelviRixInputSelection Input
        {
            get { return Instance.Input; }
        }
    }
}
