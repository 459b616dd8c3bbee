using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace DalleVex.Om.Common
{
    /// <summary>
    /// The XY data of a result over several acquisitions: one collection per data set, in the
    /// order they were appended.
    /// </summary>
    public sealed class OmDataChannelCollectionList : Data
    {
        public const string ElementName = "OmDataChannelCollectionList";

        private readonly OmDataChannelCollection[] _data;

        public OmDataChannelCollectionList(params OmDataChannelCollection[] data)
        {
            _data = (data ?? new OmDataChannelCollection[0]).Where(d => d != null).ToArray();
        }

        /// <summary>A low frequency mark of a data set: where the set's measurement stops resolving.</summary>
        public sealed class LowFreqMarks
        {
            internal LowFreqMarks(DataSet dataSet, double value, bool enabled)
            {
                DataSet = dataSet;
                Value = value;
                Enabled = enabled;
            }

            public DataSet DataSet { get; }

            /// <summary>The mark in Hz.</summary>
            public double Value { get; }

            /// <summary>Whether the set the mark belongs to holds data.</summary>
            public bool Enabled { get; }
        }

        public override DatumType DatumType
        {
            get { return DatumType.Om; }
        }

        public override OmDataChannelCollectionList AsAppendedXY()
        {
            return this;
        }

        public int Count
        {
            get { return _data.Length; }
        }

        public OmDataChannelCollection this[int index]
        {
            get { return _data[index]; }
        }

        /// <summary>The collection of the data set; null when the list does not hold it.</summary>
        public OmDataChannelCollection this[DataSet dataSet]
        {
            get { return _data.FirstOrDefault(d => d.DataSet.Equals(dataSet)); }
        }

        public IEnumerable<OmDataChannelCollection> Data
        {
            get { return _data; }
        }

        public IEnumerable<OmDataChannelCollection> AllData
        {
            get { return _data; }
        }

        public IEnumerable<DataSet> DataSets
        {
            get { return _data.Select(d => d.DataSet); }
        }

        /// <summary>The most channels a data set of the list holds; 0 for an empty list.</summary>
        public override int ChannelCount
        {
            get { return _data.Length == 0 ? 0 : _data.Max(d => d.ChannelCount); }
        }

        public int MaxDataLength
        {
            get { return _data.Length == 0 ? 0 : _data.Max(d => d.MaxDataLength); }
        }

        public bool HasDataSet(DataSet dataSet)
        {
            return dataSet != null && (dataSet.IsAll ? _data.Length > 0 : this[dataSet] != null);
        }

        /// <summary>The data set of the collection at <paramref name="index"/> (from 0); None when there is none.</summary>
        public DataSet GetDataSet(int index)
        {
            return index >= 0 && index < _data.Length ? _data[index].DataSet : DataSet.None;
        }

        public OmDataChannelCollection Lookup(DataType dataType, int dataIndex)
        {
            return this[new DataSet(dataType, dataIndex)];
        }

        /// <summary>The low frequency marks of the sets, one per distinct value, of the first set that has it.</summary>
        public IEnumerable<LowFreqMarks> DistinctLowFreqMarks
        {
            get
            {
                return _data.Where(d => !double.IsNaN(d.LowFreqMark))
                    .GroupBy(d => d.LowFreqMark)
                    .Select(g => new LowFreqMarks(g.First().DataSet, g.Key, g.Any(d => d.MaxDataLength > 0)))
                    .ToList();
            }
        }

        public void SerializeToXml(XmlNode parent)
        {
            XmlDocument doc = parent as XmlDocument ?? parent.OwnerDocument;
            XmlElement element = doc.CreateElement(ElementName);
            foreach (OmDataChannelCollection collection in _data)
                collection.SerializeToXml(element);
            parent.AppendChild(element);
        }

        public static OmDataChannelCollectionList DeserializeFromXml(XmlElement element)
        {
            return new OmDataChannelCollectionList(element.SelectNodes(OmDataChannelCollection.ElementName).Cast<XmlElement>()
                .Select(OmDataChannelCollection.DeserializeFromXml).ToArray());
        }
    }
}
