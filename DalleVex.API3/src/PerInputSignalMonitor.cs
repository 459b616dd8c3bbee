/*
 * Exposes to COM clients which TelviRixInputSelection a per-input signal monitor is bound to,
 * casting the wrapped value by number. Input has only a getter.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
    public sealed class PerInputSignalMonitor
    {
        internal DalleVex.API.IPerInputSignalMonitor Instance { get; }

        internal PerInputSignalMonitor(DalleVex.API.IPerInputSignalMonitor instance)
        {
            Instance = instance;
        }

        public TelviRixInputSelection Input
        {
            get { return (TelviRixInputSelection)Instance.Input; }
        }
    }
}
