using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>A meter of the crosstalk at one of the crosstalk tones of a multitone signal.</summary>
    public class ToneCrosstalkMeterKind : MeterKind
    {
        public ToneCrosstalkMeterKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            ToneIndex = Add(new IntKind("ToneIndex", 0, 0));
        }

        /// <summary>The place of the crosstalk tone among the signal's crosstalk tones.</summary>
        public IntKind ToneIndex { get; }
    }
}
