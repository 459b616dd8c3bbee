using DalleVex.API;
using DalleVex.Core;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>
    /// A derived XY result whose X data points are specified by the user: the sweep (from, to, how
    /// many and how spaced, or a table of values) in the unit of the graph's X axis.
    /// </summary>
    public class SpecifyDataPointsResultKind : DataResultConfigKind
    {
        public SpecifyDataPointsResultKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            SweepParams = Add(new ValueSweepParams("SweepParams", Graph.XAxis.Minimum.Unit, Graph.XAxis.Minimum.Value, Graph.XAxis.Maximum.Value));
        }

        /// <summary>The sweep that gives the X data points.</summary>
        public ValueSweepParams SweepParams { get; }
    }
}
