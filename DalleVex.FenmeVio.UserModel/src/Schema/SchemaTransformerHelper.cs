using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Schema
{
	/// <summary>
	/// Place frequently used schema transformations into extension methods here.
	/// </summary>
	public static class SchemaTransformerHelper
	{
		/// <summary>
		/// Eliminate all Xml nodes that match pattern from parent node.
		/// Examples:
		/// parentNode.DeleteNodes("PhaseResultConfiguration/ContextSnrMeasurement");
		/// parentNode.DeleteNodes("PhaseResultConfiguration/ContextSnrMeasurement", "PhaseResultConfiguration/ContextChirp");
		///
		/// A convenience method which does all parts of this sort of query.
		/// <code>parentNode.SelectNodes(pattern);</code>
		/// </summary>
		/// <param name="parentNode"></param>
		/// <param name="xPathNodes"></param>
		public static void DeleteNodes(this XmlNode parentNode, params string[] xPathNodes)
		{
			// Each pattern is run against the tree as earlier patterns have left it, so nodes
			// removed by an earlier pattern are not matched again.
			foreach (string xPathNode in xPathNodes)
			{
				var certainNodes = parentNode.SelectNodes(xPathNode);
				if (certainNodes.Count > 0)
				{
					foreach (XmlNode node in certainNodes)
					{
						// Uses the node's own parent, because the XPath may match nodes deep below
						// parentNode.
						node.ParentNode.RemoveChild(node);
					}
				}
			}
		}

		public static XmlNode RemoveAt(this XmlNode parentNode, string xpath)
		{
			// Only the first match is removed. The node must be a direct child of parentNode, or
			// RemoveChild throws.
			return parentNode.RemoveChild(parentNode.SelectSingleNode(xpath));
		}

		public static XmlElement MakeSimpleElement(XmlDocument doc, string elemName, string elemContents)
		{
			var newelem = doc.CreateElement(elemName);
			newelem.InnerText = elemContents;
			return newelem;
		}

		public static XmlElement MakeNamedElement(XmlDocument doc, string elemType, string elemName)
		{
			var newelem = doc.CreateElement(elemType);
			newelem.SetAttribute("Name", elemName);
			return newelem;
		}

		/// <summary>
		/// Create a duplicate of an XmlNode
		/// </summary>
		/// <param name="srcNode"></param>
		/// <param name="doc"></param>
		/// <returns></returns>
		public static XmlElement CopyElement(XmlNode srcNode, XmlDocument doc, string newName = null)
		{
			// A null or empty newName keeps the source element's name.
			var newNode = doc.CreateElement(string.IsNullOrEmpty(newName) ? srcNode.Name : newName);
			CopyElementContents(newNode, srcNode);
			return newNode;
		}

		/// <summary>
		/// Copies another node's attributes and child XML to an existing element.
		/// </summary>
		/// <param name="targetNode"></param>
		/// <param name="srcNode"></param>
		public static void CopyElementContents(XmlNode targetNode, XmlNode srcNode)
		{
			if (targetNode == null || srcNode == null)
			{
				return;
			}
			// The target must be an XmlElement, or this cast throws.
			var newElement = (XmlElement) targetNode;

			var attribs = srcNode.Attributes;
			if (attribs != null)
			{
				foreach (XmlAttribute oldAttrib in attribs)
				{
					// Attributes are copied by name and text only, so attribute namespaces and
					// prefixes are not carried over.
					newElement.SetAttribute(oldAttrib.Name, oldAttrib.InnerText);
				}
			}

			// Child content is copied by reparsing it as XML text, so the copy never shares nodes
			// with the source.
			newElement.InnerXml = srcNode.InnerXml;
		}

		/// <summary>
		/// Create a duplicate of an XmlNode, except the new node's name may different from the old one's.
		/// </summary>
		/// <param name="srcNode"></param>
		/// <param name="newName"></param>
		/// <returns></returns>
		public static XmlElement CopyElement(XmlNode srcNode, string newName = null)
		{
			return CopyElement(srcNode, srcNode.OwnerDocument, newName);
		}

		/// <summary>
		/// Create a duplicate of an XmlNode within its own document.
		/// </summary>
		/// <param name="srcNode"></param>
		/// <returns></returns>
		public static XmlElement CopyElement(XmlNode srcNode)
		{
			return CopyElement(srcNode, srcNode.OwnerDocument, null);
		}

		/// <summary>
		/// Appends a new element to parent if there isn't one with the same name already present.
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="previousSiblingName"></param>
		/// <param name="xmlToInsert"></param>
		public static void AppendIfNotPresent(XmlNode parent, string previousSiblingName, string xmlToInsert)
		{
			// The new element is parsed from text first, so its root name can be used to check
			// whether it already exists.
			var nodeToInsert = parent.OwnerDocument.StringToElement(xmlToInsert);
			var nodeSearchPath = string.Format("./{0}", nodeToInsert.Name);

			if (parent.SelectNodes(nodeSearchPath).Count == 0)
			{
				var siblingSearchPath = string.Format("./{0}", previousSiblingName);
				var previousSiblingNode = parent.SelectSingleNode(siblingSearchPath);
				// If no sibling with that name exists, InsertAfter with a null reference puts the
				// node first.
				parent.InsertAfter(nodeToInsert, previousSiblingNode);
			}
		}

		public static XmlElement StringToElement(this XmlDocument doc, string xmlString)
		{
			var srcDoc = new XmlDocument();
			srcDoc.LoadXml(xmlString);
			// The parsed element is copied into doc, because a node from srcDoc cannot be inserted
			// into another document.
			return CopyElement(srcDoc.DocumentElement, doc);
		}

        /// <summary>
        /// XML names cannot be changed in place, so a new element is built and swapped in where the
        /// old one was. The returned node replaces the argument, and callers must use it from here
        /// on.
        /// </summary>
        public static XmlNode RenameNode(XmlNode element, string newname, bool nameAttrChange = false)
        {
            XmlElement newElement = element.OwnerDocument.CreateElement(newname);

            // Preserve all of the original attributes
            foreach (XmlAttribute attr in element.Attributes)
            {
                newElement.SetAttribute(attr.Name, attr.InnerText);
            }

            if (nameAttrChange)
            {
                // When requested, the Name attribute is set after the copied attributes, so it
                // overrides any old Name.
                newElement.SetAttribute("Name", newname);
            }

            // Preserve all of the original's child nodes
            newElement.InnerXml = element.InnerXml;

            // Replace the original element with the newly created version
            element.ParentNode.ReplaceChild(newElement, element);

            return newElement;
        }

        public static XmlNode RenameNodeAndAttribute(XmlNode node, string newname, string newattributeName)
        {
            // Name is set here after renaming, so it wins over any copied Name attribute.
            XmlElement newElement = (XmlElement)RenameNode(node, newname);
            newElement.SetAttribute("Name", newattributeName);

            return newElement;
        }

		/// <summary>
		/// The new element is appended last under newparent. The old element is then removed from
		/// its own parent.
		/// </summary>
		public static XmlNode RenameAndMoveNode(XmlNode newparent, XmlNode element, string newname, bool nameAttrChange = false)
		{
			XmlElement newElement = element.OwnerDocument.CreateElement(newname);

			// Preserve all of the original attributes
			foreach (XmlAttribute attr in element.Attributes)
			{
				newElement.SetAttribute(attr.Name, attr.InnerText);
			}

			if (nameAttrChange)
			{
				newElement.SetAttribute("Name", newname);
			}

			// Preserve all of the original's child nodes
			newElement.InnerXml = element.InnerXml;

			// add new node to new parent
			newparent.AppendChild(newElement);

			// remove old node
			element.ParentNode.RemoveChild(element);

			return newElement;
		}

        public static void SwapInnerXml(XmlNode node1, XmlNode node2)
        {
            string placeholder = node1.InnerXml;
            node1.InnerXml = node2.InnerXml;
            node2.InnerXml = placeholder;
        }

		public static XmlNode CreateNodeFromXmlResource(XmlDocument srcDoc, string xmlResource)
		{
			var tmpDoc = new XmlDocument();
			tmpDoc.LoadXml(xmlResource);
			return CopyElement(tmpDoc.DocumentElement, srcDoc);
		}

        public static string BuildOrQuery(params string[] resultNames)
        {
            return String.Join<string>("|", resultNames);
        }

        public static string BuildCompoundPredicate(string scopeString, string operatorString, string[] elements)
        {
            // For example, scope "@Name", operator "or" and elements {"A","B"} give "@Name='A' or
            // @Name='B'". Values are not escaped, so an element containing an apostrophe breaks
            // the query.
            return string.Join(" " + operatorString + " ", elements.Select(s => scopeString + "='" + s + "'").ToArray());
        }

        public static XmlNode MakeAuxControlElement(XmlDocument doc, string name, bool includeEnabled)
        {
            XmlElement newElement = MakeNamedElement(doc, "AuxControl", name);
            if (includeEnabled)
            {
                newElement.AppendChild(MakeSimpleElement(doc, "Enabled", "false"));
            }

            // There are 8 possible aux control state bits, we want to set them all to dontcare initially.
            for (int i = 0; i < 8; i++)
            {
                newElement.AppendChild(MakeSimpleElement(doc, "AuxControlState_" + i, AuxControlState.DontCare.ToString()));
            }
            return newElement;
        }

		/// <summary>
		/// Maps result type names read from older files to their current names. Several old names
		/// map onto other existing names, so this mapping must be applied only once to each value.
		/// Unknown names are returned unchanged.
		/// </summary>
		public static string SubstituteObsoleteResultType(string result)
		{
			switch (result)
			{
				case "Crosstalk":
					//an encounter of this odd pattern would have changed a subsystem's Crosstalk to CTA-1
					return ResultType.CrosstalkOneChannelDriven.ToString();
				case "CrosstalkAllToOne":
					return ResultType.CrosstalkOneChannelUndriven.ToString();
				case "AllToOneCrosstalk":
					return ResultType.CrosstalkAllToOne.ToString();
				case "OneToOneCrosstalk":
					return ResultType.Crosstalk.ToString();
				case "GroupDelay":
					return ResultType.GroupDelayVsFrequency.ToString();
				case "DistortionProductLevel":
					return ResultType.DistortionProductLevelVsFrequency.ToString();
				case "DistortionProductRatio":
					return ResultType.DistortionProductRatioVsFrequency.ToString();
				case "OutputWaveform":
					return ResultType.AcquiredWaveform.ToString();
				// All versions of DFD, Modulation Distortion and SMPTE Meter panels histograms have been the same for quite a while.
				case "DfdRatioMeter":
				case "ModRatioMeter":
				case "SmpteRatioMeter":
					return ResultType.ImdRatioMeter.ToString();
				default:
					return result;
			}
		}

		/// <summary>
		/// Create an XML node containing an array of bytes
		/// </summary>
		/// <param name="doc"></param>
		/// <param name="elementName"></param>
		/// <param name="bytes"></param>
		/// <returns></returns>
		public static XmlElement MakeByteArray(XmlDocument doc, string elementName, byte[] bytes)
		{
			var elem = doc.CreateElement(elementName);
			var protectedDoc = new XmlProtectedDocument(doc, null);
			var bytesElem = SerializerHelper.SerializeByteArray(bytes, protectedDoc);
			elem.AppendChild(bytesElem);
			return elem;
		}

		/// <summary>
		/// From an XmlNode locate its parent measurement settings node.
		/// </summary>
		/// <returns>A node or null</returns>
		public static XmlElement FindParentMeasurement(this XmlNode node, String measName)
		{
			// Looks through the nearest SignalPath ancestor's measurement collection for the
			// measurement with this name.
			string parentMeasQuery = string.Format("ancestor::SignalPath/ContextCollection/MeasurementContextCollectionElements/{0}",
				measName);
			return node.SelectSingleNode(parentMeasQuery) as XmlElement;
		}

		#region BlobHandle and NumericBufferBlobHandle classes

		/// <summary>
		/// Create an XML node for a null BlobHandle/NumericBufferBlobHandle in the Xml tree. This has the name of the element as the 
		/// outer tag, and the actual BlobHandle element withing it.
		/// </summary>
		/// <returns>XML element describing a null BlobHandle/NumericBufferBlobHandle</returns>
		public static XmlElement MakeNullBlobHandleElement(this XmlDocument doc, string elementName)
		{
			var elem = doc.CreateElement(elementName);
			elem.AppendChild(doc.CreateElement("Null"));
			return elem;
		}

		#endregion

		#region Empty check


		/// <summary>
		/// Returns true if a direct child has the same name, inner text and exact set of attribute
		/// values. Every child must be an XmlElement, or the foreach cast throws.
		/// </summary>
		public static bool ContainsChild(this XmlElement parent, XmlElement child)
		{
			foreach (XmlElement node in parent.ChildNodes)
			{
				if (node.Name.CompareTo(child.Name) == 0 &&
					node.InnerText.CompareTo(child.InnerText) == 0 &&
					child.Attributes.Count == node.Attributes.Count)
				{
					var attribsMatched = true;
					foreach (XmlAttribute attrib in child.Attributes)
					{
						XmlAttribute sibAttrib = node.Attributes[attrib.Name];
						if (sibAttrib == null || sibAttrib.Value != attrib.Value)
						{
							attribsMatched = false;
							break;
						}
					}
					if (attribsMatched)
					{
						return true;
					}
				}
			}
			return false;
		}
		#endregion

        /// <summary>
        /// Only 1 maps to Right; every other channel value, including 0 and negatives, maps to
        /// Left.
        /// </summary>
        public static string ChanToTelvirixText(int val)
        {
            return val == 1 ? "Right" : "Left";
        }

        /// <summary>
        /// Walks one XPath step per argument; once a step finds nothing the rest stay null instead
        /// of throwing, and a null or empty list returns curNode.
        /// </summary>
        public static XmlNode GetxPath(XmlNode curNode, params string[] nodes)
        {
            XmlNode cn = curNode;
            foreach (string n in nodes == null ? new string[0] : nodes)
            {
                cn = cn?.SelectSingleNode(n);
            }
            return cn;
        }
        /// <summary>
        /// Returns val whether or not it was added, so the call can be used inline.
        /// </summary>
        public static T AddUniqueToList<T>(List<T> l, T val)
        {
            if (!l.Contains(val))
                l.Add(val);
            return val;
        }

        /// <summary>
        /// Each path is evaluated against parent and every match is detached from its own parent,
        /// which need not be parent itself.
        /// </summary>
        public static void DeleteNodes(XmlNode parent, IEnumerable<string> nodes)
        {
            foreach (string n in nodes.ToArray())
            {
                XmlNodeList bad = parent.SelectNodes(n);
                // ReSharper disable once PossibleNullReferenceException
                foreach (XmlNode badNode in bad)
                {
                    badNode.ParentNode.RemoveChild(badNode);
                }
            }
        }

        /// <summary>
        /// Every node matched by each path is cast to XmlElement, so a path matching an attribute
        /// or text node throws InvalidCastException.
        /// </summary>
        public static void DeleteNodeAttributes(XmlNode parent, IEnumerable<string> nodes, IEnumerable<string> attribs)
        {
            foreach (string n in nodes.ToArray())
            {
                XmlNodeList bad = parent.SelectNodes(n);
                // ReSharper disable once PossibleNullReferenceException
                foreach (XmlNode badNode in bad)
                {
                    // ReSharper disable once PossibleNullReferenceException
                    XmlElement xb = (XmlElement) badNode;

                    foreach (string a in attribs.ToArray())
                    {
                        xb.RemoveAttribute(a);
                    }
                }
            }
        }

        /// <summary>
        /// Tries name, then name1, name2 and so on until no node with that Name child exists at
        /// xp's element path from the root; the first free name wins.
        /// </summary>
        public static string GetUniqueNewName(XmlDocument doc, XmlNode xp, string name)
        {
            string newName = name;
            for (int i = 0; i != -1; i++)
            {
                string currentName = newName + (i == 0 ? "" : i.ToString(CultureInfo.InvariantCulture));
                // currentName goes into the XPath literal unescaped, so a name containing a single
                // quote breaks the query.
                XmlNode checkName = doc.SelectSingleNode("/" + string.Join("/", xp.SelectNodes("ancestor-or-self::*").Cast<XmlNode>().Select(n => n.Name)) + "[Name='" + currentName + "']");
                if(checkName == null)
                    return currentName;
            }
            throw new Exception("No unique name can be found.");
        }

        public static bool Matches(XmlNode node, string xNodeName, string xNodeValue)
        {
            return xNodeName == node.Name && xNodeValue == node.InnerText;
        }

        /// <summary>
        /// Writes the count as arraySize and one converted value per line, so the text ends with a
        /// newline.
        /// </summary>
        public static XmlElement MakeValueTextTableType(XmlDocument doc, string tableName,
                IEnumerable<double> values, DalleVex.Core.XmlNumberToXmlStringHandler conv)
        {
            XmlElement par = doc.CreateElement(tableName);
            // values is enumerated twice, by Count and by the loop, so a lazy sequence runs twice.
            par.SetAttribute("arraySize", values.Count().ToString());
            StringBuilder sb = new StringBuilder();
            foreach (double val in values)
            {
                sb.AppendLine(conv(val)); 
            }
            // Also leaves the last table text in a static property shared by all callers.
            parameterContents = sb.ToString();
            par.InnerText = parameterContents;
            return par;
        }
        public static string parameterContents { get; set; }
	}

    public static class TypesConversionHelper
    {
        /// <summary>
        /// Appends a Pair with Name and Value children to parameterPairs.
        /// </summary>
        public static void AddMapPairElement(XmlElement parameterPairs, XmlDocument doc, string name, string value)
        {
            XmlElement elm = doc.CreateElement("Pair");
            parameterPairs.AppendChild(elm);
            elm.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Name", name));
            elm.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Value", value));
        }
    }

    /// <summary>
    /// Process-wide flags; Reset clears them all to false before a new pass.
    /// </summary>
    public class RTTPreconditions
    {
        public static bool HasBitsPerSec { get; set; } = false;
        public static bool HasLatencyMs { get; set; } = false;
        public static bool HasTokenBucketSize { get; set; } = false;
        public static bool HasPeakDataRate { get; set; } = false;
        public static bool HasMinimumDataRate { get; set; } = false;
        public static bool HasMaxSduSize { get; set; } = false;
        public static bool HasSduArriveRate { get; set; } = false;

        public static void Reset()
        {
            HasBitsPerSec = false;
            HasLatencyMs = false;
            HasTokenBucketSize = false;
            HasPeakDataRate = false;
            HasMinimumDataRate = false;
            HasMaxSduSize = false;
            HasSduArriveRate = false;
        }
    }
}
