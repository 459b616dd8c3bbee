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
            get => Instance.Signal;
            set => Instance.Signal = value;
        }

        public PsioMonitorSource Source
        {
            get => Instance.Source;
            set => Instance.Source = value;
        }
    }
}
