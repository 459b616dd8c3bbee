using System;
using System.Xml;
using DalleVex.Core;

namespace DalleVex.Om.Common
{
    /// <summary>
    /// Names one trace of a result's data: the data set (type and index), the channel, and the
    /// index of the trace within the channel (for harmonic data, the harmonic).
    /// </summary>
    public sealed class DataChannelInfo : IEquatable<DataChannelInfo>
    {
        public static readonly DataChannelInfo None = new DataChannelInfo(DataType.Measured, -1, -1, -1);

        public DataChannelInfo(DataType data, int dataIndex, int channel, int channelIndex)
        {
            Data = data;
            DataIndex = dataIndex;
            Channel = channel;
            ChannelIndex = channelIndex;
        }

        /// <summary>The first trace of a channel of the first measured set.</summary>
        public DataChannelInfo(int channel)
            : this(channel, 0)
        {
        }

        public DataChannelInfo(int channel, int channelIndex)
            : this(DataType.Measured, 0, channel, channelIndex)
        {
        }

        public DataType Data { get; }

        public int DataIndex { get; }

        public int Channel { get; }

        public int ChannelIndex { get; }

        public DataSet DataSet
        {
            get { return new DataSet(Data, DataIndex); }
        }

        public bool IsNone
        {
            get { return Equals(None); }
        }

        /// <summary>"Ch1" for the first trace of channel 1, "Ch1.2" for its second trace.</summary>
        public string ShortChannelName
        {
            get
            {
                return ChannelIndex <= 0
                    ? ResourceService.GetString(OmText.ShortChannelName, Channel + 1)
                    : ResourceService.GetString(OmText.ShortTraceName, Channel + 1, ChannelIndex + 1);
            }
        }

        /// <summary>Whether <paramref name="other"/> names the same trace of a matching data set (see <see cref="Om.Common.DataSet.Matches(Om.Common.DataSet)"/>).</summary>
        public bool Matches(DataChannelInfo other)
        {
            return other != null && DataSet.Matches(other.DataSet) && Channel == other.Channel && ChannelIndex == other.ChannelIndex;
        }

        /// <summary>
        /// Whether this trace is of a data set matching <paramref name="dataType"/> and <paramref name="dataIndex"/>,
        /// of <paramref name="channel"/>, and of <paramref name="channelIndex"/> (-1: any trace of the channel).
        /// </summary>
        public bool Matches(DataType dataType, int dataIndex, int channel, int channelIndex)
        {
            return DataSet.Matches(dataType, dataIndex) && Channel == channel && (channelIndex < 0 || ChannelIndex == channelIndex);
        }

        public bool Equals(DataChannelInfo other)
        {
            return other != null && Data == other.Data && DataIndex == other.DataIndex && Channel == other.Channel && ChannelIndex == other.ChannelIndex;
        }

        public override bool Equals(object obj) => Equals(obj as DataChannelInfo);

        public override int GetHashCode()
        {
            unchecked
            {
                return (((((int)Data * 397) ^ DataIndex) * 397 ^ Channel) * 397) ^ ChannelIndex;
            }
        }

        /// <summary>Writes the trace as attributes of <paramref name="element"/>.</summary>
        public void SerializeToXml(XmlElement element)
        {
            element.SetAttribute("Data", Data.ToString());
            element.SetAttribute("DataIndex", XmlConvert.ToString(DataIndex));
            element.SetAttribute("Channel", XmlConvert.ToString(Channel));
            element.SetAttribute("ChannelIndex", XmlConvert.ToString(ChannelIndex));
        }

        public static DataChannelInfo DeserializeFromXml(XmlElement element)
        {
            return new DataChannelInfo((DataType)Enum.Parse(typeof(DataType), element.GetAttribute("Data")),
                XmlConvert.ToInt32(element.GetAttribute("DataIndex")), XmlConvert.ToInt32(element.GetAttribute("Channel")),
                XmlConvert.ToInt32(element.GetAttribute("ChannelIndex")));
        }
    }
}
