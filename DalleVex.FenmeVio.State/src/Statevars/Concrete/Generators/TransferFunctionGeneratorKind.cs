using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The stimulus of a transfer function measurement: noise (white or pink, the square
    /// generator's noise shape) or a waveform file, played at an analog output sample rate of its
    /// own (192 kHz unless set, as the transfer function's upgrade writes it).
    /// </summary>
    public class TransferFunctionGeneratorKind : SquareGeneratorKind
    {
        public TransferFunctionGeneratorKind(string name = "Generator")
            : base(name, new[] { SquarewaveGeneratorType.Noise, SquarewaveGeneratorType.File }, SquarewaveGeneratorType.Noise)
        {
            AnalogOutputSampleRate = Add(new DoubleKind("AnalogOutputSampleRate", Unit.Hz, 192000, null, 0));
        }

        public DoubleKind AnalogOutputSampleRate { get; }
    }
}
