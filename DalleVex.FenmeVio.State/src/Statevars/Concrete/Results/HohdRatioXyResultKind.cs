using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>The ratio of the higher order harmonic distortion (ANSI S3.22): the harmonics from <see cref="MinHarmonic"/> to <see cref="MaxHarmonic"/>.</summary>
    public class HohdRatioXyResultKind : ThdXyResultKind
    {
        public HohdRatioXyResultKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            MinHarmonic = Add(new IntKind("MinHarmonic", 2, 2, 200));
            MaxHarmonic = Add(new IntKind("MaxHarmonic", 200, 2, 200));
        }

        public IntKind MinHarmonic { get; }

        public IntKind MaxHarmonic { get; }
    }
}
