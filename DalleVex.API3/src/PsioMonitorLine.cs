/*
 * Exposes one monitor line to COM callers, converting Signal and Source between this namespace's
 * enums and the DalleVex.API enums on every get and set.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// One monitor line: which signal is shown and from which source.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class PsioMonitorLine
    {
        internal IPsioMonitorLine Instance { get; }

        internal PsioMonitorLine(IPsioMonitorLine instance)
        {
            Instance = instance;
        }

        public PsioMonitorSignal Signal
        {
            // The enum casts map by underlying number, not by member name, so each value crosses
            // over as the same integer.
            get => (PsioMonitorSignal)Instance.Signal;
            set => Instance.Signal = (DalleVex.API.PsioMonitorSignal)value;
        }

        public PsioMonitorSource Source
        {
            get => (PsioMonitorSource)Instance.Source;
            set => Instance.Source = (DalleVex.API.PsioMonitorSource)value;
        }
    }
}
