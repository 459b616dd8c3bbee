using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// A receiver of the digital serial interface. The signal path setup has two, SerialRxVars1
    /// for the input and SerialRxVars2 for the monitor path. By default the device drives the
    /// clocks and the master clock comes from outside, off.
    /// </summary>
    public class SerialRxVars : SerialVars
    {
        public const int DataLineCount = 4;

        public SerialRxVars()
            : this("SerialRxVars1")
        {
        }

        public SerialRxVars(string name)
            : base(name, API.ClockDirection.In, MasterClockSource.External, true, EdgeSync.FallingEdge, EdgeSync.FallingEdge)
        {
            SelectedDataLine = Add(new IntKind("SelectedDataLine", 0, 0, DataLineCount - 1));
            InitializeSerialVars();
        }

        /// <summary>The data line (0 to 3) read while all channels share one line.</summary>
        public IntKind SelectedDataLine { get; }
    }
}
