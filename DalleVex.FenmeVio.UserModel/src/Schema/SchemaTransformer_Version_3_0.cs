/*
 * Upgrades a project file's XML document one major schema version at a time, from version 443 up
 * to 474. TransformVersion reads the major version from the ProjectFileState and runs only the
 * step for that version, editing the shared XmlDocument in place; version 443 is the one case that
 * runs two methods, seeding PDM defaults before its 443-to-444 step. Each ConvertFrom step finds
 * nodes by XPath and adds, renames, moves or deletes elements through SchemaTransformerHelper and
 * the serial file helpers. Later steps read nodes that earlier steps created or renamed, such as
 * the PDM settings, the Psr elements and the PESQ analysis nodes, so a document has to pass
 * through the steps in ascending order.
 */
using static DalleVex.FenmeVio.State.Facade.OmManager;
using DalleVex.FenmeVio.UserModel.Serialization;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Services;
using System.Collections.Generic;
using System.Xml;

namespace DalleVex.FenmeVio.UserModel.Schema
{
    /// <summary>
    /// Holds one private static step per version. Each step takes only the XmlDocument and keeps no
    /// state of its own, so the document is the only thing the steps share.
    /// </summary>
    internal class SchemaTransformer_Version_3_0 : SchemaTransformerBase
    {
        /// <summary>
        /// Lowest and highest major versions this transformer reports. The switch in
        /// TransformVersion also has a case for 473, which adds the shift frame clock node.
        /// </summary>
        public override int MinVer => 443;
        public override int MaxVer => 473;

        /// <summary>
        /// Applies exactly one upgrade step, picked by state.Version.Major, to state.XmlDoc. The
        /// alreadyConverted list and the warning handler are not read here. For example, a document
        /// at major version 455 only gains a ChannelDelay on each Chirp; moving it to 457 takes two
        /// calls, one at 455 and one at 456.
        /// </summary>
        public override void TransformVersion(ProjectFileState state, IList<int> alreadyConverted, ProjectConversionLogMessageHandler  transformWarningDel)
        {
            var doc = state.XmlDoc;

            // A major version with no case (default) and version 450 both leave the document
            // untouched.
            switch (state.Version.Major)
            {
                default:
                    break;
                // ConvertFrom2_9 has to run first, because later steps (448, 462, 465, 468, 469)
                // read or rename the PdmOutputSettings, PdmInputSettings and PdmLogicLevel nodes
                // that it creates.
                case 443:
                    ConvertFrom2_9(doc);
                    ConvertFrom443To444(doc);
                    break;
                case 444:
                    ConvertFrom444To445(doc);
                    break;
                case 445:
                    ConvertFrom445To446(doc);
                    break;
                case 446:
                    ConvertFrom446To447(doc);
                    break;
                case 447:
                    ConvertFrom447To448(doc);
                    break;
                case 448:
                    ConvertFrom448To449(doc);
                    break;
                case 449:
                    ConvertFrom449To450(doc);
                    break;
                case 450:
                    break;
                case 451:
                    ConvertFrom451To452(doc);
                    break;
                case 452:
                    ConvertFrom452To453(doc);
                    break;
                case 453:
                    ConvertFrom453To454(doc);
                    break;
                case 454:
                    ConvertFrom454To455(doc);
                    break;
                case 455:
                    ConvertFrom455To456(doc);
                    break;
                case 456:
                    ConvertFrom456To457(doc);
                    break;
                case 457:
                    ConvertFrom457To458(doc);
                    break;
                case 458:
                    ConvertFrom458To459(doc);
                    break;
                case 459:
                    ConvertFrom459To460(doc);
                    break;
                case 460:
                    ConvertFrom460To461(doc);
                    break;
                case 461:
                    ConvertFrom461To462(doc);
                    break;
                case 462:
                    ConvertFrom462To463(doc);
                    break;
                case 463:
                    ConvertFrom463To464(doc);
                    break;
                case 464:
                    ConvertFrom464To465(doc);
                    break;
                case 465:
                    ConvertFrom465To466(doc);
                    break;
                case 466:
                    ConvertFrom466To467(doc);
                    break;
                case 467:
                    ConvertFrom467To468(doc);
                    break;
                case 468:
                    ConvertFrom468To469(doc);
                    break;
                case 469:
                    ConvertFrom469To470(doc);
                    break;
                case 470:
                    ConvertFrom470To471(doc);
                    break;
                case 471:
                    ConvertFrom471To472(doc);
                    break;
                case 472:
                    ConvertFrom472To473(doc);
                    break;
                case 473:
                    ConvertFrom473To474(doc);
                    break;
            }
        }

        private static void ConvertFrom473To474(XmlDocument doc)
        {
            // The serial file helper makes this change across the whole document.
            SerialFile.InsertShiftFrameClockNode(doc);
        }

        private static void ConvertFrom472To473(XmlDocument doc)
        {
            // Splits the single crosstalk waveform result of each Chirp into an undriven copy and
            // a driven original. It then gives the channel that does not match the stored
            // crosstalk type a fresh GUID and drops its data blob.
            foreach (XmlElement chirp in doc.SelectNodes("//Chirp"))
            {
                //First check if there is a chirp crosstalk type, this file is saved in the post-refactored state by definition
                var crosstalkTypeNode = chirp.SelectSingleNode("ChirpCrosstalkType");

                //Save off to the outer list and find the to-be-repaired default data
                var measurementList = chirp.SelectSingleNode("ResultsCollection/ResultsListElements");
                // Both lookups are relative to the Chirp. The new ResultDag entry built below is
                // appended to this ResultsDag.
                var dag = chirp.SelectSingleNode("ResultsCollection/ResultsDag");

                // Finds the element that ConvertFrom471To472 renamed to CrossTalkOne while keeping
                // its Name attribute.
                var acquiredOldChannel = measurementList.SelectSingleNode("CrossTalkOne[@Name='AcquiredCrosstalkWaveform']");
                var acquiredOldChannelDriven = measurementList.SelectSingleNode("CrossTalkOne[@Name='CrosstalkOneChannelDriven']");
                // A Chirp without this result is skipped, and later Chirps are still converted.
                if (acquiredOldChannel == null)
                {
                    continue;
                }

                //Copy the old undriven channel before moving on
                var newOldChannel = SchemaTransformerHelper.CopyElement(acquiredOldChannel);
                //Move to same spot as the new undriven channel
                var newUndrivenChannel = measurementList.SelectSingleNode("DataResultConfig[@Name='CrosstalkOneChannelUndriven']");
                // In System.Xml, InsertAfter with a null reference node puts the copy first in the
                // list. That happens when no CrosstalkOneChannelUndriven config exists.
                measurementList.InsertAfter(newOldChannel, newUndrivenChannel);
                // The original has to be out of the list before it is re-inserted after the driven
                // config, so it ends up in a new position and not in its old one.
                measurementList.RemoveChild(acquiredOldChannel);

                //Move the driven channel after the undriven
                measurementList.InsertAfter(acquiredOldChannel, acquiredOldChannelDriven);

                //Remove the source channel
                var sourceChNode = newOldChannel.SelectSingleNode("SourceCh");
                // The copy becomes the undriven channel, so the SourceCh added in 471To472 is
                // dropped from it only.
                if (sourceChNode != null)
                {
                    newOldChannel.RemoveChild(sourceChNode);
                }

                //Rename to match behavior from 472
                newOldChannel = (XmlElement)SchemaTransformerHelper.RenameNode(newOldChannel, "DataResultConfig", nameAttrChange: false);
                // After this step the list holds the undriven copy, then the driven original, each
                // with its own Name.
                newOldChannel.Attributes["Name"].Value = "AcquiredCrosstalkWaveformOneChannelUndriven";
                acquiredOldChannel.Attributes["Name"].Value = "AcquiredCrosstalkWaveformOneChannelDriven";

                //Swap blobs depending on type
                var newData = newOldChannel.SelectSingleNode("Data");
                // newData and oldData are read before the type check, so the blob in the branch
                // that is not chosen stays where it is.
                var oldData = acquiredOldChannel.SelectSingleNode("Data");

                //Create new GUID to preserve cache
                var newGuid = System.Guid.NewGuid().ToString();

                //Write to results dag
                var resultDag = doc.CreateElement("ResultDag");
                // The ResultDag entry targets the new GUID, so the dependency graph refers to
                // whichever channel receives that GUID below.
                resultDag.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Target", newGuid));
                // The entry is added for every converted Chirp, whichever branch is taken next.
                dag.AppendChild(resultDag);

                //Swap guids and blob
                if (crosstalkTypeNode.InnerText == "HighAccuracyOneChannelUndriven")
                {
                    // With an undriven crosstalk type the driven original is the channel to
                    // re-key. Removing its Data blob leaves only the undriven copy with stored
                    // data.
                    acquiredOldChannel.Attributes["GUID"].Value = newGuid;
                    if (oldData != null)
                    {
                        acquiredOldChannel.RemoveChild(oldData); //It's length and crc will be correct, but it's lying about what's inside
                    }
                }
                else // must be HighAccurayOneChannelDriven
                {
                    // Any other type value falls to this branch. The undriven copy is re-keyed and
                    // loses its blob, and the driven original keeps its data.
                    newOldChannel.Attributes["GUID"].Value = newGuid;
                    if (newData != null)
                    {
                        newOldChannel.RemoveChild(newData); //It's length and crc will be correct, but it's lying about what's inside
                    }
                }
            }
        }

        private static void ConvertFrom471To472(XmlDocument doc)
        {
            //Add a SourceCh to the AcquiredCrosstalkWaveform to preserve the computation of the high-accuracy data offline
            var acquiredCrosstalkWaveform = doc.SelectNodes("//DataResultConfig[@Name='AcquiredCrosstalkWaveform']");
            // Each matching config gets SourceCh 0 and is renamed to CrossTalkOne with its Name
            // attribute kept. ConvertFrom472To473 relies on exactly that element name and Name
            // value.
            foreach (XmlElement measurement in acquiredCrosstalkWaveform)
            {
                measurement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SourceCh", XmlProtectedDocument.IntToXmlString(0)));
                SchemaTransformerHelper.RenameNode(measurement, "CrossTalkOne", false);
            }
        }

        private static void ConvertFrom470To471(XmlDocument doc)
        {
            // Add graph dimensions to ReportInfo
            var values = doc.SelectNodes("//ReportInfo");
            // Every ReportInfo gets GraphWidth 6.5 and GraphHeight 4.875, written through
            // DoubleToXmlString. An existing graph size node is not checked for first.
            foreach (XmlElement value in values)
            {
                value.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "GraphWidth", XmlProtectedDocument.DoubleToXmlString(6.5)));
                value.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "GraphHeight", XmlProtectedDocument.DoubleToXmlString(4.875)));
            }
        }

        private static void ConvertFrom469To470(XmlDocument doc)
        {
            //Update enum value encoding for PDM formats to be aligned with direction the data line is driven
            var nodes = doc.SelectNodes(SchemaTransformerHelper.BuildOrQuery("//PdmInputSettings/DataOn", 
                                                                             "//PdmOutputSettings/DataOn")); 
            // Maps the old edge names to the new ones, for example BothEdges becomes Both. Any
            // text not listed, including an empty one, becomes Rising.
            foreach (XmlElement node in nodes)
            {
                string value;
                switch (node.InnerText)
                {
                    case "RisingEdge": value = "Rising"; break;
                    case "FallingEdge": value = "Falling"; break;
                    case "BothEdges": value = "Both"; break;
                    default: value = "Rising"; break;
                }
                node.InnerText = value;
            }
        }

        private static void ConvertFrom468To469(XmlDocument doc)
        {
            //Rename the SampleRate/FreqScaling nodes to be more appropriate
            var nodes = doc.SelectNodes(SchemaTransformerHelper.BuildOrQuery("//PdmInputSettings","//PdmOutputSettings"));
            // Both PDM settings blocks lose their SampleRate naming. At this point output settings
            // hold SampleRateDisplayUnit, SampleRate and FreqScaling, while input settings as
            // built in ConvertFrom2_9 have no FreqScaling.
            foreach (XmlElement node in nodes)
            {
                SchemaTransformerHelper.RenameNode(node.SelectSingleNode("SampleRateDisplayUnit"), "DecimatedRateDisplayUnit", false);
                SchemaTransformerHelper.RenameNode(node.SelectSingleNode("SampleRate"), "DecimatedRate", false);

                // The null check lets input settings, which lack FreqScaling, pass through. Other
                // FreqScaling values such as FixedRate are left as they are.
                var freqScalingNode = node.SelectSingleNode("FreqScaling");
                if (freqScalingNode != null && freqScalingNode.InnerText == "MeasuredRate")
                {
                    freqScalingNode.InnerText = "DecimatedRate";
                }
            }
        }

        private static void ConvertFrom467To468(XmlDocument doc)
        {
            // Add format properties to Tx and Rx variables
            var nodes = doc.SelectNodes(SchemaTransformerHelper.BuildOrQuery("//SerialRxVars", "//SerialTxVars"));
            // Runs once per Rx and once per Tx variables node. The helper receives the document so
            // it can create the new nodes.
            foreach (XmlElement node in nodes)
            {
                SerialFile.InsertSerialFormatNodes(node, doc);
            }
        }

        private static void ConvertFrom466To467(XmlDocument doc)
        {
            // Delete stray TrackFirst nodes
            SchemaTransformerHelper.DeleteNodes(doc, "//ConstantValuesArray/TrackFirst");
        }

        /// <summary>
        /// The display unit text is overwritten whatever it held before. The stored SampleRate
        /// number itself is not rescaled.
        /// </summary>
        private static void ConvertFrom465To466(XmlDocument doc)
        {
            //Need to set PDM rates to be in hertz since that's what they #should# have been stored as
            //When they are copied internally, if they are converted to percent then it causes problems.
            var nodes = doc.SelectNodes(SchemaTransformerHelper.BuildOrQuery("//PdmOutputSettings", "//PdmInputSettings"));
            foreach (XmlElement node in nodes)
            {
                node.SelectSingleNode("SampleRateDisplayUnit").InnerText = "Hertz";
            }
        }

        private static void ConvertFrom464To465(XmlDocument doc)
        {
            // Add PDM modulator order
            var values = doc.SelectNodes("//PdmOutputSettings");
            // Only output settings get a modulator order, and its value is the name of
            // PdmModulatorOrder.Order5.
            foreach (XmlElement value in values)
            {
                value.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ModulatorOrder", PdmModulatorOrder.Order5.ToString()));
            }
        }

        private static void ConvertFrom463To464(XmlDocument doc)
        {
            //Insert flag to control search active mode for PESQ
            var pesqs = doc.SelectNodes("//Pesq");
            // Adds AnalysisModeActive (true) when it is missing and re-selects it, so newNode is
            // the node inside the Pesq in both cases. It is then moved to sit right after
            // ExtendAcquisition, which ConvertFrom453To454 placed. A node that already exists
            // keeps its value and is only moved.
            foreach (XmlElement pesq in pesqs)
            {
                var targetBefore = (XmlElement)pesq.SelectSingleNode("ExtendAcquisition");
                var newNode = pesq.SelectSingleNode("AnalysisModeActive");
                if (newNode == null)
                {
                    pesq.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AnalysisModeActive", XmlProtectedDocument.BoolToXmlString(true)));
                    newNode = (XmlElement) pesq.SelectSingleNode("AnalysisModeActive");
                }
                newNode.ParentNode.InsertAfter(newNode, targetBefore);
            }

            var pesqAverages = doc.SelectNodes("//PesqAverage");
            // The same add-if-missing and reposition is done for PesqAverage, which has its own
            // ExtendAcquisition child.
            foreach (XmlElement pesqAverage in pesqAverages)
            {
                var targetBefore = (XmlElement)pesqAverage.SelectSingleNode("ExtendAcquisition");
                var newNode = pesqAverage.SelectSingleNode("AnalysisModeActive");
                if (newNode == null)
                {
                    pesqAverage.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AnalysisModeActive", XmlProtectedDocument.BoolToXmlString(true)));
                    newNode = (XmlElement)pesqAverage.SelectSingleNode("AnalysisModeActive");
                }
                newNode.ParentNode.InsertAfter(newNode, targetBefore);
            }
        }

        private static void ConvertFrom461To462(XmlDocument doc)
        {
            // Re-apply fix for renamed social music path meter functions, but properly sort
            var meterStatisticalResults = doc.SelectNodes("//MeterStatisticalResult/Function");
            // Removing each Function and appending it again moves it to the end of its
            // MeterStatisticalResult, after every sibling.
            foreach (XmlElement meterStatisticalResult in meterStatisticalResults)
            {
                var parent = meterStatisticalResult.ParentNode;
                parent.RemoveChild(meterStatisticalResult);
                parent.AppendChild(meterStatisticalResult);
            }
        }

        private static void ConvertFrom460To461(XmlDocument doc)
        {
            // Add new graph properties
            var booleanIsFalse = XmlProtectedDocument.BoolToXmlString(false);
            var booleanIsTrue = XmlProtectedDocument.BoolToXmlString(true);
            var graphs = doc.SelectNodes("//Graph");
            foreach (XmlElement graph in graphs)
            {
                // The parent must carry a Name attribute. Graphs under a result named FileMos (the
                // name set in ConvertFrom457To458) show markers, and all others do not.
                if (graph.ParentNode.Attributes["Name"].Value == "FileMos")
                {
                    graph.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ShowMarkers", booleanIsTrue));
                }
                else
                {
                    graph.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ShowMarkers", booleanIsFalse));
                }

                // Every Graph, FileMos or not, gets ShowXLabels false and ShowYLabels true after
                // ShowMarkers.
                graph.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ShowXLabels", booleanIsFalse));
                graph.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ShowYLabels", booleanIsTrue));
            }
        }

        private static void ConvertFrom462To463(XmlDocument doc)
        {
            // Add PDM OSR
            var values = doc.SelectNodes(SchemaTransformerHelper.BuildOrQuery("//PdmOutputSettings", "//PdmInputSettings"));
            // OversamplingRatio X64 goes right after SampleRate. That node is still named
            // SampleRate here because the rename to DecimatedRate happens later, in
            // ConvertFrom468To469.
            foreach (XmlElement value in values)
            {
                var sampleRate = value.SelectSingleNode("SampleRate");
                value.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "OversamplingRatio", "X64"), sampleRate);
            }
        }

        private static void ConvertFrom459To460(XmlDocument doc)
        {
            //Insert flag to automatically adjust PESQ scores to the conformance range defined in P.862.3
            var pesqs = doc.SelectNodes("//Pesq");
            // Same pattern as ConvertFrom463To464. ConformanceAdjustment is added as true only if
            // missing and then placed right after AnalysisMode, which ConvertFrom449To450 added
            // and ConvertFrom453To454 moved.
            foreach (XmlElement pesq in pesqs)
            {
                var targetBefore = (XmlElement) pesq.SelectSingleNode("AnalysisMode");
                var newNode = pesq.SelectSingleNode("ConformanceAdjustment");
                if (newNode == null)
                {
                    pesq.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ConformanceAdjustment", XmlProtectedDocument.BoolToXmlString(true)));
                    newNode = (XmlElement)pesq.SelectSingleNode("ConformanceAdjustment");
                }
                newNode.ParentNode.InsertAfter(newNode, targetBefore);
            }

            var pesqAverages = doc.SelectNodes("//PesqAverage");
            // The same is done for PesqAverage. A ConformanceAdjustment that is already present
            // keeps its value and is only repositioned.
            foreach (XmlElement pesqAverage in pesqAverages)
            {
                var targetBefore = (XmlElement) pesqAverage.SelectSingleNode("AnalysisMode");
                var newNode = pesqAverage.SelectSingleNode("ConformanceAdjustment");
                if (newNode == null)
                {
                    pesqAverage.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ConformanceAdjustment", XmlProtectedDocument.BoolToXmlString(true)));
                    newNode = (XmlElement)pesqAverage.SelectSingleNode("ConformanceAdjustment");
                }
                newNode.ParentNode.InsertAfter(newNode, targetBefore);
            }
        }

        private static void ConvertFrom458To459(XmlDocument doc)
        {
            //Clone last items, if it's an 8 item list
            var channelListNodes = doc.SelectNodes(SchemaTransformerHelper.BuildOrQuery("//ChannelsEnabled", "//OutputChannelMappings"));
            // Grows each 8-item list to 16 by copying item i into item i+8; for example the value
            // of _3_ becomes _11_. Items _0_ to _7_ must all exist.
            foreach (XmlElement channelListNode in channelListNodes)
            {
                for (int i = 0; i < 8; i++)
                {
                    var itemVal = channelListNode.SelectSingleNode(string.Format("_{0}_", i)).InnerText;
                    channelListNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, string.Format("_{0}_", i + 8), itemVal));
                }
            }

            //Clone the ampl/offset arrays
            var amplOffsetNodes = doc.SelectNodes(SchemaTransformerHelper.BuildOrQuery("//AmplArray", "//OffsetArray"));
            foreach (XmlElement amplOffsetNode in amplOffsetNodes)
            {
                // Fills only the missing items _1_ to _15_ with the value of _0_. A list that
                // holds _0_ and _1_ ends with _2_ to _15_ equal to _0_, and _1_ keeps its own
                // value.
                var itemVal = amplOffsetNode.SelectSingleNode("_0_").InnerText; //all items should have the same value
                for (int i = 1; i < 16; i++)
                {
                    if (amplOffsetNode.SelectSingleNode(string.Format("_{0}_", i)) == null)
                    {
                        amplOffsetNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, string.Format("_{0}_", i), itemVal));
                    }
                }
            }

            // Add MSB First
            var serialNodes = doc.SelectNodes("//SerialRxVars|//SerialTxVars");
            // MsbFirst true goes after ClockDirection. If ClockDirection is absent, InsertAfter
            // with a null reference puts it first.
            foreach (XmlElement serialNode in serialNodes)
            {
                var target = serialNode.SelectSingleNode("ClockDirection");
                serialNode.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "MsbFirst", XmlProtectedDocument.BoolToXmlString(true)), target);
            }
        }

        private static void ConvertFrom457To458(XmlDocument doc)
        {
            // Rename PESQ average MOS measurement
            var pesqs = doc.SelectNodes("//PesqAverageResult[@Name='MosVsIteration']");
            // Only PesqAverageResult elements named MosVsIteration change. The DataResultConfig of
            // the same name, which ConvertFrom453To454 handles, is not touched.
            foreach (XmlElement pesq in pesqs)
            {
                pesq.SetAttribute("Name", "FileMos");
            }
        }

        private static void ConvertFrom456To457(XmlDocument doc)
        {
            // GUIDs of these three meters are copied into the setup's ResultsDag before each meter
            // node is moved over from diagnostics.
            var activeSignalPathMeters = new[]
            {
                "ThdNRatioMeter", "Bits", "ErrorRateMeter"
            };

            // Decrement current context index
            var contexts = doc.SelectNodes("//ContextCollection");
            // Folds each context's SignalPathDiagnostics into its SignalPathSetup, so the context
            // index shifts down by one.
            foreach (XmlNode context in contexts)
            {
                var currentIndexNode = context.SelectSingleNode("CurrentIndex");
                // The index is clamped at zero, so 3 becomes 2 and 0 stays 0.
                var currentIndex = XmlProtectedDocument.ParseInt(currentIndexNode.InnerText);
                if (currentIndex > 0)
                {
                    currentIndex--;
                }
                currentIndexNode.InnerText = XmlProtectedDocument.IntToXmlString(currentIndex);

                // Move signal path diagnostics and move generator up a tier
                var elements = context.SelectSingleNode("MeasurementContextCollectionElements");
                // The setup and diagnostics elements must exist in every context, along with each
                // meter, ActiveDataBits, the SquarewaveGenerator and
                // SignalPathDiagnosticsGenerator with its two children.
                var signalPathSetup = elements.SelectSingleNode("SignalPathSetup");

                // Copy generator output meters from diagostics to true signal path results
                var signalPathDiagnostics = elements.SelectSingleNode("SignalPathDiagnostics");
                foreach (var meterName in activeSignalPathMeters)
                {
                    var meter = signalPathDiagnostics.SelectSingleNode(
                        string.Format("ResultsCollection/ResultsListElements/Meter[@Name='{0}']", meterName));
                    // The new ResultDag Target reuses the meter's own GUID, so the dependency
                    // graph points at the moved meter.
                    var target = meter.Attributes["GUID"].Value;

                    var dag = signalPathSetup.SelectSingleNode("ResultsCollection/ResultsDag");
                    var resultDag = doc.CreateElement("ResultDag");
                    resultDag.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Target", target));
                    dag.AppendChild(resultDag);
                    // Appending a node that is already in the same document moves it, so the meter
                    // leaves the diagnostics list.
                    signalPathSetup.SelectSingleNode("ResultsCollection/ResultsListElements").AppendChild(meter);
                }

                // Move active data bits and reset toggle state
                var dataBits = signalPathDiagnostics.SelectSingleNode("ActiveDataBits");
                // ActiveDataBits, SamplesPerStep and ConstantValuesArray are moved, not copied,
                // out of diagnostics into the setup and its SquarewaveGenerator.
                signalPathSetup.AppendChild(dataBits);

                var activeGenerator = signalPathSetup.SelectSingleNode("SquarewaveGenerator");
                var generatorDiagnostics = signalPathDiagnostics.SelectSingleNode("SignalPathDiagnosticsGenerator");

                var samplesPerStep = generatorDiagnostics.SelectSingleNode("SamplesPerStep");
                activeGenerator.AppendChild(samplesPerStep);

                var constantValuesArray = generatorDiagnostics.SelectSingleNode("ConstantValuesArray");
                activeGenerator.AppendChild(constantValuesArray);

                var activeSelector = signalPathSetup.SelectSingleNode("SelectorVisible");
                // SelectorVisible is set to true in every setup that was merged.
                activeSelector.InnerText = XmlProtectedDocument.BoolToXmlString(true);
            }

            // Add new array of constant values if not present, and add samples per step
            var constantValuesArrayNodeDoc = new XmlDocument();
            // The template is parsed once from the user model resources, and a copy is put into
            // each generator that lacks the array.
            constantValuesArrayNodeDoc.LoadXml(DalleVex.FenmeVio.UserModel.Properties.UserModelResources.Schema_ConstantValuesArray);

            var generators = doc.SelectNodes(SchemaTransformerHelper.BuildOrQuery("//SquarewaveGenerator",
                                                                                  "//SteppedLevelSweepGenerator",
                                                                                  "//DynamicRangeGenerator"));
            // Setup generators that received both nodes above are skipped here. For a generator
            // that lacks both, each insert goes right after ModAmplitudeRatio, so the order
            // becomes ModAmplitudeRatio, SamplesPerStep 9600, ConstantValuesArray.
            foreach (XmlNode generator in generators)
            {
                var before = generator.SelectSingleNode("ModAmplitudeRatio");
                if (generator.SelectSingleNode("ConstantValuesArray") == null)
                {
                    generator.InsertAfter(SchemaTransformerHelper.CopyElement(constantValuesArrayNodeDoc.DocumentElement, doc), before);
                }

                if (generator.SelectSingleNode("SamplesPerStep") == null)
                {
                    generator.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "SamplesPerStep", XmlProtectedDocument.IntToXmlString(9600)), before);
                }
            }

            // Move any measurement steps from diagnostics to true sequence
            var diagnostics = doc.SelectNodes("//SignalPathDiagnostics");
            // The target list is reached through the sibling SignalPathSetup of each diagnostics
            // node.
            foreach (XmlElement diagnostic in diagnostics)
            {
                var sequenceNode = diagnostic.SelectSingleNode("../SignalPathSetup/SequenceSteps/SequenceStepListElements");
                var diagnosticListElements = diagnostic.SelectNodes("SequenceSteps/SequenceStepListElements/*");
                foreach (XmlElement diagnosticElement in diagnosticListElements)
                {
                    // Every step except MeasurementStep is moved. MeasurementSteps stay in
                    // diagnostics and are removed with it by the delete below.
                    if (diagnosticElement.Name != "MeasurementStep")
                    {
                        sequenceNode.AppendChild(diagnosticElement);
                    }
                }
            }

            // Remove empty context diagnostics
            SchemaTransformerHelper.DeleteNodes(
                doc, "//MeasurementContextCollectionElements/SignalPathDiagnostics");
        }

        private static void ConvertFrom455To456(XmlDocument doc)
        {
            var channelDelayValue = "0.5";
            var values = doc.SelectNodes("//Chirp");
            // Every Chirp gets a ChannelDelay child with the text 0.5, appended after its other
            // children.
            foreach (XmlElement value in values)
            {
                value.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ChannelDelay", channelDelayValue));
            }
        }

        private static void ConvertFrom454To455(XmlDocument doc)
        {
            // Update PDM format names to allow for PDM bitstream measurements
            var values = doc.SelectNodes("//ScopeFft/PdmSignalSource");
            // Maps the EmbeddedAudio value that ConvertFrom443To444 seeded to DecimatedAudio. Any
            // other text becomes PdmBitstream.
            foreach (XmlElement value in values)
            {
                value.InnerText = value.InnerText == "EmbeddedAudio"
                                    ? PdmSignalSource.DecimatedAudio.ToString()
                                    : PdmSignalSource.PdmBitstream.ToString();
            }
        }

        private static void ConvertFrom453To454(XmlDocument doc)
        {
            // Add analysis mode and extended acquisition controls
            var pesqs = doc.SelectNodes("//Pesq");
            // Moves ExtendAcquisition to right after PesqGenerator, then AnalysisMode to right
            // after ExtendAcquisition. The result is the order PesqGenerator, ExtendAcquisition,
            // AnalysisMode, which ConvertFrom459To460 and ConvertFrom463To464 build on.
            foreach (XmlElement pesq in pesqs)
            {
                var target = pesq.SelectSingleNode("PesqGenerator");
                var insertAfter = pesq.SelectSingleNode("ExtendAcquisition");
                insertAfter.ParentNode.InsertAfter(insertAfter, target);
                target = insertAfter;

                insertAfter = pesq.SelectSingleNode("AnalysisMode");
                insertAfter.ParentNode.InsertAfter(insertAfter, target);
            }

            // The three PesqAverage settings are deleted before the new handles list is added.
            SchemaTransformerHelper.DeleteNodes(doc, "//PesqAverage/ReferenceFileHandle");
            SchemaTransformerHelper.DeleteNodes(doc, "//PesqAverage/PesqSignal");
            SchemaTransformerHelper.DeleteNodes(doc, "//PesqAverage/NumberOfIterations");

            var pesqAverages = doc.SelectNodes("//PesqAverage");
            foreach (XmlElement pesqAverage in pesqAverages)
            {
                // Each PesqAverage gets an empty ReferenceWaveformHandles holding an empty
                // ArrayOfBlobHandle.
                var referenceWaveformHandlesNode = doc.CreateElement("ReferenceWaveformHandles");
                referenceWaveformHandlesNode.AppendChild(doc.CreateElement("ArrayOfBlobHandle"));
                pesqAverage.AppendChild(referenceWaveformHandlesNode);
            }

            // Matches the configs that ConvertFrom452To453 renamed to MosVsIteration and gives
            // each one the AnalysisRegion All.
            var mosIterationResults = doc.SelectNodes("//DataResultConfig[@Name='MosVsIteration']");
            foreach (XmlElement result in mosIterationResults)
            {
                result.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AnalysisRegion", PesqAnalysisRegion.All.ToString()));
            }
        }

        private static void ConvertFrom452To453(XmlDocument doc)
        {
            // Remove recording options from PESQ average
            SchemaTransformerHelper.DeleteNodes(doc, "//PesqAverage/RecordToFile");
            SchemaTransformerHelper.DeleteNodes(doc, "//PesqAverage/RecordingFolderName");
            SchemaTransformerHelper.DeleteNodes(doc, "//PesqAverage/RecordingFileName");
            SchemaTransformerHelper.DeleteNodes(doc, "//PesqAverage/ReplaceRecordedFile");

            var pesqs = doc.SelectNodes("//Pesq/ResultsCollection/ResultsListElements/DataResultConfig[@Name='PerceptualQualityVsTime']");
            foreach (XmlElement pesq in pesqs)
            {
                pesq.SetAttribute("Name", "MosVsTime");
            }

            var pesqAverages = doc.SelectNodes("//PesqAverage/ResultsCollection/ResultsListElements/DataResultConfig[@Name='PerceptualQualityVsIteration']");
            foreach (XmlElement pesq in pesqAverages)
            {
                pesq.SetAttribute("Name", "MosVsIteration");
            }

            var pesqAverageMeters = doc.SelectNodes("//PesqAverage/ResultsCollection/ResultsListElements/Meter[@Name='PesqAverageMeter']");
            foreach (XmlElement pesq in pesqAverageMeters)
            {
                pesq.SetAttribute("Name", "MosAverageMeter");
            }
        }

        /// <summary>
        /// Both new nodes go in front of insertBefore, so the order is WeightingFilterEnabled
        /// (false), WeightingFilter (wt_A), insertBefore. If insertBefore is null, System.Xml
        /// appends them at the end of the parent.
        /// </summary>
        private static void InsertWeightingFilter(XmlDocument doc, XmlElement insertBefore, XmlElement parent)
        {
            var weightingEnabled = SchemaTransformerHelper.MakeSimpleElement(doc, "WeightingFilterEnabled", false.ToXmlString());
            parent.InsertBefore(weightingEnabled, insertBefore);

            var weightingType = SchemaTransformerHelper.MakeSimpleElement(doc, "WeightingFilter", "wt_A");
            parent.InsertBefore(weightingType, insertBefore);
        }

        private static void ConvertFrom451To452(XmlDocument doc)
        {
            // Psr nodes get the filter before GeneratorType. PsrSweep nodes get it before
            // DcVoltageUnit, the name ConvertFrom448To449 gave to LogicLevelUnit.
            var psnrs = doc.SelectNodes("//Psr");
            foreach (XmlElement psrSegment in psnrs)
            {
                InsertWeightingFilter(doc, (XmlElement) psrSegment.SelectSingleNode("GeneratorType"), psrSegment);
            }

            var psrSweeps = doc.SelectNodes("//PsrSweep");
            foreach (XmlElement psrSweep in psrSweeps)
            {
                InsertWeightingFilter(doc, (XmlElement) psrSweep.SelectSingleNode("DcVoltageUnit"), psrSweep);
                // Changes the Name attribute of the sweep's Settling child to SettlingPsr. The
                // element name stays Settling.
                psrSweep.SelectSingleNode("Settling").Attributes["Name"].InnerText = "SettlingPsr";
            }
        }

        private static void ConvertFrom449To450(XmlDocument doc)
        {
            //Add analysis mode node for PESQ pass to Narrowband
            var pesqs = doc.SelectNodes("//Pesq");
            foreach (XmlElement pesq in pesqs)
            {
                // AnalysisMode is appended with the name of PesqAnalysisMode.Narrowband.
                // ConvertFrom453To454 later moves it next to ExtendAcquisition.
                pesq.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AnalysisMode", PesqAnalysisMode.Narrowband.ToString()));
            }
        }

        private static void ConvertFrom448To449(XmlDocument doc)
        {
            var signalPathSetup = doc.SelectNodes("//SignalPathSetup");
            // Copies the logic level unit and value that ConvertFrom2_9 created into new
            // PdmDcVoltageUnit and PdmDcVoltage nodes, placed before PdmPowerOn. The original
            // logic level nodes stay where they are.
            foreach (XmlElement signalPathContext in signalPathSetup)
            {
                //Create new nodes in proper order
                var logicLevelUnitVal = signalPathContext.SelectSingleNode("PdmLogicLevelUnit").InnerText;
                var logicLevelVal = signalPathContext.SelectSingleNode("PdmLogicLevel").InnerText;

                var insertBefore = signalPathContext.SelectSingleNode("PdmPowerOn");
                var newLogicLevelUnit = SchemaTransformerHelper.MakeSimpleElement(doc, "PdmDcVoltageUnit", logicLevelUnitVal);
                var newDcVoltage = SchemaTransformerHelper.MakeSimpleElement(doc, "PdmDcVoltage", logicLevelVal);
                signalPathContext.InsertBefore(newLogicLevelUnit, insertBefore);
                signalPathContext.InsertBefore(newDcVoltage, insertBefore);
            }

            // Matches the Psr and PsrSweep names set in ConvertFrom443To444 and renames their
            // logic level children to DcVoltage names.
            var psnrs = doc.SelectNodes("//Psr|//PsrSweep");
            foreach (XmlElement psrNode in psnrs)
            {
                SchemaTransformerHelper.RenameNode(psrNode.SelectSingleNode("LogicLevelUnit"), "DcVoltageUnit", false);
                SchemaTransformerHelper.RenameNode(psrNode.SelectSingleNode("LogicLevel"), "DcVoltage", false);
            }
        }

        private static void ConvertFrom447To448(XmlDocument doc)
        {
            // AnalysisRegion All is added under each meter before the meter is renamed to
            // PesqMeter with RenameNode's name flag set to true.
            var pesqFunctions = doc.SelectNodes("//Pesq/ResultsCollection/ResultsListElements/Meter[@Name='PerceptualQualityMeter']");
            foreach (XmlElement pesqFunction in pesqFunctions)
            {
                pesqFunction.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AnalysisRegion", PesqAnalysisRegion.All.ToString()));
                SchemaTransformerHelper.RenameNode(pesqFunction, "PesqMeter", true);
            }
            var displayUnits = doc.SelectNodes("//DisplayUnit");
            foreach (XmlElement unitNode in displayUnits)
            {
                // Display units reading Pesq or Mos become None. Other units are left alone.
                if (unitNode.InnerText == "Pesq" || unitNode.InnerText == "Mos")
                {
                    unitNode.InnerText = "None";
                }
            }

            //Since it was introduced verify no pre-refactor file had it
            SchemaTransformerHelper.DeleteNodes(doc, "//Pesq/AnalysisRegion");
        }

        private static void ConvertFrom446To447(XmlDocument doc)
        {
            // Only affects serial Rx/Tx
            SerialRxFile.AppendDataLineSelector(doc);
            SerialTxFile.AppendDataLineSelector(doc);
        }

        private static void ConvertFrom445To446(XmlDocument doc)
        {
            // Only HwModel nodes directly under Project are checked. Two old model strings are
            // mapped to new ones, and any other value is left unchanged.
            var hwModels = doc.SelectNodes("//Project/HwModel");
            foreach(XmlElement hwModel in hwModels)
            {
                switch (hwModel.InnerText)
                {
                    case "TelviRix520":
                        hwModel.InnerText = "TelviRix525";
                        break;
                    case "TelviRix521":
                        hwModel.InnerText = "TelviRix526";
                        break;
                }
            }
        }

        private static void ConvertFrom444To445(XmlDocument doc)
        {
            // Only affects bluetooth
            var bluetooths = doc.SelectNodes("//Bluetooth");
            // Every Bluetooth element gets GetFriendlyNames set to true.
            foreach(XmlElement bluetooth in bluetooths)
            {
                bluetooth.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "GetFriendlyNames", true.ToXmlString()));
            }
        }

        private static void ConvertFrom443To444(XmlDocument doc)
        {
            var signalPathSetup = doc.SelectNodes("//ScopeFft");
            // Each ScopeFft gets PdmSignalSource EmbeddedAudio, the value ConvertFrom454To455
            // later maps to DecimatedAudio.
            foreach (XmlElement signalPathContext in signalPathSetup)
            {
                var newPdmSignalSource = SchemaTransformerHelper.MakeSimpleElement(doc, "PdmSignalSource", "EmbeddedAudio");
                signalPathContext.AppendChild(newPdmSignalSource);
            }

            // Psrr and PsrrSweep elements are renamed to Psr and PsrSweep with RenameNode's name
            // flag set to true. Every later Psr step depends on these names.
            var psr = doc.SelectNodes("//Psrr");
            foreach(XmlElement psrNode in psr)
            {
                SchemaTransformerHelper.RenameNode(psrNode, "Psr", true);
            }

            var psrSweep = doc.SelectNodes("//PsrrSweep");
            foreach (XmlElement psrNode in psrSweep)
            {
                SchemaTransformerHelper.RenameNode(psrNode, "PsrSweep", true);
            }

            var pesqResult = doc.SelectNodes("//Pesq/ResultsCollection/ResultsListElements/DataResultConfig[@Name='AcquiredWaveform']");
            // ShowDropouts is added before the rename, so it ends up under PesqAcquiredWaveform.
            foreach(XmlElement resultNode in pesqResult)
            {
                resultNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ShowDropouts", true.ToXmlString()));
                SchemaTransformerHelper.RenameNode(resultNode, "PesqAcquiredWaveform", false);
            }

            var droputResult = doc.SelectNodes("//Pesq/ResultsCollection/ResultsListElements/DataResultConfig[@Name='PesqDropoutsVsTime']");
            // Drops each dropouts result. Before that, it removes the first ResultDag in the
            // sibling ResultsDag whose Target equals the result's GUID. Because of the break, only
            // one matching entry per result is removed.
            foreach(XmlElement resultNode in droputResult)
            {
                var selfGuid = resultNode.Attributes["GUID"].Value;
                var dagEntries = resultNode.ParentNode.ParentNode.SelectNodes(@"ResultsDag/ResultDag/Target");
                foreach(XmlElement dagElem in dagEntries)
                {
                    if(dagElem.InnerText == selfGuid)
                    {
                        dagElem.ParentNode.ParentNode.RemoveChild(dagElem.ParentNode);
                        break;
                    }
                }
                // The result is removed last, after its GUID has been used to clean up the
                // dependency graph.
                resultNode.ParentNode.RemoveChild(resultNode);
            }
        }

        private static void ConvertFrom2_9(XmlDocument doc)
        {
            // Seeds every SignalPathSetup with PDM defaults. Output settings use clock In and a
            // fixed rate of 48000.0 Hz, input settings use clock Out and have no FreqScaling or
            // FixedRate, and both use DataOn BothEdges and a 48000.0 Hz sample rate.
            var projectModels = doc.SelectNodes("//SignalPathSetup");
            foreach (XmlElement signalPathContext in projectModels)
            {
                // Set PDM output settings
                var pdmOutputSettings = SchemaTransformerHelper.MakeNamedElement(doc, "PdmOutputSettings", "PdmOutputSettings");
                pdmOutputSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ClockDir", ClockDirection.In.ToString()));
                pdmOutputSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DataOn", "BothEdges"));
                pdmOutputSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SampleRateDisplayUnit", "Hertz"));
                pdmOutputSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SampleRate", "48000.0"));
                pdmOutputSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "FreqScaling", ScaleDigitalOutputFreqBy.FixedRate.ToString()));
                pdmOutputSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "FixedRateDisplayUnit", "Hertz"));
                pdmOutputSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "FixedRate", "48000.0"));
                signalPathContext.AppendChild(pdmOutputSettings);

                // Set PDM input settings
                var pdmInputSettings = SchemaTransformerHelper.MakeNamedElement(doc, "PdmInputSettings", "PdmInputSettings");
                pdmInputSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ClockDir", ClockDirection.Out.ToString()));
                pdmInputSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DataOn", "BothEdges"));
                pdmInputSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SampleRateDisplayUnit", "Hertz"));
                pdmInputSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SampleRate", "48000.0"));
                signalPathContext.AppendChild(pdmInputSettings);

                // Set active power and logic level
                signalPathContext.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "PdmLogicLevelUnit", "InstantaneousVolts"));
                signalPathContext.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "PdmLogicLevel", "3.3"));
                signalPathContext.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "PdmPowerOn", false.ToXmlString()));
            }
        }
    }
}
