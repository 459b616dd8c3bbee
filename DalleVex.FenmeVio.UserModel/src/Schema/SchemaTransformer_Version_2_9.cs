/*
 * Upgrades a project's XML document one schema step at a time, editing the XmlDocument held by the
 * ProjectFileState in place. TransformVersion reads the document's major version and runs the one
 * conversion keyed to it, so crossing several versions takes one call per version. Most steps
 * select elements by XPath, then append, insert, move, rename or delete children through
 * SchemaTransformerHelper, filling new elements with default values. The step keyed 429 runs seven
 * conversions in a fixed order that share state: the first saves display channels in a static
 * dictionary and adds a TraceStyles element, and later steps of that pass read and replace both.
 * Small builder methods create the default elements these steps insert.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;

using DalleVex.API;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Core;
using DalleVex.Om;

namespace DalleVex.FenmeVio.UserModel.Schema
{
    /// <summary>
    /// Every conversion method here is static and changes only the document passed to it, apart
    /// from the static display-channel dictionary written and read during the 429 pass.
    /// </summary>
    class SchemaTransformer_Version_2_9 : SchemaTransformerBase
    {
        /// <summary>
        /// Maps a LevelAndDistortion result GUID to the text of its DisplayChannel element.
        /// ConvertFrom600To601 fills it and ConvertFrom605To606 reads it later in the same 429
        /// pass. Because the field is static, entries stay between calls and between documents, and
        /// a second write for the same GUID replaces the earlier value.
        /// </summary>
        private static readonly Dictionary<string, string> _levelAndDistortionDisplayChannels = new Dictionary<string, string>();
        /// <summary>
        /// Label suffixes indexed by the data index parsed from a graph channel name.
        /// ModifyGraphChannelsNode adds them only when one GraphChannels element holds more than 16
        /// channels, so data index 1 turns label Ch3 into Ch3(H2).
        /// </summary>
        private static readonly string[] distortionLabel = new string[] { "F", "H2", "H3" };

        /// <summary>
        /// Bounds of the major versions this transformer covers; the switch in TransformVersion has
        /// keys from 396 up to and including 442.
        /// </summary>
        public override int MinVer { get { return 396; } }
        public override int MaxVer { get { return 442; } }
        /// <summary>
        /// Runs only the case that matches state.Version.Major, so one call advances the document
        /// by one step. Keys 403, 405, 411 and 419 have no case and fall to default, leaving the
        /// document unchanged. For keys 406, 407 and 408 the called method's name is one version
        /// lower than the key, and key 426 runs ConvertFrom427To427.
        /// </summary>
        public override void TransformVersion(ProjectFileState state, IList<int> alreadyConverted, OmManager.ProjectConversionLogMessageHandler transformWarningDel)
        {
            XmlDocument doc = state.XmlDoc;
            switch (state.Version.Major)
            {
                ////////////////////////////////////////
                // 396 to 397
                case (396): ConvertFrom396To397(doc); break;
                // Key 397 adds the Selectivity setting to each MeasurementRecorder.
                case (397): ConvertFrom397To398(doc); break;
                ////////////////////////////////////////
                // 398 to 399
                case (398): ConvertFrom398To399(doc); break;
                ////////////////////////////////////////
                // 399 to 400
                case (399): ConvertFrom399To400(doc); break;
                ////////////////////////////////////////
                // 400 to 401
                case (400): ConvertFrom400To401(doc); break;
                ////////////////////////////////////////
                // 401 to 402
                case (401): ConvertFrom401To402(doc); break;
                ////////////////////////////////////////
                // 402 to 403
                case (402): ConvertFrom402To403(doc); break;
                ////////////////////////////////////////
                // 404 to 405
                case (404): ConvertFrom404To405(doc); break;
                ////////////////////////////////////////
                // 406 to 407
                case (406): ConvertFrom405To406(doc); break;
                ////////////////////////////////////////
                // 407 to 408
                case (407): ConvertFrom406To407(doc); break;
                ////////////////////////////////////////
                // 408 to 409
                case (408): ConvertFrom407To408(doc); break;
                ////////////////////////////////////////
                // 409 to 410
                case (409): ConvertFrom409To410(doc); break;
                ////////////////////////////////////////
                // 410 to 411
                case (410): ConvertFrom410To411(doc); break;
                ////////////////////////////////////////
                // 412 to 414
                case (412): ConvertFrom412To413(doc); break;
                // Key 413 deletes the Repeat elements that sit directly under Measurement
                // elements.
                case (413): ConvertFrom413To414(doc); break;
                ////////////////////////////////////////
                // 414 to 415
                case (414): ConvertFrom414To415(doc); break;
                ////////////////////////////////////////
                // 415 to 416
                case (415): ConvertFrom415To416(doc); break;
                ////////////////////////////////////////
                // 416 to 417
                case (416): ConvertFrom416To417(doc); break;
                ////////////////////////////////////////
                // 417 to 418
                case (417): ConvertFrom417To418(doc); break;
                ////////////////////////////////////////
                // 418 to 419
                case (418): ConvertFrom418To419(doc); break;
                ////////////////////////////////////////
                // 420 to 421
                case (420): ConvertFrom420To421(doc); break;
                ////////////////////////////////////////
                // 421 to 422
                case (421): ConvertFrom421To422(doc); break;
                ////////////////////////////////////////
                // 422 to 423
                case (422): ConvertFrom422To423(doc); break;
                ////////////////////////////////////////
                // 423 to 424
                case (423): ConvertFrom423To424(doc); break;
                ////////////////////////////////////////
                // 424 to 425
                case (424): ConvertFrom424To425(doc); break;
                ////////////////////////////////////////
                // 425 to 426
                case (425): ConvertFrom425To426(doc); break;
                ////////////////////////////////////////
                // 427 to 428
                case (426): ConvertFrom427To427(doc); break;
                // Key 427 replaces an Unknown sweep signal with a default. It runs after key 426,
                // which reads and then deletes the AutoExternalModeChannelOfInterest flags that
                // key 407 inserted.
                case (427): ConvertFrom427To428(doc); break;
                ////////////////////////////////////////
                // 428 to 429
                case (428): SchemaTransformerHelper.DeleteNodes(doc, new string[] { @"//ExportResultDataStep/Format" } ); break;
                ////////////////////////////////////////
                // V10 merges
                case (429):
                    // The order of these seven calls matters. ConvertFrom600To601 stores display
                    // channels that ConvertFrom605To606 reads, and it appends the TraceStyles
                    // element that ConvertFrom606To607 replaces. ConvertFrom604To605 deletes the
                    // CustomDataConfig nodes that ConvertFrom602To603 inserts in the same pass.
                    ConvertFrom600To601(doc);
                    ConvertFrom601To602(doc);
                    ConvertFrom602To603(doc);
                    ConvertFrom603To604(doc);
                    ConvertFrom604To605(doc);
                    ConvertFrom605To606(doc);
                    ConvertFrom606To607(doc);
                    break;
                ////////////////////////////////////////
                // v8.1.3 to v8.2 purity fixes
                case (430): ConvertFrom430To431(doc); break;
                // Key 431 turns boolean shell-step waits into enum text. Key 430 collapses the
                // SelectedTraces lists written by the 429 pass into one index.
                case (431): ConvertFrom431To432(doc); break;
                ////////////////////////////////////////
                // v8.2.3 to v8.3 -> sequencer
                case (432): ConvertFrom432To433(doc); break;
                // Keys 433 to 442 each add or rename a small group of sequencer, crosstalk, graph
                // or display settings. Key 442 renumbers graph channel names.
                case (433): ConvertFrom433To434(doc); break;
                case (434): ConvertFrom434To435(doc); break;
                case (435): ConvertFrom435To436(doc); break;
                case (436): ConvertFrom436To437(doc); break;
                case (437): ConvertFrom437To438(doc); break;
                case (438): ConvertFrom438To439(doc); break;
                case (439): ConvertFrom439To440(doc); break;
                case (440): ConvertFrom440To441(doc); break;
                case (441): ConvertFrom441To442(doc); break;
                case (442): ConvertFrom442To443(doc); break;
                default: break;
            }
        }
        /// <summary>
        /// Appends a graph id to each GraphChannel Name, giving the name one more underscore part.
        /// Within one Channels element, consecutive channels whose first two parts match share an
        /// id, and each change of those parts raises the id by one. Names 0_1_0, 0_1_1 and 0_2_0
        /// get ids 0, 0 and 1 and become 0_1_0_0, 0_1_1_0 and 0_2_0_1, taking the id text from
        /// IntToXmlString.
        /// </summary>
        private static void ConvertFrom442To443(XmlDocument doc)
        {
            foreach (XmlElement graphChannels in doc.SelectNodes("//GraphChannels/Channels"))
            {
                // The counter and the remembered prefix restart for each Channels element, so ids
                // count from 0 within each graph's channel list.
                int curGraphId = -1;
                string lastNamePrefix = string.Empty;

                foreach (XmlElement graphChannel in graphChannels.SelectNodes("GraphChannel"))
                {
                    string graphChannelName = graphChannel.GetAttribute("Name");
                    // GraphChannel names are in the form of "0_1_2"
                    string[] strVals = graphChannelName.Split('_');
                    // The name needs at least two underscore-separated parts. The first two parts
                    // are joined with no separator to form the comparison key, so "0_1_2" gives
                    // the key "01".
                    string curNamePrefix = strVals[0] + strVals[1];
                    // The counter starts at -1, so the first channel, seen while the remembered
                    // prefix is still empty, always raises it to 0.
                    if (string.IsNullOrEmpty(lastNamePrefix) || lastNamePrefix != curNamePrefix)
                    {
                        // increment curGraphId if lastNamePrefix has changed or is empty
                        lastNamePrefix = curNamePrefix;
                        ++curGraphId;
                    }
                    graphChannelName = string.Format("{0}_{1}", graphChannelName, XmlProtectedDocument.IntToXmlString(curGraphId));
                    graphChannel.SetAttribute("Name", graphChannelName);
                }
            }
        }
        private static void ConvertFrom441To442(XmlDocument doc)
        {
            // Only the two listed texts are renamed. Any other value, such as the HighSpeed
            // default written by ConvertFrom404To405, stays as it is.
            foreach (XmlElement chirpCrosstalkType in doc.SelectNodes("//ChirpCrosstalkType"))
            {
                // rename enum elements
                switch (chirpCrosstalkType.InnerText)
                {
                    case "HighAccuracyOneChannel":
                        chirpCrosstalkType.InnerText = "HighAccuracyOneChannelDriven";
                        break;
                    case "HighAccuracyAllButOneChannel":
                        chirpCrosstalkType.InnerText = "HighAccuracyOneChannelUndriven";
                        break;
                }
            }
        }
        private static void ConvertFrom440To441(XmlDocument doc)
        {
            // Each Graph gets LegendWidth 100 as its last child, after the ExpandLegend element
            // added by ConvertFrom432To433.
            foreach (XmlElement graph in doc.SelectNodes("//Graph"))
            {
                graph.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "LegendWidth", XmlProtectedDocument.IntToXmlString(100)));
            }
        }
        private static void ConvertFrom439To440(XmlDocument doc)
        {
            // Only FixedRateDisplayUnit elements directly under SerialTxVars change.
            // ConvertFrom417To418 earlier set every FixedRateDisplayUnit to HertzOnly, so this
            // step gives serial transmit settings their own value.
            foreach (XmlElement serTxVariation in doc.SelectNodes("//SerialTxVars/FixedRateDisplayUnit"))
            {
                serTxVariation.InnerText = "HertzOnlyForSampleRates";
            }
        }
        private static void ConvertFrom438To439(XmlDocument doc)
        {
            // Selects only CrosstalkVsFrequency DataResultConfig results inside
            // CrosstalkFrequencySweepOneChannelDriven. That element name comes from
            // ConvertFrom437To438 for the OneToOne mode, so this step depends on that rename
            // having run first.
            foreach (XmlElement crosstalkMeasurement in doc.SelectNodes("//CrosstalkFrequencySweepOneChannelDriven/ResultsCollection/ResultsListElements/DataResultConfig[@Name='CrosstalkVsFrequency']"))
            {
                // SourceCh is appended with channel 0 before the element is renamed to
                // CrossTalkOne, so the renamed result carries the new child.
                crosstalkMeasurement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SourceCh", "0"));
                SchemaTransformerHelper.RenameNode(crosstalkMeasurement, "CrossTalkOne", false);
            }
        }
        private static void ConvertFrom437To438(XmlDocument doc)
        {
            foreach (XmlElement crosstalkMeasurement in doc.SelectNodes("//CrosstalkFrequencySweep"))
            {
                // Each CrosstalkFrequencySweep must have a Mode child, because its InnerText is
                // read without a null check.
                XmlNode modeNode = crosstalkMeasurement.SelectSingleNode("Mode");
                string mode = modeNode.InnerText;
                // The removed Mode node keeps its text after detaching, so the switch below can
                // still read it. AllToOne, OneToOne and Custom each pick a new tag. Any other mode
                // leaves the tag unchanged, but the Mode child is removed anyway.
                crosstalkMeasurement.RemoveChild(modeNode);
                switch (modeNode.InnerText)
                {
                    case "AllToOne":
                        SchemaTransformerHelper.RenameNode(crosstalkMeasurement, "CrosstalkFrequencySweepOneChannelUndriven", true);
                        break;
                    case "OneToOne":
                        SchemaTransformerHelper.RenameNode(crosstalkMeasurement, "CrosstalkFrequencySweepOneChannelDriven", true);
                        break;
                    case "Custom":
                        SchemaTransformerHelper.RenameNode(crosstalkMeasurement, "CrosstalkFrequencySweepCustom", true);
                        break;
                }
            }
        }
        private static void ConvertFrom436To437(XmlDocument doc)
        {
            // The flag is appended only to the first Fenmevio element in document order. The
            // document must have one, since SelectSingleNode gives null otherwise.
            doc.SelectSingleNode("//Fenmevio").AppendChild(
                SchemaTransformerHelper.MakeSimpleElement(doc, "ShowMeasuredTime", XmlProtectedDocument.BoolToXmlString(false)));
        }
        private static void ConvertFrom435To436(XmlDocument doc)
        {
            // For both result kinds, the new Name comes from SubstituteObsoleteResultType applied
            // to the current Name. The XPath filters limit the change to results under Chirp
            // result collections that are still named Crosstalk or CrosstalkAllToOne.
            foreach (XmlElement result in doc.SelectNodes("//Chirp/ResultsCollection/ResultsListElements/CrossTalkOne[@Name='Crosstalk']"))
            {
                // Substitute old name with new name
                string newResultType = SchemaTransformerHelper.SubstituteObsoleteResultType(result.Attributes["Name"].Value);
                result.SetAttribute("Name", newResultType);
            }
            foreach (XmlElement result in doc.SelectNodes("//Chirp/ResultsCollection/ResultsListElements/DataResultConfig[@Name='CrosstalkAllToOne']"))
            {
                // Substitute old name with new name
                string newResultType = SchemaTransformerHelper.SubstituteObsoleteResultType(result.Attributes["Name"].Value);
                result.SetAttribute("Name", newResultType);
            }
            // These two loops change element tags rather than Name attributes, anywhere in the
            // document, and only where the Name attribute still equals the old tag.
            foreach (XmlNode crosstalkCustom in doc.SelectNodes("//CrosstalkAllToOne[@Name='CrosstalkAllToOne']"))
            {
                SchemaTransformerHelper.RenameNode(crosstalkCustom, "CrosstalkCustom", true);
            }
            foreach (XmlNode crosstalkOneChannelDriven in doc.SelectNodes("//Crosstalk[@Name='Crosstalk']"))
            {
                SchemaTransformerHelper.RenameNode(crosstalkOneChannelDriven, "CrosstalkOneChannelDriven", true);
            }
        }
        private static void ConvertFrom434To435(XmlDocument doc)
        {
            // Each Sequencer gets table appending switched off and an empty data file name, added
            // as its last two children.
            foreach (XmlElement seq in doc.SelectNodes("//Sequencer"))
            {
                seq.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AppendDataToTable", false.ToXmlString()));
                seq.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AppendDataFileName", string.Empty));
            }
        }

        /// <summary>
        /// Builds a disabled ShellStep with an empty command, arguments, working directory and
        /// expected response. Only WaitForExit varies, and it takes the caller's text as given.
        /// ConvertFrom433To434 passes WaitForExitIgnoreResponse, one of the two values
        /// ConvertFrom431To432 maps older booleans to.
        /// </summary>
        public static XmlElement MakeShellStepElement(XmlDocument doc, string waitForExit)
        {
            var shellStepElement = doc.CreateElement("ShellStep");
            shellStepElement.SetAttribute("Name", "ShellStep");
            shellStepElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Name", "Program"));
            shellStepElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Enabled", false.ToXmlString()));
            shellStepElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Command", string.Empty));
            shellStepElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Arguments", string.Empty));
            shellStepElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "WorkingDirectory", string.Empty));
            shellStepElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "WaitForExit", waitForExit));
            shellStepElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ExpectedResponse", string.Empty));

            return shellStepElement;
        }

        private static void ConvertFrom433To434(XmlDocument doc)
        {
            // Each SequenceProperties gets device-id prompting switched off, a default prompt text
            // read from the resource service and a ShellStep built for that element alone, because
            // one node can have only one parent.
            foreach (XmlElement sp in doc.SelectNodes("//SequenceProperties"))
            {
                sp.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "PromptForDeviceId", false.ToXmlString()));
                sp.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DeviceIdPromptText", ResourceService.GetString(ResourceString.aun_Prompt_For___String_Default)));
                sp.AppendChild(MakeShellStepElement(doc, "WaitForExitIgnoreResponse"));
            }
        }
        private static void ConvertFrom432To433(XmlDocument doc)
        {
            // Adds ExpandLegend false to each Graph. ConvertFrom440To441 later appends LegendWidth
            // after it.
            foreach (XmlNode graph in doc.SelectNodes("//Graph"))
            {
                graph.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ExpandLegend", "false"));
            }
        }
        private static void ConvertFrom431To432(XmlDocument doc)
        {
            // convert WaitForExit for shell steps
            foreach (XmlElement shellStep in doc.SelectNodes("//ShellStep"))
            {
                // Each ShellStep needs a WaitForExit child. A value ParseBool reads as true
                // becomes WaitForExitIgnoreResponse and false becomes DoNotWait, and an empty
                // ExpectedResponse is then appended after the existing children.
                XmlNode waitForExitNode = shellStep.SelectSingleNode("WaitForExit");
                waitForExitNode.InnerText = (DalleVex.Core.XmlProtectedDocument.ParseBool(waitForExitNode.InnerText) ?
                    "WaitForExitIgnoreResponse" :
                    "DoNotWait"); 
                shellStep.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ExpectedResponse", ""));
            }
        }
        private static void ConvertFrom430To431(XmlDocument doc)
        {
            // convert MeterDataConfig, turning SelectedTraces node into SelectedTrace
            // need to convert from selected traces bool list to single int
            foreach (XmlElement mdc in doc.SelectNodes("//MeterDataConfig"))
            {
                // The index starts at -1 so the first Bool brings it to 0, and the loop stops at
                // the first true entry. Bools false, true, true give SelectedTrace 1. With no Bool
                // children the loop never runs and SelectedTrace is written as -1.
                int index = -1;
                foreach (XmlElement on in mdc.SelectNodes("SelectedTraces/Bool"))
                {
                    index++;

                    // check to see if this one is on
                    if (DalleVex.Core.XmlProtectedDocument.ParseBool(on.InnerText))
                        break;
                }
                mdc.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SelectedTrace", index.ToString()));
            }
            // The lists are deleted only after every MeterDataConfig has been read. Lists written
            // by ConvertFrom605To606 in the 429 pass hold only true entries, so they give
            // SelectedTrace 0.
            SchemaTransformerHelper.DeleteNodes(doc, new string[] { @"//MeterDataConfig/SelectedTraces" });
        }
        /// <summary>
        /// Replaces the TraceStyles element that ConvertFrom600To601 appended with a
        /// TraceStylesCollection whose TraceStylesCycles hold one or two 16-entry TraceStylesList
        /// elements. Existing TraceStyle nodes are moved into the new lists in order, and any gaps
        /// are filled with default styles.
        /// </summary>
        private static void ConvertFrom606To607(XmlDocument doc)
        {
            // hook up our TraceStyleCollection to point to the TraceStyles we already loaded
            var tsCollectionNode = SchemaTransformerHelper.MakeNamedElement(doc, "TraceStylesCollection", "TraceStylesCollection");
            var traceStylesCyclesNode = doc.CreateElement("TraceStylesCycles");
            tsCollectionNode.AppendChild(traceStylesCyclesNode);
            // Only the first TraceStyles element is used, and it must contain TraceStylesList.
            // ConvertFrom600To601 appends exactly one TraceStyles under Fenmevio in the same pass.
            var parentNode = doc.SelectSingleNode("//TraceStyles");
            var tsListParent = parentNode.SelectSingleNode("TraceStylesList");
            var traceStyles = tsListParent.SelectNodes("TraceStyle");
            XmlNode tsListNode = SchemaTransformerHelper.MakeNamedElement(doc, "TraceStylesList", "TraceStylesList");
            // The first cycle has exactly 16 entries. With 5 existing styles, positions 0 to 4
            // take them and positions 5 to 15 get defaults coloured from AP_CHANNEL_COLORS at the
            // same position.
            for (int i = 0; i < 16; ++i)
            {
                XmlNode ts = traceStyles.Count > i ? traceStyles[i] : CreateTraceStyle(doc, OmUtils.AP_CHANNEL_COLORS[i].ToArgb().ToString());
                tsListNode.AppendChild(ts);
            }
            traceStylesCyclesNode.AppendChild(tsListNode);

            // add any custom trace styles
            if (traceStyles.Count > 16)
            {
                var customTsListNode = SchemaTransformerHelper.MakeNamedElement(doc, "TraceStylesList", "TraceStylesList");
                for (int i = 16; i < 32; ++i)
                {
                    XmlNode ts = traceStyles.Count > i ? traceStyles[i] : CreateTraceStyle(doc, OmUtils.AP_CHANNEL_COLORS[i % 16].ToArgb().ToString());
                    customTsListNode.AppendChild(ts);
                }
                traceStylesCyclesNode.AppendChild(customTsListNode);
            }
            // The new collection takes the old element's place under the same parent, which is the
            // first Fenmevio element, where ConvertFrom600To601 appended it.
            parentNode.ParentNode.ReplaceChild(tsCollectionNode, parentNode); // do not append the old node, just replace with the new node
        }

        /// <summary>
        /// Searches only the direct children of ResultsListElements and returns the first one whose
        /// GUID attribute matches, or null. Each child is cast to XmlElement, so the list is
        /// expected to hold elements only.
        /// </summary>
        private static XmlNode FindResultNode(XmlNode resultsCollection, string guid)
        {
            return resultsCollection.SelectSingleNode("ResultsListElements").ChildNodes.Cast<XmlElement>()
                .FirstOrDefault(resultEl => resultEl.GetAttribute("GUID") == guid);
        }

        /// <summary>
        /// Follows result DAG edges backwards from a result to its root. It finds the ResultDag
        /// whose Target is this result's GUID, then recurses into that entry's Source result, until
        /// an entry with no Source is reached. For edges A to B and B to C, starting at C finds
        /// source B, then source A, and A's entry has no Source, so A is returned. Only the first
        /// ResultDag that targets a GUID is used.
        /// </summary>
        private static XmlNode FindRootSourceNode(XmlNode result)
        {
            string guid = result.Attributes["GUID"].InnerText;
            var resultsCollection = result.SelectSingleNode("ancestor::ResultsCollection");
            foreach (XmlNode resultDag in resultsCollection.SelectNodes("ResultsDag/ResultDag"))
            {
                XmlNode target = resultDag.SelectSingleNode("Target");
                if (target.InnerText == guid)
                {
                    // we've found our DAG node
                    XmlNode source = resultDag.SelectSingleNode("Source");
                    // if source is NULL, this node has no incoming edges so its a root node - will be a leaf result
                    return source == null ? FindResultNode(resultsCollection, guid) : FindRootSourceNode(FindResultNode(resultsCollection, source.InnerText));
                }
            }

            // Null is returned when no ResultDag in the collection targets the GUID.
            // ConvertFrom605To606 reads attributes of the returned node, so every meter result it
            // passes needs such an entry.
            return null;
        }

        /// <summary>
        /// Gives each MeterDataConfig a SelectedTraces list. It first resolves the root source
        /// result of the enclosing MeterStatisticalResult. When that root's Name attribute is
        /// LevelAndDistortion, the config gets three traces and a channel selection narrowed to the
        /// display channel saved by ConvertFrom600To601. Any other root keeps its channel selection
        /// and gets one trace.
        /// </summary>
        private static void ConvertFrom605To606(XmlDocument doc)
        {
            // add a SelectedTraces list to every MeterDataConfig
            foreach (XmlElement mdc in doc.SelectNodes("//MeterDataConfig"))
            {
                // These defaults stay in effect whenever the root result's Name attribute is not
                // LevelAndDistortion.
                int numTraces = 1;
                int selChannel = 0;

                var rootResultNode = FindRootSourceNode(mdc.SelectSingleNode("ancestor::MeterStatisticalResult"));
                // see if it is FDA ResolutionMeter data
                if (rootResultNode.Attributes["Name"].InnerText == "LevelAndDistortion")
                {
                    // is from FDA, we need 3 traces
                    numTraces = 3;

                    string resultGUID = rootResultNode.Attributes["GUID"].InnerText;
                    string strDisplayChannel = null;
                    // When no display channel was saved for this GUID, selChannel stays 0 and the
                    // first channel is the one selected.
                    if (_levelAndDistortionDisplayChannels.TryGetValue(resultGUID, out strDisplayChannel))
                    {
                        // find the selected channel
                        selChannel = XmlProtectedDocument.ParseInt(strDisplayChannel);
                    }
                    // deselect all channels in the om data config and select only the display channel
                    mdc.SelectSingleNode("AllChannels").InnerText = false.ToXmlString();
                    int idx = 0;
                    // With selChannel 2 and four Bools, the selection becomes false, false, true,
                    // false. If selChannel is not less than the number of Bools, no channel ends
                    // up selected, and AllChannels is already false.
                    foreach (XmlNode channelNode in mdc.SelectNodes("SelectedChs/Bool"))
                    {
                        channelNode.InnerText = (idx == selChannel) ? true.ToXmlString() : false.ToXmlString(); // only select the given channel index
                        ++idx;
                    }
                }

                // Appends numTraces true Bools: one for ordinary meters and three for
                // LevelAndDistortion results. ConvertFrom430To431 later reduces the list to a
                // single index.
                var selectedTraces = doc.CreateElement("SelectedTraces");
                for (int i=0; i < numTraces; ++i)
                {
                    selectedTraces.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Bool", true.ToXmlString()));
                }
                mdc.AppendChild(selectedTraces);
            }
        }
        private static void ConvertFrom427To428(XmlDocument doc)
        {
            // default the sweep signal mode to "Sine Swept Sine" instead of "Unknown"
            foreach (XmlElement fssSetup in doc.SelectNodes(@"//FrequencySweepSignalSettings/Signal"))
            {
                // Only the exact text Unknown is replaced; any other signal value is kept.
                if (fssSetup.InnerText == @"Unknown")
                {
                    fssSetup.InnerText = @"Freq_sweep_11";
                }
            }
        }
        /// <summary>
        /// Relies on ConvertFrom406To407 having placed each AutoExternalModeChannelOfInterest
        /// directly before its ExternalModeChannelOfInterest, because NextSibling is taken to be
        /// that element. A true flag overwrites the channel with -1, and a false flag leaves the
        /// stored channel. All flags are deleted afterwards.
        /// </summary>
        private static void ConvertFrom427To427(XmlDocument doc)
        {
            // change AutoExternalModeChannelOfInterest and remove the element that stored it
            foreach (XmlElement autoExtModeChan in doc.SelectNodes(@"//AutoExternalModeChannelOfInterest"))
            {
                if (DalleVex.Core.XmlProtectedDocument.ParseBool(autoExtModeChan.InnerText))
                {
                    // if set to auto set ExternalModeChannelOfInterest to (-1)
                    autoExtModeChan.NextSibling.InnerText = @"-1";
                }
            }
            // get rid of all these elements now
            SchemaTransformerHelper.DeleteNodes(doc, new string[] { @"//AutoExternalModeChannelOfInterest" });
        }
        /// <summary>
        /// Deletes all CustomDataConfig elements, including the ones ConvertFrom602To603 inserted
        /// earlier in the same 429 pass.
        /// </summary>
        private static void ConvertFrom604To605(XmlDocument doc)
        {
            // remove all CustomDataConfig nodes
            SchemaTransformerHelper.DeleteNodes(doc, new string[] { @"//CustomDataConfig" });
        }
        private static void ConvertFrom425To426(XmlDocument doc)
        {
            // we changed the design (grid) meaning of the enum value "Duration" to "Duration_block" so we could add a "Duration_time_span" value
            // Since all instances of Duration in DigitalErrorRate were going to be duration_block, we just updated the value strings in DER
            foreach (XmlElement derDurationDisplayUnit in doc.SelectNodes(@"//DigitalErrorRate/DurationDisplayUnit"))
            {
                // Every DurationDisplayUnit directly under DigitalErrorRate becomes Timespan
                // whatever its old text; DurationDisplayUnit elements elsewhere are untouched.
                derDurationDisplayUnit.InnerText = "Timespan";
            }
        }
        private static void ConvertFrom603To604(XmlDocument doc)
        {
            // in 2.7 *only* prefix all graph channel names with "Measured_"
            // do not rename result guids because no other user model references these!
            foreach (var gc in doc.SelectNodes("//GraphChannel").Cast<XmlNode>().Select(node => node.Attributes["Name"]))
            {
                gc.InnerText = string.Format("{0}_{1}", "Measured", gc.InnerText);
            }
        }
        /// <summary>
        /// Each element of a listed type gets its own new CustomDataConfig directly after its
        /// InterpolationOn child. When that child is missing, InsertAfter with a null reference
        /// places the node first among the children.
        /// </summary>
        private static void ConvertFrom602To603(XmlDocument doc)
        {
            // add Custom config node to every result type that has IntepolationOn node
            foreach (string resultType in new string[] { "CrossTalkOne", "DataResultConfig", "PhaseResult", "RelativeLevel", "Linearity", "SmoothedResult", "SmoothedTimeDomainResult", "XYStatisticalResult", 
                "CompareResult", "DistortionProductResult", "SpecifyDataPointsResult", "NormalizedResult", "OffsetResult" })
            {
                foreach (XmlElement resultNode in doc.SelectNodes("//"+resultType))
                {
                    resultNode.InsertAfter(CreateCustomConfigNode(doc), resultNode.SelectSingleNode("InterpolationOn"));
                }
            }
        }
        /// <summary>
        /// Builds CustomDataConfig, then CustomConfigs, then CustomConfigArray, holding one
        /// CustomConfig set to all data sets, data index 1, all channels on and 16 true channel
        /// Bools.
        /// </summary>
        private static XmlNode CreateCustomConfigNode(XmlDocument doc)
        {
            // <CustomDataConfig Name="CustomDataConfig">
            var customNode = doc.CreateElement("CustomDataConfig");
            customNode.SetAttribute("Name", "CustomDataConfig");

            var customConfigs = doc.CreateElement("CustomConfigs");
            customNode.AppendChild(customConfigs);

            var customConfigArray = doc.CreateElement("CustomConfigArray");
            customConfigs.AppendChild(customConfigArray);

            var customConfig = doc.CreateElement("CustomConfig");
            customConfig.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DataSetType", "All"));
            customConfig.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DataIndex", "1"));
            customConfig.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AllChannels", true.ToXmlString()));
            var sChannelsNode = doc.CreateElement("SelectedChs");
            for (int i = 0; i < 16; ++i)
            {
                sChannelsNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Bool", true.ToXmlString()));
            }
            customConfig.AppendChild(sChannelsNode);

            customConfigArray.AppendChild(customConfig);

            return customNode;
        }
        /// <summary>
        /// Repeats the FolderName join of ConvertFrom422To423 for any elements still present in the
        /// 429 pass, then removes each MetadataField's Color child. Only the first Color child of a
        /// field is removed.
        /// </summary>
        private static void ConvertFrom601To602(XmlDocument doc)
        {
            // join all FolderName/FileName values into single FileName element
            foreach (XmlElement folder in doc.SelectNodes("//ExportResultDataStep/FolderName"))
            {
                // NextSibling is taken to be the FileName element. Path.Combine returns the file
                // text unchanged when the folder text is empty or the file text is a rooted path.
                // Otherwise it joins them with the platform directory separator, so exports and
                // run.csv give exports\run.csv on Windows.
                XmlNode file = folder.NextSibling;
                file.InnerText = System.IO.Path.Combine(folder.InnerText, file.InnerText);
            }
            SchemaTransformerHelper.DeleteNodes(doc, new string[] { @"//ExportResultDataStep/FolderName" });

            // get rid of all MetadataField.Color elements
            foreach (XmlNode mdField in doc.SelectNodes("//MetadataField"))
            {
                XmlNode color = mdField.SelectSingleNode("Color");
                if (color != null)
                    mdField.RemoveChild(color);
            }
        }
        private static void ConvertFrom424To425(XmlDocument doc)
        {
            // The union query matches elements of all three types, and each gets
            // ReplaceRecordedFile true as its last child.
            foreach (XmlElement recordGeneratorConfig in doc.SelectNodes("//Multitone|//MeasurementRecorder|//NoiseRecorder"))
            {
                recordGeneratorConfig.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ReplaceRecordedFile", true.ToXmlString()));
            }
        }
        private static void ConvertFrom423To424(XmlDocument doc)
        {
            // rename meter from "RmsLevelMeter" to "NoiseRmsLevelMeter"
            foreach (XmlElement el in doc.SelectNodes("//NoiseMeasurement/ResultsCollection/ResultsListElements/Meter[@Name='RmsLevelMeter']"))
            {
                el.SetAttribute("Name", "NoiseRmsLevelMeter");
            }
        }
        private static void ConvertFrom422To423(XmlDocument doc)
        {
            // join FolderName and FileName to one single FileName element
            foreach (XmlElement folder in doc.SelectNodes("//ExportResultDataStep/FolderName"))
            {
                // The FolderName element's next sibling is treated as FileName, and the joined
                // path replaces its text. FolderName elements are deleted only after every join is
                // done.
                XmlNode file = folder.NextSibling;
                file.InnerText = System.IO.Path.Combine(folder.InnerText, file.InnerText);
            }
            SchemaTransformerHelper.DeleteNodes(doc, new string[] { @"//ExportResultDataStep/FolderName" });
        }
        private static void ConvertFrom421To422(XmlDocument doc)
        {
            // put the LoopWfm node in all the ArbWfmSettings
            foreach (XmlElement arbWfmSettings in doc.SelectNodes("//ArbWfmSettings"))
            {
                // This includes ArbWfmSettings nodes that MakeArbWfmSettings created during
                // ConvertFrom401To402; each gets looping switched on.
                arbWfmSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "LoopWfm", true.ToXmlString()));
            }
        }
        /// <summary>
        /// Turns one old weighting value into four settings. wt_A enables both the weighting filter
        /// and a highpass at 20.0. A wt_Nhp value enables only the highpass at N, wt_None leaves
        /// both off, and any other value enables the weighting filter with that value and the
        /// highpass off. Filters that are switched off still carry a default value: wt_A for the
        /// weighting filter and 20.0 for the highpass.
        /// </summary>
        private static IEnumerable<XmlNode> CreateWeightingAndHighpassNodes(XmlDocument doc, string weighting)
        {
            var nodes = new List<XmlNode>();
            bool weightingFilterEnabled = false;
            string weightingFilter = @"wt_A";
            bool highpassFilterFreqEnabled = false;
            string highpassFilterFreq = "20.0";

            switch (weighting)
            {
                case @"wt_A":
                    highpassFilterFreqEnabled = true;
                    weightingFilterEnabled = true;
                    break;
                case @"wt_10hp":
                case @"wt_15hp":
                case @"wt_20hp":
                case @"wt_22hp":
                case @"wt_30hp":
                case @"wt_50hp":
                case @"wt_70hp":
                case @"wt_5hp":
                case @"wt_100hp":
                case @"wt_200hp":
                case @"wt_300hp":
                case @"wt_400hp":
                    highpassFilterFreqEnabled = true;
                    // Substring(3) drops the wt_ prefix and Replace removes hp, so wt_100hp gives
                    // the text 100, stored as is with no number parsing.
                    highpassFilterFreq = weighting.Substring(3).Replace("hp", "");
                    break;
                case @"wt_None":
                    break;
                default:
                    // Any value not listed above, including unexpected text, is copied through as
                    // the weighting filter name.
                    weightingFilterEnabled = true;
                    weightingFilter = weighting;
                    break;
            }
            // The four nodes are returned in a fixed order, and ConvertFrom418To419 keeps that
            // order when inserting them.
            nodes.Add(SchemaTransformerHelper.MakeSimpleElement(doc, "WeightingFilterEnabled", weightingFilterEnabled.ToXmlString()));
            nodes.Add(SchemaTransformerHelper.MakeSimpleElement(doc, "WeightingFilter", weightingFilter));
            nodes.Add(SchemaTransformerHelper.MakeSimpleElement(doc, "HighpassFilterFreqEnabled", highpassFilterFreqEnabled.ToXmlString()));
            nodes.Add(SchemaTransformerHelper.MakeSimpleElement(doc, "HighpassFilterFreq", highpassFilterFreq));
            return nodes;
        }
        private static void ConvertFrom420To421(XmlDocument doc)
        {
            // add the RectBandMaxFreq/RectBandMinFreq/RectBandUnit version of the rectangular nodes to BP sweep
            foreach (XmlElement bpLevelSweep in doc.SelectNodes("//BandpassLevelVsAmplSweep"))
            {
                // All three inserts use the same Settling anchor, so each lands directly after it.
                // The final order is RectBandUnit, RectBandMinFreq, RectBandMaxFreq, the reverse
                // of the calls. Without a Settling child, the null anchor places each insert first
                // among the children.
                XmlNode settling = bpLevelSweep.SelectSingleNode("Settling");
                bpLevelSweep.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "RectBandMaxFreq", "2000.0"), settling);
                bpLevelSweep.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "RectBandMinFreq", "500.0"), settling);
                bpLevelSweep.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "RectBandUnit", @"Hertz"), settling);
            }
        }
        /// <summary>
        /// Replaces each Weighting element outside SignalPathDiagnostics with four weighting and
        /// highpass settings placed after LowpassCornerFreq. For A-weighting it first limits the
        /// lowpass corner to 20 kHz. The lowpass elements come from ConvertFrom414To415 and were
        /// reordered by ConvertFrom415To416, and they must be siblings of the Weighting element.
        /// </summary>
        private static void ConvertFrom418To419(XmlDocument doc)
        {
            // combie "Highpass" and "Weighting" into "WeightingFilterEnabled", "WeightingFilter", "HighpassFilterFreqEnabled, "HighpassFilterFreq" nodes
            // get rid of the weighting element
            foreach (XmlNode weightingEl in doc.SelectNodes(@"//Weighting"))
            {
                // skip Weighting elements inside the signal path diagnostics element, which we do not alter
                XmlNode toCheck = weightingEl.SelectSingleNode("ancestor::SignalPathDiagnostics");
                if (toCheck == null)
                {
                    // The lowpass nodes are looked up under the Weighting element's parent, so the
                    // parent needs both of them for the A-weighting check and as the insertion
                    // anchor.
                    XmlNode anchorNode = weightingEl.ParentNode;
                    XmlNode lowpassEnabled = anchorNode.SelectSingleNode(@"LowpassCornerFreqEnabled");
                    XmlNode lowpassFreq = anchorNode.SelectSingleNode(@"LowpassCornerFreq");
                    // A-weighting limits the lowpass corner to 20 kHz. A disabled lowpass, or one
                    // above 20000, becomes enabled at 20000. The frequency must parse as a
                    // number, infinity included, when the lowpass is enabled.
                    if (weightingEl.InnerText == @"wt_A")
                    {
                        // Change the lowpass filter if anything over 20kHz is set
                        if (lowpassEnabled.InnerText == @"false" || (lowpassEnabled.InnerText == @"true" && double.Parse(lowpassFreq.InnerText, CultureInfo.InvariantCulture) > 20000))
                        {
                            // The check compares the literal texts false and true. Enabled false
                            // becomes true at 20000, enabled true at 30000 drops to 20000, and
                            // enabled true at 15000 stays unchanged.
                            lowpassEnabled.InnerText = true.ToXmlString();
                            lowpassFreq.InnerText = @"20000";
                        }
                    }
                    // Each new node goes after the one inserted before it, so the order after
                    // LowpassCornerFreq is WeightingFilterEnabled, WeightingFilter,
                    // HighpassFilterFreqEnabled, HighpassFilterFreq.
                    foreach (XmlNode newEl in CreateWeightingAndHighpassNodes(doc, weightingEl.InnerText))
                    {
                        anchorNode.InsertAfter(newEl, lowpassFreq);
                        lowpassFreq = newEl;
                    }
                }
            }
            // The delete runs after the loop, so each Weighting element is read before any is
            // removed.
            SchemaTransformerHelper.DeleteNodes(doc, new string[] { @"//Weighting" });
        }

        private static void ConvertFrom417To418(XmlDocument doc)
        {
            // change default unit of "HertzOnly" for the fixed rate display unit
            foreach (XmlElement fixedRateDisplayUnit in doc.SelectNodes(@"//FixedRateDisplayUnit"))
            {
                // Every FixedRateDisplayUnit in the document becomes HertzOnly whatever its old
                // text. ConvertFrom439To440 later gives the ones under SerialTxVars another value.
                fixedRateDisplayUnit.InnerText = @"HertzOnly";
            }
        }
        private static void ConvertFrom416To417(XmlDocument doc)
        {
            // BP 416-417 - delete the "LowpassCornerFreqEnabled"  and "LowpassCornerFreq" nodes and let LowpassCorner do the work
            SchemaTransformerHelper.DeleteNodes(doc, new string[] { @"//BandpassLevelMeasurement/LowpassCornerFreqEnabled" });
            // These four deletions remove, for BandpassLevelMeasurement and QpeakNoiseMeasurement
            // only, the lowpass pair that ConvertFrom414To415 inserted and ConvertFrom415To416
            // moved. Other measurement types keep theirs.
            SchemaTransformerHelper.DeleteNodes(doc, new string[] { @"//BandpassLevelMeasurement/LowpassCornerFreq" });
            SchemaTransformerHelper.DeleteNodes(doc, new string[] { @"//QpeakNoiseMeasurement/LowpassCornerFreqEnabled" });
            SchemaTransformerHelper.DeleteNodes(doc, new string[] { @"//QpeakNoiseMeasurement/LowpassCornerFreq" });
        }
        private static void ConvertFrom415To416(XmlDocument doc)
        {
            // take the "LowpassCornerFreqEnabled" nodes and put them after the "Append" node or the "ResultsCollection" node
            foreach (XmlElement lowpassCornerFreqEnabled in doc.SelectNodes(@"//LowpassCornerFreqEnabled"))
            {
                // The Enabled node is moved, not copied, to directly after Append, or after
                // ResultsCollection when there is no Append. If neither exists, the null anchor
                // moves it to the front of the parent.
                XmlNode parent = lowpassCornerFreqEnabled.ParentNode;
                XmlNode pred = parent.SelectSingleNode(@"Append");
                if (pred == null)
                    pred = parent.SelectSingleNode(@"ResultsCollection");
                parent.InsertAfter(lowpassCornerFreqEnabled, pred);
            }
            // put the "LowpassCornerFreq" after the "LowpassCornerFreqEnabled" node
            foreach (XmlElement lowpassCornerFreq in doc.SelectNodes(@"//LowpassCornerFreq"))
            {
                // This loop depends on the first one having placed each Enabled node, because each
                // frequency node is moved to directly after its parent's Enabled sibling.
                XmlNode parent = lowpassCornerFreq.ParentNode;
                parent.InsertAfter(lowpassCornerFreq, parent.SelectSingleNode(@"LowpassCornerFreqEnabled"));
            }
        }
        private static void ConvertFrom414To415(XmlDocument doc)
        {
            // copy the Multitone "Lowpass" nodes into "Bandwidth" nodes so they are converted below
            foreach (XmlElement lpEl in doc.SelectNodes(@"//Multitone/Lowpass"))
            {
                // The copy is appended to the end of the Multitone and the original Lowpass is
                // then deleted. This leaves only a Bandwidth element for the loop below, which
                // appends the lowpass pair for Multitone parents.
                XmlNode parent = lpEl.ParentNode;
                parent.AppendChild(SchemaTransformerHelper.CopyElement(lpEl, "Bandwidth"));
            }
            SchemaTransformerHelper.DeleteNodes(doc, new string[] { @"//Multitone/Lowpass" });

            // replace the "Bandwidth" elements of all nodes with "LowpassCornerFreqEnabled" and "LowpassCornerFreq" nodes,
            // either appended to the parent or inserted after an anchor element that depends on the parent
            foreach (XmlElement bandwidth in doc.SelectNodes(@"//Bandwidth"))
            {
                // Text that matches no case keeps an enabled, unlimited corner. bw_3k gives an
                // enabled corner at 3000, and bw_none gives a disabled corner at the new 20000
                // default.
                double corner = double.PositiveInfinity;
                bool enabled = true;
                switch (bandwidth.InnerText)
                {
                    case "bw_3k":
                        corner = 3000;
                        break;
                    case "bw_4k":
                        corner = 4000;
                        break;
                    case "bw_5k":
                        corner = 5000;
                        break;
                    case "bw_8k":
                        corner = 8000;
                        break;
                    case "bw_15k":
                        corner = 15000;
                        break;
                    case "bw_20k":
                        corner = 20000;
                        break;
                    case "bw_22k":
                        corner = 22000;
                        break;
                    case "bw_30k":
                        corner = 30000;
                        break;
                    case "bw_40k":
                        corner = 40000;
                        break;
                    case "bw_50k":
                        corner = 50000;
                        break;
                    case "bw_80k":
                        corner = 80000;
                        break;
                    case "bw_200k":
                        corner = 200000;
                        break;
                    case "bw_250k":
                        corner = 250000;
                        break;
                    case "bw_300k":
                        corner = 300000;
                        break;
                    case "bw_400k":
                        corner = 400000;
                        break;
                    case "bw_500k":
                        corner = 500000;
                        break;
                    case "bw_none":
                        corner = 20000; // new default
                        enabled = false; // new default
                        break;
                }
                // 'Bandwidth' element parent will be any 1 of several different nodes - so we need to decide where to put the new nodes
                XmlNode resultsCollElAnchor = null;
                // The parent's tag decides where the new pair goes. Some parents get it appended
                // at the end, and others get it directly after a named anchor child.
                XmlNode parent = bandwidth.ParentNode;

                // now determine the anchoring element names when exist
                switch (parent.Name)
                {
                    // Parents in this group get the enabled flag and the frequency appended as
                    // their last two children.
                    case "DistortionMeasurement":
                    case "SteppedFrequencySweep":
                    case "SinadMeasurement":
                    case "LevelAndDistortionVsAmplSweep":
                    case "ReferenceLevels":
                    case "MeasurementRecorder":
                    case "NoiseRecorder":
                    case "Multitone":
                    case "MOLSweep":
                        foreach (XmlNode newEl in CreateLowpassNodes(doc, enabled, corner))
                        {
                            parent.AppendChild(newEl);
                        }
                        break;
                    // These parents take an anchor: SquarewaveGenerator, ResultsCollection, the
                    // first Settling or the Weighting child, depending on the tag.
                    case "LevelMeasurement":
                    case "BandpassLevelMeasurement":
                        resultsCollElAnchor = parent.SelectSingleNode("SquarewaveGenerator");
                        break;
                    case "QpeakNoiseMeasurement":
                    case "NoiseMeasurement":
                        resultsCollElAnchor = parent.SelectSingleNode("ResultsCollection");
                        break;
                    case "SnrMeasurement":
                    case "DynamicRangeMeasurement":
                        resultsCollElAnchor = parent.SelectNodes("Settling")[0];
                        break;
                    case "MaxOutput":
                    case "MaxOutputBurst":
                        resultsCollElAnchor = parent.SelectSingleNode("Weighting");
                        break;
                    // SignalPathDiagnostics and any parent not listed get no lowpass nodes, but
                    // their Bandwidth is still deleted below.
                    case "SignalPathDiagnostics":
                        // this node contains all the data we need (a Weighting element)
                        break;
                }
                // Chaining the anchor keeps the order enabled flag, then frequency. A missing
                // anchor child leaves it null and skips the insert.
                if (resultsCollElAnchor != null)
                {
                    foreach (XmlNode newEl in CreateLowpassNodes(doc, enabled, corner))
                    {
                        parent.InsertAfter(newEl, resultsCollElAnchor);
                        resultsCollElAnchor = newEl;
                    }
                }
            }
            // Bandwidth elements are deleted only after all have been converted, so their parents
            // and texts are read first.
            SchemaTransformerHelper.DeleteNodes(doc, new string[] { @"//Bandwidth" });
        }
        /// <summary>
        /// An iterator, so each loop that enumerates it gets two newly created elements. The
        /// frequency is written with the invariant culture, so 3000 becomes "3000" and positive
        /// infinity becomes "Infinity".
        /// </summary>
        private static IEnumerable<XmlNode> CreateLowpassNodes(XmlDocument doc, bool enabled, double freq)
        {
            yield return SchemaTransformerHelper.MakeSimpleElement(doc, "LowpassCornerFreqEnabled", enabled.ToXmlString());
            yield return SchemaTransformerHelper.MakeSimpleElement(doc, "LowpassCornerFreq", freq.ToString(CultureInfo.InvariantCulture));
        }
        private static void ConvertFrom413To414(XmlDocument doc)
        {
            // Removes Repeat only where it is a direct child of a Measurement element.
            SchemaTransformerHelper.DeleteNodes(doc, new string[] { @"//Measurement/Repeat" });
        }
        private static void ConvertFrom412To413(XmlDocument doc)
        {
            foreach (XmlElement linearity in doc.SelectNodes(@"//Linearity"))
            {
                // Each Linearity gets Normalized data mode and zero analog and digital limits,
                // appended after its existing children.
                linearity.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DataMode", "Normalized"));
                linearity.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "MinLimitAnalog", "0"));
                linearity.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "MaxLimitAnalog", "0"));
                linearity.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "MinLimitDigital", "0"));
                linearity.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "MaxLimitDigital", "0"));
            }
        }
        private static void ConvertFrom410To411(XmlDocument doc)
        {
            // new parameters for relative level
            foreach (XmlElement relativeLevel in doc.SelectNodes(@"//RelativeLevel"))
            {
                // Each RelativeLevel gets Normalized data mode and zero minimum and maximum
                // limits.
                relativeLevel.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DataMode", "Normalized"));
                relativeLevel.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "MinLimit", "0"));
                relativeLevel.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "MaxLimit", "0"));
            }
        }
        private static void ConvertFrom409To410(XmlDocument doc)
        {
            // search om data channel collections and add the "ChannelNames" node (to store the array of scpi names of actual (and not default) channels used by a project settings)
            foreach (XmlElement ochel in doc.SelectNodes(@"//OmDataChannelCollection"))
            {
                // Each collection gets an empty ChannelNames element as its last child.
                ochel.AppendChild(doc.CreateElement("ChannelNames"));
            }
        }
        /// <summary>
        /// Moves each measurement's AbsolutePhase value into new PhaseResult nodes copied from its
        /// PhaseVsFrequency results, then deletes those results. It then adds SaveData to each
        /// Fenmevio, data type and index attributes to channel collections, and a SourceDataType
        /// after each SpecificAcq.
        /// </summary>
        private static void ConvertFrom407To408(XmlDocument doc)
        {
            // remove "AbsolutePhase" element and move its value to a new "PhaseResult" node
            foreach (string measType in new string[] { @"DelayChirpCalibration", @"Chirp", @"AcousticResponse" })
            {
                // find all DelayChirpCalibration, Chirp and AcousticResponse measurements
                foreach (XmlElement measEl in doc.SelectNodes("//" + measType))
                {
                    // Each of these measurements needs an AbsolutePhase child, because its text is
                    // read for every phase result and it is then removed unconditionally.
                    XmlNode absPhaseEl = measEl.SelectSingleNode("AbsolutePhase");
                    // find "PhaseVsFrequency" DataResultConfig and move "AbsolutePhase" to new "PhaseResult" node (duplicate existing and move this new node)
                    foreach (XmlElement phaseResultDRC in measEl.SelectNodes(@"ResultsCollection/ResultsListElements/DataResultConfig[@Name='PhaseVsFrequency']"))
                    {
                        // One copy is made for each PhaseVsFrequency result, given a Mode child
                        // holding the AbsolutePhase text, and placed directly after its source.
                        // The DeleteNodes path below matches only DataResultConfig elements, so
                        // the copies are not matched.
                        XmlElement phaseResult = SchemaTransformerHelper.CopyElement(phaseResultDRC, "PhaseResult");
                        phaseResult.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Mode", absPhaseEl.InnerText));
                        phaseResultDRC.ParentNode.InsertAfter(phaseResult, phaseResultDRC);
                    }
                    measEl.RemoveChild(absPhaseEl);
                    SchemaTransformerHelper.DeleteNodes(measEl, new string[] { @"ResultsCollection/ResultsListElements/DataResultConfig[@Name='PhaseVsFrequency']" });
                }
            }

            // Add new "SaveData" node to "Fenmevio" element
            foreach (XmlElement telvirixEl in doc.SelectNodes(@"//Fenmevio"))
            {
                // SaveData true is appended to each Fenmevio element in the document, not only the
                // first.
                telvirixEl.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SaveData", true.ToXmlString()));
            }

            // added new "DataType" and "DataIndex" attribs to OmDataChannelCollection nodes
            foreach (XmlElement ochel in doc.SelectNodes(@"//OmDataChannelCollection"))
            {
                // Existing attributes are kept. A collection whose parent is Upper or Lower
                // becomes Limit, and any other collection, including one with no parent, becomes
                // MeasuredSaved.
                if (!ochel.HasAttribute("DataType"))
                {
                    // determine the enum to set the data type with
                    if (ochel.ParentNode != null)
                    {
                        if (ochel.ParentNode.Name == "Upper" || ochel.ParentNode.Name == "Lower")
                        {
                            ochel.SetAttribute("DataType", "Limit");
                        }
                        else
                        {
                            ochel.SetAttribute("DataType", "MeasuredSaved"); // Set all non-limit nodes to Measured
                        }
                    }
                    else
                    {
                        ochel.SetAttribute("DataType", "MeasuredSaved"); // all limit nodes are under upper and lower nodes, so set the rest to Measured
                    }
                }
                // give this a default - it will get changed when initializing states
                if (!ochel.HasAttribute("DataIndex"))
                {
                    // DataIndex defaults to 0 only where it is missing.
                    ochel.SetAttribute("DataIndex", "0");
                }
            }

            // add new element "SourceDataType" after each "SpecificAcq" element, default it to "Measured"
            foreach (XmlElement specificAcq in doc.SelectNodes(@"//SpecificAcq"))
            {
                // SourceDataType Measured is placed directly after each SpecificAcq under the same
                // parent.
                specificAcq.ParentNode.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, @"SourceDataType", "Measured"), specificAcq);
            }
        }
        private static void ConvertFrom406To407(XmlDocument doc)
        {
            // add new element "AutoExternalModeChannelOfInterest" before each ExternalModeChannelOfInterest node
            foreach (XmlElement extModeChan in doc.SelectNodes(@"//ExternalModeChannelOfInterest"))
            {
                // Placing the flag directly before its channel element is what lets
                // ConvertFrom427To427 reach the channel through NextSibling.
                XmlElement autoMode = SchemaTransformerHelper.MakeSimpleElement(doc, @"AutoExternalModeChannelOfInterest", @"false");
                extModeChan.ParentNode.InsertBefore(autoMode, extModeChan);
            }
        }
        private static void ConvertFrom405To406(XmlDocument doc)
        {
            // find "MeasurementRecorder" nodes and add the rectangular band and filter tuning nodes
            foreach (XmlElement measRecord in doc.SelectNodes(@"//MeasurementRecorder"))
            {
                // Six settings are appended: a 500 to 2000 band in Hertz, and filter tuning that
                // follows the generator frequency, with a fixed tuning frequency of 1000 Hz kept
                // as the alternative. Numbers are written with DoubleToXmlString.
                measRecord.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "RectBandUnit", @"Hertz"));
                measRecord.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "RectBandMinFreq", DalleVex.Core.XmlProtectedDocument.DoubleToXmlString(500)));
                measRecord.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "RectBandMaxFreq", DalleVex.Core.XmlProtectedDocument.DoubleToXmlString(2000)));
                measRecord.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "FixedTuningFrequencyUnit", @"Hertz"));
                measRecord.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "FilterTuningMode", @"GeneratorFrequency"));
                measRecord.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "FixedTuningFrequency", DalleVex.Core.XmlProtectedDocument.DoubleToXmlString(1000)));
            }
        }
        private static void ConvertFrom404To405(XmlDocument doc)
        {
            // search for all chirp meausrements and create "ChirpCrosstalkType" element
            foreach (XmlElement chirpMeas in doc.SelectNodes(@"//Chirp"))
            {
                // Each Chirp measurement gets the HighSpeed crosstalk type. ConvertFrom441To442
                // later renames only the two high-accuracy values.
                chirpMeas.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"ChirpCrosstalkType", @"HighSpeed"));
            }
        }
        private static void ConvertFrom402To403(XmlDocument doc)
        {
            // select all SignalPathSetup nodes
            foreach (XmlElement spSetup in doc.SelectNodes(@"//SignalPathSetup"))
            {
                // get the current value of the "AlwaysChooseNewBluetoothDevice" element
                bool alwaysChooseNewBtDevice = DalleVex.Core.XmlProtectedDocument.ParseBool(spSetup.SelectSingleNode(@"AlwaysChooseNewBluetoothDevice").InnerText);

                // create new elements
                spSetup.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"SelectBluetoothDeviceType", alwaysChooseNewBtDevice ? "AlwaysChooseNewDevice" : "UseConnectedDevice"));
                spSetup.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"AutoConnectScanDuration", @"5"));
                spSetup.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"AutoConnectSelectFirstDevice", true.ToXmlString()));
                spSetup.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"AutoConnectAddress", string.Empty));
                spSetup.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"AutoConnectPinRequired", false.ToXmlString()));
                spSetup.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"AutoConnectPin", @"0000"));
                spSetup.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"AutoConnectProfile", @"All"));
                spSetup.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"AutoConnectA2dpCodec", @"SBC"));
                spSetup.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"AutoConnectA2dpSampleRate", @"SampleRate_44k"));
                spSetup.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"AutoConnectSbcChannelMode", @"JointStereo"));
            }
            // add new "SspMode" element to all Bluetooth API nodes
            foreach (XmlElement btNode in doc.SelectNodes(@"//Bluetooth"))
            {
                // Each Bluetooth element gets SspMode JustWorks as its last child.
                btNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"SspMode", @"JustWorks"));
            }
            // remove the "AlwaysChooseNewBluetoothDevice" element
            SchemaTransformerHelper.DeleteNodes(doc, new string[] { @"//SignalPathSetup/AlwaysChooseNewBluetoothDevice" });
        }
        /// <summary>
        /// Builds an Ampl element named by the caller, with first-channel tracking on, eight
        /// amplitudes all set to amplValue, and eight zero offsets, each array paired with its
        /// display unit.
        /// </summary>
        private static XmlElement MakeAmpl(XmlDocument doc, string name, string displayUnit, double amplValue, string offsetDisplayUnit)
        {
            XmlElement amplEl = SchemaTransformerHelper.MakeNamedElement(doc, @"Ampl", name);

            amplEl.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"TrackFirst", @"true"));
            amplEl.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"DisplayUnit", displayUnit));
            XmlElement amplArray = MakeDoubleArray(doc, @"AmplArray", @"Amplitude", 8, amplValue);
            amplEl.AppendChild(amplArray);
            amplEl.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"OffsetDisplayUnit", offsetDisplayUnit));
            XmlElement offsetArray = MakeDoubleArray(doc, @"OffsetArray", @"Offset", 8, 0.0);
            amplEl.AppendChild(offsetArray);

            return amplEl;
        }
        /// <summary>
        /// Creates len children named _0_ up to _len-1_, each with the same value formatted once by
        /// DoubleToXmlString. Length 8 gives _0_ to _7_.
        /// </summary>
        private static XmlElement MakeDoubleArray(XmlDocument doc, string arrayName, string attrName, int len, double value)
        {
            XmlElement array = SchemaTransformerHelper.MakeNamedElement(doc, arrayName, attrName);

            string strVal = DalleVex.Core.XmlProtectedDocument.DoubleToXmlString(value);
            for (int i = 0; i < len; ++i)
            {
                string subName = string.Format("_{0}_", i);
                array.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, subName, strVal));
            }
            return array;
        }
        /// <summary>
        /// Builds an element holding one empty Null child, the same shape ConvertFrom396To397 uses
        /// for SignalHandle.
        /// </summary>
        private static XmlElement MakeNullElement(XmlDocument doc, string parentName)
        {
            XmlElement elem = doc.CreateElement(parentName);
            elem.AppendChild(doc.CreateElement("Null"));
            return elem;
        }
        /// <summary>
        /// Builds default arbitrary-waveform settings with null waveform handle and metadata,
        /// default output mappings, zero offsets and a zero output sample rate.
        /// </summary>
        private static XmlElement MakeArbWfmSettings(XmlDocument doc)
        {
            XmlElement arbWfmNode = SchemaTransformerHelper.MakeNamedElement(doc, "ArbWfmSettings", "ArbWfmSettings");

            arbWfmNode.AppendChild(MakeNullElement(doc, @"WfmHandle"));
            arbWfmNode.AppendChild(MakeNullElement(doc, @"MetaData"));
            arbWfmNode.AppendChild(MakeOutputChMappings(doc));
            arbWfmNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"BitExact", @"false"));
            arbWfmNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"StartOffsetInSamples", @"0"));
            arbWfmNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"StartOffsetInSeconds", @"0"));
            arbWfmNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"ShowDurationInSeconds", @"false"));
            arbWfmNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"DtsOutputSampleRate", @"0"));

            return arbWfmNode;
        }
        /// <summary>
        /// Replaces each SteppedImdSweep's ImdSteppedLevelSweepGeneratorKind with a
        /// SquarewaveGenerator assembled from new defaults and from children moved out of the old
        /// generator, the old IMD variables and the sweep's IMDType. The sweep parameters are then
        /// placed after the new generator, and the emptied variables element is removed. Because
        /// AppendChild moves nodes, each FirstChild call takes the next remaining child, so the
        /// order of the old children decides what lands where.
        /// </summary>
        private static void ConvertFrom401To402(XmlDocument doc)
        {
            foreach (XmlElement imdSweep in doc.SelectNodes(@"//SteppedImdSweep"))
            {
                XmlElement imdGen = (XmlElement)imdSweep.SelectSingleNode(@"ImdSteppedLevelSweepGeneratorKind");
                XmlElement imdGenVars = (XmlElement)imdSweep.SelectSingleNode(@"ImdGeneratorVars");

                XmlElement squarewave = SchemaTransformerHelper.MakeNamedElement(doc, @"SquarewaveGenerator", @"SquarewaveGenerator");
                squarewave.AppendChild(MakeAmpl(doc, @"AnalogAmpl", @"AnalogOutputVoltsRms", 0.1, @"InstantaneousVolts"));
                squarewave.AppendChild(MakeAmpl(doc, @"DigitalAmpl", @"DigitalOutputFs", 0.1, @"InstantaneousD"));

                // ChannelsEnabled is moved out of the old generator first. The two FirstChild
                // moves that follow then take whichever two children now lead it.
                XmlNode channelsEnabled = imdGen.SelectSingleNode(@"ChannelsEnabled");
                squarewave.AppendChild(channelsEnabled);

                squarewave.AppendChild(imdGen.FirstChild);
                squarewave.AppendChild(imdGen.FirstChild);

                squarewave.AppendChild(MakeArbWfmSettings(doc));

                squarewave.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"SquarewaveGeneratorType", @"IMD"));

                // The first remaining child of ImdGeneratorVars goes here, after the generator
                // type. The next two go after IMDType.
                squarewave.AppendChild(imdGenVars.FirstChild);

                squarewave.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"PhaseDisplayUnit", @"Degrees"));
                squarewave.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"PhaseOffset", @"0"));
                squarewave.AppendChild(MakeOutputChMappings(doc));
                squarewave.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"SelectedChannel", @"0"));

                XmlElement imdType = (XmlElement)imdSweep.SelectSingleNode(@"IMDType");
                squarewave.AppendChild(imdType);

                squarewave.AppendChild(imdGenVars.FirstChild);
                squarewave.AppendChild(imdGenVars.FirstChild);

                // ReplaceChild detaches the old generator, which still holds its remaining
                // children. That is how SteppedLevelSweepParams can still be found inside it and
                // moved to directly after the new generator.
                imdSweep.ReplaceChild(squarewave, imdGen);
                XmlElement sweepParams = (XmlElement)imdGen.SelectSingleNode(@"SteppedLevelSweepParams");
                imdSweep.InsertAfter(sweepParams, squarewave);
                imdSweep.RemoveChild(imdGenVars);
            }
        }
        /// <summary>
        /// Adds three IMD ratio settings to existing generators, then rebuilds each
        /// ImdMeasurement's OmImdGenerator as a SquarewaveGenerator. The new generator is filled by
        /// moving the old one's leading children in order, with defaults added between them.
        /// </summary>
        private static void ConvertFrom400To401(XmlDocument doc)
        {
            //Update gen types
            string[] measTypes = new string[]{ "//SquarewaveGenerator", "//SteppedLevelSweepGenerator", "//DynamicRangeGenerator",};
            // This loop finishes before the ImdMeasurement loop, so the SquarewaveGenerator
            // elements created there do not get these three settings. They receive their IMDType
            // from the measurement instead.
            foreach (XmlElement genType in doc.SelectNodes(SchemaTransformerHelper.BuildOrQuery(measTypes)))
            {
                XmlNode childNode = genType.SelectSingleNode(@"SelectedChannel");
                // Each insert returns the inserted node, which becomes the next anchor. The order
                // after SelectedChannel is IMDType, SmpteAmplitudeRatio, ModAmplitudeRatio.
                childNode = genType.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, @"IMDType", @"SMPTE"), childNode);
                childNode = genType.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, @"SmpteAmplitudeRatio", @"FourToOne"), childNode);
                genType.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, @"ModAmplitudeRatio", @"FourToOne"), childNode);
            }

            //Update the ImdMeasurement api
            foreach (XmlElement node in doc.SelectNodes(@"//ImdMeasurement"))
            {
                XmlElement omImdGenerator = (XmlElement)node.SelectSingleNode(@"OmImdGenerator");

                XmlElement squarewave = SchemaTransformerHelper.MakeNamedElement(doc, @"SquarewaveGenerator", @"SquarewaveGenerator");
                //Add all the stepped level sweep generator fields
                squarewave.AppendChild(omImdGenerator.FirstChild);
                squarewave.AppendChild(omImdGenerator.FirstChild);
                squarewave.AppendChild(omImdGenerator.FirstChild);
                squarewave.AppendChild(omImdGenerator.FirstChild);
                squarewave.AppendChild(omImdGenerator.FirstChild);
                squarewave.AppendChild(omImdGenerator.FirstChild);

                squarewave.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"SquarewaveGeneratorType", @"IMD"));

                // After six moves, the next first child is the properties element. It stays in the
                // old generator, and only its own children are moved.
                XmlElement props = (XmlElement)omImdGenerator.FirstChild;
                squarewave.AppendChild(props.FirstChild);

                squarewave.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"PhaseDisplayUnit", @"Degrees"));
                squarewave.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"PhaseOffset", @"0"));

                XmlElement outputMappings = MakeOutputChMappings(doc);
                squarewave.AppendChild(outputMappings);

                squarewave.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"SelectedChannel", @"0"));


                XmlNode imdType = node.SelectSingleNode(@"IMDType");
                squarewave.AppendChild(imdType);

                //Add the skew/percent period for the props
                squarewave.AppendChild(props.FirstChild);
                squarewave.AppendChild(props.FirstChild);

                // The rebuilt generator takes the old one's position within the measurement.
                node.ReplaceChild(squarewave, omImdGenerator);
            }
        }
        /// <summary>
        /// Eight mappings named _0_ to _7_: even indexes map to Left and odd ones to Right, so _0_
        /// is Left and _7_ is Right.
        /// </summary>
        private static XmlElement MakeOutputChMappings(XmlDocument doc)
        {
            XmlElement outputsNode = SchemaTransformerHelper.MakeNamedElement(doc, @"OutputChannelMappings", @"OutputChannelMappings");
            for (int i = 0; i < 8; ++i)
            {
                string outputChName = string.Format("_{0}_", i);
                outputsNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, outputChName, (i % 2 == 0) ? @"Left" : @"Right"));
            }
            return outputsNode;
        }
        private static void ConvertFrom399To400(XmlDocument doc)
        {
            //Move the weighting filter api to a good spot
            foreach (XmlElement node in doc.SelectNodes(@"//NoiseMeasurement"))
            {
                // Appending an existing child moves it, so Weighting becomes the last child of
                // each NoiseMeasurement without being copied.
                XmlNode childNode = node.SelectSingleNode(@"Weighting");
                node.AppendChild(childNode);
            }
        }
        /// <summary>
        /// Gathers each frequency sweep's Signal and SignalHandle into a new
        /// FrequencySweepSignalSettings element placed after ExternalModeChannelOfInterest, then
        /// moves the Settling elements to the end. For SteppedFrequencyGenerator, it builds the
        /// settings from the ExternalSignal text with an empty handle and deletes ExternalSignal.
        /// </summary>
        private static void ConvertFrom398To399(XmlDocument doc)
        {
            // Move the old frequency sweep signal properties into a new signal settings node
            foreach (string measType in new string[] { @"BandpassFrequencySweep", @"SteppedFrequencySweep" })
            {
                //Update all the gen nodes
                foreach (XmlElement measurementNode in doc.SelectNodes("//" + measType))
                {
                    //Create a new node for signal settings
                    XmlElement signalSettings = doc.CreateElement(@"FrequencySweepSignalSettings");
                    signalSettings.SetAttribute("Name", @"FrequencySweepSignalSettings");

                    // Both nodes are moved, not copied. SteppedFrequencySweep's SignalHandle comes
                    // from ConvertFrom396To397.
                    XmlNode sweepNode = measurementNode.SelectSingleNode(@"Signal");
                    signalSettings.AppendChild(sweepNode);
                    XmlNode signalHandle = measurementNode.SelectSingleNode(@"SignalHandle");
                    signalSettings.AppendChild(signalHandle);

                    // The channel element is moved to directly after SweepParams, and the new
                    // settings go directly after it. The result reads SweepParams,
                    // ExternalModeChannelOfInterest, FrequencySweepSignalSettings.
                    XmlNode fuckoffChAssignment = measurementNode.SelectSingleNode(@"ExternalModeChannelOfInterest");
                    //Move the ExternalModeChannelOfInterest node after the SweepParams node
                    measurementNode.InsertAfter(fuckoffChAssignment, measurementNode.SelectSingleNode(@"SweepParams"));

                    //Insert the node after the ExternalModeChannelOfInterest node
                    measurementNode.InsertAfter(signalSettings, fuckoffChAssignment);

                    //Move all the settling nodes to the end so it looks nicer, they'll still run in their indicated order
                    List<XmlNode> settling = new List<XmlNode>();
                    // Settling nodes are removed and then appended again in the order they were
                    // found, so their relative order is kept.
                    foreach (XmlNode node in measurementNode.SelectNodes(@"Settling"))
                    {
                        measurementNode.RemoveChild(node);
                        settling.Add(node);
                    }
                    foreach (XmlNode node in settling)
                    {
                        measurementNode.AppendChild(node);
                    }
                }
            }

            //Update the stepped frequency api
            foreach (XmlElement measurementNode in doc.SelectNodes(@"//SteppedFrequencyGenerator"))
            {
                //Create a new node for signal settings
                XmlNode canHandleShouldBeExternal = measurementNode.SelectSingleNode(@"ExternalSignal");
                // The ExternalSignal text becomes the Signal value. The old elements are deleted
                // only after all generators have been converted.
                string signal = canHandleShouldBeExternal.InnerText;

                XmlElement signalSettings = doc.CreateElement(@"FrequencySweepSignalSettings");
                signalSettings.SetAttribute("Name", @"FrequencySweepSignalSettings");
                signalSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"Signal", signal));
                XmlElement signalHandle = doc.CreateElement(@"SignalHandle");
                signalHandle.AppendChild(doc.CreateElement(@"Null"));
                signalSettings.AppendChild(signalHandle);
                measurementNode.AppendChild(signalSettings);
            }
            SchemaTransformerHelper.DeleteNodes(doc, new string[] { @"//SteppedFrequencyGenerator/ExternalSignal" });
        }
        /// <summary>
        /// For each SignalPathSetup, this reads the channel settings of the connector in use into a
        /// map from channel index to label and colour. It replaces them with a 16-entry
        /// PathChannelNames list and rewrites or creates graph channels using that map. Only the
        /// first setup also fills the trace style list and converts the monitor graphs. It then
        /// appends one TraceStyles element under the first Fenmevio, records each
        /// LevelAndDistortion display channel in the static dictionary and renames those results to
        /// DataResultConfig.
        /// </summary>
        private static void ConvertFrom600To601(XmlDocument doc)
        {
            var newTraceStyles = doc.CreateElement("TraceStylesList");
            // The flag is cleared after the first setup, so trace styles and monitor graphs take
            // only that setup's labels and colours.
            bool addTraces = true;
            // first find all signal path setups and update graph channel names/labels/colors for all other APIs and OCCs inside it, then move it to a new trace styles node
            foreach (XmlNode spSetup in doc.SelectNodes("//SignalPathSetup"))
            {
                Dictionary<int, Pair<string, string> > pcm = new Dictionary<int, Pair<string,string>>();

                // The channel array is chosen by the setup's InputConnector text, so connector 1
                // picks the array named _1_.
                XmlNode parchOld = spSetup.SelectSingleNode("ChannelArrayByConnector_ChannelSettingsKind");
                XmlNode parch = parchOld.SelectSingleNode(string.Format(@"ChannelArray_ChannelSettingsKind[@Name='_{0}_']", spSetup.SelectSingleNode("InputConnector").InnerText));
                XmlNode id = SchemaTransformerHelper.MakeNamedElement(doc, "PathChannelNames", "PathChannelNames");
                foreach (XmlElement chSettings in parch.SelectNodes("ChannelSettings"))
                {
                    string name = chSettings.GetAttribute(@"Name");
                    int i = -1;
                    // A name such as _3_ gives the index 3 and the default label Ch4. When parsing
                    // fails, TryParse sets i to 0.
                    int.TryParse(name.Substring(1, name.Length-2), out i);
                    string label = string.Format(@"Ch{0}", i + 1);
                    var labelEl = chSettings.SelectSingleNode("Label");
                    if (labelEl != null && !string.IsNullOrEmpty(labelEl.InnerText))
                    {
                        label = labelEl.InnerText;
                    }
                    id.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, name, label));
                    // The colour comes from the Color child, or else from the default palette at
                    // index i. Dictionary.Add throws on a repeated index, so each channel index
                    // may appear only once.
                    var colorElement = chSettings.SelectSingleNode("Color") ?? 
                        SchemaTransformerHelper.MakeSimpleElement(doc, "Color", OmUtils.AP_CHANNEL_COLORS[i].ToArgb().ToString());
                    var colorEl = colorElement;
                    pcm.Add(i, new DalleVex.Core.Pair<string, string>(label, colorEl.InnerText));

                    // The first setup's channels become the document's TraceStyle list in channel
                    // order. ConvertFrom606To607 later pads that list to 16.
                    if (addTraces)
                    {
                        var newTraceStyle = SchemaTransformerHelper.MakeNamedElement(doc, "TraceStyle", "TraceStyle");
                        newTraceStyle.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "LineStyle", "Solid"));
                        newTraceStyle.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "LineWidth", "1"));
                        newTraceStyle.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Color", colorEl.InnerText));
                        newTraceStyle.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "CustomStyle", @"false"));
                        newTraceStyles.AppendChild(newTraceStyle);
                    }
                }

                // fill in the remaining channels up to 16
                while (id.ChildNodes.Count < 16)
                {
                    // The next index is the current count. With _0_ and _1_ present, entries _2_
                    // to _15_ are added with labels Ch3 to Ch16 and default colours, both in the
                    // list and in the map.
                    int oldCount = id.ChildNodes.Count;
                    var label = string.Format(@"Ch{0}", oldCount + 1);
                    id.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, string.Format("_{0}_", oldCount), label));
                    pcm.Add(oldCount, new DalleVex.Core.Pair<string, string>(label, OmUtils.AP_CHANNEL_COLORS[oldCount].ToArgb().ToString())); // force colors for [0..15]
                }

                // PathChannelNames takes the place of the old per-connector channel container in
                // the setup.
                spSetup.ReplaceChild(id, parchOld);

                // we want to take all our nodes and put the graph channel nodes here such that the Graph.Channels/Channel/GraphChannel[@Guid] nodes are a new user-friendly format
                XmlNodeList graphChansList = spSetup.ParentNode.SelectNodes(@"descendant::GraphChannels");
                // Existing GraphChannels are rewritten and moved under their Graph before graphs
                // are checked for missing channels, so CreateGraphChannelsNodes finds them there
                // and leaves those graphs alone.
                ModifyGraphChannelsNode(doc, pcm, graphChansList);
                if (addTraces)
                {
                    // Monitor graphs are handled only during the first setup, using its map. Meter
                    // graphs under TimeDomainMonitor that have no channel list get 16 new ones.
                    XmlNodeList unlistedGraphChan = doc.SelectNodes(@"//TimeDomainMonitor//descendant::GraphChannels | //FreqDomainMonitor//descendant::GraphChannels");
                    ModifyGraphChannelsNode(doc, pcm, unlistedGraphChan);
                    // some graphs do not contain graph channel nodes yet, so create them
                    foreach (XmlNode unlistedGraph in doc.SelectNodes(@"//TimeDomainMonitor/Meter/Graph"))
                    {
                        CreateGraphChannelsNodes(doc, pcm, unlistedGraph);
                    }
                }
                // so we don't add the extra traces for each signal path setup
                addTraces = false;

                // just perform this right here, rather than in another loop
                foreach (XmlNode graphNode in spSetup.ParentNode.SelectNodes(@"descendant::Graph"))
                {
                    // Any Graph under the setup's parent that still has no GraphChannels gets 16
                    // default channels built from this setup's map.
                    CreateGraphChannelsNodes(doc, pcm, graphNode);
                }
            }
            // Appended even when there was no SignalPathSetup, in which case the list inside is
            // empty. ConvertFrom606To607 reads the first TraceStyles element later in the same
            // pass.
            var newTraceStylesCollection = SchemaTransformerHelper.MakeNamedElement(doc, "TraceStyles", "TraceStyles");
            newTraceStylesCollection.AppendChild(newTraceStyles);
            // Exactly one TraceStyles element is added under the first Fenmevio, even when no signal
            // path setup exists. In that case the list is empty.
            doc.SelectSingleNode("//Fenmevio").AppendChild(newTraceStylesCollection);

            // get our level and distortion result values out of the old user models
            foreach (XmlNode fda in doc.SelectNodes("//LevelAndDistortion"))
            {
                // The DisplayChannel text is stored under the result's GUID before the element is
                // removed. ConvertFrom605To606 uses the stored value to select that channel after
                // the result is renamed.
                XmlNode displayChannelNode = fda.SelectSingleNode("DisplayChannel");
                if (displayChannelNode != null)
                {
                    _levelAndDistortionDisplayChannels[fda.Attributes["GUID"].InnerText] = displayChannelNode.InnerText;
                    fda.RemoveChild(displayChannelNode); // LevelAndDistortion node will be converted to DataResultConfig, so delete this value now
                }
                SchemaTransformerHelper.RenameNode(fda, "DataResultConfig", false);
            }
            
        }
        /// <summary>
        /// Does nothing when the graph already has GraphChannels. Otherwise it appends one holding
        /// a Channels element with 16 GraphChannel entries, one per channel index from 0 to 15.
        /// </summary>
        private static void CreateGraphChannelsNodes(XmlDocument doc, Dictionary<int,Pair<string,string>> oldChanneSettings, XmlNode graphnode)
        {
            XmlNode gcNodes = graphnode.SelectSingleNode(@"GraphChannels");
            if (gcNodes == null)
            {
                gcNodes = SchemaTransformerHelper.MakeNamedElement(doc, @"GraphChannels", "Channels");
                var gcsNode = doc.CreateElement("Channels");
                for (int i = 0; i < 16; ++i)
                {
                    gcsNode.AppendChild(CreateGraphChannel(doc, i, oldChanneSettings)); // one for each channel
                }
                gcNodes.AppendChild(gcsNode);
                graphnode.AppendChild(gcNodes);
            }
        }
        /// <summary>
        /// The channel is named 0_i_0, so index 5 gives 0_5_0. Label and colour come from the map,
        /// or default to Ch6 and palette colour 5 when index 5 is missing. Children follow the
        /// order Custom, Visible, TraceStyle, Label, SelectedState.
        /// </summary>
        private static XmlNode CreateGraphChannel(XmlDocument doc, int i, Dictionary<int,Pair<string,string>> oldChanneSettings)
        {
            var gcsNode = SchemaTransformerHelper.MakeNamedElement(doc, @"GraphChannel", string.Format("0_{0}_0", i));
            gcsNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"Custom", @"false"));
            gcsNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"Visible", @"true"));
            Pair<string, string> names;
            if (!oldChanneSettings.TryGetValue(i, out names))
            {
                names = new Pair<string, string>(string.Format("Ch{0}", i + 1), OmUtils.AP_CHANNEL_COLORS[i].ToArgb().ToString());
            }
            gcsNode.AppendChild(CreateTraceStyle(doc, names.Second)); // traceStyleEl
            gcsNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"Label", names.First));
            gcsNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"SelectedState", @"Normal"));
            return gcsNode;
        }
        /// <summary>
        /// A default style: solid line, width 1, the given colour and CustomStyle false.
        /// </summary>
        private static XmlNode CreateTraceStyle(XmlDocument doc, string color)
        {
            var newTraceStyle = SchemaTransformerHelper.MakeNamedElement(doc, "TraceStyle", "TraceStyle");
            newTraceStyle.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "LineStyle", "Solid"));
            newTraceStyle.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "LineWidth", "1"));
            newTraceStyle.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Color", color));
            newTraceStyle.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "CustomStyle", @"false"));
            return newTraceStyle;
        }
        /// <summary>
        /// Rebuilds each GraphChannels element in the list. It renames every GraphChannel from its
        /// dash-separated name to the 0_channel_dataIndex form and wraps its line settings and
        /// colour in a TraceStyle. It also adds a label, a selected state and a Custom flag, then
        /// gathers the channels under a new Channels child and moves the whole element under the
        /// parent's Graph.
        /// </summary>
        private static void ModifyGraphChannelsNode(XmlDocument doc, Dictionary<int,Pair<string,string>> oldChanneSettings, XmlNodeList graphChannelNodes)
        {
            // useCustom is not changed inside this method, so CustomStyle ends up true exactly
            // when the line style is not Solid or the line width is not 1.
            bool useCustom = true;
            foreach (XmlNode graphChannels in graphChannelNodes)
            {
                // The Graph is looked up as a child of the GraphChannels element's parent. The
                // rebuilt GraphChannels element is moved under it at the end.
                var parentNode = graphChannels.ParentNode.SelectSingleNode(@"Graph");
                var newGCsNode = doc.CreateElement("Channels");
                var gcNodes = graphChannels.SelectNodes(@"GraphChannel"); // can't reselect each time, we are changing the values!
                for (int j=0; j<gcNodes.Count; ++j)
                {
                    var gcNode = (XmlElement)gcNodes[j];

                    // Name _2_-_1_ splits on the dash into _2_ and _1_. With underscores removed,
                    // that gives channel 2 and data index 1, and the new name 0_2_1. A part that
                    // does not parse as a number throws APException with Internal_Error, stopping
                    // the conversion.
                    var gcName = gcNode.GetAttribute("Name").Split(new char[] { '-' });
                    int prefix = -1;
                    if (!int.TryParse(gcName[0].Replace("_", ""), out prefix))
                    {
                        throw new DalleVex.API.APException(ResourceService.GetString(DalleVex.API.APError.Internal_Error), DalleVex.API.APError.Internal_Error);
                    }
                    int dataIndex = -1;
                    if (!int.TryParse(gcName[1].Replace("_", ""), out dataIndex))
                    {
                        throw new DalleVex.API.APException(ResourceService.GetString(DalleVex.API.APError.Internal_Error), DalleVex.API.APError.Internal_Error);
                    }
                    gcNode.SetAttribute("Name", string.Format("0_{0}_{1}", prefix, dataIndex));

                    var traceStyleEl = SchemaTransformerHelper.MakeNamedElement(doc, "TraceStyle", "TraceStyle");
                    // Existing LineStyle and LineWidth children are moved into the TraceStyle.
                    // Defaults are made only when one is missing.
                    var ls = (gcNode.SelectSingleNode("LineStyle") ?? SchemaTransformerHelper.MakeSimpleElement(doc, "LineStyle", "Solid"));
                    bool tempUseCustom = false;
                    if (ls.InnerText != @"Solid")
                        tempUseCustom |= useCustom;
                    traceStyleEl.AppendChild(ls);
                    var lw = (gcNode.SelectSingleNode("LineWidth") ?? SchemaTransformerHelper.MakeSimpleElement(doc, "LineWidth", "1"));
                    if (lw.InnerText != @"1")
                        tempUseCustom |= useCustom;
                    traceStyleEl.AppendChild(lw);

                    Pair<string, string> lc;
                    // Without a map entry for the channel, the label becomes Ch followed by
                    // channel plus one, and the colour comes from the default palette at that
                    // channel index.
                    if (!oldChanneSettings.TryGetValue(prefix, out lc))
                    {
                        lc = new DalleVex.Core.Pair<string, string>(string.Format("Ch{0}", prefix + 1), OmUtils.AP_CHANNEL_COLORS[prefix].ToArgb().ToString());
                    }
                    traceStyleEl.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Color", lc.Second));

                    traceStyleEl.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "CustomStyle", XmlProtectedDocument.BoolToXmlString(tempUseCustom)));

                    gcNode.AppendChild(traceStyleEl);
                    string oldLabel = lc.First;
                    // Only lists with more than 16 channels get a suffix. The data index picks it
                    // from distortionLabel, so it must be 0 to 2 there: Ch3 with data index 1
                    // becomes Ch3(H2).
                    if (gcNodes.Count > 16)
                    {
                        oldLabel += string.Format("({0})", distortionLabel[dataIndex]);
                    }
                    gcNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"Label", oldLabel));

                    gcNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"SelectedState", @"Normal"));

                    // Custom false goes directly before Visible. With no Visible child,
                    // InsertBefore with a null reference appends it at the end.
                    var visEl = gcNode.SelectSingleNode("Visible");
                    gcNode.InsertBefore(SchemaTransformerHelper.MakeSimpleElement(doc, @"Custom", @"false"), visEl);

                    // Each GraphChannel is moved into the new Channels element, which is appended
                    // to the old GraphChannels element once all its channels are done.
                    newGCsNode.AppendChild(gcNode);
                }
                // append new node
                graphChannels.AppendChild(newGCsNode);

                // have to attach to Graph
                parentNode.AppendChild(graphChannels);
            }
        }
        private static void ConvertFrom396To397(XmlDocument doc)
        {
            // add "SignalHandle" to SteppedFrequencySweep
            foreach (XmlElement steppedSweepNode in doc.SelectNodes("//SteppedFrequencySweep"))
            {
                // Each SteppedFrequencySweep gets a SignalHandle holding an empty Null element.
                // ConvertFrom398To399 later moves it into FrequencySweepSignalSettings.
                XmlElement signalHandle = doc.CreateElement("SignalHandle");
                signalHandle.AppendChild(doc.CreateElement("Null"));
                steppedSweepNode.AppendChild(signalHandle);
            }
        }
        private static void ConvertFrom397To398(XmlDocument doc)
        {
            // find "MeasurementRecorder" nodes and add "Selectivity" new node
            foreach (XmlElement measRecord in doc.SelectNodes(@"//MeasurementRecorder"))
            {
                // Each MeasurementRecorder gets Selectivity WindowWidth as its last child.
                measRecord.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Selectivity", @"WindowWidth"));
            }
        }
    }
}
