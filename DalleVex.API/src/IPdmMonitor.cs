/*
 * A dockable PDM signal monitor with Vdd and receiver bit clock controls, a set of control codes
 * to send and one control code to monitor.
 */
namespace DalleVex.API
{
    public interface IPdmMonitor : ISignalMonitorWindow, IDockableWindow
    {
        bool VddOn { get; set; }
        IDoubleSetting VddLevel { get; }
        bool ReceiverBitClockOn { get; set; }
        IDoubleSetting BitClockFrequency { get; } 
        IPdmOutputControlCodes SendCodes { get; }
        IPdmMonitorControlCodes MonitorCode { get; }
    }
}
