/*
 * Binds a Word report to an XML result document. Helpers build absolute XPaths and colon-separated
 * display paths for result nodes, pick the result nodes offered as tags, and derive tag names from
 * node names and attributes. Other methods write the result XML into the package's custom XML
 * part, whose root is the Sequence element, and keep one glossary placeholder per FieldName with a
 * matching PlaceholderText style in both style parts. Validation walks the data bindings in the
 * body, headers and footers and moves nested bound controls out to sibling level. Conversion
 * rewrites binding XPaths and then stamps the data document's version.
 */
namespace DalleVex.FenmeVio.Reports
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.IO.Packaging;
	using System.Linq;
	using System.Xml;
	using System.Diagnostics;
	using Microsoft.Win32;
	using DalleVex.Core;
	using DalleVex.Core.Services;
	using DalleVex.API;
	using DalleVex.FenmeVio.State.Facade;
	using DocumentFormat.OpenXml.Packaging;
	using DocumentFormat.OpenXml.Wordprocessing;
	using DocumentFormat.OpenXml;
	using UserModel.Services;
	using DalleVex.Common.Controls;
	using System.Reactive;

	internal static partial class WordExport
    {
		/// <summary>
		/// Inserts element under parent after insertAfter and returns the last node inserted, so
		/// callers can chain calls and keep their order. A paragraph cannot hold a paragraph, so
		/// inside one a Paragraph element is unwrapped into its content children. Outside one, a
		/// bare element is wrapped in a new Paragraph.
		/// </summary>
		private static OpenXmlElement InsertAfterElementInParent(OpenXmlElement parent, OpenXmlElement element, OpenXmlElement insertAfter)
        {
			// The ancestor check also covers parents such as runs or content controls that sit
			// inside a paragraph.
			bool isParentParagraph = parent is Paragraph || parent.Ancestors<Paragraph>().Any();
			if (isParentParagraph)
			{
				if (element is Paragraph)
				{
					// Enumerating a snapshot of ChildElements while removing from it; each child is detached
					// before being inserted into the new parent.
					foreach (var child in element.ChildElements.ToList())
						if (!(child is ParagraphProperties))
						{
							// The SDK refuses to insert an element that still has a parent, so
							// each child is detached first.
							child.Remove();
							// Advancing insertAfter keeps the original order: children A and B
							// placed after X end up as X, A, B.
							insertAfter = parent.InsertAfter(child, insertAfter);
						}
				}
				else
					insertAfter = parent.InsertAfter(element, insertAfter);
			}
			else
			{
				if (element is Paragraph)
				{
					insertAfter = parent.InsertAfter(element, insertAfter);
				}
				else
				{
					// A run or similar inline element cannot sit directly in a body-level
					// container, so it gets its own paragraph.
					insertAfter = parent.InsertAfter(new Paragraph(element), insertAfter);
				}
			}
			return insertAfter;
		}
	    private static bool IsGraphicNode(XmlNode node)
	    {
		    // Only graph-id and image element names count as graphics.
		    return node.Name == Interface.XMLNAME_GRAPH_ID || node.Name == Interface.XMLNAME_IMAGE;
	    }
	    private static string GetXPath(XmlNode node, string attribute = null)
		{
			var xpath = FormatXPathWithAttribute(node, "FieldName");
			for (var parent = node.ParentNode; parent != null; parent = parent.ParentNode)
			{
				// The XmlDocument node has no Attributes collection, so formatting a step for it
				// would throw.
				if (parent is XmlDocument)
					break;
				xpath = FormatXPathWithAttribute(parent, "FieldName") + xpath;
            }
			return string.IsNullOrEmpty(attribute) ? xpath : string.Format("{0}/@{1}", xpath, attribute);
		}
        /// <summary>
        /// Computes the node's 1-based position among earlier siblings with the same name. When the
        /// node has the attribute, only siblings with an equal value, compared case-insensitively,
        /// are counted, so the index refers to the predicate-filtered set.
        /// </summary>
        private static string FormatXPathWithAttribute(XmlNode node, string attribute)
        {
	        var attribProp = node.Attributes.Count > 0 ? node.Attributes[attribute] : null;
	        var idx = 1;
	        for (var sibling = node.PreviousSibling; sibling != null; sibling = sibling.PreviousSibling)
	        {
		        // Siblings with other names, including text and comment nodes, never affect the
		        // index.
		        if (node.Name != sibling.Name) continue;
                if (attribProp != null)
                {
				    var siblingAttribute = sibling.Attributes.Count > 0 ? sibling.Attributes[attribute] : null;
                    // Example: earlier siblings Meter(FieldName "a") and Meter(FieldName "b"),
                    // with this Meter(FieldName "a"), give idx 2 and the step
                    // "/Meter[@FieldName='a'][2]".
                    if (siblingAttribute != null && string.Compare(attribProp.Value, siblingAttribute.Value, true) == 0)
		                idx++;
		        }
                else
		            idx++;
	        }

	        // Without the attribute, a position is written only after a same-named sibling, so a
	        // unique element keeps the plain step (e.g. "/Sequence") that stored layouts bind to.
	        return attribProp != null ? string.Format("/{0}[@{1}='{2}'][{3}]",
                                        node.Name, attribute, attribProp.Value, idx) : idx > 1 ? string.Format("/{0}[{1}]", node.Name, idx) : string.Format("/{0}", node.Name);
        }
		/// <summary>
		/// Builds a label path such as "s:m:r" from outermost to innermost. It stops below the
		/// Summary element or the document node. Result and Meter nodes are labelled by Name, all
		/// others by FieldName, and nodes without that attribute add nothing. A null node yields an
		/// empty string.
		/// </summary>
		private static string GetDisplayPath(XmlNode node)
		{
			var path = string.Empty;
			var parent = node;
			// A Meter or DistortionProduct start node is skipped, so the path ends at its
			// container.
			if (parent?.Name == Interface.XMLNAME_METER || parent?.Name == Interface.XMLNAME_DISTORTION_PRODUCT)
				parent = parent.ParentNode;
			while (parent != null 
				&& !(parent is XmlDocument) 
				&& parent.Name != Interface.XMLNAME_SUMMARY)
			{
				if (parent.Attributes.Count > 0)
				{
					var nodeAttribute = parent.Attributes[Interface.XMLATTRIBUTE_FIELDNAME];
					if (parent.Name == Interface.XMLNAME_RESULT || parent.Name == Interface.XMLNAME_METER)
						nodeAttribute = parent.Attributes[Interface.XMLATTRIBUTE_NAME];
					if(nodeAttribute != null)
						path = !string.IsNullOrEmpty(path) ? string.Format("{0}:{1}", path, nodeAttribute.Value) : nodeAttribute.Value;
				}
				parent = parent.ParentNode;
			}
			// The path is built innermost-first by appending, so after splitting it is reversed
			// before rejoining. That way the later rejoin is independent of how the string was
			// assembled.
			var pathSplit = path.Split(':');
			System.Array.Reverse(pathSplit);
			// An empty path splits to a single empty entry, so the result is the empty string
			// rather than an error.
			var retStr = pathSplit[0];
			for (var i = 1; i < pathSplit.Length; i++)
			{
				retStr = string.Format("{0}:{1}", retStr, pathSplit[i]);
			}
			return retStr;
		}
		/// <summary>
		/// Collects tag candidates in a fixed order: the logo image attribute (only when
		/// non-empty), the report title, the notes, the instrument info, then every Measurement
		/// child of each SignalPath directly under a Sequence. Each single item is the first match
		/// in document order. The list mixes attribute and element nodes.
		/// </summary>
		private static List<XmlNode> GetAvailableTags(XmlNode resultXml)
        {
			List<XmlNode> availableTags = new List<XmlNode>();

			// Report Title
			var reportTitleNode = resultXml.SelectSingleNode(string.Format("//{0}//{1}", Interface.XMLNAME_SEQUENCE, Interface.XMLNAME_REPORT_TITLE));
			if (reportTitleNode != null)
			{
				var logoFileAttribute = reportTitleNode.Attributes[Interface.XMLATTRIBUTE_IMAGE];
				if (logoFileAttribute != null && !string.IsNullOrEmpty(logoFileAttribute.Value))
				{
					// The logo attribute is added before its title element, so it comes first in
					// the list.
					availableTags.Add(logoFileAttribute);
				}
				availableTags.Add(reportTitleNode);
			}

			// Notes
			var notesNode = resultXml.SelectSingleNode(string.Format("//{0}//{1}", Interface.XMLNAME_SEQUENCE, Interface.XMLNAME_NOTES));
			if (notesNode != null)
			{
				availableTags.Add(notesNode);
			}

            // InstrumentInfo
            var instrumentInfoNode = resultXml.SelectSingleNode(string.Format("//{0}//{1}", Interface.XMLNAME_SEQUENCE, Interface.XMLNAME_INSTRUMENT_INFO));
            if (instrumentInfoNode != null)
            {
                availableTags.Add(instrumentInfoNode);
            }

            // Measurements
            var measurementNodes = resultXml.SelectNodes(string.Format("//{0}/{1}", Interface.XMLNAME_SEQUENCE, Interface.XMLNAME_SIGNAL_PATH));
			if (measurementNodes != null)
			{
				// The path is relative, so it is evaluated against each signal path in turn and
				// selects only its direct Measurement children.
				string xpath = string.Format("./{0}", "Measurement");
				foreach (XmlNode measurement in measurementNodes)
				{
					var resultNodes = measurement.SelectNodes(xpath);
					if (resultNodes != null)
					{
						foreach (XmlNode result in resultNodes)
						{
							availableTags.Add(result);
						}
					}
				}
			}

			return availableTags;
		}
        /// <summary>
        /// Sets the dirty flag on field-begin characters under element. The flag marks the field
        /// result as stale so Word recomputes it. Only the first FieldChar child of each run is
        /// checked, and separate and end characters are left unchanged. Setting the flag twice is
        /// harmless, so a run reached through nested paragraphs can safely be visited again.
        /// </summary>
        private static void MarkFieldCharDirty(OpenXmlElement element)
        {
	        foreach (var paragraph in element.Descendants<Paragraph>())
	        {
		        // Paragraphs without any field characters are skipped before their runs are
		        // scanned.
		        if (!paragraph.Descendants<FieldChar>().Any()) continue;
		        foreach (var run in paragraph.Descendants<Run>())
		        {
			        var fieldChar = run.GetFirstChild<FieldChar>();

			        if (fieldChar == null || fieldChar.FieldCharType.Value != FieldCharValues.Begin) continue;
                    fieldChar.Dirty = new OnOffValue(true);
		        }
	        }
        }
        /// <summary>
        /// Reuses the first custom XML part whose root element is Sequence, or creates one whose
        /// properties carry DataStoreId as the store item ID that bindings can reference. It then
        /// replaces that part's whole content with resultXml. A part whose content is not
        /// well-formed XML makes Load throw and ends the call.
        /// </summary>
        private static void ReplaceCustomXml(MainDocumentPart main, XmlDocument resultXml)
        {
			// Attempt to find self first
			CustomXmlPart myCustomXmlPart = null;
            foreach (var customXmlPart in main.GetPartsOfType<CustomXmlPart>())
            {
	            using (var stream = customXmlPart.GetStream(FileMode.OpenOrCreate, FileAccess.ReadWrite))
	            {
		            var xmlDoc = new XmlDocument();
		            xmlDoc.Load(stream);

		            // Continuing inside the using block still disposes each part's stream before
		            // the next one is opened.
		            if (xmlDoc.DocumentElement == null || xmlDoc.DocumentElement.Name != Interface.XMLNAME_SEQUENCE) continue;
                    myCustomXmlPart = customXmlPart;
		            break;
	            }
            }

            if (myCustomXmlPart == null)
			{
				myCustomXmlPart = main.AddCustomXmlPart(CustomXmlPartType.CustomXml);

				// Add Custom XML Part Properties
				var customXmlPropertiesPart = myCustomXmlPart.AddNewPart<CustomXmlPropertiesPart>();

				var dataStoreItem = new DocumentFormat.OpenXml.CustomXmlDataProperties.DataStoreItem { ItemId = DataStoreId };
				dataStoreItem.AddNamespaceDeclaration("ds", "http://schemas.openxmlformats.org/officeDocument/2006/customXml");
				dataStoreItem.Append(new DocumentFormat.OpenXml.CustomXmlDataProperties.SchemaReferences());
				customXmlPropertiesPart.DataStoreItem = dataStoreItem;
			}

            using (var stream = new MemoryStream())
            {
	            // Save leaves the stream at its end, so it is rewound below; otherwise FeedData
	            // would read nothing.
	            resultXml.Save(stream);
	            stream.Flush();

	            // Update Custom XML Part
	            stream.Seek(0, SeekOrigin.Begin);
	            myCustomXmlPart.FeedData(stream);
            }
        }
        /// <summary>
        /// Looks up the program associated with FileExtension. It returns immediately only when
        /// that program is winword.exe, compared case-insensitively, with a file major version of
        /// at least MSWORD2007_VERSION. Every other case, including no association, reports
        /// ErrorProcessingInWord and then also returns true.
        /// </summary>
        public static bool CheckWordVersion()
        {
	        var wordPath = Utility.GetAssociation(FileExtension);
            if (!string.IsNullOrEmpty(wordPath))
            {
	            var processFile = Path.GetFileName(wordPath);
                if (string.Compare(processFile, "winword.exe", true) == 0)
                {
		            var versionInfo = FileVersionInfo.GetVersionInfo(wordPath);

		            if (versionInfo.FileMajorPart >= MSWORD2007_VERSION)
			            return true;
	            }
            }

            ErrorService.ReportError(new APException(ResourceService.GetString(APError.ErrorProcessingInWord), APError.ErrorProcessingInWord),false);

            return true;
        }
        /// <summary>
        /// Creates the glossary part, its GlossaryDocument and its DocParts element if any is
        /// missing. It returns the DocParts element in the document tree, so appended doc parts are
        /// stored in the package.
        /// </summary>
        public static DocParts GetDocParts(MainDocumentPart main)
        {
	        var glossaryDocumentPart = main.GlossaryDocumentPart ?? main.AddNewPart<GlossaryDocumentPart>();

	        if (glossaryDocumentPart.GlossaryDocument == null)
		        glossaryDocumentPart.GlossaryDocument = new GlossaryDocument();
	        if (glossaryDocumentPart.GlossaryDocument.DocParts == null)
		        glossaryDocumentPart.GlossaryDocument.DocParts = new DocParts();
	        return glossaryDocumentPart.GlossaryDocument.DocParts;
        }
        public static void AddPlaceHolders(MainDocumentPart main, XmlDocument resultXml)
		{
			var docParts = GetDocParts(main);
			// Selecting attribute nodes means each Value is a field name. The same name occurring
			// many times produces one placeholder, because AddPlaceHolder skips existing names.
			var fieldNodes = resultXml.SelectNodes(string.Format("//@{0}", Interface.XMLATTRIBUTE_FIELDNAME));
			if(fieldNodes != null)
            {
				foreach (XmlNode fieldNode in fieldNodes)
				{
					AddPlaceHolder(docParts, fieldNode.Value);
				}
            }
		}
		/// <summary>
		/// Appends a placeholder doc part unless one with the same name already exists. Names are
		/// compared ordinally and case-sensitively, and the scan is linear per tag. Every child
		/// must be a DocPart with properties and a name, as CreateDocPart produces.
		/// </summary>
		public static void AddPlaceHolder(DocParts docParts, string tag)
		{
			bool exists = false;
            foreach (var element in docParts)
            {
	            var docPart = (DocPart)element;
	            var firstChild = docPart.DocPartProperties.GetFirstChild<DocPartName>();
				if ((string)firstChild.Val == tag)
				{
					exists = true;
					break;
				}
			}
			if (!exists)
			{
				// Create Placeholder Element
				docParts.Append(CreateDocPart(tag));
			}

		}
		/// <summary>
		/// Builds a placeholder building block named tag, with category "AP" in the placeholder
		/// gallery, type sdtPlaceholder and content behavior. Its body is a single run showing the
		/// tag in brackets, so tag "Notes" displays "[Notes]".
		/// </summary>
		private static DocPart CreateDocPart(string tag)
        {
			var docPartProperties = new DocPartProperties(
				new DocPartName()
				{
					Val = tag
				},
				new Category(
					new Name()
					{
						Val = "AP"
                    },
					new Gallery()
					{
						Val = DocPartGalleryValues.Placeholder
					}),
				new DocPartTypes(
					new DocPartType()
                    {
						Val = DocPartValues.SdtPlaceholder
					}),
				new Behaviors(
					new Behavior()
                    {
						Val = DocPartBehaviorValues.Content
                    })
			);

			// This style id must match the style that AddPlaceholderStyle guarantees in both style
			// parts.
			var runProperties = new RunProperties()
			{
				RunStyle = new RunStyle()
				{
					Val = "PlaceholderText"
				}
			};

			var docPartBody = new DocPartBody(
				new Paragraph(new Run(runProperties, new Text(string.Format("[{0}]",tag))))
			);

			return new DocPart(docPartProperties, docPartBody);
		}
        /// <summary>
        /// Ensures both the StylesWithEffects and StyleDefinitions parts contain a PlaceholderText
        /// style, creating missing parts and Styles roots. If both have it, nothing changes. If one
        /// has it, a deep copy goes to the other. Otherwise a grey, semi-hidden character style is
        /// built and added to both.
        /// </summary>
        private static void AddPlaceholderStyle(MainDocumentPart main)
        {
	        var stylesWithEffectsPart = main.StylesWithEffectsPart ?? main.AddNewPart<StylesWithEffectsPart>();
            if (stylesWithEffectsPart.Styles == null) stylesWithEffectsPart.Styles = new Styles();

            Style stylesWithEffectsStyle = null;
            foreach (var style in stylesWithEffectsPart.Styles.Descendants<Style>())
            {
	            if ((string)style.StyleId != "PlaceholderText") continue;
                stylesWithEffectsStyle = style;
	            break;
            }
            var styleDefinitionsPart = main.StyleDefinitionsPart ?? main.AddNewPart<StyleDefinitionsPart>();
            if (styleDefinitionsPart.Styles == null) styleDefinitionsPart.Styles = new Styles();

            Style styleDefinitionsStyle = null;
            foreach (var style in styleDefinitionsPart.Styles.Descendants<Style>())
            {
	            if ((string)style.StyleId != "PlaceholderText") continue;
                styleDefinitionsStyle = style;
	            break;
            }
			if (stylesWithEffectsStyle != null && styleDefinitionsStyle != null)
				return;

            if(stylesWithEffectsStyle != null)
            {
				// The original stays in its own part, and an element can have only one parent, so
				// a deep clone is appended.
				styleDefinitionsPart.Styles.Append(stylesWithEffectsStyle.CloneNode(true));
				return;
            }
            else if(styleDefinitionsStyle != null)
            {
				stylesWithEffectsPart.Styles.Append(styleDefinitionsStyle.CloneNode(true));
				return;
            }

			Style placeholderStyle = new Style()
			{
				Type = StyleValues.Character,
				StyleId = "PlaceholderText"
			};
			StyleName styleName = new StyleName()
			{
				Val = "Placeholder Text"
			};
			BasedOn basedOn = new BasedOn()
			{
				Val = "DefaultParagraphFont"
			};
			UIPriority uIPriority = new UIPriority()
			{
				Val = 99
			};
			SemiHidden semiHidden = new SemiHidden();
			StyleRunProperties styleRunProperties = new StyleRunProperties();
			Color color = new Color()
			{
				Val = "808080"
			};
			styleRunProperties.Append(color);
			placeholderStyle.Append(styleName);
			placeholderStyle.Append(basedOn);
			placeholderStyle.Append(uIPriority);
			placeholderStyle.Append(semiHidden);
			placeholderStyle.Append(styleRunProperties);

			stylesWithEffectsPart.Styles.Append(placeholderStyle);
			// The same instance cannot sit in two trees, so the second part gets a clone.
			styleDefinitionsPart.Styles.Append(placeholderStyle.CloneNode(true));
		}
		/// <summary>
		/// Derives the tag for a node and attribute, usually a field name plus a suffix. Channel
		/// text is replaced by its abbreviation. Meter, DistortionProduct and Readings cases that
		/// do not return fall through to the generic rule at the end.
		/// </summary>
		public static string GetTagName(XmlNode node, string attribute)
        {
			var nodeName = node.Name;
            switch (nodeName)
            {
				case Interface.XMLNAME_METER:
				case Interface.XMLNAME_DISTORTION_PRODUCT:
					// Only the Name attribute gets the label suffix here; other attributes fall
					// through to the generic rule.
					var filedName = node.Attributes[Interface.XMLATTRIBUTE_FIELDNAME].Value.Replace(Interface.XMLATTRIBUTE_CHANNEL, Interface.XMLATTRIBUTE_CHANNELABBR);
                    if (attribute == Interface.XMLATTRIBUTE_NAME)
                        return filedName + Interface.XMLATTRIBUTE_LABEL;
                    break;
                case Interface.XMLNAME_READING:
                    var parentNode = node.ParentNode;
                    // A Reading nested in another Reading, or under an attribute-less parent, uses
                    // its own FieldName; otherwise the parent's FieldName is used.
                    if (parentNode.Name == Interface.XMLNAME_READING || parentNode.Attributes.Count == 0)
                    {
	                    var nodeFieldName = node.Attributes[Interface.XMLATTRIBUTE_FIELDNAME].Value;
                        if (nodeFieldName.Contains(Interface.XMLNAME_READING))
                        {
                            nodeFieldName = nodeFieldName.Replace(Interface.XMLNAME_READING, Interface.XMLATTRIBUTE_CHANNELABBR);
                        }
                        else
                        {
                            nodeFieldName = nodeFieldName.Replace(Interface.XMLATTRIBUTE_CHANNEL, Interface.XMLATTRIBUTE_CHANNELABBR);
                        }
                        // For a FieldName F without reading or channel text and an attribute A
                        // other than Name, the result is F + XMLNAME_LIMIT + A.
                        if (attribute != Interface.XMLATTRIBUTE_NAME)
                        {
                            nodeFieldName += Interface.XMLNAME_LIMIT;
                        }
                        return nodeFieldName + attribute;
                    }
                    var fieldName = node.ParentNode.Attributes[Interface.XMLATTRIBUTE_FIELDNAME].Value;
                    fieldName = fieldName.Replace(Interface.XMLATTRIBUTE_CHANNEL, Interface.XMLATTRIBUTE_CHANNELABBR);
                    if (attribute == Interface.XMLATTRIBUTE_NAME)
                        return fieldName + Interface.XMLATTRIBUTE_LABEL;
                    // The SI value and value attributes map to the same tag.
                    if (attribute == Interface.XMLATTRIBUTE_SI_VALUE || attribute == Interface.XMLATTRIBUTE_VALUE)
                        return fieldName + Interface.XMLNAME_READING;
                    return fieldName + attribute;
                case Interface.XMLNAME_LOWERLIMIT:
                case Interface.XMLNAME_UPPERLIMIT:
                    // Limit nodes are named by their parent's Name attribute. For the SI value the
                    // element name is appended, so the lower and upper limits stay distinct.
                    var parentName = node.ParentNode.Attributes[Interface.XMLATTRIBUTE_NAME].Value;
                    if (attribute == Interface.XMLATTRIBUTE_SI_VALUE)
                        return parentName + nodeName;
                    return parentName + attribute;
                case Interface.XMLNAME_READINGS:
                    if (node.ChildNodes.Count > 0)
                    {
	                    var firstChild = node.ChildNodes[0];
                        if (firstChild.Name == Interface.XMLNAME_METER)
                        {
                            return node.Attributes[attribute].Value;
                        }
                        else if (firstChild.Name == Interface.XMLNAME_DISTORTION_PRODUCT)
                        {
                            // The first column header returns the attribute's own value. Header k
                            // maps to reading k-1: header "2" gives n=1 and "f:Reading", header
                            // "4" gives n=3 and "3f:Reading". Non-numeric suffixes fall through.
                            var columnHeaderAttribute = string.Format("{0}1", Interface.XMLATTRIBUTE_COLUMN_HEADER);
                            if (attribute == columnHeaderAttribute)
                            {
                                return node.Attributes[attribute].Value;
                            }
                            var lblName = attribute.Replace(Interface.XMLATTRIBUTE_COLUMN_HEADER, "");
                            if (int.TryParse(lblName, out var n))
                            {
                                n--;
                                if (n == 1)
                                {
                                    return "f:Reading";
                                }
                                return string.Format("{0}f:Reading", n);
                            }
                        }
                    }
                    break;
            }
            // The Element attribute takes precedence over FieldName, and the node must carry one
            // of them or this throws.
            var xmlAttribute = node.Attributes["Element"] ?? node.Attributes[Interface.XMLATTRIBUTE_FIELDNAME];
			return xmlAttribute.Value + attribute;
		}
		/// <summary>
		/// Opens the package for editing and, when report data is present, checks the body, every
		/// header and every footer. It returns false if any nested bound control had to be moved.
		/// Without report data it returns true.
		/// </summary>
		public static bool ValidateDocument(string path)
		{
			bool documentProtected = true;
			WordprocessingDocument doc = WordprocessingDocument.Open(path, true);
			XmlDocument resultData = GetReportDataDoc(doc.MainDocumentPart);
			if (resultData != null)
			{
				documentProtected = ValidateContent(doc.MainDocumentPart.Document, resultData);

				//Validate headers
				foreach (HeaderPart part in doc.MainDocumentPart.HeaderParts)
				{
					// The non-short-circuit &= still checks every remaining part after one has
					// returned false.
					documentProtected &= ValidateContent(part.Header, resultData);
				}

				//Validate footers
				foreach (FooterPart part in doc.MainDocumentPart.FooterParts)
				{
					documentProtected &= ValidateContent(part.Footer, resultData);
				}
			}
			// Close ends the editable session, and with the SDK's default auto-save any moves are
			// written back to the file.
			doc.Close();
			return documentProtected;
		}
        /// <summary>
        /// For each binding that resolves in resultData, takes the element two levels up (the
        /// content control when the binding sits in its properties). Other bound controls nested
        /// inside it are detached and reinserted after it in order, so C containing X and Y becomes
        /// C, X, Y. Any move clears the returned flag.
        /// </summary>
        private static bool ValidateContent(OpenXmlElement element, XmlDocument resultData)
        {
	        var documentProtected = true;
	        foreach (var db in element.Descendants<DataBinding>())
	        {
		        var node = resultData.SelectSingleNode(db.XPath);
                if (node == null) continue;
                var parent = db.Parent.Parent;
                List<OpenXmlElement> elementsToReAdd = new List<OpenXmlElement>();
                // The snapshot is needed because the loop removes elements from the tree it scans.
                foreach (var xb in parent.Descendants<DataBinding>().ToList())
                {
                    if (xb == db) continue;
                    var p = xb.Parent.Parent;
                    // Bindings belonging to this same control are left in place.
                    if (parent == p) continue;
                    p.Remove();
                    elementsToReAdd.Add(p);
                    documentProtected = false;
                }
                var lastParent = parent;
                foreach (var e in elementsToReAdd)
                {
                    lastParent = InsertAfterElementInParent(parent.Parent, e, lastParent);
                }
	        }
	        return documentProtected;
        }
        /// <summary>
        /// Runs FixBindingXPaths over the body, every header part and every footer part, forwarding
        /// the optional log handler. It then writes the converted-XPath version into the root's
        /// version attribute. docXml's root must be a Sequence element, or the lookup is null and
        /// SetAttribute throws.
        /// </summary>
        private static void FixXPaths(MainDocumentPart main, XmlDocument docXml, OmManager.ProjectConversionLogMessageHandler handler = null)
        {
			FixBindingXPaths(main.Document.Body, docXml, handler);
			foreach (var part in main.GetPartsOfType<HeaderPart>())
			{
				FixBindingXPaths(part.Header, docXml, handler);
			}
			foreach (var part in main.GetPartsOfType<FooterPart>())
			{
				FixBindingXPaths(part.Footer, docXml, handler);
			}
			var el = (XmlElement)docXml.SelectSingleNode(Interface.XMLNAME_SEQUENCE);
			el.SetAttribute(Interface.XMLATTRIBUTE_VERSION, XmlProtectedDocument.IntToXmlString(CONVERTED_XPATH_VER));
        }
    }
}
