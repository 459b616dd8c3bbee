/*
 * Settings for monitoring one control code: a byte value, a count, bit order, a receive edge, and
 * a read-only Observed flag.
 */
namespace DalleVex.API
{
    public interface IPdmMonitorControlCodes
    {
        bool On { get; set; }

        bool MsbFirst { get; set; }

        byte ControlCodeValue { get; set; }

        short ControlCodeCount { get; set; }

        PdmControlCodeEdge ReceiveEdge { get; set; } 

        bool Observed { get; }
    }
}
