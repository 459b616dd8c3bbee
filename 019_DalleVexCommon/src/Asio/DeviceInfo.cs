using System;
using System.Linq;

namespace DalleVex.Common
{
    /// <summary>
    /// One clock source of an ASIO device, as the driver describes it: its name and index, and the
    /// channel and group it is tied to (-1 when none). Two infos are equal when every field is.
    /// </summary>
    public class ClockSourceInfo
    {
        public string clockName;
        public int index;
        public int associatedChannel = -1;
        public int associatedGroup = -1;

        public override bool Equals(object obj)
        {
            var other = obj as ClockSourceInfo;
            return other != null
                && other.clockName == clockName
                && other.index == index
                && other.associatedChannel == associatedChannel
                && other.associatedGroup == associatedGroup;
        }

        public override int GetHashCode()
        {
            return index ^ (clockName ?? string.Empty).GetHashCode();
        }
    }

    /// <summary>
    /// An opened ASIO device as its driver describes it: the driver's name and version, the buffer
    /// sizes it allows (from min to max in steps of granularity; -1 steps in powers of two), the
    /// latencies in samples and the clock sources it offers. The fields are the host's to fill.
    /// </summary>
    public class DeviceInfo
    {
        public string driverName = string.Empty;
        public int driverVersion;
        public int minBufferSize;
        public int maxBufferSize;
        public int preferredBufferSize;
        public int granularity;
        public int inputLatency;
        public int outputLatency;
        public ClockSourceInfo[] clockSources = new ClockSourceInfo[0];

        public override bool Equals(object obj)
        {
            var other = obj as DeviceInfo;
            return other != null
                && other.driverName == driverName
                && other.driverVersion == driverVersion
                && other.minBufferSize == minBufferSize
                && other.maxBufferSize == maxBufferSize
                && other.preferredBufferSize == preferredBufferSize
                && other.granularity == granularity
                && other.inputLatency == inputLatency
                && other.outputLatency == outputLatency
                && (other.clockSources ?? new ClockSourceInfo[0]).SequenceEqual(clockSources ?? new ClockSourceInfo[0]);
        }

        public override int GetHashCode()
        {
            return driverVersion ^ (driverName ?? string.Empty).GetHashCode();
        }
    }
}
