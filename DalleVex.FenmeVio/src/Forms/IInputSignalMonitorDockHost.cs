/*
 * A contract for a host that docks signal monitor windows, reports whether one is visible,
 * refreshes the selected monitor, and says whether closing docks.
 */
using System.Windows;
using System.Windows.Forms;
using DalleVex.API;
using Om = DalleVex.Om;

namespace DalleVex.FenmeVio.Forms
{
    internal interface IInputSignalMonitorDockHost
    {
        void DockSignalMonitor(ISignalMonitorWindow monitor);
        bool IsMonitorVisible(ISignalMonitorWindow monitor);
        void UpdateSelectedMonitor();
        bool DockOnClose { get; }
    }
}
