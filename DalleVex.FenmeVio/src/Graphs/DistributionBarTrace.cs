/*
 * Horizontal bar trace whose series is a DistributionBarSeries; the constructor casts the base
 * series back to reach its deviation field, and UpdateValue stores value and text through
 * HBarTrace before setting the deviation the next Draw uses.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Graphs;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Results;
using System;

namespace DalleVex.FenmeVio.Graphs
{
    class DistributionBarTrace : HBarTrace
    {
        private readonly DistributionBarSeries distSeries;
        public DistributionBarTrace(Graph graph, GraphChannel gc, MeterChannelKind mc, Action<int, double, bool> setLimit, Func<LimitType, bool> enabledLimit)
            : base(graph, gc, new DistributionBarSeries(graph.Chart, gc.Channel), mc, setLimit, enabledLimit)
        {
            this.distSeries = (DistributionBarSeries)series;
        }

        internal void UpdateValue(double val, double deviation, string text)
        {
            UpdateValue(val, text);
            distSeries.deviation = deviation;
        }
    }
}
