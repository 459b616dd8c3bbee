/*
 * Holds the namespace URIs used in report XML and one shared XmlNamespaceManager that binds the
 * prefixes w, ns0, a, r and ds to them, so XPath queries can use those prefixes.
 */
using System.Xml;

namespace DalleVex.FenmeVio.Reports
{
	public static class Namespaces
	{
		public const string WordprocessingML = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
		public const string TelviRixReport = "http://dallevex.com/apxreport";
		public const string DrawingML = "http://schemas.openxmlformats.org/drawingml/2006/main";
		public const string OfficeDocument = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
		public const string DataStore = "http://schemas.openxmlformats.org/officeDocument/2006/customXml";
		
		static Namespaces()
		{
			m_namespaceManager = new XmlNamespaceManager(new NameTable());
			m_namespaceManager.AddNamespace("w", WordprocessingML);
			// The prefix ns0 maps to the report's own namespace, not a standard Open XML one.
			m_namespaceManager.AddNamespace("ns0", TelviRixReport);
			m_namespaceManager.AddNamespace("a", DrawingML);
			m_namespaceManager.AddNamespace("r", OfficeDocument);
			m_namespaceManager.AddNamespace("ds", DataStore);
		}

		static readonly XmlNamespaceManager m_namespaceManager;
		/// <summary>
		/// Every caller gets the same instance, so any namespace added through it is seen by all
		/// callers.
		/// </summary>
		public static XmlNamespaceManager NamespaceManager
		{
			get
			{
				return m_namespaceManager;
			}
		}
	}
}
