using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The PSIO monitor, which shows the lines of the programmable serial interface as a logic
    /// analyzer does: four display lines, each the signal it shows (a data line or a clock) and the
    /// side it is taken from (transmit or receive). Line n shows data line n of the transmitter
    /// until it is set otherwise.
    /// </summary>
    public class PsioMonitorKind : ContainerKind
    {
        public const int LineCount = 4;

        public PsioMonitorKind()
            : base("PsioMonitor")
        {
            Lines = new PsioMonitorLineKind[LineCount];
            for (int i = 0; i < LineCount; i++)
                Lines[i] = Add(new PsioMonitorLineKind("Line" + (i + 1), PsioMonitorSignal.DataLine1 + i));
        }

        /// <summary>The display lines, the first at 0.</summary>
        public PsioMonitorLineKind[] Lines { get; }

        public PsioMonitorLineKind Line1 => Lines[0];

        public PsioMonitorLineKind Line2 => Lines[1];

        public PsioMonitorLineKind Line3 => Lines[2];

        public PsioMonitorLineKind Line4 => Lines[3];
    }

    /// <summary>One display line of the PSIO monitor: the signal it shows, and whether from the transmitter or the receiver.</summary>
    public class PsioMonitorLineKind : ContainerKind
    {
        public PsioMonitorLineKind(string name = "Line1", PsioMonitorSignal signal = PsioMonitorSignal.DataLine1)
            : base(name)
        {
            Signal = Add(new EnumKind<PsioMonitorSignal>("Signal", signal));
            Source = Add(new EnumKind<PsioMonitorSource>("Source", PsioMonitorSource.Tx));
        }

        public EnumKind<PsioMonitorSignal> Signal { get; }

        public EnumKind<PsioMonitorSource> Source { get; }
    }
}
