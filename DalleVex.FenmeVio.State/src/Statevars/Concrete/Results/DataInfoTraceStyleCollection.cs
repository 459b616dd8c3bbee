using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>
    /// The trace styles the user picked for single traces of a result, by trace (data set,
    /// channel and trace). A collection does not change: <see cref="With"/> gives a new one, which
    /// is set as the value of the result's kind.
    /// </summary>
    public sealed class DataInfoTraceStyleCollection : IEquatable<DataInfoTraceStyleCollection>
    {
        private const string ElementName = "DataInfoTraceStyle";

        public static readonly DataInfoTraceStyleCollection Empty = new DataInfoTraceStyleCollection(new Dictionary<DataChannelInfo, TraceStyle>());

        private readonly Dictionary<DataChannelInfo, TraceStyle> _styles;

        private DataInfoTraceStyleCollection(Dictionary<DataChannelInfo, TraceStyle> styles)
        {
            _styles = styles;
        }

        public int Count
        {
            get { return _styles.Count; }
        }

        public bool TryGetValue(DataChannelInfo trace, out TraceStyle style)
        {
            return _styles.TryGetValue(trace, out style);
        }

        /// <summary>The collection with <paramref name="trace"/> drawn in <paramref name="style"/>; a null style gives the trace its default back.</summary>
        public DataInfoTraceStyleCollection With(DataChannelInfo trace, TraceStyle style)
        {
            var styles = new Dictionary<DataChannelInfo, TraceStyle>(_styles);
            if (style == null)
                styles.Remove(trace);
            else
                styles[trace] = style;
            return new DataInfoTraceStyleCollection(styles);
        }

        public bool Equals(DataInfoTraceStyleCollection other)
        {
            return other != null && other._styles.Count == _styles.Count
                   && _styles.All(p => other._styles.TryGetValue(p.Key, out TraceStyle s) && s.Equals(p.Value));
        }

        public override bool Equals(object obj) => Equals(obj as DataInfoTraceStyleCollection);

        public override int GetHashCode() => _styles.Count;

        /// <summary>Writes one DataInfoTraceStyle element per trace (the trace as attributes, its style inside).</summary>
        public void SerializeToXml(XmlElement parent)
        {
            foreach (KeyValuePair<DataChannelInfo, TraceStyle> pair in _styles)
            {
                XmlElement element = parent.OwnerDocument.CreateElement(ElementName);
                pair.Key.SerializeToXml(element);
                pair.Value.SerializeToXml(element);
                parent.AppendChild(element);
            }
        }

        public static DataInfoTraceStyleCollection DeserializeFromXml(XmlElement parent)
        {
            var styles = new Dictionary<DataChannelInfo, TraceStyle>();
            foreach (XmlElement element in parent.SelectNodes(ElementName).OfType<XmlElement>())
            {
                if (element.SelectSingleNode(TraceStyle.ElementName) is XmlElement style)
                    styles[DataChannelInfo.DeserializeFromXml(element)] = TraceStyle.DeserializeFromXml(style);
            }
            return new DataInfoTraceStyleCollection(styles);
        }
    }
}
