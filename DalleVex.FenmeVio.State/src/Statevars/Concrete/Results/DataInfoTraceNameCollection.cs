/*
 * Keeps the user's names for single traces, keyed by trace. Each change copies the dictionary into
 * a new instance, so a held instance never changes and equality is by content. Writing puts each
 * trace's identity and a label child in one element per entry; reading rebuilds the dictionary
 * from those elements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>
    /// The names the user gave single traces of a result, by trace (data set, channel and trace),
    /// as the 4.0 project upgrade writes them (DataInfoChannelName elements with a ChannelLabel).
    /// A collection does not change: <see cref="With"/> gives a new one.
    /// </summary>
    public sealed class DataInfoTraceNameCollection : IEquatable<DataInfoTraceNameCollection>
    {
        private const string ElementName = "DataInfoChannelName";
        private const string LabelName = "ChannelLabel";

        /// <summary>
        /// No member changes a dictionary once an instance holds it, so this one instance can serve
        /// every caller as the empty value.
        /// </summary>
        public static readonly DataInfoTraceNameCollection Empty = new DataInfoTraceNameCollection(new Dictionary<DataChannelInfo, string>());

        private readonly Dictionary<DataChannelInfo, string> _names;

        /// <summary>
        /// The dictionary is kept as given, not copied, so a caller must not change it afterwards.
        /// </summary>
        private DataInfoTraceNameCollection(Dictionary<DataChannelInfo, string> names)
        {
            _names = names;
        }

        public bool TryGetValue(DataChannelInfo trace, out string name)
        {
            return _names.TryGetValue(trace, out name);
        }

        /// <summary>The collection with <paramref name="trace"/> named <paramref name="name"/>; an empty name gives the trace its default back.</summary>
        public DataInfoTraceNameCollection With(DataChannelInfo trace, string name)
        {
            // The copy keeps this instance unchanged. Clearing a trace that has no name still
            // gives a new collection, equal to this one.
            var names = new Dictionary<DataChannelInfo, string>(_names);
            if (string.IsNullOrEmpty(name))
                names.Remove(trace);
            else
                names[trace] = name;
            return new DataInfoTraceNameCollection(names);
        }

        public bool Equals(DataInfoTraceNameCollection other)
        {
            // Two collections are equal when they have the same count and every trace maps to the
            // same name, compared with string ==.
            return other != null && other._names.Count == _names.Count
                   && _names.All(p => other._names.TryGetValue(p.Key, out string n) && n == p.Value);
        }

        public override bool Equals(object obj) => Equals(obj as DataInfoTraceNameCollection);

        /// <summary>
        /// Collections that are equal have the same count, so the hash matches Equals, though every
        /// collection of one size collides.
        /// </summary>
        public override int GetHashCode() => _names.Count;

        public void SerializeToXml(XmlElement parent)
        {
            foreach (KeyValuePair<DataChannelInfo, string> pair in _names)
            {
                XmlElement element = parent.OwnerDocument.CreateElement(ElementName);
                pair.Key.SerializeToXml(element);
                XmlElement label = parent.OwnerDocument.CreateElement(LabelName);
                label.InnerText = pair.Value;
                element.AppendChild(label);
                parent.AppendChild(element);
            }
        }

        public static DataInfoTraceNameCollection DeserializeFromXml(XmlElement parent)
        {
            var names = new Dictionary<DataChannelInfo, string>();
            foreach (XmlElement element in parent.SelectNodes(ElementName).OfType<XmlElement>())
            {
                // Elements without a Data attribute or a label child are skipped. If a trace
                // appears twice, the later label wins.
                if (element.HasAttribute("Data") && element.SelectSingleNode(LabelName) is XmlElement label)
                    names[DataChannelInfo.DeserializeFromXml(element)] = label.InnerText;
            }
            return new DataInfoTraceNameCollection(names);
        }
    }
}
