/*
 * Upgrades a project's XML document one schema step at a time for major versions 526 through 549.
 * TransformVersion reads the major version from the ProjectFileState and runs the one matching
 * ConvertFromXToY step, which edits state.XmlDoc in place. It does not loop through later steps or
 * update state.Version. Each step finds elements with XPath and then adds elements with default
 * values, deletes elements, moves children into new wrapper elements or renames them, using
 * SchemaTransformerHelper to build and move nodes. Some steps rely on structure that an earlier
 * step created, such as the IsSecondary attribute added in the 532 step and read in the 546 step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DalleVex.Core;
using DalleVex.API;
using static DalleVex.FenmeVio.State.Facade.OmManager;

namespace DalleVex.FenmeVio.UserModel.Schema
{
    /// <summary>
    /// Covers the contiguous band of schema versions from 526 to 550, with one private static or
    /// instance method per single-version step.
    /// </summary>
    class SchemaTransformer_Version_3_3 : SchemaTransformerBase
    {
        #region Base Overrides
        /// <summary>
        /// Lowest major version this transformer is declared to handle; a document at 526 is the
        /// first input the switch below accepts.
        /// </summary>
        public override int MinVer
        { get { return 526; } }
        /// <summary>
        /// Upper end of the band; the last case below, 549, produces a version 550 document.
        /// </summary>
        public override int MaxVer
        { get { return 550; } }
        /// <summary>
        /// Selects the step only by state.Version.Major and runs exactly one conversion per call.
        /// Versions that match no case fall through the switch and leave the document unchanged. No
        /// step uses alreadyConverted or transformWarningDel.
        /// </summary>
        public override void TransformVersion(ProjectFileState state, IList<int> alreadyConverted,
            ProjectConversionLogMessageHandler transformWarningDel)
        {
            XmlDocument doc = state.XmlDoc;
            switch (state.Version.Major)
            {
                case 526:
                    ConvertFrom526To527(doc);
                    break;
                case 528:
                    ConvertFrom528To529(doc);
                    break;
                case 529:
                    ConvertFrom529To530(doc);
                    break;
                case 530:
                    ConvertFrom530To531(doc);
                    break;
                case 531:
                    ConvertFrom531To532(doc);
                    break;
                case 532:
                    ConvertFrom532To533(doc);
                    break;
                case 533:
                    ConvertFrom533To534(doc);
                    break;
                case 534:
                    ConvertFrom534To535(doc);
                    break;
                case 535:
                    ConvertFrom535To536(doc);
                    break;
                case 536:
                    ConvertFrom536To537(doc);
                    break;
                case 537:
                    ConvertFrom537To538(doc);
                    break;
                case 538:
                    ConvertFrom538To539(doc);
                    break;
                case 539:
                    ConvertFrom539To540(doc);
                    break;
                case 540:
                    ConvertFrom540To541(doc);
                    break;
                case 541:
                    ConvertFrom541To542(doc);
                    break;
                case 542:
                    ConvertFrom542To543(doc);
                    break;
                case 543:
                    ConvertFrom543To544(doc);
                    break;
                case 544:
                    ConvertFrom544To545(doc);
                    break;
                case 545:
                    ConvertFrom545To546(doc);
                    break;
                case 546:
                    ConvertFrom546to547(doc);
                    break;
                case 547:
                    ConvertFrom547to548(doc);
                    break;
                case 548:
                    ConvertFrom548To549(doc);
                    break;
                case 549:
                    ConvertFrom549To550(doc);
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Appends two false flags at the end of every DtsFileInfo element, wherever it sits in the
        /// document.
        /// </summary>
        private static void ConvertFrom549To550(XmlDocument doc)
        {
            XmlNodeList nodes = doc.SelectNodes("//DtsFileInfo");
            foreach (XmlElement e in nodes)
            {
                e.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "HasXxChannelExtension", false.ToXmlString()));
                e.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "EsFlagDts", false.ToXmlString()));
            }
        }

        /// <summary>
        /// The two arrays are parallel: index i pairs a user axis element with the graph element
        /// that receives a copy of its content, so both arrays must keep the same length and order.
        /// </summary>
        private static void ConvertFrom548To549(XmlDocument doc)
        {
            string[] AxisUserNode = { "FixedRange", "UserMax", "UserMin", "UserLog" };
            string[] AxisGraphNode = { "GraphFixedRange", "GraphMax", "GraphMin", "GraphLog" };

            XmlNodeList nodes = doc.SelectNodes("//AxisConfig");
            foreach (XmlElement axisConfig in nodes)
            {
                // If DisplayUnit is absent, displayUnit is null and InsertAfter with a null
                // reference node puts each copy at the start of the AxisConfig.
                XmlNode displayUnit = axisConfig.SelectSingleNode("DisplayUnit");
                // Each copy is inserted directly after DisplayUnit, so each one lands ahead of the
                // one before it. The result after DisplayUnit is GraphLog, GraphMin, GraphMax,
                // GraphFixedRange, which is the reverse of the array order.
                for (int i = 0; i < AxisUserNode.Length; i++)
                {
                    XmlNode pasteNode = SchemaTransformerHelper.CopyElement(axisConfig.SelectSingleNode(AxisUserNode[i]),
                        doc, AxisGraphNode[i]);
                    axisConfig.InsertAfter(pasteNode, displayUnit);
                }
            }
        }

        /// <summary>
        /// Handles PesqAverage and PolqaAverage collections the same way: it drops the
        /// SmoothedTimeDomainResult entry, moves ActiveResultGuid to the average result when it
        /// pointed at the smoothed one, and removes the ResultDag whose Target names the smoothed
        /// GUID.
        /// </summary>
        private void ConvertFrom547to548(XmlDocument doc)
        {
            XmlNodeList nodes = doc.SelectNodes("//PesqAverage/ResultsCollection");
            foreach (XmlElement e in nodes)
            {
                // To create the correct ActiveResult we need to save the guid for the correct result
                string activeGuid = string.Empty;
                // Stays empty when the collection has no SmoothedTimeDomainResult child. If
                // several children share a name, the last one scanned wins for both GUIDs.
                string smoothedTimeDomainGuid = string.Empty;
                XmlNode resultsListElements = e.SelectSingleNode("ResultsListElements");
                for (int i = 0; i < resultsListElements.ChildNodes.Count; i++)
                {
                    if (resultsListElements.ChildNodes[i].Name.Equals("PesqAverageResult"))
                        activeGuid = resultsListElements.ChildNodes[i].Attributes["GUID"].Value;

                    if (resultsListElements.ChildNodes[i].Name.Equals("SmoothedTimeDomainResult"))
                        smoothedTimeDomainGuid = resultsListElements.ChildNodes[i].Attributes["GUID"].Value;
                }

                // Save active guid
                XmlNode activeResultGuid = e.SelectSingleNode("ActiveResultGuid");
                // Example: if ActiveResultGuid holds the smoothed result's GUID, it is rewritten
                // to the PesqAverageResult's GUID. Any other value is left as it is.
                if (activeResultGuid.InnerText == smoothedTimeDomainGuid)
                    activeResultGuid.InnerText = activeGuid;

                // Once the ActiveResult is correctly set, remove the SmoothedTimeDomain from the resultcollection
                XmlElement resultsListElementsNode = (XmlElement)e.SelectSingleNode("ResultsListElements");
                XmlNode smoothedTimeDomainResult = resultsListElementsNode.SelectSingleNode("SmoothedTimeDomainResult");
                if (smoothedTimeDomainResult != null)
                {
                    resultsListElementsNode.RemoveChild(smoothedTimeDomainResult);

                    // And delete the dag entry where the target is the GUID of the smoothedDataModel
                    foreach (XmlElement dag in e.SelectNodes("ResultsDag/ResultDag"))
                    {
                        XmlNode target = dag.SelectSingleNode("Target");
                        if (target.InnerText == smoothedTimeDomainGuid)
                        {
                            XmlNode parentNode = target.ParentNode;
                            // target.ParentNode is the ResultDag element itself, so this removes
                            // the whole ResultDag entry from its ResultsDag parent.
                            dag.ParentNode.RemoveChild(parentNode);
                        }
                    }
                }
            }

            // Same sequence as the Pesq loop above, but keyed on PolqaAverageResult.
            nodes = doc.SelectNodes("//PolqaAverage/ResultsCollection");
            foreach (XmlElement e in nodes)
            {
                // To create the correct ActiveResult we need to save the guid for the correct result
                string activeGuid = string.Empty;
                string smoothedTimeDomainGuid = string.Empty;
                XmlNode resultsListElements = e.SelectSingleNode("ResultsListElements");
                for (int i = 0; i < resultsListElements.ChildNodes.Count; i++)
                {
                    if (resultsListElements.ChildNodes[i].Name.Equals("PolqaAverageResult"))
                        activeGuid = resultsListElements.ChildNodes[i].Attributes["GUID"].Value;

                    if (resultsListElements.ChildNodes[i].Name.Equals("SmoothedTimeDomainResult"))
                        smoothedTimeDomainGuid = resultsListElements.ChildNodes[i].Attributes["GUID"].Value;
                }

                // Save active guid
                XmlNode activeResultGuid = e.SelectSingleNode("ActiveResultGuid");
                if (activeResultGuid.InnerText == smoothedTimeDomainGuid)
                    activeResultGuid.InnerText = activeGuid;

                // Once the ActiveResult is correctly set, remove the SmoothedTimeDomain from the resultcollection
                XmlElement resultsListElementsNode = (XmlElement)e.SelectSingleNode("ResultsListElements");
                XmlNode smoothedTimeDomainResult = resultsListElementsNode.SelectSingleNode("SmoothedTimeDomainResult");
                if (smoothedTimeDomainResult != null)
                {
                    resultsListElementsNode.RemoveChild(smoothedTimeDomainResult);

                    // And delete the dag entry where the target is the GUID of the smoothedDataModel
                    foreach (XmlElement dag in e.SelectNodes("ResultsDag/ResultDag"))
                    {
                        XmlNode target = dag.SelectSingleNode("Target");
                        if (target.InnerText == smoothedTimeDomainGuid)
                        {
                            XmlNode parentNode = target.ParentNode;
                            dag.ParentNode.RemoveChild(parentNode);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Derives three cursor settings from the IsSecondary attribute that the 532 step's
        /// AddSecondaryParams puts on result nodes. Every Graph's parent element must carry that
        /// attribute, or the attribute lookup yields null.
        /// </summary>
        private static void ConvertFrom546to547(XmlDocument doc)
        {
            XmlNodeList nodes = doc.SelectNodes("//Graph");
            foreach (XmlElement e in nodes)
            {
                // IsRightAxis resides on the Axis, IsPrimary and CursorActive on the cursor themselves 
                // and we need to parse the IsSecondary Attribute, setting IsRightAxis, IsPrimary, and CursorActive
                string isSecondary = e.ParentNode.Attributes["IsSecondary"].Value;
                XmlNodeList cursors = e.SelectNodes("GraphCursor");
                foreach (XmlElement cursorElement in cursors)
                {
                    // Only the cursor named exactly GraphCursor_1 is compared, with an ordinal,
                    // case-sensitive match, and it becomes the primary cursor. All other cursors
                    // get IsPrimary false.
                    bool isCursor1 = string.Compare(cursorElement.Attributes["Name"].Value, "GraphCursor_1", StringComparison.Ordinal) == 0;
                    bool isSecondaryKey = XmlProtectedDocument.ParseBool(isSecondary);
                    // Example: a parent with IsSecondary "true" gives every cursor IsRightAxis
                    // "true" and CursorActive false. A primary result (IsSecondary "false") gives
                    // IsRightAxis "false" and CursorActive true.
                    cursorElement.SetAttribute("IsRightAxis", isSecondary);
                    cursorElement.SetAttribute("IsPrimary", isCursor1.BoolToXmlString());
                    cursorElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "CursorActive", (!isSecondaryKey).BoolToXmlString()));
                }
            }
        }
        private static void ConvertFrom545To546(XmlDocument doc)
        {
            // Add the calibrator frequency to the AcousticRefs parent
            string nanString = double.NaN.ToXmlString();
            // Each AcousticRefsArray gets a calibrator frequency of NaN, stored through the double
            // XML formatter, and a fixed tolerance of "10.0", both appended at the end.
            XmlNodeList nodes = doc.SelectNodes("//AcousticRefsArray");
            foreach (XmlElement e in nodes)
            {
                e.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "CalibratorFrequency", nanString));
                e.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "CalibratorFrequencyTolerance", "10.0"));
            }
        }
        /// <summary>
        /// Deletes every ModulatedNoise element with its subtree, including the
        /// ModulatedNoiseSettings that the 536 and 537 steps built inside it.
        /// </summary>
        private static void ConvertFrom544To545(XmlDocument doc)
        {
            // Remove obsolete ModulatedNoise element
            XmlNodeList nodes = doc.SelectNodes("//ModulatedNoise");
            foreach (XmlElement e in nodes)
            {
                // Removing each element through its own parent works at any depth that the "//"
                // query matched.
                e.ParentNode.RemoveChild(e);
            }
        }

        /// <summary>
        /// A NotSet FailureCondition is placed immediately after each InterpolationOn, as a sibling
        /// under the same parent.
        /// </summary>
        private static void ConvertFrom543To544(XmlDocument doc)
        {
            XmlNodeList nodes = doc.SelectNodes("//InterpolationOn");
            foreach (XmlElement e in nodes)
            {
                e.ParentNode.InsertAfter(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "FailureCondition", FailureConditionType.NotSet.EnumToXmlString()),
                    e);
            }
        }

        /// <summary>
        /// Each data channel collection gets an empty ChannelWarnings child appended as its last
        /// child.
        /// </summary>
        private static void ConvertFrom542To543(XmlDocument doc)
        {
            XmlNodeList nodeChannelCollections = doc.SelectNodes("//OmDataChannelCollection");

            foreach (XmlElement e in nodeChannelCollections)
            {
                e.AppendChild(doc.CreateElement("ChannelWarnings"));
            }
        }

        private static void ConvertFrom541To542(XmlDocument doc)
        {
            // Wraps DelayTime in each ScopeFft with UseDelayTime (true) just before it and
            // DelayFrames ("0") just after it.
            XmlNodeList nodes = doc.SelectNodes("//ScopeFft");
            foreach (XmlElement element in nodes)
            {
                // If DelayTime is missing, node is null: InsertBefore then appends UseDelayTime at
                // the end and InsertAfter puts DelayFrames at the start.
                XmlNode node = element.SelectSingleNode("DelayTime");
                element.InsertBefore(SchemaTransformerHelper.MakeSimpleElement(doc, "UseDelayTime", true.ToXmlString()), node);
                element.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "DelayFrames", "0"), node);
            }
        }
        /// <summary>
        /// Replaces the boolean AppendToExistingReportFile with the enum element
        /// UpdateReportBehavior at the same position.
        /// </summary>
        private static void ConvertFrom540To541(XmlDocument doc)
        {
            XmlNodeList nodes = doc.SelectNodes("//ReportInfo/AppendToExistingReportFile");
            foreach (XmlElement elem in nodes)
            {
                // convert AppendToExistingReportFile (a bool) to UpdateReportBehavior (an enum)
                string updateReportBehavior = elem.InnerText.ParseBool() ? "Append" : "MakeNew";
                elem.ParentNode.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "UpdateReportBehavior", updateReportBehavior), elem);
            }

            // remove AppendToExistingReportFile - replaced with UpdateReportBehavior
            SchemaTransformerHelper.DeleteNodes(doc, "//ReportInfo/AppendToExistingReportFile");
        }
        /// <summary>
        /// Appends software N/CTS defaults to each HdmiOutput, with the override turned off and the
        /// N and CTS values as fixed strings.
        /// </summary>
        private static void ConvertFrom539To540(XmlDocument doc)
        {
            XmlNodeList nodes = doc.SelectNodes("//HdmiOutput");
            foreach (XmlElement element in nodes)
            {
                element.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "UseSwNCts", false.ToXmlString()));
                element.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SwNVal", "6144"));
                element.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SwCtsVal", "74250"));
            }
        }
        /// <summary>
        /// Splits one GraphLimits element that holds both limits into two sibling GraphLimits
        /// elements, named Upper and Lower, each with Data, EnableLimit and IsDataDigital. It also
        /// lifts TrackFirstChannel out into a TrackFirstLimitChannel element that comes just before
        /// them.
        /// </summary>
        private static void ConvertFrom538To539(XmlDocument doc)
        {
            XmlNodeList graphLimitsNodes = doc.SelectNodes("//GraphLimits");
            foreach (XmlElement gl in graphLimitsNodes)
            {
                // This doesn't change the 'Upper Limit' block

                // Move TrackFirstChannel data out of the (to be) 'Upper' node and into 'TrackFirstLimitChannel'
                XmlNode trackFirstChannel = gl.SelectSingleNode("TrackFirstChannel");
                XmlElement newElement = SchemaTransformerHelper.MakeSimpleElement(doc, "TrackFirstLimitChannel", trackFirstChannel.InnerText);
                gl.ParentNode.InsertBefore(newElement, gl);
                gl.RemoveChild(trackFirstChannel);

                // Create new 'Lower Limit' block
                XmlElement newChild = SchemaTransformerHelper.MakeNamedElement(doc, "GraphLimits", "Lower");
                // RemoveAt detaches the Lower child from gl so it can be re-parented under the new
                // element, and the rename happens after the move.
                XmlNode node = SchemaTransformerHelper.RemoveAt(gl, "Lower");
                newChild.AppendChild(node);
                SchemaTransformerHelper.RenameNode(node, "Data", false);
                node = SchemaTransformerHelper.RemoveAt(gl, "EnableLowerLimit");
                newChild.AppendChild(node);
                SchemaTransformerHelper.RenameNode(node, "EnableLimit", false);
                XmlNode node3 = gl.SelectSingleNode("IsDataDigital");
                // IsDataDigital is copied rather than moved, because the Upper block keeps its own
                // original.
                newChild.AppendChild(SchemaTransformerHelper.CopyElement(node3));
                // Resulting sibling order: TrackFirstLimitChannel, GraphLimits Upper (the original
                // element), GraphLimits Lower.
                gl.ParentNode.InsertAfter(newChild, gl);

                // Finish changing 'Upper Limit' block
                SchemaTransformerHelper.RenameNode(gl.SelectSingleNode("Upper"), "Data", false);
                SchemaTransformerHelper.RenameNode(gl.SelectSingleNode("EnableUpperLimit"), "EnableLimit", false);
                gl.SetAttribute("Name", "Upper");
            }
        }
        /// <summary>
        /// Overwrites the display unit with "Seconds" in every ModulatedNoiseSettings, including
        /// those that the 536 step had just created with "Timespan".
        /// </summary>
        private static void ConvertFrom537To538(XmlDocument doc)
        {
            XmlNodeList nodes = doc.SelectNodes("//ModulatedNoiseSettings");
            foreach (XmlElement e in nodes)
            {
                e.SelectSingleNode("AcquisitionTimeDisplayUnit").InnerText = "Seconds";
            }
        }
        /// <summary>
        /// Gives each ModulatedNoise a settings block with a Timespan display unit and an
        /// acquisition time of 5.0, appended as its last child.
        /// </summary>
        private static void ConvertFrom536To537(XmlDocument doc)
        {
            XmlNodeList nodes = doc.SelectNodes("//ModulatedNoise");
            foreach (XmlElement e in nodes)
            {
                XmlElement settingElement = SchemaTransformerHelper.MakeNamedElement(doc, "ModulatedNoiseSettings", "ModulatedNoiseSettings");
                settingElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AcquisitionTimeDisplayUnit", "Timespan"));
                settingElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AcquisitionTime", 5.0.DoubleToXmlString()));
                e.AppendChild(settingElement);
            }

        }
        /// <summary>
        /// This step makes no change to the document.
        /// </summary>
        private static void ConvertFrom535To536(XmlDocument doc)
        {
        }

        /// <summary>
        /// Order matters here: the time recorder settings must be built first, because the
        /// recorders' RecordFileSettings are inserted after the TimeRecorderSettings element. A
        /// null anchor makes the Multitone, Pesq and Polqa measurements append RecordFileSettings
        /// at the end instead.
        /// </summary>
        private static void ConvertFrom534To535(XmlDocument doc)
        {
            ConvertTimeRecorderSettings(doc, "MeasurementRecorder");
            ConvertRecordFileSettings(doc, "MeasurementRecorder", "TimeRecorderSettings");
            ConvertTimeRecorderSettings(doc, "NoiseRecorder");
            ConvertRecordFileSettings(doc, "NoiseRecorder", "TimeRecorderSettings");

            ConvertRecordFileSettings(doc, "Multitone", null);
            ConvertRecordFileSettings(doc, "Pesq", null);
            ConvertRecordFileSettings(doc, "Polqa", null);
        }

        /// <summary>
        /// Moves SweepTimeDisplayUnit, SweepTime and ReadingRate out of each measurement element
        /// into a new TimeRecorderSettings wrapper. AppendChild of a node already in the tree
        /// detaches it from its old place first.
        /// </summary>
        private static void ConvertTimeRecorderSettings(XmlDocument doc, string measurementName)
        {
            // "//" + name matches elements with exactly that name at any depth. Different names
            // such as NoiseRecorder are matched separately.
            XmlNodeList nodes = doc.SelectNodes("//" + measurementName);
            foreach (XmlElement e in nodes)
            {
                // Create new record file settings element and populate
                XmlElement recordingSettings = SchemaTransformerHelper.MakeNamedElement(doc, "TimeRecorderSettings",
                    "TimeRecorderSettings");
                recordingSettings.AppendChild(e.SelectSingleNode("SweepTimeDisplayUnit"));
                recordingSettings.AppendChild(e.SelectSingleNode("SweepTime"));
                recordingSettings.AppendChild(e.SelectSingleNode("ReadingRate"));

                // insert the new node
                e.InsertAfter(recordingSettings, e.SelectSingleNode("HighpassFilterFreq"));
            }
        }

        /// <summary>
        /// Moves the six recording-file children of each matching measurement into a
        /// RecordFileSettings wrapper. Each of these children except OutputFileBitDepth must be
        /// present, because AppendChild is given the lookup result directly.
        /// </summary>
        private static void ConvertRecordFileSettings(XmlDocument doc, string measurementName, string insertAfterName)
        {
            XmlNodeList nodes = doc.SelectNodes("//" + measurementName);
            foreach (XmlElement e in nodes)
            {
                // Create new record file settings element and populate
                XmlElement recordingSettings = SchemaTransformerHelper.MakeNamedElement(doc, "RecordFileSettings", "RecordFileSettings");
                recordingSettings.AppendChild(e.SelectSingleNode("RecordToFile"));
                recordingSettings.AppendChild(e.SelectSingleNode("RecordingFolderName"));
                recordingSettings.AppendChild(e.SelectSingleNode("RecordingFileName"));
                recordingSettings.AppendChild(e.SelectSingleNode("AudioTypeToRecord"));
                // OutputFileBitDepth is the one optional child: when it is absent, a new element
                // with value BitDepth16 takes its place, so every wrapper ends up with the same
                // six children.
                XmlNode bitDepth = e.SelectSingleNode("OutputFileBitDepth") ?? // in 270, it doesn't exist on multitone
                                   SchemaTransformerHelper.MakeSimpleElement(doc, "OutputFileBitDepth", "BitDepth16");
                recordingSettings.AppendChild(bitDepth);
                recordingSettings.AppendChild(e.SelectSingleNode("ReplaceRecordedFile"));

                // insert the new node
                if (string.IsNullOrEmpty(insertAfterName))
                {
                    e.AppendChild(recordingSettings);
                }
                else
                {
                    e.InsertAfter(recordingSettings, e.SelectSingleNode(insertAfterName));
                }
            }
        }

        /// <summary>
        /// Both Polqa and PolqaAverage end up with AnalysisModeActive set to true, followed by
        /// AnalysisMode Narrowband, placed right after ExtendAcquisition.
        /// </summary>
        private void ConvertFrom533To534(XmlDocument doc)
        {
            // For AveragingModesettings for wideband and narrowband,
            // the BT.1387 settings has to be removed form the Polqa and PolqaAverage Measurement.
            SchemaTransformerHelper.DeleteNodes(doc, "//PolqaAverage/AnalysisMode");
            // PolqaAverage's existing pair is deleted here and rebuilt below so that it does not
            // appear twice. The Polqa pair was already removed in the 528 step.
            SchemaTransformerHelper.DeleteNodes(doc, "//PolqaAverage/AnalysisModeActive");

            XmlNodeList nodes = doc.SelectNodes("//Polqa");
            foreach (XmlNode e in nodes)
            {
                XmlElement modeActive = SchemaTransformerHelper.MakeSimpleElement(doc, "AnalysisModeActive",
                    true.ToXmlString());
                e.InsertAfter(modeActive, e.SelectSingleNode("ExtendAcquisition"));

                XmlElement modeEnumeration = SchemaTransformerHelper.MakeSimpleElement(doc, "AnalysisMode",
                    "Narrowband");
                // Inserting after modeActive rather than after ExtendAcquisition keeps the order
                // ExtendAcquisition, AnalysisModeActive, AnalysisMode.
                e.InsertAfter(modeEnumeration, modeActive);
            }

            nodes = doc.SelectNodes("//PolqaAverage");
            foreach (XmlNode e in nodes)
            {
                XmlElement modeActive = SchemaTransformerHelper.MakeSimpleElement(doc, "AnalysisModeActive",
                    true.ToXmlString());
                e.InsertAfter(modeActive, e.SelectSingleNode("ExtendAcquisition"));

                XmlElement modeEnumeration = SchemaTransformerHelper.MakeSimpleElement(doc, "AnalysisMode",
                    "Narrowband");
                e.InsertAfter(modeEnumeration, modeActive);
            }
        }

        /// <summary>
        /// Combines several changes: signal path input mappings, ActiveResultGuid in place of
        /// CurrentIndex, secondary-result markers on results and monitors, and renamed Rub and Buzz
        /// results. Each SignalPathSetup must contain all six children read below.
        /// </summary>
        private void ConvertFrom532To533(XmlDocument doc)
        {
            // Add HpFactor to old "if available" projects
            XmlNodeList nodes = doc.SelectNodes("//AcousticResponse");
            foreach (XmlElement e in nodes)
            {
                XmlElement node = SchemaTransformerHelper.MakeSimpleElement(doc, "HpFactor", "20");
                e.InsertAfter(node, e.SelectSingleNode("Smoothing"));
            }

            nodes = doc.SelectNodes("//DistProdResult");
            foreach (XmlNode e in nodes)
            {
                SchemaTransformerHelper.DeleteNodes(e, "NumberOfGraphPoints");
            }

            // Verify/correct input channel types in SignalPath
            nodes = doc.SelectNodes("//SignalPathSetup");
            foreach (XmlElement e in nodes)
            {
                string balTerm = e.SelectSingleNode("AnalogBalInputTerm").InnerText;
                string unbalTerm = e.SelectSingleNode("AnalogUnbalInputTerm").InnerText;
                bool genMon = e.SelectSingleNode("GenMon").InnerText.ParseBool();
                string input = e.SelectSingleNode("InputConnector").InnerText;
                string output = e.SelectSingleNode("OutputConnector").InnerText;
                bool dcCoupled = e.SelectSingleNode("DcCoupled").InnerText.ParseBool(); // should exist at time of conversion

                // input is passed by ref because CreateAnalogInputChannelMappings may rewrite the
                // connector name. The new value is written back to InputConnector on the next
                // step.
                e.AppendChild(CreateAnalogInputChannelMappings(doc, output, ref input, genMon, balTerm, unbalTerm, dcCoupled));

                // set InputConnector						
                e.SelectSingleNode("InputConnector").InnerText = input;
            }

            // Delete settings only needed for 3.3 upgrade
            SchemaTransformerHelper.DeleteNodes(doc, "//SignalPathSetup/AnalogBalInputTerm");
            SchemaTransformerHelper.DeleteNodes(doc, "//SignalPathSetup/AnalogUnbalInputTerm");
            SchemaTransformerHelper.DeleteNodes(doc, "//SignalPathSetup/GenMon");

            SchemaTransformerHelper.DeleteNodes(doc, "//AcousticResponse/HpFactor");

            // Replaces the positional CurrentIndex with the GUID of the result at that position,
            // inserted where CurrentIndex stood.
            nodes = doc.SelectNodes("//ResultsCollection");
            foreach (XmlElement e in nodes)
            {
                XmlNode currentIdx = e.SelectSingleNode("CurrentIndex");
                int currentResult = currentIdx.InnerText.ParseInt();
                XmlNode smartResult = e.SelectSingleNode("ResultsListElements");
                // The XmlNodeList indexer returns null for an out-of-range index. Example:
                // CurrentIndex 5 with three results yields null, so ActiveResultGuid gets
                // CoreUtils.EMPTYGUID. CurrentIndex 1 yields the second result's GUID.
                XmlNode smartElement = smartResult.ChildNodes[currentResult];

                if (smartElement == null)
                {
                    e.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "ActiveResultGuid", CoreUtils.EMPTYGUID), currentIdx);
                }
                else
                {
                    string activeGuid = smartElement.Attributes["GUID"].Value;
                    e.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "ActiveResultGuid", activeGuid), currentIdx);
                }
                // CurrentIndex is removed only after the new element has been anchored to it.
                e.RemoveChild(currentIdx);

                for (int i = 0; i < smartResult.ChildNodes.Count; i++)
                {
                    // Every result is marked as a primary result (IsSecondary false, empty
                    // SecondaryResult). The 546 step later relies on this attribute.
                    AddSecondaryParams(doc, smartResult.ChildNodes[i], string.Empty, false);

                    string ementName = smartResult.ChildNodes[i].Attributes["Name"].Value;
                    if (ementName == "RubAndBuzzCrestFactor" || ementName == "RubAndBuzzPeakRatio")
                    {
                        XmlNode node = smartResult.ChildNodes[i];
                        // RenameNode's return value is used for the append, so HpFactor 25 goes
                        // onto the renamed RubAndBuzzResult element. Its Name attribute still
                        // tells crest factor from peak ratio.
                        node = SchemaTransformerHelper.RenameNode(node, "RubAndBuzzResult", false);

                        XmlElement newNode = SchemaTransformerHelper.MakeSimpleElement(doc, "HpFactor", 25.IntToXmlString());
                        node.AppendChild(newNode);
                    }
                }
            }

            // The four paths are combined into one query, so monitor meters and data result
            // configs get the same primary-result markers as the results above.
            nodes = doc.SelectNodes(
                SchemaTransformerHelper.BuildOrQuery("//FreqDomainMonitor/Meter", "//FreqDomainMonitor/DataResultConfig",
                    "//TimeDomainMonitor/Meter", "//TimeDomainMonitor/DataResultConfig"));
            foreach (XmlElement e in nodes)
            {
                AddSecondaryParams(doc, e, string.Empty, false);
            }
        }

        /// <summary>
        /// Marks a result node with an IsSecondary attribute and adds a SecondaryResult child
        /// holding secondaryguid as text. In this document both callers pass an empty GUID and
        /// false.
        /// </summary>
        private static void AddSecondaryParams(XmlDocument doc, XmlNode resultNode, string secondaryguid, bool issecondary)
        {
            XmlElement secondary = SchemaTransformerHelper.MakeSimpleElement(doc, "SecondaryResult", secondaryguid);

            XmlAttribute attIsSecondary = doc.CreateAttribute("IsSecondary");
            attIsSecondary.Value = issecondary.BoolToXmlString();
            resultNode.Attributes.Append(attIsSecondary);

            XmlNode graph = resultNode.SelectSingleNode("Graph");
            // SecondaryResult goes right after the node's Graph child. Without a Graph, the null
            // anchor makes InsertAfter put it first.
            resultNode.InsertAfter(secondary, graph);
        }

        /// <summary>
        /// Appends level and tolerance defaults to every AcousticRefs element, with the tolerance
        /// expressed in the DynamicRangeDb unit.
        /// </summary>
        private static void ConvertFrom531To532(XmlDocument doc)
        {
            XmlNodeList nodes = doc.SelectNodes("//AcousticRefs");
            foreach (XmlElement e in nodes)
            {
                e.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "NominalLevel", "0.01"));
                e.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ToleranceDisplayUnit", "DynamicRangeDb"));
                e.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Tolerance", "1.0"));
            }
        }


        /// <summary>
        /// porting 530 -> 531 changes
        /// </summary>
        private static void ConvertFrom530To531(XmlDocument doc)
        {
            // Each PromptStep gains two dB SPL flags, both off, with channel 0 appended at its
            // end.
            XmlNodeList nodes = doc.SelectNodes("//PromptStep");
            foreach (XmlElement e in nodes)
            {
                e.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SetDbSplA", false.ToXmlString()));
                e.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ChannelForDbSplA", "0"));
                e.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SetDbSplB", false.ToXmlString()));
                e.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ChannelForDbSplB", "0"));
            }
        }

        /// <summary>
        /// Porting 529 -> 530 changes
        /// </summary>
        private static void ConvertFrom529To530(XmlDocument doc)
        {
            // Convert FailureBehavior -> AutoRetryFailureBehavior and add settings for AutoRetryMaxAttempts
            XmlNodeList nodes = doc.SelectNodes("//FailureBehavior");
            // After each FailureBehavior, the new elements end up in this order: FailureBehavior,
            // AutoRetryFailureBehavior (ContinueSequence), AutoRetryMaxAttempts (1). The original
            // element is kept.
            foreach (XmlNode e in nodes)
            {
                XmlElement autoRetryFailureBehavior =
                    SchemaTransformerHelper.MakeSimpleElement(doc, "AutoRetryFailureBehavior",
                        "ContinueSequence");
                e.ParentNode.InsertAfter(autoRetryFailureBehavior, e);

                XmlElement autoRetryMaxAttempts =
                    SchemaTransformerHelper.MakeSimpleElement(doc, "AutoRetryMaxAttempts", "1");
                // The anchor is the element inserted just before it, so the two new elements keep
                // their relative order.
                e.ParentNode.InsertAfter(autoRetryMaxAttempts, autoRetryFailureBehavior);
            }
        }

        private static void ConvertFrom528To529(XmlDocument doc)
        {
            // For Polqa AveragingModesettings for wideband and narrowband,
            // the BT.1387 settings has to be removed form the Polqa and PolqaAverage Measurement.
            SchemaTransformerHelper.DeleteNodes(doc, "//Polqa/AnalysisMode");
            SchemaTransformerHelper.DeleteNodes(doc, "//Polqa/AnalysisModeActive");

            // Move AnalysisMode and AnalysisModeActive behind AnalysisMode
            // this is necessary because in-order deserialize does not handle
            // whitespace defaults after PolqaAverage
            // so whitespace defaults were getting assigned to AnalysisMode

            XmlNodeList nodeCollection = doc.SelectNodes("//PolqaAverage/AnalysisModeActive");
            // Appending a node to its own parent moves it to the end. After both loops,
            // PolqaAverage ends with AnalysisModeActive followed by AnalysisMode.
            foreach (XmlNode node in nodeCollection)
            {
                node.ParentNode.AppendChild(node);
            }

            nodeCollection = doc.SelectNodes("//PolqaAverage/AnalysisMode");
            foreach (XmlNode node in nodeCollection)
            {
                node.ParentNode.AppendChild(node);
            }

        }

        /// <summary>
        /// build analog InputSettingList
        /// </summary>
        private static XmlElement CreateAnalogInputChannelMappings(XmlDocument doc, string output, ref string input,
            bool genMon, string balTerm, string unbalTerm, bool dcCoupled)
        {
            // Builds one mapping element with 16 identical channel entries and a TrackFirst flag.
            // The connector type and termination come from the old single-connector settings, and
            // the input connector name is rewritten through the ref parameter.
            XmlElement settings = SchemaTransformerHelper.MakeNamedElement(doc, "AnalogInputChannelMappings",
                "AnalogInputChannelMappings");

            string connectorType = "Unbalanced";
            string termination = "InputTermination_Unbal_100k";

            // With generator monitoring on, an analog output becomes input Analog with connector
            // Loopback. Any other output becomes input Loopback with connector Unbalanced. The
            // termination follows the output: balTerm for AnalogBalanced and unbalTerm for
            // everything else.
            if (genMon)
            {
                if (output == "AnalogBalanced" || output == "AnalogUnbalanced")
                {
                    input = "Analog";
                    connectorType = "Loopback";
                }
                else
                {
                    input = "Loopback";
                }

                if (output == "AnalogBalanced")
                {
                    termination = balTerm;
                }
                else
                {
                    termination = unbalTerm;
                }
            }
            else
            {
                // Without monitoring, only the two analog input names are rewritten. Any other
                // input name keeps the Unbalanced, InputTermination_Unbal_100k defaults.
                if (input == "AnalogBalanced")
                {
                    input = "Analog";
                    connectorType = "Balanced";
                    termination = balTerm;
                }
                else if (input == "AnalogUnbalanced")
                {
                    input = "Analog";
                    termination = unbalTerm;
                }
            }

            // Renames the two legacy termination names to their balanced or unbalanced forms.
            // Example: genMon false, input AnalogBalanced, balTerm InputTermination_200k gives
            // input Analog, connector Balanced, termination InputTermination_Bal_200k.
            if (termination == "InputTermination_200k")
            {
                termination = "InputTermination_Bal_200k";
            }
            else if (termination == "InputTermination_100k")
            {
                termination = "InputTermination_Unbal_100k";
            }

            // Channels are named _0_ through _15_, and every channel gets the same connector,
            // termination and DC coupling.
            for (int idx = 0; idx < 16; idx++)
            {
                XmlElement channel = SchemaTransformerHelper.MakeNamedElement(doc, "AnalogInputChannelSettings",
                    string.Format("_{0}_", idx));
                channel.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ConnectorType", connectorType));
                channel.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Termination", termination));
                channel.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DcCoupled", dcCoupled.ToXmlString()));

                settings.AppendChild(channel);
            }

            // Assume that in projects prior to 3.3 the user wanted all channels matched, for the time being
            settings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TrackFirst", true.ToXmlString()));

            return settings;
        }

        /// <summary>
        /// Adds relative-gain defaults to prompt steps, puts HpFactor 20 right after Smoothing in
        /// each AcousticResponse, and strips NumberOfGraphPoints from distortion product results.
        /// </summary>
        private static void ConvertFrom526To527(XmlDocument doc)
        {
            XmlNodeList nodes = doc.SelectNodes("//PromptStep");
            foreach (XmlElement e in nodes)
            {
                e.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SetDbrG", false.ToXmlString()));
                e.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ChannelForDbrG", "0"));
            }
            //Acoustic Response
            nodes = doc.SelectNodes("//AcousticResponse");
            foreach (XmlElement e in nodes)
            {
                XmlElement node = SchemaTransformerHelper.MakeSimpleElement(doc, "HpFactor", "20");
                // If Smoothing is absent, the null anchor makes InsertAfter place HpFactor as the
                // first child.
                e.InsertAfter(node, e.SelectSingleNode("Smoothing"));
            }
            nodes = doc.SelectNodes("//DistProdResult");
            foreach (XmlNode e in nodes)
            {
                // The path is relative to each DistProdResult, so only its direct
                // NumberOfGraphPoints children are deleted.
                SchemaTransformerHelper.DeleteNodes(e, "NumberOfGraphPoints");
            }
        }
    }
}
