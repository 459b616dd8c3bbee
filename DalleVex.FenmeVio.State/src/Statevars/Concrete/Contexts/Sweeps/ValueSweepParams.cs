using DalleVex.API;
using DalleVex.Core;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>A sweep of any other value (a DC level, a time, a ratio), stepped linearly unless set otherwise.</summary>
    public class ValueSweepParams : SweepParamsBase
    {
        public ValueSweepParams(string name = "SweepParams", Unit unit = Unit.Percent, double from = 0, double to = 0, int points = 10, SweepStepType stepType = SweepStepType.Lin)
            : base(name, unit, from, to, points, stepType, double.MinValue, double.MaxValue, SweepStepType.Lin, SweepStepType.Log, SweepStepType.Custom)
        {
        }
    }
}
