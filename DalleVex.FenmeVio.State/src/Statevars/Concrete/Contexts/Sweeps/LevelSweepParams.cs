using DalleVex.API;
using DalleVex.Core;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>A sweep of the generator's level; by default 1 mVrms to 1 Vrms in 31 logarithmic steps.</summary>
    public class LevelSweepParams : SweepParamsBase
    {
        public LevelSweepParams(string name = "SweepParams", double from = 0.001, double to = 1, int points = 31, SweepStepType stepType = SweepStepType.Log, Unit unit = Unit.Volts)
            : base(name, unit, from, to, points, stepType, 0, double.MaxValue, SweepStepType.Log, SweepStepType.Lin, SweepStepType.Custom)
        {
        }
    }
}
