/*
 * Rewrites the XPath of each Word content-control data binding so that it addresses the current
 * result XML, and helps check which result XML a report depends on. FixBindingXPaths walks the
 * bindings. A path that still resolves is rebuilt from the node it finds; a path that does not is
 * passed to TryConvertReferenceLevelsSetting and then to TryConvertResult, which rewrite it with
 * regular expressions. Result names are translated through
 * SchemaTransformer_Version_4_0.ResultTypeMapping and MeasurementResultType. CreateNodeFromXPath
 * grows a document until a path selects something, GetReferencedXPaths gathers binding paths from
 * the body, headers and footers, and ValidResultXmlVersion reads the Sequence root's Version.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Wordprocessing = DocumentFormat.OpenXml.Wordprocessing;
using System.Xml;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using System.Xml.Linq;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Schema;
using DalleVex.Core;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.UserModelServices;

namespace DalleVex.FenmeVio.Reports
{
    /// <summary>
    /// Open Xml SDK specific code
    /// </summary>
    internal static partial class WordExport
    {
        #region Data Binding

        /// <summary>
        /// Transform all path for data binding
        /// Reset the dataBinding for obsolete elements
        /// </summary>
        private static void FixBindingXPaths(OpenXmlElement openXml, XmlDocument docXml, OmManager.ProjectConversionLogMessageHandler handler)
        {
            // Only DataBinding elements whose parent is a content control's SdtProperties are
            // handled; each binding's XPath attribute is changed in place, so the Word document
            // itself carries the rewritten paths.
            foreach (Wordprocessing.DataBinding binding in openXml.Descendants<Wordprocessing.DataBinding>().Where(binding => binding.Parent is Wordprocessing.SdtProperties))
            {
                // Collapsing "//" to "/" turns descendant steps into child steps, so
                // "/Sequence//Result" is looked up as "/Sequence/Result" against the result
                // document.
                string xpath = ((string)binding.XPath).Replace("//", "/");

                // A null node means the path no longer resolves in the current result XML, so it
                // is treated as an old-format path and converted by pattern instead.
                XmlNode node = docXml.SelectSingleNode(xpath);
                XmlAttribute att = null;
                if (node == null)
                {
                    string attributeValue;
                    // The reference-levels conversion is tried first and the result conversion
                    // only if it fails; if both fail, the binding keeps its old path.
                    if (TryConvertReferenceLevelsSetting(xpath, out attributeValue))
                    {
                        binding.XPath.Value = attributeValue;
                    }
                    else if (TryConvertResult(xpath, out attributeValue))
                    {
                        binding.XPath.Value = attributeValue;
                    }
                }
                else
                {
                    // Only bindings that select an attribute are rewritten; a binding that
                    // resolves to an element is left untouched.
                    att = node as XmlAttribute;
                    if (att == null)
                    {
                        continue;
                    }
                    // Later lookups and the rebuilt path start from the element that owns the
                    // attribute; att.Name is added back when the path is rebuilt.
                    node = att.OwnerElement;

                    // The Measurement found here may be the owning element itself or any ancestor
                    // of it, and it is reused below for the DC Level Sweep check.
                    var measurementNode = node.SelectSingleNode("ancestor-or-self::Measurement");
                    if (measurementNode != null)
                    {
                        // The Element attribute is preferred and FieldName is the fallback, and
                        // both the spaced and unspaced spellings of the name are accepted.
                        var nameAtt = measurementNode.Attributes["Element"] ?? measurementNode.Attributes["FieldName"];
                        if (nameAtt != null)
                        {
                            if (nameAtt.Value == "ReferenceLevels" ||
                                nameAtt.Value == "Reference Levels")
                            {
                                // When an earlier sibling is a SignalPathSetup measurement, the
                                // binding is pointed at it and the loop moves on. Without one, the
                                // pattern conversion is tried and control falls through to the
                                // Result handling below, which may overwrite the value.
                                XmlNode setupNode = measurementNode.SelectSingleNode("preceding-sibling::Measurement[@Element='SignalPathSetup']");
                                if (setupNode == null)
                                {
                                    string attributeValue;
                                    if (TryConvertReferenceLevelsSetting(xpath, out attributeValue))
                                    {
                                        binding.XPath.Value = attributeValue;
                                    }
                                }
                                else
                                {
                                    string setupXpath = GetXPath(setupNode);
                                    string replacepath = GetXPath(measurementNode);
                                    // This is a plain text substitution: every occurrence of the
                                    // measurement's path text in the binding path is replaced by
                                    // the setup node's path text.
                                    xpath = xpath.Replace(replacepath, setupXpath);
                                    binding.XPath.Value = xpath;
                                    continue;
                                }
                            }
                        }
                    }
                    var resultNode = node.SelectSingleNode("ancestor-or-self::Result");
                    if (resultNode != null)
                    {
                        // Removing spaces turns "Noise Level Vs Level" into "NoiseLevelVsLevel".
                        // The spaceless name is used both as the mapping key and as the predicate
                        // value that is replaced further down.
                        string resultType = resultNode.Attributes["FieldName"].Value;
                        resultType = resultType.Replace(" ", string.Empty);
                        string convertedName = resultType;
                        string mappedType;
                        // The mapped name is used when the table has an entry; otherwise the
                        // spaceless name is kept.
                        if (SchemaTransformer_Version_4_0.ResultTypeMapping.TryGetValue(resultType, out mappedType))
                        {
                            convertedName = mappedType;
                        }
                        // If an old noise level result was bound to a gen sweep, it needs to bind to NoiseLevelVsGeneratorLevel.
                        if (measurementNode != null)
                        {
                            var nameAtt = measurementNode.Attributes["Element"] ?? measurementNode.Attributes["FieldName"];
                            if (nameAtt != null)
                            {
                                if (nameAtt.Value == "DcLevelSweep" ||
                                nameAtt.Value == "DC Level Sweep")
                                {
                                    // The comparison is ordinal, so the original name must match
                                    // exactly, including case.
                                    if (string.CompareOrdinal(resultType, "NoiseLevelVsLevel") == 0)
                                    {
                                        convertedName = MeasurementResultType.NoiseLevelVsGeneratorLevel.ToString();
                                    }
                                }
                            }
                        }
                        // A result of MeasurementResultType.None marks the type as obsolete. The
                        // binding then keeps its path, and a message naming the type is sent only
                        // when a handler was supplied.
                        var type = MeasurementResultType.ParseResultType(convertedName, false);
                        if (type != MeasurementResultType.None)
                        {
                            // The path is rebuilt from the owning element plus the attribute name,
                            // passed through RemoveObsoleteAttributes, and then its
                            // Result[@FieldName='old'] predicate is replaced by one carrying
                            // type.Name.
                            xpath = RemoveObsoleteAttributes(GetXPath(node, att.Name));
                            string currentAttr = FormatNodeWithAttributeValue("Result", "FieldName", resultType);
                            string newAttr = FormatNodeWithAttributeValue("Result", "FieldName", type.Name);
                            xpath = xpath.Replace(currentAttr, newAttr);
                            binding.XPath.Value = xpath;
                        }
                        else if (handler != null)
                        {
                            //Obsolete Result Type
                            handler(string.Format(Resources.CustomTagObsolete, convertedName));
                        }
                    }
                    else
                    {
                        // With no Result ancestor, the path is simply rebuilt from the owning
                        // element and attribute, and no attribute tests are removed.
                        xpath = GetXPath(node, att.Name);
                        binding.XPath.Value = xpath;
                    }
                }
            }
        }

        /// <summary>
        /// The first settingFieldName match supplies the "label" group. If that label is a
        /// reference-level name, every occurrence of the text captured by measurementFieldName's
        /// "fieldName" group is replaced by signalPathSetupPath. When false is returned, converted
        /// is an empty string.
        /// </summary>
        private static bool TryConvertReferenceLevelsSetting(string xpath, out string converted)
        {
            converted = string.Empty;
            var settingNameMatches = settingFieldName.Matches(xpath);
            if (settingNameMatches.Count == 0)
            {
                return false;
            }
            GroupCollection settingGroups = settingNameMatches[0].Groups;
            Group settingLabel = settingGroups["label"];
            if (settingLabel.Success && IsReferenceLevels(settingLabel.Value))
            {
                var matches = measurementFieldName.Matches(xpath);
                Group measurementField = matches[0].Groups["fieldName"];
                if (measurementField.Success)
                {
                    converted = xpath.Replace(measurementField.Value, signalPathSetupPath);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Labels are compared case-sensitively against the exact names below. Any label starting
        /// with "Serial Num" or "Sensitivity" also counts as a reference level.
        /// </summary>
        private static bool IsReferenceLevels(string value)
        {
            switch (value)
            {
                case "dBrG":
                case "dBrA":
                case "dBrB":
                case "dBmOutput":
                case "wattsOutput":
                case "VoltageRatio":
                case "ReferenceFreq":
                case "dBrAOffset":
                case "dBrBOffset":
                case "wattsInput":
                case "dBSplA":
                case "dBSplB":
                case "dBSplACalibratorLevel":
                case "dbSplBCalibratorLevel":
                case "dBmInput":
                    return true;
                default:
                    if (value.StartsWith("Serial Num") || value.StartsWith("Sensitivity"))
                    {
                        return true;
                    }
                    break;
            }
            return false;
        }

        /// <summary>
        /// Here NoiseLevelVsLevel becomes NoiseLevelVsGeneratorLevel regardless of the measurement,
        /// whereas FixBindingXPaths does so only under a DC Level Sweep. Other names go through the
        /// mapping table, or are returned unchanged when the table has no entry.
        /// </summary>
        private static string GetConvertedResultNodeFieldName(string oldResultTypeName)
        {
            string resultNameXmlAttribute = oldResultTypeName;
            if (string.CompareOrdinal(oldResultTypeName, "NoiseLevelVsLevel") == 0)
            {
                // Noise level measurements used GenSweep to sweep actually level levels.
                resultNameXmlAttribute = MeasurementResultType.NoiseLevelVsGeneratorLevel.Name;
            }
            else
            {
                string mappedType;
                if (SchemaTransformer_Version_4_0.ResultTypeMapping.TryGetValue(oldResultTypeName, out mappedType))
                {
                    resultNameXmlAttribute = mappedType;
                }
            }
            return resultNameXmlAttribute;
        }

        /// <summary>
        /// The path is processed step by step using xmlnodeexp matches, starting below
        /// doc.FirstChild. Each prefix that does not yet select a node is created, and the last
        /// node reached is returned. A FormatException is thrown for a step that can be neither an
        /// attribute nor an element, and also when the whole path still selects nothing at the end.
        /// </summary>
        private static XmlNode CreateNodeFromXPath(XmlDocument doc, string xpath)
        {
            var matches = xmlnodeexp.Match(xpath);
            XmlNode current = doc.FirstChild;
            StringBuilder sb = new StringBuilder();
            while (matches.Success)
            {
                string nodeattr = matches.Groups[0].Value;
                string element = matches.Groups[1].Value;
                string attribute = matches.Groups[3].Value;
                string value = matches.Groups[4].Value;
                string elementName = matches.Groups[6].Value;
                string attName = matches.Groups[7].Value;
                // AppendFormat returns the same builder, so the selected path grows with each
                // step: the steps "A" and "B" give "/A" and then "/A/B".
                var attstring = sb.AppendFormat("/{0}", nodeattr);
                string selectedPath = attstring.ToString();
                var node = doc.SelectSingleNode(selectedPath);
                if (node == null)
                {
                    // A step carrying an attribute name sets that attribute on the current
                    // element. GraphID gets BLANKGRAPH, Image gets BLANKPASSFAIL and any other
                    // name gets an empty string, and the prefix is then selected again.
                    if (!string.IsNullOrEmpty(attName))
                    {
                        // Should be a set that needs a global name, add that attribute
                        string attrValue = "";
                        if (attName == "GraphID")
                        {
                            attrValue = BLANKGRAPH;
                        }
                        if (attName == "Image")
                        {
                            attrValue = BLANKPASSFAIL;
                        }
                        ((XmlElement)current).SetAttribute(attName, attrValue);
                        node = doc.SelectSingleNode(selectedPath);
                    }
                    else if (!string.IsNullOrEmpty(element))
                    {
                        // Create the element
                        XmlElement child = doc.CreateElement(element);
                        // The new element gets its attribute test's name and value at creation, so
                        // that the prefix path can select it.
                        if (!string.IsNullOrEmpty(attribute))
                        {
                            child.SetAttribute(attribute, value);
                        }
                        current.AppendChild(child);
                        node = child;
                        // When one new element is not enough to satisfy the prefix, copies of the
                        // most recently added element are appended until the prefix selects a
                        // node.
                        if (!string.IsNullOrEmpty(elementName) && doc.SelectSingleNode(selectedPath) == null)
                        {
                            //since the schema may allow repetitive sequences of the same element, create more until it matches
                            while (doc.SelectSingleNode(selectedPath) == null)
                            {
                                XmlElement copy = SchemaTransformerHelper.CopyElement(node as XmlElement);
                                current.AppendChild(copy);
                                node = copy;
                            }
                        }
                    }
                    else
                    {
                        throw new FormatException("The given xPath is not supported " + selectedPath);
                    }
                }
                // Each step descends into the node just found or created, so the next step is
                // added beneath it.
                current = node as XmlNode;
                matches = matches.NextMatch();
            }
            // The full path is checked once more, because per-step success does not guarantee that
            // the combined path selects a node.
            if (doc.SelectSingleNode(xpath) == null)
            {
                throw new FormatException("The given xPath cannot be created " + xpath);
            }
            return current;
        }

        /// <summary>
        /// The first resultFieldNameGrouping match must capture both "field" and "name". Even when
        /// the field's type is unknown, the Result FieldName predicate is still replaced using the
        /// trimmed name, and true is returned.
        /// </summary>
        private static bool TryConvertResult(string xpath, out string converted)
        {
            converted = string.Empty;
            var resultMatches = resultFieldNameGrouping.Matches(xpath);
            if (resultMatches.Count == 0)
            {
                return false;
            }
            GroupCollection resultGroups = resultMatches[0].Groups;
            Group fieldName = resultGroups["field"];
            Group resultName = resultGroups["name"];
            if (fieldName.Success && resultName.Success)
            {
                string finalResultName = resultName.Value.Trim();
                var type = MeasurementResultType.ParseResultType(GetConvertedResultNodeFieldName(fieldName.Value), false);
                if (type != MeasurementResultType.None)
                {
                    string originalResultName = type.Name;
                    // Names of derived results keep only the text after the last "->": "Level ->
                    // THD" becomes "THD", but only when there are at least two non-empty parts.
                    if (type.IsDerived)
                    {
                        string[] values = resultName.Value.Split(new string[] { "->" }, StringSplitOptions.RemoveEmptyEntries);
                        if (values.Length > 1)
                        {
                            // FenmeVio v3.2.2 added the parent operand at the beginning of the result names.  Skip the first value.
                            finalResultName = values[values.Length - 1].Trim();
                        }
                    }

                    // Result name is the same as the ones in the Measurement, update it with the new result name
                    if (IsDefaultName(fieldName.Value, finalResultName, type))
                    {
                        finalResultName = originalResultName;
                    }
                }

                string currentField = FormatNodeWithAttributeValue("Result", "FieldName", fieldName.Value);
                string newField = FormatNodeWithAttributeValue("Result", "FieldName", finalResultName);
                converted = RemoveObsoleteAttributes(xpath.Replace(currentField, newField));
                return true;
            }
            return false;
        }

        /// <summary>
        /// The old field name is looked up in OldMeasurementResultTypes, and the current type
        /// decides the rule. IMD ratio types strip their suffix and check for SMPTE, DFD, CCIF or
        /// MOD. Several types need only a prefix match, and any type not listed needs an exact
        /// ordinal match.
        /// </summary>
        private static bool IsDefaultName(string oldresultType, string resultName, MeasurementResultType currentType)
        {
            string originalType = OldMeasurementResultTypes[oldresultType];
            if (currentType.Equals(MeasurementResultType.ImdRatioVsFrequency) ||
                currentType.Equals(MeasurementResultType.ImdRatioMeter) ||
                currentType.Equals(MeasurementResultType.ImdRatioVsGeneratorLevel))
            {
                // "SMPTE Ratio" becomes "SMPTE", which IsDefaultImdType accepts, so the name
                // counts as the default.
                string result = resultName.Replace(" Ratio", "");
                return IsDefaultImdType(result);
            }
            else if (currentType.Equals(MeasurementResultType.DistortionProductRatioMeter))
            {
                string result = resultName.Replace(" Distortion Product Ratio", "");
                return IsDefaultImdType(result);
            }
            else if (currentType.Equals(MeasurementResultType.ImdRatioVsMeasuredLevel))
            {
                string result = resultName.Replace(" Ratio vs Measured Level", "");
                return IsDefaultImdType(result);
            }
            else if (currentType.Equals(MeasurementResultType.CompareXY) ||
                     currentType.Equals(MeasurementResultType.CompareMeter) ||
                     currentType.Equals(MeasurementResultType.DeviationMeter) ||
                     currentType.Equals(MeasurementResultType.RelativeLevelVsFrequency) ||
                     currentType.Equals(MeasurementResultType.DistortionProductLevelVsFrequency) ||
                     currentType.Equals(MeasurementResultType.DistortionProductRatioVsFrequency) ||
                     currentType.Equals(MeasurementResultType.Linearity) ||
                     currentType.Equals(MeasurementResultType.PesqMeter) ||
                     currentType.Equals(MeasurementResultType.FileMos) ||
                     currentType.Equals(MeasurementResultType.PolqaMeter) ||
                     currentType.Equals(MeasurementResultType.MosMeter) ||
                     currentType.Equals(MeasurementResultType.MosAverageMeter) ||
                     currentType.Equals(MeasurementResultType.SpecifyXYSingleDataPoint) ||
                     currentType.Equals(MeasurementResultType.SpecifyXYDataPoints) ||
                     currentType.Equals(MeasurementResultType.ToneRmsLevelMeter))
            {
                // A prefix match means any name that begins with the old type name counts as the
                // default, including names with extra text after it.
                return resultName.StartsWith(originalType);
            }
            else if (currentType.Equals(MeasurementResultType.MeterStatistics) || currentType.Equals(MeasurementResultType.XYStatistics))
            {
                return IsDefaultStatisticName(resultName);
            }
            else if (currentType.Equals(MeasurementResultType.Normalize))
            {
                return resultName == "Normalize" || resultName == "Invert";
            }
            else if (currentType.Equals(MeasurementResultType.ToneCrosstalkMeter))
            {
                return resultName.StartsWith("Crosstalk");
            }
            else if (currentType.Equals(MeasurementResultType.ToneInterchannelPhaseMeter))
            {
                return resultName.StartsWith("Phase");
            }
            else
            {
                return string.CompareOrdinal(resultName, originalType) == 0;
            }
        }

        /// <summary>
        /// The name is trimmed and then compared exactly against the standard statistic names.
        /// </summary>
        private static bool IsDefaultStatisticName(string resultName)
        {
            switch (resultName.Trim())
            {
                case "Minimum":
                case "Maximum":
                case "Geometric Mean":
                case "Arithmetic Mean":
                case "RMS":
                case "Standard Deviation":
                case "Max Difference from Geometric Mean":
                case "Max Difference from Arithmetic Mean":
                    return true;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// The comparison is case-sensitive after trimming, so "smpte" is not treated as a default.
        /// </summary>
        private static bool IsDefaultImdType(string imdname)
        {
            string name = imdname.Trim();
            if (name == "SMPTE" || name == "DFD" || name == "CCIF" || name == "MOD")
                return true;
            else
                return false;
        }

        private static string FormatNodeWithAttributeValue(string node, string attr, string value)
        {
            // For ("Result", "FieldName", "Thd") this gives "Result[@FieldName='Thd']", the exact
            // text that callers search for and replace.
            return string.Format("{0}[@{1}='{2}']", node, attr, value);
        }

        /// <summary>
        /// The first successful "resultName" capture is removed. Then "graphField" is matched
        /// against the shortened string, so its index is valid there, and the first successful
        /// capture of it is removed as well.
        /// </summary>
        private static string RemoveObsoleteAttributes(string xpath)
        {
            string xpath2 = xpath;
            var matches = resultNameGroup.Matches(xpath);
            foreach (Match match in matches)
            {
                Group resultName = match.Groups["resultName"];
                if (resultName.Success)
                {
                    xpath2 = xpath.Remove(resultName.Index, resultName.Length);
                    break;
                }
            }
            var matches2 = graphFieldGroup.Matches(xpath2);
            foreach (Match match in matches2)
            {
                Group graphField = match.Groups["graphField"];
                if (graphField.Success)
                {
                    xpath2 = xpath2.Remove(graphField.Index, graphField.Length);
                    break;
                }
            }
            return xpath2;
        }
        #endregion

        #region Validating Result Files

        /// <summary>
        /// Paths are collected from the body first and then from every header part and every footer
        /// part. Duplicates are kept.
        /// </summary>
        private static List<string> GetReferencedXPaths(MainDocumentPart main)
        {
            List<string> xpaths = new List<string>();
            AddBindingXPaths(main.Document.Body, xpaths);

            foreach (var header in main.GetPartsOfType<HeaderPart>())
            {
                AddBindingXPaths(header.Header, xpaths);
            }

            foreach (var footer in main.GetPartsOfType<FooterPart>())
            {
                AddBindingXPaths(footer.Footer, xpaths);
            }

            return xpaths;
        }

        private static void AddBindingXPaths(OpenXmlElement openXml, List<string> xpaths)
        {
            // The filter is the same one FixBindingXPaths uses, so the collected paths are exactly
            // the ones that function rewrites.
            foreach (var binding in openXml.Descendants<Wordprocessing.DataBinding>().Where(binding => binding.Parent is Wordprocessing.SdtProperties))
            {
                xpaths.Add(binding.XPath);
            }
        }

        /// <summary>
        /// False, with version -1, is returned for a null document or one whose root element is not
        /// Sequence. A Sequence root without a Version attribute returns true with version still
        /// -1.
        /// </summary>
        private static bool ValidResultXmlVersion(XmlDocument resultXml, out int version)
        {
            version = -1;
            if (resultXml == null)
            {
                return false;
            }

            XmlElement sequence = resultXml.SelectSingleNode("Sequence") as XmlElement;
            if (sequence == null)
            {
                return false;
            }

            if (sequence.HasAttribute("Version"))
            {
                version = XmlProtectedDocument.ParseInt(sequence.GetAttribute("Version"));
            }

            return true;
        }

        #endregion
    }
}
