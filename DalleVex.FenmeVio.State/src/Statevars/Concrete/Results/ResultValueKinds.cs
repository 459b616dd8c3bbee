using System.Linq;
using System.Xml;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>
    /// Makes the kinds that hold the values of results (data, trace styles, the trace a cursor
    /// sits on), written to the project XML in the elements these values write themselves.
    /// </summary>
    internal static class ResultValueKinds
    {
        /// <summary>A row of flags, written as an ArrayOfBool element of Bool elements.</summary>
        public static CustomKind<bool[]> BoolArray(string name, int count, bool value)
        {
            return new CustomKind<bool[]>(name, Enumerable.Repeat(value, count).ToArray())
            {
                Writer = (element, flags) => element.AppendChild(flags.SerializeBoolArray("ArrayOfBool", new XmlProtectedDocument(element.OwnerDocument))),
                Reader = element => element.SelectNodes("ArrayOfBool/Bool").Cast<XmlNode>().Select(n => XmlProtectedDocument.ParseBool(n.InnerText)).ToArray(),
            };
        }

        public static CustomKind<TraceStyle> TraceStyle(string name, TraceStyle defaultValue)
        {
            return new CustomKind<TraceStyle>(name, defaultValue)
            {
                Writer = (element, value) => value.SerializeToXml(element),
                Reader = element => element.SelectSingleNode(Om.Common.TraceStyle.ElementName) is XmlElement style
                    ? Om.Common.TraceStyle.DeserializeFromXml(style)
                    : defaultValue,
            };
        }

        public static CustomKind<DataChannelInfo> DataChannelInfo(string name)
        {
            return new CustomKind<DataChannelInfo>(name, Om.Common.DataChannelInfo.None)
            {
                Writer = (element, value) => value.SerializeToXml(element),
                Reader = element => element.HasAttribute("Data") ? Om.Common.DataChannelInfo.DeserializeFromXml(element) : Om.Common.DataChannelInfo.None,
            };
        }

        /// <summary>A limit curve or other XY data of one acquisition.</summary>
        public static CustomKind<OmDataChannelCollection> XyData(string name)
        {
            return new CustomKind<OmDataChannelCollection>(name)
            {
                Writer = (element, value) => value.SerializeToXml(element),
                Reader = element => element.SelectSingleNode(OmDataChannelCollection.ElementName) is XmlElement data
                    ? OmDataChannelCollection.DeserializeFromXml(data)
                    : null,
            };
        }

        /// <summary>XY data by data set (crossing points of a limit).</summary>
        public static CustomKind<OmDataChannelCollectionList> XyDataList(string name)
        {
            return new CustomKind<OmDataChannelCollectionList>(name, new OmDataChannelCollectionList())
            {
                Writer = (element, value) => value.SerializeToXml(element),
                Reader = element => element.SelectSingleNode(OmDataChannelCollectionList.ElementName) is XmlElement data
                    ? OmDataChannelCollectionList.DeserializeFromXml(data)
                    : new OmDataChannelCollectionList(),
            };
        }

        /// <summary>
        /// The data of a result: XY data by data set, the XY data of one acquisition, or a meter
        /// reading. The XY data is kept with the project; a meter reading is not.
        /// </summary>
        public static CustomKind<Data> ResultData(string name)
        {
            return new CustomKind<Data>(name)
            {
                Writer = (element, value) =>
                {
                    if (value is OmDataChannelCollectionList list)
                        list.SerializeToXml(element);
                    else if (value is OmDataChannelCollection data)
                        data.SerializeToXml(element);
                },
                Reader = element =>
                {
                    XmlElement content = element.ChildNodes.OfType<XmlElement>().FirstOrDefault();
                    switch (content?.Name)
                    {
                        case OmDataChannelCollectionList.ElementName:
                            return OmDataChannelCollectionList.DeserializeFromXml(content);
                        case OmDataChannelCollection.ElementName:
                            return OmDataChannelCollection.DeserializeFromXml(content);
                        default:
                            return null;
                    }
                },
            };
        }
    }
}
