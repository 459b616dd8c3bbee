using System;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>
    /// A result that shows one reading per channel (a meter), with an upper and a lower limit per
    /// channel. A channel fails when its reading lies above an applied upper limit or below an
    /// applied lower limit; a limit that is NaN is not set. With <see cref="TrackFirstCh"/> every
    /// channel is held against the limits of the first.
    /// </summary>
    public class MeterKind : ResultKindBase
    {
        public MeterKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            MeterChannels = Add(new MeterChannelsKind(Graph.DataAxis.Minimum.Unit, Graph.DataAxis.DisplayUnit));
            UpperLimitEnabled = Add(new BoolKind("UpperLimitEnabled"));
            LowerLimitEnabled = Add(new BoolKind("LowerLimitEnabled"));
            TrackFirstCh = Add(new BoolKind("TrackFirstCh"));
        }

        public MeterChannelsKind MeterChannels { get; }

        /// <summary>Whether the upper limits are applied.</summary>
        public BoolKind UpperLimitEnabled { get; }

        /// <summary>Whether the lower limits are applied.</summary>
        public BoolKind LowerLimitEnabled { get; }

        /// <summary>Whether every channel takes the limits of the first.</summary>
        public BoolKind TrackFirstCh { get; }

        public override bool CanSelectChannels
        {
            get { return true; }
        }

        /// <summary>The limit a channel is held against (the first channel's while the others track it), in the meter's unit.</summary>
        public double GetLimit(int channel, bool upper)
        {
            MeterChannelKind limits = MeterChannels[TrackFirstCh.Value ? 0 : channel];
            return upper ? limits.UpperLimit.Value : limits.LowerLimit.Value;
        }

        /// <summary>
        /// Whether the reading of a channel passes an applied limit (a channel without a reading,
        /// or a limit that is not applied or not set, passes).
        /// </summary>
        public bool ComputePassedLimit(int channel, bool upper, IReferencedValues refs)
        {
            if (!(upper ? UpperLimitEnabled.Value : LowerLimitEnabled.Value))
                return true;
            OmMeterDataChannelCollection reading = Data.Value?.AsMeter();
            if (reading == null || channel < 0 || channel >= reading.Length || channel >= MeterChannels.Length)
                return true;
            double limit = GetLimit(channel, upper);
            double value = refs.ConvertTo(reading[channel], reading.Unit, MeterChannels[0].UpperLimit.Unit);
            if (double.IsNaN(limit) || double.IsNaN(value))
                return true;
            return upper ? value <= limit : value >= limit;
        }

        /// <summary>The channels (from 1: A1 = 1, A2 = 2, ...) whose reading fails a limit; empty when every channel passes.</summary>
        public List<int> GetChannelInfoFailedLimits(IReferencedValues refs)
        {
            var failed = new List<int>();
            int count = Math.Min(Data.Value?.AsMeter()?.Length ?? 0, MeterChannels.Length);
            for (int channel = 0; channel < count; channel++)
            {
                if (!ComputePassedLimit(channel, true, refs) || !ComputePassedLimit(channel, false, refs))
                    failed.Add(channel + 1);
            }
            return failed;
        }

        /// <summary>Fails when a channel's reading fails a limit.</summary>
        public override LimitStatus CheckPassedLimits(ResultKindBase secondary)
        {
            IReferencedValues refs = FindAncestor<MeasurementContextKind>()?.UnitReferences?.Value ?? ReferencedValues.Empty;
            return GetChannelInfoFailedLimits(refs).Count == 0 ? LimitStatus.Pass : LimitStatus.Fail;
        }
    }
}
