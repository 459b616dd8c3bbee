/*
 * A dockable PDM16 signal monitor with Vdd on/off and level, and receiver bit clock on/off and
 * frequency.
 */
namespace DalleVex.API
{
    public interface IPdm16Monitor: ISignalMonitorWindow, IDockableWindow
    {
        bool VddOn { get; set; }
        IDoubleSetting VddLevel { get; }
        bool ReceiverBitClockOn { get; set; }
        IDoubleSetting BitClockFrequency { get; }
        
    }
}
