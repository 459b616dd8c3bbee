/*
 * Converts report templates kept in the blob store from custom XML attribute markup to content
 * controls (SDTs) bound to a custom XML data part, and renames certain field XPaths.
 * ConvertWordDocument backs up the blob and then converts the tagged body, headers and footers.
 * ConvertToSdtTags resolves each tag's XPath against the report data, builds the SDT properties
 * and passes the original element to SetNonCustomContent, which keeps one run, paragraph or image
 * inside the control and moves the rest out beside it. ConvertXPaths rewrites bindings when the
 * embedded data's version is below CONVERTED_XPATH_VER. TranslateBindings and TranslateReportData
 * split GroupDelay and the two distortion product fields into Meter or VsFrequency names,
 * depending on whether the Result has a Readings child.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.Application;
using A = DocumentFormat.OpenXml.Drawing;
using Pic = DocumentFormat.OpenXml.Drawing.Pictures;
using Vml = DocumentFormat.OpenXml.Vml;
using DalleVex.FenmeVio.UserModel.Properties;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;

namespace DalleVex.FenmeVio.Reports
{
    internal static partial class WordExport
    {
        /// <summary>
        /// Renames in place: a GroupDelay Result with a Readings child becomes GroupDelayMeter, and
        /// one without becomes GroupDelayVsFrequency. Any TranslateBindings call against the same
        /// data must run first, because its binding XPaths still name the old values and would find
        /// no Result afterwards.
        /// </summary>
        static void TranslateReportData(XmlDocument document)
        {
            var resultNodes = document.SelectNodes("//Result[@FieldName='GroupDelay' or @FieldName='DistortionProductLevel' or @FieldName='DistortionProductRatio']");
            if (resultNodes == null)
            {
                return;
            }
            foreach (XmlNode resultNode in resultNodes)
            {
                var prop = resultNode.Attributes["FieldName"];
                var readingNode = resultNode.SelectSingleNode(String.Format("./{0}", "Readings"));
                prop.Value = String.Format("{0}{1}", prop.Value, readingNode != null ? "Meter" : "VsFrequency");
            }
        }

        /// <summary>
        /// Rewrites each data binding under root that points into one of the three split fields,
        /// using the same Readings rule as TranslateReportData, so reportData must still hold the
        /// old field names.
        /// </summary>
        static void TranslateBindings(OpenXmlElement root, XmlDocument reportData, DocParts docParts)
        {
            var bindings = root.Descendants<DataBinding>();
            foreach (DataBinding db in bindings)
            {
                string xpath = db.XPath.Value;
                // ancestor-or-self finds the Result that owns the bound node, and parent::* finds
                // the bound node's direct parent. If they are equal, the binding targets an
                // attribute or child directly on the Result rather than something nested deeper,
                // such as inside Readings.
                string resultXpath = string.Format("{0}/ancestor-or-self::Result", xpath);
                string parentXpath = string.Format("{0}/parent::*", xpath);
                XmlNode resultNode = reportData.SelectSingleNode(resultXpath);
                if (resultNode != null)
                {
                    XmlNode parentNode = reportData.SelectSingleNode(parentXpath);
                    bool hasValueOnly = resultNode.Equals(parentNode);
                    XmlAttribute prop = resultNode.Attributes["FieldName"];
                    if (prop != null)
                    {
                        string translatedFieldName = "";
                        // Only the three split fields get a translated name, and every other field
                        // leaves the string empty so the binding is not touched.
                        switch (prop.Value)
                        {
                            case "DistortionProductRatio":
                            case "DistortionProductLevel":
                            case "GroupDelay":
                                XmlNode readingNode = resultNode.SelectSingleNode(String.Format("./{0}", "Readings"));
                                translatedFieldName = String.Format("{0}{1}", prop.Value, readingNode != null ? "Meter" : "VsFrequency");
                                break;
                            default:
                                break;
                        }

                        if (!string.IsNullOrEmpty(translatedFieldName))
                        {
                            // Takes the text after the last '@'. For
                            // ".../Result[@FieldName='GroupDelay']/@Value" this yields "Value",
                            // which later forms the tag "GroupDelayMeterValue".
                            string xPathMod = xpath.Substring(xpath.LastIndexOf('@'));
                            xPathMod = xPathMod.Replace("@", "");
                            // The search text stops before the closing quote, so the quote
                            // survives: "[@FieldName='GroupDelay']" becomes
                            // "[@FieldName='GroupDelayMeter']".
                            string oldXPathDST = String.Format("@{0}='{1}", "FieldName", prop.Value);
                            string newXPathDST = String.Format("@{0}='{1}", "FieldName", translatedFieldName);

                            db.XPath.Value = xpath.Replace(oldXPathDST, newXPathDST);
                            if (hasValueOnly)
                            {
                                // Assumes the DataBinding sits directly inside the control's
                                // SdtProperties.
                                var properties = (SdtProperties)db.Parent;
                                var oldTag = properties.GetFirstChild<Tag>();
                                oldTag.Val = translatedFieldName + xPathMod;
                                // The tag, the registered doc part and the placeholder reference
                                // all end up with the same name, so the control shows the
                                // placeholder built for the new field.
                                AddPlaceHolder(docParts, oldTag.Val);
                                var placeholder = properties.GetFirstChild<SdtPlaceholder>();

                                // Covers the three shapes an existing control can have: no
                                // placeholder, a placeholder without a reference, or one with a
                                // reference to overwrite.
                                if (placeholder == null)
                                {
                                    properties.Append(new SdtPlaceholder(new DocPartReference { Val = oldTag.Val }));
                                }
                                else
                                {
                                    if (placeholder.DocPartReference == null)
                                    {
                                        placeholder.DocPartReference = new DocPartReference { Val = oldTag.Val };
                                    }
                                    else
                                    {
                                        placeholder.DocPartReference.Val = oldTag.Val;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the data node document from populated sdts.
        /// </summary>
        static XmlDocument GetReportDataDoc(OpenXmlPartContainer main)
        {
            // Each custom XML part is loaded in turn, and the first that has a Sequence element
            // anywhere is returned without loading later parts.
            foreach (var part in main.GetPartsOfType<CustomXmlPart>())
            {
                var doc = new XmlDocument();
                doc.Load(part.GetStream());

                var baseNode = doc.SelectSingleNode(String.Format("//{0}", "Sequence"));
                if (baseNode != null)
                {
                    return doc;
                }
            }
            // Returns an empty document rather than null when no part qualifies, so callers can
            // still run XPath queries on it.
            return new XmlDocument();
        }

        /// <summary>
        /// Converts a word document with user attributes to one with Structured Document Tags.
        /// </summary>
        /// <param name="bh">The Blob handle.</param>
        /// <param name="handler">The conversion log message handler.</param>
        /// <param name="report">report</param>
        public static void ConvertWordDocument(BlobHandle bh, OmManager.ProjectConversionLogMessageHandler handler, SequenceReport report)
        {
            using (Stream s = BlobStore.Instance.GetBlob(bh))
            {
                // Opened editable, so the changes made below are written back to the blob stream
                // when the document is closed.
                var wordDoc = WordprocessingDocument.Open(stream: s, isEditable: true);
                var main = wordDoc.MainDocumentPart;
                // Only documents with CustomXmlAttribute markup in the body, a header or a footer
                // are backed up and converted. Any other document is closed unchanged.
                if (AnyTagsOfType<CustomXmlAttribute>(main))
                {
                    // The backup is taken before conversion starts, and its path is reported in
                    // the log message.
                    string ver = SaveOldVersion(bh);
                    ConvertDocumentToSdtTags(main, report);
                    handler(string.Format(UserModelResources.ProjectConversionMessage_ConvertWordDoc, bh.Name, ver));
                }
                wordDoc.Close();
            }
        }
        /// <summary>
        /// Converts the XPaths in SDTs to the new one.
        /// </summary>
        /// <param name="bh"> The Blob handle.</param>
        /// <param name="handler">The conversion log message handler.</param>       
        public static void ConvertXPaths(BlobHandle bh, OmManager.ProjectConversionLogMessageHandler handler)
        { 
            using (Stream s = BlobStore.Instance.GetBlob(bh))
            {
                var wordDoc = WordprocessingDocument.Open(stream: s, isEditable: true);
                var main = wordDoc.MainDocumentPart;
                var resultDoc = GetReportDataDoc(main);
                // Gated on the data part's version, so a template already at CONVERTED_XPATH_VER
                // or later is left alone. The custom XML is replaced after FixXPaths has run with
                // the same resultDoc.
                if (ValidResultXmlVersion(resultDoc, out int version) && version < CONVERTED_XPATH_VER)
                {
                    handler(string.Format(Properties.Resources.ConvertedCustomReport, bh.Name));
                    FixXPaths(main, resultDoc, handler);
                    ReplaceCustomXml(main, resultDoc);
                }
                wordDoc.Close();
            }
        }


        /// <summary>
        /// Saves the old format version of the custom report.
        /// </summary>
        static string SaveOldVersion(BlobHandle bh)
        {
            if (!Directory.Exists(ProjectFile.CustomLayoutsDirectory))
            {
                // Ensures the backup folder exists before a name is chosen inside it.
                Directory.CreateDirectory(ProjectFile.CustomLayoutsDirectory);
            }
            string newName = string.Format("{0}{1}{2}", ProjectFile.CustomLayoutsDirectory, Path.DirectorySeparatorChar, bh.Name);
            FileInfo fi = new FileInfo(newName);
            int i = 0;
            // Picks the first free name. If "Report.docx" exists, it tries "Report(1).docx", then
            // "Report(2).docx", and so on. Each attempt is built from fi, the original name, so
            // suffixes never stack.
            while (File.Exists(newName))
            {
                i++;
                newName = string.Format("{0}{1}{2}({3}){4}", fi.DirectoryName, Path.DirectorySeparatorChar, Path.GetFileNameWithoutExtension(fi.Name), i, fi.Extension);
            }
            BlobStore.Instance.SaveBlobToFile(bh, newName);
            return newName;
        }

        /// <summary>
        /// Whether there are any tags of a type.
        /// </summary>
        static bool AnyTagsOfType<T>(MainDocumentPart main) where T : OpenXmlElement
        {
            // Searches the body, then each header, then each footer, and stops at the first match.
            if (main.Document.Body.Descendants<T>().Any())
            {
                return true;
            }
            foreach (var header in main.GetPartsOfType<HeaderPart>())
            {
                if (header.Header.Descendants<T>().Any())
                {
                    return true;
                }
            }
            foreach (var footer in main.GetPartsOfType<FooterPart>())
            {
                if (footer.Footer.Descendants<T>().Any())
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Converts an element to an Sdt tag element.
        /// </summary>
        static void ConvertToSdtTags(OpenXmlElement element, XmlNode resultDoc)
        {
            // Copied into a list first because the loop replaces runs in the tree it would
            // otherwise be enumerating.
            List<CustomXmlAttribute> nodesWithAttributes = new List<CustomXmlAttribute>(element.Descendants<CustomXmlAttribute>());
            // Computed once for the whole element. If any legacy VML Picture exists, graphics are
            // detected by VML throughout SetNonCustomContent instead of by Drawing.
            bool vml = element.Descendants<Picture>().Any();
            foreach (CustomXmlAttribute attribute in nodesWithAttributes)
            {
                // Other attribute names are skipped, such as the SignalPath, Measurement and
                // Result values used for the alias.
                if ((string)attribute.Name == "FieldName" ||
                    (string)attribute.Name == "ColumnHeader" ||
                    (string)attribute.Name == "ColumnFooter")
                {
                    // The expected nesting is attribute, then customXmlPr, then the tagged
                    // element, then a paragraph or a table cell.
                    var extraInfoWithPath = (CustomXmlProperties)attribute.Parent;
                    var run = extraInfoWithPath.Parent;
                    var paragraph = run.Parent;
                    var xpath = (string)attribute.Val;
                    var xpathNode = resultDoc.SelectSingleNode(xpath);

                    // Fallback for older naming: "Result[@Name='X']/@Value" becomes
                    // "Result[@FieldName='X']/@Value". If that lies under a Summary, the tag binds
                    // to the parent's Name attribute instead.
                    if (xpathNode == null)
                    {
                        xpath = xpath.Replace("@Name=", "@FieldName=");
                        //2010NamingConventionChanges to element value from property value in custom xml.
                        XmlNode summaryNode = resultDoc.SelectSingleNode(string.Format("{0}/ancestor::{1}", xpath, "Summary"));
                        if (summaryNode != null)
                        {
                            xpathNode = resultDoc.SelectSingleNode(string.Format("{0}/parent::*/attribute::Name", xpath));
                        }
                    }
                    var properties = new SdtProperties();
                    bool graphic;
                    // No matching data node, so an inactive placeholder control is built. It is
                    // styled as placeholder text, locked, shows its placeholder, takes the next
                    // sdtPrId, and binds the possibly rewritten xpath to DataStoreId.
                    if (xpathNode == null)
                    {
                        // For ".../@GraphID" the property name is "GraphID", which marks the
                        // control as a picture. Image does the same, and any other name gives
                        // multi-line text.
                        string propName = xpath.Substring(xpath.LastIndexOf('@'));
                        propName = propName.Replace("@", "");
                        graphic = propName == "Image" || propName == "GraphID";

                        OpenXmlElement contentElement;
                        if (!graphic)
                        {
                            contentElement = new SdtContentText() { MultiLine = true };
                        }
                        else
                        {
                            contentElement = new SdtContentPicture();
                        }

                        string alias = GetDisplayPathFromCustomXmlAttributes(extraInfoWithPath);
                        var tagName = propName;
                        var lastAttributes = run.GetAttributes().ToList();
                        // An "element" attribute on the tagged element overrides the property name
                        // as tag and placeholder name. If there are several, the last one wins.
                        foreach (var attr in lastAttributes)
                        {
                            if (attr.LocalName == "element")
                            {
                                tagName = attr.Value;
                            }
                        }

                        //No material XmlNode for inserted tag - inactivated.
                        properties.Append(
                            new RunProperties
                            {
                                RunStyle = new RunStyle { Val = "PlaceholderText" }
                            },
                            new SdtAlias { Val = alias },
                            new Tag { Val = tagName },
                            new SdtId { Val = sdtPrId++ },
                            new Lock { Val = LockingValues.ContentLocked },
                            new SdtPlaceholder(new DocPartReference { Val = tagName }),
                            new ShowingPlaceholder { Val = true },
                            new DataBinding
                            {
                                PrefixMappings = "http://dallevex.com/apxreport",
                                XPath = xpath,
                                StoreItemId = DataStoreId
                            },
                            contentElement
                        );
                    }
                    else
                    {
                        // With a data node, the properties come from GetSdtProperties using the
                        // node's parent and name, and the picture or text choice comes from
                        // IsGraphicNode.
                        XmlNode xpathParent = xpathNode.SelectSingleNode("..");
                        graphic = IsGraphicNode(xpathNode);
                        OpenXmlElement contentElement;
                        if (!graphic)
                        {
                            contentElement = new SdtContentText() { MultiLine = true };
                        }
                        else
                        {
                            contentElement = new SdtContentPicture();
                        }
                        properties = GetSdtProperties(xpathParent, xpathNode.Name, contentElement);
                    }


                    OpenXmlElement sdt;
                    // A tag inside a paragraph becomes an inline SdtRun, and a tag in any other
                    // container, such as a table cell, becomes an SdtBlock.
                    if (paragraph is Paragraph)
                    {
                        sdt = new SdtRun(properties);
                    }
                    else //tableCell
                    {
                        sdt = new SdtBlock(properties);
                    }

                    // Must run before ReplaceChild. Moved-out elements are inserted after the old
                    // element, so once the control takes its place they follow the control in
                    // order.
                    SetNonCustomContent(run, sdt, graphic, vml);

                    paragraph.ReplaceChild(sdt, run);
                }
            }
        }


        /// <summary>
        /// Gets the display path from child elements that are <see cref="CustomXmlAttribute"/>.
        /// </summary>
        static string GetDisplayPathFromCustomXmlAttributes(OpenXmlElement properties)
        {
            string path = "";
            string measurement = "";
            string result = "";
            // Scans all descendant attributes, and a later value of the same name overwrites an
            // earlier one.
            foreach (CustomXmlAttribute attr in properties.Descendants<CustomXmlAttribute>())
            {
                if ((string)attr.Name == "SignalPath")
                {
                    path = (string)attr.Val;
                }
                if ((string)attr.Name == "Measurement")
                {
                    measurement = (string)attr.Val;
                }
                if ((string)attr.Name == "Result")
                {
                    result = (string)attr.Val;
                }
            }
            // Joins non-empty parts with ':'. SignalPath "A", Measurement "Level" and Result "RMS"
            // give "A:Level:RMS", while a missing SignalPath with Measurement "Level" gives
            // ":Level".
            if (!string.IsNullOrEmpty(measurement))
            {
                path = string.Format("{0}:{1}", path, measurement);
            }
            if (!string.IsNullOrEmpty(result))
            {
                path = string.Format("{0}:{1}", path, result);
            }
            return path;
        }

        /// <summary>
        /// Sets the non-custom content within a tag.
        /// </summary>
        static void SetNonCustomContent(OpenXmlElement customElement, OpenXmlElement block, bool isGraphic, bool useVml)
        {
            // customElement is the tagged element being replaced, and paragraph is its container
            // where rejected content is placed.
            var paragraph = customElement.Parent;
            OpenXmlElement prevElement = customElement;
            List<OpenXmlElement> validElements = new List<OpenXmlElement>();
            // Works over a snapshot because children are removed during the loop. Custom XML
            // markup is left behind and disappears with the element when ReplaceChild runs.
            foreach (var element in customElement.ChildElements.ToList())
            {
                if (element is CustomXmlAttribute || element is CustomXmlRun || element is CustomXmlProperties)
                {
                    continue;
                }

                element.Remove();
                // Once one element has been accepted, every later child is moved out after the
                // last moved element, so a control keeps a single piece of content.
                if (validElements.Count > 0)
                {
                    //There is more than one run/drawing in custom xml. Incorrect so move outside of run.
                    prevElement = InsertAfterElementInParent(paragraph, element, prevElement);
                    continue;
                }
                // Graphics are judged by VML Picture or by Drawing, depending on the mode chosen
                // in ConvertToSdtTags.
                var hasGraphics = useVml ?
                    element.Descendants<Picture>().Any() :
                    element.Descendants<Drawing>().Any();
                // For picture controls, children without graphics are moved out and the first
                // child with graphics is kept.
                if (isGraphic)
                {
                    if (!hasGraphics)
                    {
                        prevElement = InsertAfterElementInParent(paragraph, element, prevElement);
                    }
                    else
                    {
                        bool containsGraphic = false;//If the element has more than one run with drawings only take the first ap SDT that should only be one per run.
                        // Within the kept element, children up to and including the first AP image
                        // stay. Every child after it is moved out. If no AP image is found,
                        // nothing is moved.
                        foreach (var e in element.ChildElements.ToList())
                        {
                            if (containsGraphic)
                            {
                                e.Remove();
                                prevElement = InsertAfterElementInParent(paragraph, e, prevElement);
                            }
                            else if (IsApImage(useVml, e))
                            {
                                containsGraphic = true;
                            }
                        }
                        validElements.Add(element);
                    }
                }
                else
                {
                    // For text controls, anything holding graphics is moved out. An SdtRun keeps
                    // only a Run, and an SdtBlock keeps a Paragraph or a Run.
                    if (hasGraphics)
                    {
                        prevElement = InsertAfterElementInParent(paragraph, element, prevElement);
                    }
                    else if (block is SdtRun)
                    {
                        if (element is Run)
                        {
                            validElements.Add(element);
                        }
                        else
                        {
                            prevElement = InsertAfterElementInParent(paragraph, element, prevElement);
                        }
                    }
                    else if (block is SdtBlock)
                    {
                        if (element is Paragraph)
                        {
                            bool first = false;
                            // first is false only on the first pass, so the paragraph keeps its
                            // first run and loses every later one.
                            foreach (Run run in element.Descendants<Run>().ToList())
                            {
                                if (first)
                                {
                                    run.Remove();
                                }
                                first = true;
                            }
                            validElements.Add(element);
                        }
                        else if (element is Run)
                        {
                            validElements.Add(element);
                        }
                        else
                        {
                            prevElement = InsertAfterElementInParent(paragraph, element, prevElement);
                        }
                    }
                }
            }

            if (block is SdtRun sdtRun)
            {
                SdtContentRun content = new SdtContentRun();
                // An empty control still gets a NoProof run, wrapped in a paragraph for block
                // controls, so its content is never empty.
                if (validElements.Count == 0)
                {
                    content.Append(
                    new Run(
                        new RunProperties(
                            new NoProof())));

                }
                else
                {
                    content.Append(validElements);
                }
                block.Append(content);
            }
            else
            {
                SdtContentBlock content = new SdtContentBlock();
                if (validElements.Count == 0)
                {
                    content.Append(
                    new Paragraph(
                        new Run(
                            new RunProperties(
                                new NoProof()))));
                }
                else
                {
                    content.Append(validElements);
                }
                block.Append(content);
            }
        }

        /// <summary>
        /// Whether the element is an AP Image.
        /// </summary>
        static bool IsApImage(bool useVml, OpenXmlElement run)
        {
            // An image counts as AP-generated when its VML shape's alternate text, or in DrawingML
            // its DocProperties name, is Graph, Measurement or Summary.
            if (useVml)
            {
                foreach (Vml.Shape shape in run.Descendants<Vml.Shape>())
                {
                    var graphType = shape.Alternate?.Value;
                    if (graphType == "Graph" ||
                        graphType == "Measurement" ||
                        graphType == "Summary")
                    {
                        return true;
                    }
                }
            }
            else
            {
                foreach (var prop in run.Descendants<DocProperties>())
                {
                    var graphType = prop.Name.Value;
                    if (graphType == "Graph" ||
                        graphType == "Measurement" ||
                        graphType == "Summary")
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    
    }

}
