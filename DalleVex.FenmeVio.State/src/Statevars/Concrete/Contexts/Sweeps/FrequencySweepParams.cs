using DalleVex.API;
using DalleVex.Core;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>A sweep of the generator's frequency; by default 20 Hz to 20 kHz in 31 logarithmic steps.</summary>
    public class FrequencySweepParams : SweepParamsBase
    {
        public FrequencySweepParams(string name = "SweepParams", double from = 20, double to = 20000, int points = 31, SweepStepType stepType = SweepStepType.Log)
            : base(name, Unit.Hz, from, to, points, stepType, SquareGeneratorKind.MinFrequency, SquareGeneratorKind.MaxFrequency,
                SweepStepType.Log, SweepStepType.Lin, SweepStepType.ISO_R, SweepStepType.Custom)
        {
        }
    }
}
