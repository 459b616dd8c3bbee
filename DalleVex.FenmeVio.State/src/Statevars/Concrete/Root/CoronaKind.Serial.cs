using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class CoronaKind
    {
        /// <summary>Whether the digital serial monitor puts out a receive frame clock (off, as the 5.77 upgrade writes it).</summary>
        public BoolKind OutputSerialRxFrameClock { get; } = new BoolKind("OutputSerialRxFrameClock");

        /// <summary>The rate of that frame clock (48 kHz).</summary>
        public DoubleKind SerialRxFrameClockFreq { get; } = new DoubleKind("SerialRxFrameClockFreq", Unit.Hertz, 48000, null, 0);

        /// <summary>The DCX's meter reading (NaN while there is none).</summary>
        [RunningState]
        public DoubleKind DmmReading { get; } = new DoubleKind("DmmReading", Unit.VoltDc, double.NaN);
    }
}
