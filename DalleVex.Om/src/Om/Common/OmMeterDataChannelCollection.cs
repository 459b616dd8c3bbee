/*
 * Wraps one meter reading as a Data item of the meter kind. The values array holds one value per
 * channel, and ChannelCount, Length and the indexer all read from it; channel names, unit and end
 * time are kept as given.
 */
using System;
using System.Linq;

namespace DalleVex.Om.Common
{
    /// <summary>A meter reading: one value per channel, all in one unit.</summary>
    public sealed class OmMeterDataChannelCollection : Data
    {
        private readonly double[] _values;

        public OmMeterDataChannelCollection(string[] channelNames, DalleVex.Core.Unit unit, double[] values, DateTime endTime)
        {
            ChannelNames = channelNames;
            Unit = unit;
            // Only the values are checked for null; the channel names may be null or of another
            // length than the values, since nothing compares them.
            _values = values ?? throw new ArgumentNullException(nameof(values));
            EndTime = endTime;
        }

        public override DatumType DatumType
        {
            get { return DatumType.Meter; }
        }

        public override OmMeterDataChannelCollection AsMeter()
        {
            return this;
        }

        public string[] ChannelNames { get; }

        public DalleVex.Core.Unit Unit { get; }

        public DateTime EndTime { get; }

        public double this[int channel]
        {
            get { return _values[channel]; }
        }

        public int Length
        {
            get { return _values.Length; }
        }

        public override int ChannelCount
        {
            get { return _values.Length; }
        }

        public bool IsAllNan
        {
            // This is true for an empty reading too, since All is true when there are no elements.
            get { return _values.All(double.IsNaN); }
        }

        public ChannelWarnings ChannelWarnings { get; set; } = ChannelWarnings.None;

        /// <summary>More values per channel that some meters give (e.g. the standard deviation), or null.</summary>
        public object ExtraArgs { get; set; }
    }
}
