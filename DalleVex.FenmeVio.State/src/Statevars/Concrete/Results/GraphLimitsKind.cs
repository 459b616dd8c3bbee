using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>
    /// The upper or lower limit of an XY result: a limit curve per channel (or one curve that
    /// every channel follows), whether it is applied, and the points of the result's data that
    /// cross it (<see cref="Crosspoints"/>, by data set), which decide pass or fail. A point of
    /// the data crosses an upper limit when it lies above the curve at its x value (between the
    /// curve's first and last x), a lower limit when it lies below.
    /// </summary>
    public class GraphLimitsKind : ContainerKind
    {
        public GraphLimitsKind(string name, bool isUpper, IIntKind_ReadOnly channelCount)
            : base(name)
        {
            IsUpper = isUpper;
            ChannelCount = channelCount;
            EnableLimit = Add(new BoolKind("EnableLimit"));
            Data = Add(ResultValueKinds.XyData("Data"));
            GeometricLineCross = Add(new BoolKind("GeometricLineCross"));
            ShowLabels = Add(new BoolKind("ShowLabels", true));
            Crosspoints = AddTransient(ResultValueKinds.XyDataList("Crosspoints"));
        }

        public bool IsUpper { get; }

        /// <summary>The name of the limit as lists show it.</summary>
        public string DisplayName
        {
            get { return IsUpper ? "Upper Limit" : "Lower Limit"; }
        }

        /// <summary>The number of channels of the result the limit is of.</summary>
        public IIntKind_ReadOnly ChannelCount { get; }

        /// <summary>Whether the limit is applied.</summary>
        public BoolKind EnableLimit { get; }

        /// <summary>The limit curves: one array per channel and trace, in the units of the result's axes; null when there is none.</summary>
        public CustomKind<OmDataChannelCollection> Data { get; }

        /// <summary>Whether the graph shows where the lines of the data cross the limit rather than the failing points.</summary>
        public BoolKind GeometricLineCross { get; }

        public BoolKind ShowLabels { get; }

        /// <summary>The points of the result's data that cross the limit, by data set; empty while none does.</summary>
        public CustomKind<OmDataChannelCollectionList> Crosspoints { get; }

        /// <summary>The points of one trace of one data set that cross the limit (empty when none does).</summary>
        public OmDataArray Crossings(DataChannelInfo trace)
        {
            OmDataChannelCollection crossings = Crosspoints.Value?.Lookup(trace.Data, trace.DataIndex);
            if (crossings == null || trace.Channel < 0 || trace.Channel >= crossings.ChannelCount)
                return new OmDataArray();
            int index = Math.Max(trace.ChannelIndex, 0);
            return index < crossings.TraceCount ? crossings[trace.Channel, index] : new OmDataArray();
        }

        /// <summary>Whether the data passes the limit: it is not applied, or no point crosses it.</summary>
        public bool Passed
        {
            get { return !EnableLimit.Value || Crosspoints.Value == null || Crosspoints.Value.MaxDataLength == 0; }
        }

        /// <summary>Whether a channel of the data passes the limit in every data set.</summary>
        public bool PassedOnChannel(int channel)
        {
            return !EnableLimit.Value || Crosspoints.Value == null
                   || Crosspoints.Value.Data.All(c => channel >= c.ChannelCount || Enumerable.Range(0, c.TraceCount).All(t => c[channel, t].Length == 0));
        }

        /// <summary>Adds the change that takes the limit curves away.</summary>
        public void AddClearChanges(ICollection<StatebaseChange> changes)
        {
            changes.Add(new ScalarChange(Data, null));
        }

        /// <summary>
        /// Works out the points of <paramref name="data"/> that cross the limit. Each channel's
        /// traces are held against the curves of that channel, or against those of the first
        /// channel when <paramref name="trackFirstChannel"/> is set.
        /// </summary>
        public OmDataChannelCollectionList FindCrosspoints(OmDataChannelCollectionList data, bool trackFirstChannel, bool xLog, bool yLog, IReferencedValues refs)
        {
            OmDataChannelCollection limit = Data.Value;
            if (data == null || limit == null || !EnableLimit.Value)
                return new OmDataChannelCollectionList();
            var result = new List<OmDataChannelCollection>();
            foreach (OmDataChannelCollection dataSet in data.AllData)
            {
                var crossings = new OmDataArray[dataSet.Length];
                for (int channel = 0; channel < dataSet.ChannelCount; channel++)
                {
                    for (int trace = 0; trace < dataSet.TraceCount; trace++)
                    {
                        int limitChannel = trackFirstChannel ? 0 : channel;
                        int traceIndex = Math.Min(trace, limit.TraceCount - 1);
                        crossings[channel * dataSet.TraceCount + trace] = limitChannel < limit.ChannelCount
                            ? Crossing(dataSet[channel, trace], limit.GetConvertedArray(limitChannel, traceIndex, dataSet.XUnit, dataSet.YUnit, refs), xLog, yLog)
                            : new OmDataArray();
                    }
                }
                var found = new OmDataChannelCollection(dataSet.ChannelNames, dataSet.TraceCount, crossings, dataSet.XUnit, dataSet.YUnit,
                    dataSet.DataType, dataSet.EndTime)
                {
                    DataIndex = dataSet.DataIndex,
                };
                result.Add(found);
            }
            return new OmDataChannelCollectionList(result.ToArray());
        }

        private OmDataArray Crossing(OmDataArray trace, OmDataArray curve, bool xLog, bool yLog)
        {
            if (curve.Length == 0 || trace.Length == 0)
                return new OmDataArray();
            curve = OmDataArray.SortAscending(curve);
            double[] curveX = curve.XValues.ToArray();
            double[] curveY = curve.YValues.ToArray();
            double first = curveX.Min(), last = curveX.Max();
            var xs = new List<double>();
            var ys = new List<double>();
            for (int i = 0; i < trace.Length; i++)
            {
                double x = trace.XValues[i], y = trace.YValues[i];
                if (double.IsNaN(x) || double.IsNaN(y) || x < first || x > last)
                    continue;
                double bound = Interpolation.InterpolateYLimit(x, curveX, curveY, xLog, yLog);
                if (double.IsNaN(bound))
                    continue;
                if (IsUpper ? y > bound : y < bound)
                {
                    xs.Add(x);
                    ys.Add(y);
                }
            }
            return new OmDataArray(xs.ToArray(), ys.ToArray());
        }
    }
}
