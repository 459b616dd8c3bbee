/*
 * Upgrades an XML project document step by step through schema revisions 4038 to 4062, with one
 * static or instance method per revision step that rewrites the DOM in place through XPath
 * queries. The steps rename elements and attributes, insert default settings, move existing nodes
 * under new parents and delete obsolete ones. Each step works on what the steps before it
 * produced, so they must run in ascending order. For example, 4039 adds BurstLowLevel, which 4061
 * uses as its insertion anchor. Likewise, 4052 creates DataInfoList, which 4053 renames, and the
 * settling channel names set in 4041 are renamed in 4055 and 4058 and suffixed in 4062. The
 * graph-related steps share GetDataChannelInfo, which turns a five-part underscore-separated
 * GraphChannel name into a DataInfo element.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Schema;

using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.API;

namespace DalleVex.FenmeVio.UserModel.Schema
{
    public partial class SchemaTransformer_Version_4_0 : SchemaTransformerBase
    {
        /// <summary>
        /// Adds a channel suffix to each settling result collection, based on its position in
        /// document order among the collections with the same result name. For example, the first
        /// collection named "ThdNRatio" becomes "ThdNRatio_Analog" and the second becomes
        /// "ThdNRatio_Digital". The names it matches include RmsLevel from the 4055 step and
        /// DcxVolts and DcxOhms from the 4058 step.
        /// </summary>
        static void ConvertFrom4061To4062(
            XmlDocument doc
            )
        {
            // Suffixes in the order they are handed out to successive matches of one result name.
            string[] channelNames = new string[]
                {
                    "Analog", "Digital", "Acoustic", "Current", "JitterUI", "JitterSec"
                };
            string[] resultNames = new string[]
                {
                    "RmsLevel","PeakLevel","CrestFactor","BandpassLevel"
                    ,"ThdNRatio","ThdNLevel","Frequency","Phase"
                    ,"DcLevel","ImdRatio","DcxVolts","DcxOhms"
                };
            foreach (string resultName in resultNames)
            {
                // The counter restarts for each result name, so every result name begins again at
                // "Analog".
                int i = 0;
                // SelectNodes returns matches in document order, and that order decides which
                // suffix each match gets.
                foreach (XmlElement element in doc.SelectNodes(
                    string.Format("//TimeDomainSettlingParamsChannelCollection[@Name='{0}']", resultName)
                    )
                    )
                {
                    element.SetAttribute("Name", element.GetAttribute("Name") + "_" + channelNames[i]);
                    ++i;
                }
            }
        }
        /// <summary>
        /// Inserts the IMD generator type and dual-sine amplitude ratio settings into each
        /// generator kind listed. The anchor is BurstLowLevel, which the 4039 step inserted.
        /// </summary>
        static void ConvertFrom4060To4061(
            XmlDocument doc
            )
        {
            string[] generators = new string[]
                {
                    "//SquarewaveGenerator",
                    "//DynamicRangeGenerator",
                    "//SteppedLevelSweepGenerator",
                    "//DcLevelSweepGenerator"
                };
            // BuildOrQuery combines the four descendant paths into one query, so each matching
            // generator element is visited.
            foreach (XmlElement element in doc.SelectNodes(
                SchemaTransformerHelper.BuildOrQuery(generators)
                )
                )
            {
                // If BurstLowLevel is absent, node is null, and XmlNode.InsertAfter with a null
                // reference places the new children at the start of the element.
                XmlNode node = element.SelectSingleNode("BurstLowLevel");
                element.InsertAfter(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "DualSineAmplRatio", "1.0"), node);
                // Both inserts go directly after the same anchor, so this later insert lands in
                // front of the first one. The final order is BurstLowLevel, ImdGeneratorType,
                // DualSineAmplRatio.
                element.InsertAfter(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "ImdGeneratorType", "Smpte4To1"), node);
            }
        }
        /// <summary>
        /// Resets ChirpCrosstalkType to None wherever it has no Chirp ancestor, then lowers every
        /// positive context CurrentIndex by one.
        /// </summary>
        static void ConvertFrom4059To4060(
            XmlDocument doc
            )
        {
            foreach (XmlElement element in doc.SelectNodes("//ChirpCrosstalkType"))
            {
                // Walks up the ancestors until it meets an element named Chirp or runs past the
                // document node, whose ParentNode is null.
                var parent = element.ParentNode;
                // find Chirp parent
                while (parent != null && parent.Name != "Chirp")
                {
                    parent = parent.ParentNode;
                }
                // reset ChirpCrosstalkType to None, if chirp grouping is not used
                if (parent == null)
                {
                    // Ends up null only when no ancestor is named Chirp, so values inside a Chirp
                    // grouping stay as they are.
                    element.InnerText = "None";
                }
            }
            // Shift all positive context indices down by one.
            foreach (XmlElement element in
                doc.SelectNodes("//ContextCollection/CurrentIndex"))
            {
                // Int32.Parse throws a FormatException if the text is not an integer, which stops
                // the conversion.
                int index = Int32.Parse(element.InnerText);
                // An index of 0 stays 0, while for example 3 becomes 2.
                if (index > 0)
                {
                    index--;
                    element.InnerText = index.ToString();
                }
            }
        }
        /// <summary>
        /// Renames the DMM-based settling collections, which the 4041 step created by position, to
        /// their Dcx names.
        /// </summary>
        static void ConvertFrom4057To4058(
            XmlDocument doc
            )
        {
            foreach (XmlElement element in doc.SelectNodes(
                "//TimeDomainSettlingParamsChannelCollection[@Name='DmmVolts']")
                )
            {
                element.SetAttribute("Name", "DcxVolts");
            }
            foreach (XmlElement element in doc.SelectNodes(
                "//TimeDomainSettlingParamsChannelCollection[@Name='DmmOhms']")
                )
            {
                element.SetAttribute("Name", "DcxOhms");
            }
        }
        /// <summary>
        /// Replaces each graph's GraphChannels with DataInfoTraceStyles and DataInfoTraceNames. An
        /// entry is recorded only where a channel's trace style differs from the project-wide
        /// style, or its label differs from the expected channel name.
        /// </summary>
        static void ConvertFrom4056To4057(
            XmlDocument doc
            )
        {
            // collect the project trace styles and convert graph channels to per-data trace styles and names
            XmlNodeList traceStyleLists = doc.SelectNodes(
                "//TraceStylesCollection/TraceStylesCycles/TraceStylesList");
            // One array per TraceStylesList, indexed as cycle list, then channel. FixGraphElement
            // picks a style from it by taking the cycle and channel numbers modulo the sizes.
            List<TraceStyle[]> projectTraceStyles = new List<TraceStyle[]>();
            foreach (XmlElement traceStyleList in traceStyleLists)
            {
                XmlNodeList traceStyleNodeList = traceStyleList.SelectNodes("TraceStyle");
                TraceStyle[] traceStyles = new TraceStyle[traceStyleNodeList.Count];
                for (int i = 0; i < traceStyleNodeList.Count; i++)
                {
                    traceStyles[i] = TraceStyle.DeserializeFromXml((XmlElement)traceStyleNodeList[i]);
                }
                projectTraceStyles.Add(traceStyles);
            }

            // The root Fenmevio node, its SignalPaths/CurrentIndex and PathChannelNames must all
            // exist; otherwise the chained SelectSingleNode calls throw NullReferenceException.
            XmlNode telvirix = doc.SelectSingleNode("//Fenmevio");
            int pathIndex = XmlProtectedDocument.ParseInt(telvirix.SelectSingleNode("./SignalPaths/CurrentIndex").InnerText);
            XmlNodeList pathPaths = telvirix.SelectNodes("./SignalPaths/SignalPathListElements/SignalPath");
            // Channel names of the current signal path, used for graphs outside SignalPaths. All
            // 16 slots stay null if CurrentIndex matches no path.
            string[] chnames = new string[16];
            for (int i = 0; i < pathPaths.Count; i++)
            {
                XmlNode pathChannelNames = pathPaths[i].SelectSingleNode("descendant::PathChannelNames");
                // Fixed 16 slots. Slots with no PathChannelNames child stay null, and
                // FixGraphElement then uses the default label for them.
                string[] names = new string[16];
                for (int j = 0; j < pathChannelNames.ChildNodes.Count; j++)
                {
                    names[j] = pathChannelNames.ChildNodes[j].InnerText;
                }
                if (pathIndex == i)
                {
                    // Copied rather than shared, because names is rebuilt for each path.
                    Array.Copy(names, chnames, 16);
                }
                foreach (XmlElement graphElement in pathPaths[i].SelectNodes("descendant::Graph"))
                {
                    // Graphs inside a signal path are compared against that path's own channel
                    // names.
                    FixGraphElement(doc, graphElement, projectTraceStyles, names);
                }
            }
            // The index-based loop walks the Fenmevio children as they are. FixGraphElement only
            // inserts siblings next to Graph elements, which sit below these children, so the
            // child list does not shift.
            for (int i = 0; i < telvirix.ChildNodes.Count; i++)
            {
                XmlNode child = telvirix.ChildNodes[i];
                if (child.Name != "SignalPaths")
                {
                    // Graphs in any top-level child except SignalPaths and BenchMode use the
                    // current path's names.
                    string[] names = chnames;
                    if (child.Name == "BenchMode")
                    {
                        // BenchMode has its own PathChannelNames, which replace the current path's
                        // names for graphs beneath it.
                        string[] bnames = new string[16];
                        XmlNode benchPathChannelNames = child.SelectSingleNode("descendant::PathChannelNames");
                        for (int j = 0; j < benchPathChannelNames.ChildNodes.Count; j++)
                        {
                            bnames[j] = benchPathChannelNames.ChildNodes[j].InnerText;
                        }
                        names = bnames;
                    }
                    foreach (XmlElement graphElement in child.SelectNodes("descendant::Graph"))
                    {
                        FixGraphElement(doc, graphElement, projectTraceStyles, names);
                    }
                }
            }
        }
        /// <summary>
        /// Compares each GraphChannel of one graph against the project trace styles and the
        /// expected channel names, and records the differences as DataInfo entries. It then inserts
        /// the two result lists after the graph and removes GraphChannels. The channel name must
        /// have at least five underscore-separated parts: part 2 is the channel number and part 4
        /// is the cycle number.
        /// </summary>
        static void FixGraphElement(XmlDocument doc, XmlElement graphElement, List<TraceStyle[]> projectTraceStyles, string[] chnames)
        {
            XmlElement dataInfoTraceStyles = doc.CreateElement("DataInfoTraceStyles");
            XmlElement dataInfoTraceNames = doc.CreateElement("DataInfoTraceNames");
            foreach (XmlElement graphChannel in
                graphElement.SelectNodes("./GraphChannels/Channels/GraphChannel"))
            {
                XmlElement ts = (XmlElement)graphChannel.SelectSingleNode("TraceStyle");
                TraceStyle graphTraceStyle = TraceStyle.DeserializeFromXml(ts);
                string[] parts = graphChannel.GetAttribute("Name").Split('_');
                // For a name such as "Meas_0_3_0_5", the channel number is 3.
                int channel = XmlProtectedDocument.ParseInt(parts[2]);
                // With 8 styles per list, channel 3 maps to index 3 and channel 10 wraps to index
                // 2. The first list's length is used for every cycle list.
                int chIndex = channel % projectTraceStyles[0].Length;
                // With the cycle number 5 and two cycle lists, the cycle index is 5 % 2 = 1.
                int cycIndex = XmlProtectedDocument.ParseInt(parts[4]) % projectTraceStyles.Count;
                TraceStyle projTraceStyle = projectTraceStyles[cycIndex][chIndex];
                if (!graphTraceStyle.Equals(projTraceStyle))
                {
                    XmlElement dataInfoTraceStyle = doc.CreateElement("DataInfoTraceStyle");
                    XmlElement dataInfo = GetDataChannelInfo(graphChannel, doc);
                    if (dataInfo != null && !SchemaTransformerHelper.ContainsChild(dataInfoTraceStyle, dataInfo))
                    {
                        dataInfoTraceStyle.AppendChild(dataInfo);
                        // AppendChild moves the graph channel's own TraceStyle element into the
                        // entry. This is harmless because GraphChannels is removed at the end.
                        dataInfoTraceStyle.AppendChild(ts);
                        dataInfoTraceStyles.AppendChild(dataInfoTraceStyle);
                    }
                }
                XmlElement label = (XmlElement)graphChannel.SelectSingleNode("Label");
                XmlElement labelText = doc.CreateElement("ChannelLabel");
                // Default label taken from the resource string with the 1-based channel number,
                // used when the path gives no name for this channel.
                string defaultName = ResourceService.GetString(ResourceString.Channel1Label, channel + 1);
                // Falls back to the default label when the channel number is past the names array
                // or its slot is null or empty.
                string pathName = channel >= chnames.Length || String.IsNullOrEmpty(chnames[channel])
                    ? defaultName
                    : chnames[channel];
                // A label equal to the expected name needs no entry, so only custom labels are
                // kept.
                if (label.InnerText != pathName)
                {
                    XmlElement dataInfoChannelName = doc.CreateElement("DataInfoChannelName");
                    XmlElement dataInfo = GetDataChannelInfo(graphChannel, doc);
                    if (dataInfo != null && !SchemaTransformerHelper.ContainsChild(dataInfoChannelName, dataInfo))
                    {
                        dataInfoChannelName.AppendChild(dataInfo);
                        labelText.InnerText = label.InnerText;
                        dataInfoChannelName.AppendChild(labelText);
                        dataInfoTraceNames.AppendChild(dataInfoChannelName);
                    }
                }
            }
            // Inserting trace names first and trace styles second after the same Graph gives the
            // order Graph, DataInfoTraceStyles, DataInfoTraceNames.
            graphElement.ParentNode.InsertAfter(dataInfoTraceNames, graphElement);
            graphElement.ParentNode.InsertAfter(dataInfoTraceStyles, graphElement);
            XmlNode channels = graphElement.SelectSingleNode("GraphChannels");
            // GraphChannels is dropped only after all channels are read, because the loop above
            // reads from it.
            graphElement.RemoveChild(channels);
        }

        /// <summary>
        /// Adds ResetState with the value true as the last child of each SwitcherSweepSettings.
        /// Those nested in SteppedSweepSettings were already deleted by the 4054 step.
        /// </summary>
        void ConvertFrom4055To4056(
            XmlDocument doc
            )
        {
            foreach (XmlElement element in doc.SelectNodes("//SwitcherSweepSettings"))
            {
                element.AppendChild(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "ResetState", "true")
                    );
            }
        }
        /// <summary>
        /// Renames the MainLevel settling collection that the 4041 step named to RmsLevel, which
        /// the 4062 step then suffixes per channel.
        /// </summary>
        static void ConvertFrom4054To4055(
            XmlDocument doc
            )
        {
            foreach (XmlElement element in doc.SelectNodes(
                "//TimeDomainSettlingParamsChannelCollection[@Name='MainLevel']")
                )
            {
                element.SetAttribute("Name", "RmsLevel");
            }
        }
        /// <summary>
        /// Turns each numeric MonitorReadingRate into a ReadingRate_ enum name, then deletes the
        /// switcher sweep settings under stepped sweeps and the switcher sweep results.
        /// </summary>
        static void ConvertFrom4053To4054(
            XmlDocument doc
            )
        {
            foreach (XmlElement rateXml in doc.SelectNodes(
                "//MonitorReadingRate")
                )
            {
                // int.Parse throws on non-numeric text, so the element must hold an integer.
                int rate = int.Parse(rateXml.InnerText);
                // Any value that is not a power of two from 1 to 256 falls through to Auto. For
                // example, 16 becomes "ReadingRate_16" and 3 becomes "ReadingRate_Auto".
                string rateString = "Auto";
                switch (rate)
                {
                    case 1:
                    case 2:
                    case 4:
                    case 8:
                    case 16:
                    case 32:
                    case 64:
                    case 128:
                    case 256:
                        rateString = rate.ToString();
                        break;
                }
                rateXml.InnerText = "ReadingRate_" + rateString;
            }

            SchemaTransformerHelper.DeleteNodes(
                doc,
                "//SteppedSweepSettings/SwitcherSweepSettings");

            SchemaTransformerHelper.DeleteNodes(
                doc,
                "//ResultsCollection[@Name='SwitcherSweepResults']"
                );
        }
        /// <summary>
        /// Renames the DataInfoList lists built by the 4052 step to HiddenChannels. It also turns
        /// each highlighted trace into a SelectedChannels entry and strips SelectedState from every
        /// TraceStyle.
        /// </summary>
        static void ConvertFrom4052To4053(
            XmlDocument doc
            )
        {
            // convert the DataInfoList to hidden channels
            foreach (XmlElement el in doc.SelectNodes("//DataInfoList"))
            {
                SchemaTransformerHelper.RenameNode(el, "HiddenChannels", false);
            }
            // convert TraceStyle highlights to SelectedChannels
            foreach (XmlElement graphElement in doc.SelectNodes("//Graph"))
            {
                // One SelectedChannels element per graph. It is inserted even when empty, so every
                // Graph gains a SelectedChannels sibling.
                XmlElement selectedChannels = doc.CreateElement("SelectedChannels");
                foreach (XmlElement graphChannel in
                    graphElement.SelectNodes("./GraphChannels/Channels/GraphChannel"))
                {
                    XmlNode traceStyle = graphChannel.SelectSingleNode("TraceStyle");
                    // Each GraphChannel's TraceStyle must contain SelectedState, because its
                    // InnerText is read without a null check.
                    XmlNode selectedState = traceStyle.SelectSingleNode("SelectedState");
                    if (selectedState.InnerText == "Highlight")
                    {
                        // Channels whose names do not split into five parts give null and are not
                        // listed, but their SelectedState is still removed.
                        XmlElement dataInfo = GetDataChannelInfo(graphChannel, doc);
                        if (dataInfo != null && !SchemaTransformerHelper.ContainsChild(selectedChannels, dataInfo))
                        {
                            selectedChannels.AppendChild(dataInfo);
                        }
                    }
                    traceStyle.RemoveChild(selectedState);
                }
                // Inserted directly after the Graph, so it sits in front of the HiddenChannels
                // list that the earlier step placed there.
                graphElement.ParentNode.InsertAfter(selectedChannels, graphElement);
            }
            // delete SelectedState in case there is no graph element with the GraphChannelIndex
            foreach (XmlElement traceStyle in doc.SelectNodes("//TraceStyle"))
            {
                // Trace styles outside graph channels, such as the project trace style lists,
                // still carry SelectedState at this point and are cleaned here.
                XmlNode selectedState = traceStyle.SelectSingleNode("SelectedState");
                if (selectedState != null)
                {
                    traceStyle.RemoveChild(selectedState);
                }
            }
        }

        /// <summary>
        /// Gathers each graph's channels whose Visible value parses as false into a DataInfoList
        /// placed after the graph, and removes Visible from every channel. It also flattens each
        /// graph cursor's nested DataInfo.
        /// </summary>
        static void ConvertFrom4051To4052(
            XmlDocument doc
            )
        {
            // convert the DataVisible to hidden channels

            bool hidden;
            foreach (XmlElement graphElement in doc.SelectNodes("//Graph"))
            {
                XmlElement hiddenChannels = doc.CreateElement("DataInfoList");
                foreach (XmlElement graphChannel in
                    graphElement.SelectNodes("./GraphChannels/Channels/GraphChannel"))
                {
                    XmlNode visible = graphChannel.SelectSingleNode("Visible");
                    // The out variable holds the parsed Visible value, so !hidden selects the
                    // channels that are not visible. If the text does not parse, no entry is made,
                    // but Visible is still removed below.
                    if (XmlProtectedDocument.TryParseBool(visible.InnerText, out hidden))
                    {
                        if (!hidden)
                        {
                            XmlElement dataInfo = GetDataChannelInfo(graphChannel, doc);
                            // ContainsChild keeps two channels with the same five-part name from
                            // being listed twice.
                            if (dataInfo != null && !SchemaTransformerHelper.ContainsChild(hiddenChannels, dataInfo))
                            {
                                hiddenChannels.AppendChild(dataInfo);
                            }
                        }
                    }
                    graphChannel.RemoveChild(visible);
                }
                // The list is inserted even when empty, so every Graph gains a DataInfoList
                // sibling.
                graphElement.ParentNode.InsertAfter(hiddenChannels, graphElement);
                foreach (XmlElement cursor in graphElement.SelectNodes("./GraphCursor"))
                {
                    // Each GraphCursor must hold a DataInfo with a nested DataInfo; the inner one
                    // replaces the outer, removing one level of nesting.
                    XmlNode dataInfo1 = cursor.SelectSingleNode("DataInfo");
                    XmlNode dataInfo2 = dataInfo1.SelectSingleNode("DataInfo");
                    cursor.ReplaceChild(dataInfo2, dataInfo1);
                }
            }
        }

        /// <summary>
        /// Builds a new, unattached DataInfo element from an underscore-separated Name attribute.
        /// For example, "Meas_1_2_0_3" gives DataType Meas, DataIndex 1, Channel 2, ChannelIndex 0
        /// and CycleIndex 3.
        /// </summary>
        static XmlElement GetDataChannelInfo(XmlElement element, XmlDocument document)
        {
            // A missing Name attribute gives an empty string, which splits into one part and so
            // returns null.
            string[] parts = element.GetAttribute("Name").Split('_');
            // make sure we got 5 parts
            if (parts.Length != 5)
            {
                return null;
            }
            // A new element is created on every call, so callers can attach each result to a
            // different parent.
            XmlElement dataInfo = document.CreateElement("DataInfo");
            XmlElement dataType = document.CreateElement("DataType");
            dataType.InnerText = parts[0];
            dataInfo.AppendChild(dataType);

            XmlElement dataIndex = document.CreateElement("DataIndex");
            dataIndex.InnerText = parts[1];
            dataInfo.AppendChild(dataIndex);

            XmlElement channel = document.CreateElement("Channel");
            channel.InnerText = parts[2];
            dataInfo.AppendChild(channel);

            XmlElement channelIndex = document.CreateElement("ChannelIndex");
            channelIndex.InnerText = parts[3];
            dataInfo.AppendChild(channelIndex);

            XmlElement cycleIndex = document.CreateElement("CycleIndex");
            cycleIndex.InnerText = parts[4];
            dataInfo.AppendChild(cycleIndex);
            return dataInfo;
        }

        /// <summary>
        /// Adds Active with the value true as the last child of each DataSetInfo.
        /// </summary>
        void ConvertFrom4050To4051(
            XmlDocument doc
            )
        {
            foreach (XmlElement element in doc.SelectNodes("//DataSetInfo"))
            {
                element.AppendChild(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "Active", "true")
                    );
            }
        }

        /// <summary>
        /// Wraps the file analysis settings found next to each DataVisible in a new
        /// FileAnalysisSettings element. It also appends a default FileAnalysisSettings to every
        /// stepped and time sweep.
        /// </summary>
        static void ConvertFrom4049To4050(
            XmlDocument doc
            )
        {
            foreach (XmlElement element in doc.SelectNodes("//DataVisible"))
            {
                // The parent of DataVisible is the element that holds the three file analysis
                // children.
                XmlNode generatorSettings = element.ParentNode;
                XmlElement fileAnalysisSettings = SchemaTransformerHelper.MakeNamedElement(
                    doc, "FileAnalysisSettings", "FileAnalysisSettings"
                    );
                // AppendChild moves these existing nodes out of the parent into the new wrapper
                // instead of copying them. All three must exist, because AppendChild rejects a
                // null node.
                fileAnalysisSettings.AppendChild(
                    generatorSettings.SelectSingleNode("AnalyzeFilesSampleRateMode")
                    );
                fileAnalysisSettings.AppendChild(
                    generatorSettings.SelectSingleNode("AnalyzeFilesFixedSampleRate")
                    );
                fileAnalysisSettings.AppendChild(
                    generatorSettings.SelectSingleNode("WaveFilePathArray")
                    );
                // The wrapper takes the place right after DataVisible, inside the same parent the
                // children were taken from.
                generatorSettings.InsertAfter(fileAnalysisSettings, element);
            }
            foreach (XmlElement element in doc.SelectNodes("//SteppedSweepSettings"))
            {
                element.AppendChild(CreateDefaultFileAnalysisSettings(doc));
            }
            foreach (XmlElement element in doc.SelectNodes("//TimeSweepSettings"))
            {
                element.AppendChild(CreateDefaultFileAnalysisSettings(doc));
            }
        }

        /// <summary>
        /// Builds a new FileAnalysisSettings with fixed defaults: rates taken from the files, a
        /// fixed sample rate of 48000, and the wave file path array built by the version 2.5
        /// transformer.
        /// </summary>
        static XmlElement CreateDefaultFileAnalysisSettings(XmlDocument doc)
        {
            XmlElement fileAnalysisSettings = SchemaTransformerHelper.MakeNamedElement(
                doc, "FileAnalysisSettings", "FileAnalysisSettings"
                );
            fileAnalysisSettings.AppendChild(
                SchemaTransformerHelper.MakeSimpleElement(doc, "AnalyzeFilesSampleRateMode", "UseRatesFromFiles")
                );
            fileAnalysisSettings.AppendChild(
                SchemaTransformerHelper.MakeSimpleElement(doc, "AnalyzeFilesFixedSampleRate", "48000")
                );
            fileAnalysisSettings.AppendChild(
                SchemaTransformer_Version_2_5.MakeWaveFilePathArray(doc)
                );
            return fileAnalysisSettings;
        }

        void ConvertFrom4047To4048(
            XmlDocument doc
            )
        {
            ChangeDcxMeasurement(doc, "//DcxOhmsMeasurement");
            ChangeDcxMeasurement(doc, "//DcxVoltsMeasurement");
        }

        /// <summary>
        /// Moves Range inside each matched measurement so that it directly follows AcquisitionTime,
        /// keeping its text value.
        /// </summary>
        void ChangeDcxMeasurement(XmlDocument doc, string name)
        {
            foreach (XmlElement element in doc.SelectNodes(name))
            {
                // Range must exist, because its text is read before the old node is deleted.
                string range = element.SelectSingleNode("./Range").InnerText;
                SchemaTransformerHelper.DeleteNodes(element, "./Range");
                // If AcquisitionTime is missing, InsertAfter with a null reference puts Range at
                // the start of the element.
                element.InsertAfter(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "Range", range),
                    element.SelectSingleNode("./AcquisitionTime")
                    );
            }
        }

        /// <summary>
        /// Appends an empty SteppedSweepMeasurementSelections to each SteppedSweepSettings.
        /// </summary>
        static void ConvertFrom4046To4047(
            XmlDocument doc
            )
        {
            foreach (XmlElement refElement in doc.SelectNodes("//SteppedSweepSettings"))
            {
                refElement.AppendChild(doc.CreateElement("SteppedSweepMeasurementSelections"));
            }
        }

        /// <summary>
        /// Adds a MeasureJitter sibling with the value Audio right after each DCxSettings, not
        /// inside it.
        /// </summary>
        void ConvertFrom4044To4045(
            XmlDocument doc
            )
        {
            foreach (XmlElement element in doc.SelectNodes("//DCxSettings"))
            {
                element.ParentNode.InsertAfter(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "MeasureJitter", "Audio"),
                    element
                    );
            }
        }

        /// <summary>
        /// Appends the reference and sync, jitter, trigger and jitter sweep settings with fixed
        /// default values. Each group goes in the order listed, at the end of each matching
        /// element.
        /// </summary>
        static void ConvertFrom4043To4044(
            XmlDocument doc
            )
        {
            foreach (XmlElement refSyncSettings in doc.SelectNodes("//RefSyncSettings"))
            {
                refSyncSettings.AppendChild(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "SyncOutPolarity", "Normal")
                    );
                refSyncSettings.AppendChild(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "CvDisplayUnits", "InstantaneousVolts")
                    );
                refSyncSettings.AppendChild(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "SyncOutCvo", "3.3")
                    );
                refSyncSettings.AppendChild(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "SyncOutCvi", "0.8")
                    );
                refSyncSettings.AppendChild(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "SyncOutOn", "false")
                    );
                refSyncSettings.AppendChild(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "RefOutOn", "false")
                    );
                refSyncSettings.AppendChild(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "RefInput", "XLR")
                    );
                refSyncSettings.AppendChild(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "FrequencyDisplayUnit", "HertzOnlyForSampleRates")
                    );
                refSyncSettings.AppendChild(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "Frequency", "49152000")
                    );
                refSyncSettings.AppendChild(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "AesTermination", "TermHigh")
                    );
            }
            foreach (XmlElement jitterSettings in doc.SelectNodes("//JitterSettings"))
            {
                jitterSettings.AppendChild(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "JitterEnable", "false")
                    );
                jitterSettings.AppendChild(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "JitterFreqDisplayUnit", "Hertz")
                    );
                jitterSettings.AppendChild(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "JitterLevelDisplayUnitSec", "JitterSec")
                    );
                jitterSettings.AppendChild(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "JitterLevelDisplayUnitUI", "JitterUI")
                    );
                jitterSettings.AppendChild(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "JitterSource", "Sine")
                    );
                jitterSettings.AppendChild(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "JitterFrequency", "1000")
                    );
                jitterSettings.AppendChild(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "JitterLevelSec", "0")
                    );
                jitterSettings.AppendChild(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "JitterLevelUI", "0")
                    );
                jitterSettings.AppendChild(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "JitterLevelUnit", "JitterSec")
                     );
            }
            foreach (XmlElement triggerSettings in doc.SelectNodes("//TriggerSettings"))
            {
                triggerSettings.AppendChild(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "OutputTriggerEdge", "Rising")
                    );
                triggerSettings.AppendChild(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "OutputTriggerSource", "AudioGenerator")
                    );
                triggerSettings.AppendChild(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "TrgLevDisplayUnits", "InstantaneousVolts")
                    );
                triggerSettings.AppendChild(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "OutTriggerLev", "3.3")
                    );
                triggerSettings.AppendChild(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "InTriggerThrshLev", "3.3")
                    );
            }
            foreach (XmlElement sweepSettings in doc.SelectNodes("//JitterSweepSettings"))
            {
                sweepSettings.AppendChild(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "JitterFreqDisplayUnit", "Hertz")
                    );
                sweepSettings.AppendChild(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "SecondaryFreq", "Hertz")
                    );
                sweepSettings.AppendChild(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "JitterLevelDisplayUnit", "JitterSec")
                    );
                sweepSettings.AppendChild(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "SecondaryLevel", "0")
                    );
            }
        }

        /// <summary>
        /// Moves the impedance settings under a renamed ImpedanceThieleSmallSettings element and
        /// moves the loudspeaker correction nodes into LoudspeakerTestSettings. It also gives each
        /// NestedSweepSettings a default JitterSweepSettings.
        /// </summary>
        static void ConvertFrom4042To4043(
            XmlDocument doc
            )
        {
            foreach (XmlElement its in doc.SelectNodes("//ImpedanceThieleSmall"))
            {
                ConvertImpedanceSettings(its);
            }
            foreach (XmlElement nestedTest in doc.SelectNodes("//LoudspeakerTest"))
            {
                // LoudspeakerTestSettings must exist whenever a correction node is present,
                // because the move appends to it.
                var generatorSettings = nestedTest.SelectSingleNode("LoudspeakerTestSettings");

                var correctionNode = nestedTest.SelectSingleNode("AmplifierCorrectionCurveSettings");
                if (correctionNode != null)
                {
                    // AppendChild moves the node from the test element into its settings; it is
                    // not copied.
                    generatorSettings.AppendChild(correctionNode);
                }

                correctionNode = nestedTest.SelectSingleNode("AmplifierCorrectionGraph");
                if (correctionNode != null)
                {
                    generatorSettings.AppendChild(correctionNode);
                }
            }

            foreach (XmlElement sweepSettings in doc.SelectNodes("//NestedSweepSettings"))
            {
                XmlElement outerSettings = sweepSettings.SelectSingleNode("JitterSweepSettings") as XmlElement;
                // Only added where missing, so existing jitter sweep settings are kept.
                if (outerSettings == null)
                {
                    outerSettings = SchemaTransformerHelper.MakeNamedElement(doc, "JitterSweepSettings", "JitterSweepSettings");
                    outerSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Parameter", "Frequency"));
                    // Default sweep built from the values 2, 200000 and 31 in hertz with
                    // logarithmic steps, appended under the Frequency parameter.
                    XmlElement sweepParams = CreateSweepParams(doc, "SweepParams", 2, 200000, 31, Unit.Hertz, SweepStepType.Logarithmic);
                    outerSettings.AppendChild(sweepParams);
                    sweepSettings.AppendChild(outerSettings);
                }
            }
        }

        /// <summary>
        /// Does nothing when ChirpBaseSettings is absent. Otherwise it renames that node and moves
        /// the listed children of the impedance element into it, in the order written. Each of the
        /// sixteen required children must exist, because AppendChild rejects null. The two
        /// correction nodes are moved only if present.
        /// </summary>
        static void ConvertImpedanceSettings(XmlElement its)
        {
            XmlNode parameters = its.SelectSingleNode("ChirpBaseSettings");
            if (parameters != null)
            {
                // The result of the rename is reassigned, and all moves below target the node it
                // returns.
                parameters = SchemaTransformerHelper.RenameNode(parameters, "ImpedanceThieleSmallSettings", true);

                parameters.AppendChild(its.SelectSingleNode("TestConfiguration"));
                parameters.AppendChild(its.SelectSingleNode("SpeakerVoltageChannel"));
                parameters.AppendChild(its.SelectSingleNode("ExternalResistanceDisplayUnit"));
                parameters.AppendChild(its.SelectSingleNode("ExternalResistance"));
                parameters.AppendChild(its.SelectSingleNode("TsMode"));
                parameters.AppendChild(its.SelectSingleNode("AddedMassDisplayUnit"));
                parameters.AppendChild(its.SelectSingleNode("AddedMass"));
                parameters.AppendChild(its.SelectSingleNode("KnownVolumeDisplayUnit"));
                parameters.AppendChild(its.SelectSingleNode("KnownVolume"));
                parameters.AppendChild(its.SelectSingleNode("SpeakerDiameterDisplayUnit"));
                parameters.AppendChild(its.SelectSingleNode("SpeakerDiameter"));
                parameters.AppendChild(its.SelectSingleNode("DriverModel"));
                parameters.AppendChild(its.SelectSingleNode("AmplifierGainDisplayUnit"));
                parameters.AppendChild(its.SelectSingleNode("AmplifierGain"));
                parameters.AppendChild(its.SelectSingleNode("ReType"));
                parameters.AppendChild(its.SelectSingleNode("Dcr"));

                var correctionNode = its.SelectSingleNode("AmplifierCorrectionCurveSettings");
                if (correctionNode != null)
                {
                    parameters.AppendChild(correctionNode);
                }

                correctionNode = its.SelectSingleNode("AmplifierCorrectionGraph");
                if (correctionNode != null)
                {
                    parameters.AppendChild(correctionNode);
                }
            }
        }

        static void ConvertFrom4041To4042(
            XmlDocument doc
            )
        {
            // Appends a PortSweepTable made from a new four-byte array, followed by EnablePortA to
            // EnablePortD, all set to true, to each DcxSweepSettings.
            foreach (XmlElement dcxSettings in doc.SelectNodes("//DcxSweepSettings"))
            {
                dcxSettings.AppendChild(SchemaTransformerHelper.MakeByteArray(doc, "PortSweepTable", new byte[4]));
                dcxSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "EnablePortA", "true"));
                dcxSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "EnablePortB", "true"));
                dcxSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "EnablePortC", "true"));
                dcxSettings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "EnablePortD", "true"));
            }
        }

        /// <summary>
        /// Names the settling channel collections by their position within each parent collection.
        /// </summary>
        static void ConvertFrom4040To4041(
            XmlDocument doc
            )
        {
            string[] names = new string[]
                {
                    "BandpassLevel",
                    "DcLevel",
                    "Frequency",
                    "MainLevel",
                    "Phase",
                    "ThdNLevel",
                    "ThdNRatio",
                    "DmmVolts",
                    "DmmOhms"
                };
            XmlNodeList nodeList = doc.SelectNodes(
                "//TimeDomainSettlingParamsCollection/TimeDomainSettlingParamsChannelCollection");
            // Names are given by position within each parent collection, so the first nine
            // channel collections of each parent get the names in this list in order.
            for (int i = 0; i < nodeList.Count; ++i)
            {
                // The count of earlier sibling channel collections gives the position. For
                // example, the third collection has two earlier siblings, so it gets index 2,
                // which is "Frequency".
                int index = nodeList[i].SelectNodes("preceding-sibling::TimeDomainSettlingParamsChannelCollection").Count;
                // The tenth and later collections of a parent keep their existing names.
                if (index < names.Length)
                {
                    // Each matched collection must already carry a Name attribute; otherwise the
                    // indexer returns null and this line throws.
                    nodeList[i].Attributes["Name"].InnerText = names[index];
                }
            }
        }

        /// <summary>
        /// Replaces up to four DcxPortControl children of each DCxSettings with AuxControl elements
        /// named PortAControl to PortDControl, in document order. It then deletes any
        /// DcxPortControl left anywhere.
        /// </summary>
        static void ConvertFrom4039To4040(
            XmlDocument doc
            )
        {
            foreach (XmlElement element in doc.SelectNodes("//DCxSettings"))
            {
                for (char c = 'A'; c <= 'D'; ++c)
                {
                    string nodeName = "Port" + c + "Control";
                    // Each pass takes the first DcxPortControl still present. Because the previous
                    // one was already replaced, successive passes reach the next one; with only
                    // two present, only PortA and PortB are created.
                    XmlNode oldnode = element.SelectSingleNode("DcxPortControl");
                    if (oldnode != null)
                    {
                        XmlElement node = SchemaTransformerHelper.MakeNamedElement(doc, "AuxControl", nodeName);

                        ConvertDcxPortControlToAuxControl(doc, oldnode, node);

                        element.ReplaceChild(
                            node,
                            oldnode);
                    }
                }
            }
            // Removes DcxPortControl elements beyond the fourth, as well as any outside
            // DCxSettings.
            SchemaTransformerHelper.DeleteNodes(doc, "//DcxPortControl");
        }

        /// <summary>
        /// Copies port states 0 to 7 from the old node to the new one as AuxControlState_ elements.
        /// A state whose text is exactly "false" becomes Off; any other text, including "False",
        /// becomes On. States that are missing are skipped.
        /// </summary>
        static void ConvertDcxPortControlToAuxControl(
            XmlDocument doc,
            XmlNode oldnode,
            XmlNode newNode
            )
        {
            for (int i = 0; i < 8; ++i)
            {
                string dcxNodeName = "DcxPortControlState_" + i.ToString();
                string dmmNodeName = "AuxControlState_" + i.ToString();
                XmlNode node = oldnode.SelectSingleNode(dcxNodeName);
                if (node != null)
                {
                    string val = node.InnerText;
                    newNode.AppendChild(
                        SchemaTransformerHelper.MakeSimpleElement(doc, dmmNodeName, val.Equals("false") ? "Off" : "On"));
                }
            }
        }

        /// <summary>
        /// Inserts four burst settings right after ImdSplit in each generator kind listed.
        /// </summary>
        static void ConvertFrom4038To4039(
            XmlDocument doc
            )
        {
            string[] generators = new string[]
                {
                    "//SquarewaveGenerator",
                    "//DynamicRangeGenerator",
                    "//SteppedLevelSweepGenerator",
                    "//DcLevelSweepGenerator"
                };
            foreach (XmlElement element in doc.SelectNodes(SchemaTransformerHelper.BuildOrQuery(generators)))
            {
                XmlNode node = element.SelectSingleNode("ImdSplit");
                // Each insert goes directly after ImdSplit, so the final order is the reverse of
                // the calls: BurstRatioUnit, BurstCycles, BurstInterval, BurstLowLevel.
                element.InsertAfter(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "BurstLowLevel", "0.1"), node);
                element.InsertAfter(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "BurstInterval", "10"), node);
                element.InsertAfter(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "BurstCycles", "5"), node);
                element.InsertAfter(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "BurstRatioUnit", "Db"), node);
            }
        }

        /// <summary>
        /// Renames the Name attribute of elements of each result type from a mapping key to its
        /// value. When a parent measurement type is given, only elements for which
        /// FindParentMeasurement finds that measurement are renamed. The names are put into the
        /// XPath between single quotes.
        /// </summary>
        static void ConvertResultTypes(XmlDocument doc, Dictionary<string, string> mapping, IEnumerable<string> resultTypes, string parentMeasurementType = null)
        {
            foreach (string previousName in mapping.Keys)
            {
                foreach (string resultType in resultTypes)
                {
                    foreach (XmlElement element in doc.SelectNodes(String.Format("//{0}[@Name='{1}']", resultType, previousName)))
                    {
                        // A null or empty parentMeasurementType turns the parent check off, so
                        // every match is renamed.
                        if (String.IsNullOrEmpty(parentMeasurementType) || SchemaTransformerHelper.FindParentMeasurement(element, parentMeasurementType) != null)
                        {
                            element.SetAttribute("Name", mapping[previousName]);
                        }
                    }
                }
            }
        }
    }
}
