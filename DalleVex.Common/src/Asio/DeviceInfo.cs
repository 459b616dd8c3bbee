using System.Linq;

namespace DalleVex.Common
{
    /// <summary>
    /// One clock source of an ASIO device, as the driver describes it: its name, its index in the
    /// driver's list, and the channel and channel group it is associated with (-1 for none). Two
    /// infos are equal when every field is equal.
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
    /// An ASIO device as its driver describes it: the driver's name and version, the buffer sizes
    /// it allows (smallest, largest, preferred, and the step between them; -1 for powers of
    /// two), its latencies in samples, and its clock sources. Two infos are equal when every
    /// field is equal, the clock sources compared one by one.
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
            return (driverName ?? string.Empty).GetHashCode() ^ driverVersion;
        }
    }
}
