// Stand-in for DataDynamics ActiveReports: XMLDataSource, the records of a report as the XML nodes that an XPath
// (RecordsetPattern) selects; controls read fields of the current record through XPaths in their DataField.
using System.Xml;

namespace DataDynamics.ActiveReports.DataSources
{
    public class XMLDataSource
    {
        string recordsetPattern;

        public XMLDataSource() { }

        XMLDataSource(XmlDocument document, XmlNodeList nodes)
        {
            Document = document;
            NodeList = nodes;
        }

        /// <summary>The XPath that selects the records, e.g. "//Sequence/SignalPath/Measurement".</summary>
        public string RecordsetPattern
        {
            get => recordsetPattern;
            set
            {
                recordsetPattern = value;
                Select();
            }
        }

        public XmlDocument Document { get; private set; }

        /// <summary>The record nodes, in document order.</summary>
        public XmlNodeList NodeList { get; private set; }

        /// <summary>Index of the current record in NodeList; Count once past the last.</summary>
        public int CurrentPosition { get; internal set; }

        public int Count => NodeList?.Count ?? 0;

        /// <summary>Past the last record (always, when there are none).</summary>
        public bool EOF => CurrentPosition >= Count;

        /// <summary>Before the first record (always, when there are none).</summary>
        public bool BOF => Count == 0 || CurrentPosition < 0;

        public void LoadXML(string xml)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            Document = doc;
            Select();
        }

        internal XmlNode CurrentNode => CurrentPosition >= 0 && CurrentPosition < Count ? NodeList[CurrentPosition] : null;

        /// <summary>The nodes that an XPath selects under a record, as the records of an inner report.</summary>
        internal static XMLDataSource FromNodes(XmlNode record, string xpath) =>
            new XMLDataSource(record.OwnerDocument ?? record as XmlDocument, record.SelectNodes(xpath));

        void Select()
        {
            CurrentPosition = 0;
            if (Document == null)
                NodeList = null;
            else
                NodeList = Document.SelectNodes(string.IsNullOrEmpty(recordsetPattern) ? "/*" : recordsetPattern);
        }
    }
}
