using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>A rub and buzz result of a chirp (crest factor, peak ratio): the residual is read above its high-pass factor times the chirp's frequency.</summary>
    public class RubAndBuzzResultKind : DataResultConfigKind
    {
        public RubAndBuzzResultKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            HpFactor = Add(new IntKind("HpFactor", 20, 1));
        }

        /// <summary>How many times the chirp's frequency the high-pass filter sits at.</summary>
        public IntKind HpFactor { get; }
    }
}
