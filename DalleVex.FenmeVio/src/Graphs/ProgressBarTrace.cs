/*
 * Trace for a ProgressBarSeries with a colour fixed at construction; UpdateValue writes the value
 * and error array straight into the series, and Clear resets the value to NaN after the base
 * clear.
 */
using System.Drawing;
using DalleVex.FenmeVio.UserModel.Results;

namespace DalleVex.FenmeVio.Graphs
{
    class ProgressBarTrace : Trace
    {
        ProgressBarSeries series;
        private Color _color;

        public ProgressBarTrace(Graph graph, GraphChannel gc, Color color) : base(gc, new ProgressBarSeries(graph.Chart))
        {
            series = (ProgressBarSeries)Series;
            _color = color;
        }
        internal override Color TraceColor => _color;

        internal void UpdateValue(double val, double[] errors)
        {
            series.x = val;
            series.Errors = errors;
        }

        public override void Clear()
        {
            base.Clear();
            series.x = double.NaN;
        }
    }
}
