using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Om.Common;

namespace DalleVex.Om.DigitalMetaData
{
    /// <summary>
    /// The metadata readings of a digital input over a run, in the order they came, as a metadata
    /// log holds them; its transitions are the readings at which a watched field changed.
    /// </summary>
    public sealed class MetaDataResults : Data
    {
        private readonly List<DigitalMetaDataReading> _readings;

        public MetaDataResults(IEnumerable<DigitalMetaDataReading> readings)
        {
            _readings = readings.ToList();
        }

        public override DatumType DatumType
        {
            get { return DatumType.DigitalMetaData; }
        }

        /// <summary>A digital input's readings describe its two subframes.</summary>
        public override int ChannelCount
        {
            get { return 2; }
        }

        public override MetaDataResults AsDigitalMetaData()
        {
            return this;
        }

        /// <summary>The number of readings.</summary>
        public int Count
        {
            get { return _readings.Count; }
        }

        public DigitalMetaDataReading this[int index]
        {
            get { return _readings[index]; }
        }

        /// <summary>
        /// The first reading and every later one at which a field of <paramref name="keys"/>
        /// (its value or whether it is present), the lock or the time-out differs from the reading
        /// before it.
        /// </summary>
        public List<DigitalMetaDataReading> GetTransitions(IEnumerable<MetadataField> keys)
        {
            MetadataField[] fields = keys.ToArray();
            var transitions = new List<DigitalMetaDataReading>();
            DigitalMetaDataReading previous = null;
            foreach (DigitalMetaDataReading reading in _readings)
            {
                if (previous == null || reading.Unlocked != previous.Unlocked || reading.TimedOut != previous.TimedOut
                    || fields.Any(field => !SameValue(reading, previous, field)))
                    transitions.Add(reading);
                previous = reading;
            }
            return transitions;
        }

        private static bool SameValue(DigitalMetaDataReading reading, DigitalMetaDataReading previous, MetadataField field)
        {
            MetaDataState state = reading.GetValue(field, out string value);
            MetaDataState before = previous.GetValue(field, out string valueBefore);
            return state == before && value == valueBefore;
        }
    }
}
