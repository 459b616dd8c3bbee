/*
 * Upgrades a profile XML document through schema revisions 4127 to 4149 by editing the shared
 * XmlDocument in place. Each ConvertFromXToY step selects elements by XPath and then renames,
 * moves, removes or adds children and attributes, often filling in fixed defaults.
 * ConvertMeasurementSettings, ConvertExistingSettings and ConvertFilterTuning hold the shared
 * regrouping logic: they gather flat child elements under a new named settings or tuning element.
 * Later steps expect the shapes earlier steps leave behind; for example, 4145 to 4146 rewrites the
 * OptionalResults lists that 4137 to 4138 creates. No step here calls another, so the caller sets
 * the order.
 */
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace DalleVex.FenmeVio.UserModel.Schema
{
    /// <summary>
    /// Provides routines to transform a XML node for Profile Version 4.0
    /// </summary>
    public partial class SchemaTransformer_Version_4_0 : SchemaTransformerBase
    {
        /// <summary>
        /// Replaces the flat FixNotchFreq, NotchFreq and NotchFreqDisplayUnit children of every
        /// matched element with one FilterTuning element named NotchFilterTuning. A missing field
        /// takes a default: FixedFrequency mode, 1000.0, Hertz. Example: an element holding only
        /// NotchFreq 500 ends with FixedTuningFrequencyUnit Hertz, FilterTuningMode FixedFrequency
        /// and FixedTuningFrequency 500.
        /// </summary>
        private static void ConvertFrom4148To4149(XmlDocument doc)
        {
            foreach (string measurement in NotchTuneMeasurements)
            {
                // Each entry is an XPath over the whole document.
                foreach (XmlElement parentElem in doc.SelectNodes(measurement))
                {
                    // The defaults are set again for each element, so values from one element
                    // cannot carry over to the next.
                    string notchTuneType = XmlProtectedDocument.EnumToXmlString(FilterTuningType.FixedFrequency);
                    string notchFreq = XmlProtectedDocument.DoubleToXmlString(1000.0);
                    string notchDisplayUnits = XmlProtectedDocument.EnumToXmlString(Unit.Hertz);

                    XmlNode fixNotchFreqNode = parentElem.SelectSingleNode("FixNotchFreq");
                    if (fixNotchFreqNode != null)
                    {
                        // A true FixNotchFreq maps to FixedFrequency and false maps to
                        // FundamentalTracking. The new mode is taken from the old flag, not copied
                        // from it.
                        notchTuneType = XmlProtectedDocument.ParseBool(fixNotchFreqNode.InnerText)
                                            ? XmlProtectedDocument.EnumToXmlString(FilterTuningType.FixedFrequency)
                                            : XmlProtectedDocument.EnumToXmlString(FilterTuningType.FundamentalTracking);
                        // The old node is removed so the element does not keep both the old flag
                        // and the new mode.
                        parentElem.RemoveChild(fixNotchFreqNode);
                    }

                    XmlNode notchFreqNode = parentElem.SelectSingleNode("NotchFreq");
                    if (notchFreqNode != null)
                    {
                        // The text is copied as stored, not parsed again, so the number format
                        // from the old file is kept.
                        notchFreq = notchFreqNode.InnerText;
                        parentElem.RemoveChild(notchFreqNode);
                    }

                    XmlNode notchDisplayUnitsNode = parentElem.SelectSingleNode("NotchFreqDisplayUnit");
                    if (notchDisplayUnitsNode != null)
                    {
                        notchDisplayUnits = notchDisplayUnitsNode.InnerText;
                        parentElem.RemoveChild(notchDisplayUnitsNode);
                    }

                    // Children go in the order unit, mode, frequency, and the new element becomes
                    // the parent's last child.
                    XmlElement notchTuneElem =
                        SchemaTransformerHelper.MakeNamedElement(doc, "FilterTuning", "NotchFilterTuning");
                    notchTuneElem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "FixedTuningFrequencyUnit", notchDisplayUnits));
                    notchTuneElem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "FilterTuningMode", notchTuneType));
                    notchTuneElem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "FixedTuningFrequency", notchFreq));
                    parentElem.AppendChild(notchTuneElem);
                }
            }
        }

        /// <summary>
        /// Appends an ActivePanel child with value InputOutput as the last child of every
        /// SignalPathSetup element.
        /// </summary>
        private static void ConvertFrom4147To4148(XmlDocument doc)
        {
            foreach (XmlElement ariAnalysisSettingsElem in doc.SelectNodes("//SignalPathSetup"))
            {
                ariAnalysisSettingsElem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ActivePanel", "InputOutput"));
            }
        }

        /// <summary>
        /// Puts a XyMonitorsVisible element set to true directly after each MonitorsVisible
        /// element, as its sibling rather than at the end of the parent.
        /// </summary>
        private static void ConvertFrom4146To4147(XmlDocument doc)
        {
            foreach (XmlElement remsaElem in doc.SelectNodes("//MonitorsVisible"))
            {
                remsaElem.ParentNode.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "XyMonitorsVisible", true.ToXmlString()), remsaElem);
            }
        }

        /// <summary>
        /// Rewrites the old level names in four places: channel collection Name attributes,
        /// regulation target text, OptionalResults attribute lists and one meter monitor Name. Each
        /// pass matches exact names, except the OptionalResults pass, which replaces substrings.
        /// </summary>
        private static void ConvertFrom4145To4146(XmlDocument doc)
        {
            foreach (XmlElement targetElem in doc.SelectNodes("//TimeDomainSettlingParamsChannelCollection[@Name='AdioWaveformLevel']"))
            {
                targetElem.SetAttribute("Name", "DigitalInterfaceLevel");
            }

            foreach (XmlElement targetElem in doc.SelectNodes("//RegulationSettings/Target"))
            {
                // Exact text match, so any other regulation target is left unchanged.
                if (targetElem.InnerText == "AdioWaveformLevel")
                {
                    targetElem.InnerText = "DigitalInterfaceLevel";
                }
            }

            foreach (XmlElement resultsCollectionElem in doc.SelectNodes("//ResultsCollection"))
            {
                // The HasAttribute check keeps collections without OptionalResults from gaining an
                // empty attribute. Replace changes every occurrence in the space-separated list.
                // Example: "AdioWaveformLevel Thd" becomes "DigitalInterfaceLevel Thd".
                if (resultsCollectionElem.HasAttribute("OptionalResults"))
                {
                    resultsCollectionElem.SetAttribute("OptionalResults", resultsCollectionElem.GetAttribute("OptionalResults").Replace("AdioWaveform", "DigitalInterface"));
                }
            }

            foreach (XmlElement monitorElem in doc.SelectNodes("//DisplayTwoChannelsMeter[@Name='DigitalWaveformLevelMeterMonitor']"))
            {
                monitorElem.SetAttribute("Name", "DigitalInterfaceLevelMeterMonitor");
            }
        }

        /// <summary>
        /// For each MeasurementRecorder, wraps the existing unit, mode and frequency children into
        /// a FilterTuning element named FilterTuning, placed after RectBandMaxFreq. For each
        /// SignalPathSetup that already has a FilterTuning child, renames it to
        /// BandpassFilterTuning. It then builds a NotchFilterTuning element from the notch type and
        /// frequency children, with the unit fixed to Hertz.
        /// </summary>
        private static void ConvertFrom4144To4145(XmlDocument doc)
        {
            foreach (XmlElement measurementRecorderElem in doc.SelectNodes("//MeasurementRecorder"))
            {
                ConvertFilterTuning(measurementRecorderElem, "FilterTuning", "FixedTuningFrequencyUnit", "FilterTuningMode", "FixedTuningFrequency", measurementRecorderElem.SelectSingleNode("RectBandMaxFreq"));
            }

            foreach (XmlElement signalPathElem in doc.SelectNodes("//SignalPathSetup"))
            {
                var filterTuningElem = signalPathElem.SelectSingleNode("FilterTuning");
                if (filterTuningElem != null)
                {
                    // This rename must come before the next call, because that call's insertion
                    // point is selected by the new Name value.
                    filterTuningElem.Attributes["Name"].InnerText = "BandpassFilterTuning";
                    ConvertFilterTuning(signalPathElem, "NotchFilterTuning", string.Empty, "NotchFilterTuningType", "NotchFilterFrequency", signalPathElem.SelectSingleNode("FilterTuning[@Name='BandpassFilterTuning']"));
                }
            }
        }

        /// <summary>
        /// Builds a FilterTuning element with the given Name attribute. It appends what RenameNode
        /// returns for the parent's unit, mode and frequency children under the new field names,
        /// then inserts the result into parent after insertAfter. An empty unitVar means the source
        /// has no unit field, and Hertz is written instead.
        /// </summary>
        private static void ConvertFilterTuning(XmlElement parent, string name, string unitVar, string modeVar, string freqVar, XmlNode insertAfter)
        {
            var doc = parent.OwnerDocument;

            var tuneElem = SchemaTransformerHelper.MakeNamedElement(doc, "FilterTuning", name);

            if (!string.IsNullOrEmpty(unitVar))
            {
                tuneElem.AppendChild(SchemaTransformerHelper.RenameNode(parent.SelectSingleNode(unitVar), "FixedTuningFrequencyUnit"));
            }
            else
            {
                tuneElem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "FixedTuningFrequencyUnit", "Hertz"));
            }

            tuneElem.AppendChild(SchemaTransformerHelper.RenameNode(parent.SelectSingleNode(modeVar), "FilterTuningMode"));
            tuneElem.AppendChild(SchemaTransformerHelper.RenameNode(parent.SelectSingleNode(freqVar), "FixedTuningFrequency"));

            // With a null insertAfter, XmlNode.InsertAfter puts the new element at the start of
            // the parent's children.
            parent.InsertAfter(tuneElem, insertAfter);
        }

        /// <summary>
        /// Maps the old preset filter enums to a filter family plus a stored corner frequency, in
        /// three passes: analog lowpass, digital lowpass and highpass. Any value not listed throws
        /// ArgumentException, which stops the conversion for the whole document.
        /// </summary>
        private static void ConvertFrom4143To4144(XmlDocument doc)
        {
            foreach (XmlElement lpFilterModeAnalog in doc.SelectNodes("//LpFilterModeAnalog"))
            {
                // Every analog case assigns a mode. The bandwidth defaults to bw96k and is
                // overridden only by AdcPassband cases. Example: Lp30k becomes Butterworth with
                // LpFilterFreqAnalog 30000.0 and bandwidth bw96k. Lp22k becomes AdcPassband with
                // bw20k and keeps its frequency.
                string newFilterMode;
                string newFilterFreq = null;
                string newFilterBw = "bw96k";
                switch (lpFilterModeAnalog.InnerText)
                {
                    case "Lp20k":
                        newFilterMode = "Butterworth";
                        newFilterFreq = "20000.0";
                        break;

                    case "Lp22k":
                        newFilterMode = "AdcPassband";
                        newFilterBw = "bw20k";
                        break;

                    case "Lp30k":
                        newFilterMode = "Butterworth";
                        newFilterFreq = "30000.0";
                        break;

                    case "Lp45k":
                        newFilterMode = "AdcPassband";
                        newFilterBw = "bw45k";
                        break;

                    case "Lp80k":
                        newFilterMode = "Butterworth";
                        newFilterFreq = "80000.0";
                        break;

                    case "Lp90k":
                        newFilterMode = "AdcPassband";
                        newFilterBw = "bw90k";
                        break;

                    case "Lp100k":
                        newFilterMode = "Butterworth";
                        newFilterFreq = "100000.0";
                        break;

                    case "Lp250k":
                        newFilterMode = "AdcPassband";
                        newFilterBw = "bw250k";
                        break;

                    case "Lp500k":
                        newFilterMode = "AdcPassband";
                        newFilterBw = "bw500k";
                        break;

                    case "Lp1M":
                        newFilterMode = "AdcPassband";
                        newFilterBw = "bw1M";
                        break;

                    case "Custom":
                        newFilterMode = "Elliptic";
                        break;

                    default:
                        throw new ArgumentException("Unexpected analog lowpass filter type");
                }

                // update existing LpFilterModeAnalog node
                lpFilterModeAnalog.InnerText = newFilterMode;

                // Fetched before the frequency check because the new bandwidth element is placed
                // after this node even when the frequency is kept.
                XmlNode lpFilterFreqAnalog = lpFilterModeAnalog.ParentNode.SelectSingleNode("LpFilterFreqAnalog");
                if (!string.IsNullOrEmpty(newFilterFreq))
                {
                    lpFilterFreqAnalog.InnerText = newFilterFreq;
                }

                XmlElement lpFilterBwElem = SchemaTransformerHelper.MakeSimpleElement(doc, "LpFilterBandwidth", newFilterBw);
                // Each analog filter block gains exactly one LpFilterBandwidth element, placed
                // right after the frequency element.
                lpFilterModeAnalog.ParentNode.InsertAfter(lpFilterBwElem, lpFilterFreqAnalog);
            }

            // The digital pass adds no bandwidth element. LpFsOver2 leaves both mode and frequency
            // null, so that entry is not changed. Example: Lp150k becomes Butterworth with
            // LpFilterFreqDigital 150000.0.
            foreach (XmlElement lpFilterModeDigital in doc.SelectNodes("//LpFilterModeDigital"))
            {
                string newFilterMode = null;
                string newFilterFreq = null;
                switch (lpFilterModeDigital.InnerText)
                {
                    case "Lp20k":
                        newFilterMode = "Butterworth";
                        newFilterFreq = "20000.0";
                        break;

                    case "Lp30k":
                        newFilterMode = "Butterworth";
                        newFilterFreq = "30000.0";
                        break;

                    case "Lp50k":
                        newFilterMode = "Butterworth";
                        newFilterFreq = "50000.0";
                        break;

                    case "Lp80k":
                        newFilterMode = "Butterworth";
                        newFilterFreq = "80000.0";
                        break;

                    case "Lp100k":
                        newFilterMode = "Butterworth";
                        newFilterFreq = "100000.0";
                        break;

                    case "Lp150k":
                        newFilterMode = "Butterworth";
                        newFilterFreq = "150000.0";
                        break;

                    case "Custom":
                        newFilterMode = "Elliptic";
                        break;

                    case "LpFsOver2":
                        break;

                    default:
                        throw new ArgumentException("Unexpected digital lowpass filter type");
                }

                // update existing LpFilterModeDigital node
                if (!string.IsNullOrEmpty(newFilterMode))
                {
                    lpFilterModeDigital.InnerText = newFilterMode;
                }

                if (!string.IsNullOrEmpty(newFilterFreq))
                {
                    lpFilterModeDigital.ParentNode.SelectSingleNode("LpFilterFreqDigital").InnerText = newFilterFreq;
                }
            }

            // Custom becomes Butterworth and keeps its stored frequency. DC, AC, Jitter50Hz and
            // JitterAes3 are left as they are. Example: Hp22 becomes Butterworth with HpFilterFreq
            // 22.4.
            foreach (XmlElement hpFilterMode in doc.SelectNodes("//HpFilterMode"))
            {
                string newFilterMode = null;
                string newFilterFreq = null;
                switch (hpFilterMode.InnerText)
                {
                    case "Hp20":
                        newFilterMode = "Butterworth";
                        newFilterFreq = "20.0";
                        break;

                    case "Hp22":
                        newFilterMode = "Butterworth";
                        newFilterFreq = "22.4";
                        break;

                    case "Hp100":
                        newFilterMode = "Butterworth";
                        newFilterFreq = "100.0";
                        break;

                    case "Hp200":
                        newFilterMode = "Butterworth";
                        newFilterFreq = "200.0";
                        break;

                    case "Hp400":
                        newFilterMode = "Butterworth";
                        newFilterFreq = "400.0";
                        break;

                    case "Custom":
                        newFilterMode = "Butterworth";
                        break;

                    case "DC":
                    case "AC":
                    case "Jitter50Hz":
                    case "JitterAes3":
                        break;

                    default:
                        throw new ArgumentException("Unexpected highpass filter type");
                }

                // update existing HpFilterMode node
                if (!string.IsNullOrEmpty(newFilterMode))
                {
                    hpFilterMode.InnerText = newFilterMode;
                }

                if (!string.IsNullOrEmpty(newFilterFreq))
                {
                    hpFilterMode.ParentNode.SelectSingleNode("HpFilterFreq").InnerText = newFilterFreq;
                }
            }
        }

        /// <summary>
        /// Renames the output trigger source HiPerfSinGenerator to AnalogSinGenerator.
        /// TriggerSettings with no OutputTriggerSource child are skipped. The comparison is ordinal
        /// and case-sensitive.
        /// </summary>
        private static void ConvertFrom4142To4143(XmlDocument doc)
        {
            foreach (XmlElement triggerSettings in doc.SelectNodes("//TriggerSettings"))
            {
                XmlNode outputSource = triggerSettings.SelectSingleNode("OutputTriggerSource");
                if (outputSource != null && outputSource.InnerText.Equals("HiPerfSinGenerator"))
                {
                    outputSource.InnerText = "AnalogSinGenerator";
                }
            }
        }

        /// <summary>
        /// Parses each stepped sweep Source as a SweepSourceParameterType; Enum.Parse throws on a
        /// name it does not know. The method asks SteppedSweepSettingsKind for that source's
        /// default axis data type. When there is one, it sets AxisDataType on the sibling
        /// ResultsCollection; when there is none, the collection is left unchanged.
        /// </summary>
        private static void ConvertFrom4141To4142(XmlDocument doc)
        {
            foreach (XmlElement sweepSourceElem in doc.SelectNodes("//SteppedSweepSettings/Source"))
            {
                var defaultXAxisType = State.Statebase.Statevars.Concrete.SteppedSweepSettingsKind.GetDefaultAxiDataType((SweepSourceParameterType)Enum.Parse(typeof(SweepSourceParameterType), sweepSourceElem.InnerText));
                if (defaultXAxisType.HasValue)
                {
                    ((XmlElement)sweepSourceElem.ParentNode.SelectSingleNode("ResultsCollection")).SetAttribute("AxisDataType", defaultXAxisType.Value.ToString());
                }
            }
        }

        /// <summary>
        /// Every Graph gains a ShowIndicators child set to None, appended as its last child.
        /// </summary>
        private static void ConvertFrom4138To4139(XmlDocument doc)
        {
            foreach (XmlElement graphElem in doc.SelectNodes("//Graph"))
            {
                graphElem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ShowIndicators", XmlProtectedDocument.EnumToXmlString(ShowIndicatorsType.None)));
            }
        }

        /// <summary>
        /// Joins the enum names with single spaces, adding a space before every item except the
        /// first. Example: two types A and B give "A B". A null or empty sequence gives an empty
        /// string.
        /// </summary>
        private static string CreateResultsListAttributeValue(IEnumerable<MeasurementResultType> resultTypes)
        {
            StringBuilder resultListString = new StringBuilder();

            if (resultTypes != null)
            {
                foreach (MeasurementResultType resultType in resultTypes)
                {
                    if (resultListString.Length > 0)
                    {
                        resultListString.Append(" ");
                    }

                    resultListString.Append(resultType);
                }
            }

            return resultListString.ToString();
        }

        /// <summary>
        /// Adds PrimaryResults and OptionalResults attributes to each stepped sweep's
        /// ResultsCollection, listing the default result types for its Source.
        /// XmlAttributeCollection.Append replaces an attribute that already has the same name, so
        /// existing lists are overwritten.
        /// </summary>
        private static void ConvertFrom4137To4138(XmlDocument doc)
        {
            foreach (XmlElement sweepSourceElem in doc.SelectNodes("//SteppedSweepSettings"))
            {
                var source = (SweepSourceParameterType)Enum.Parse(typeof(SweepSourceParameterType), sweepSourceElem.SelectSingleNode("Source").InnerText);

                XmlNode resultsCollectionElem = sweepSourceElem.SelectSingleNode("ResultsCollection");

                IEnumerable<MeasurementResultType> primaryResults = State.Statebase.Statevars.Concrete.SteppedSweepSettingsKind.GetDefaultPrimaryResultTypes(source);
                XmlAttribute primaryResultsAttrib = doc.CreateAttribute("PrimaryResults");
                primaryResultsAttrib.InnerText = CreateResultsListAttributeValue(primaryResults);
                resultsCollectionElem.Attributes.Append(primaryResultsAttrib);

                IEnumerable<MeasurementResultType> optionalResults = State.Statebase.Statevars.Concrete.SteppedSweepSettingsKind.GetDefaultOptionalResultTypes(source);
                XmlAttribute optionalResultsAttrib = doc.CreateAttribute("OptionalResults");
                optionalResultsAttrib.InnerText = CreateResultsListAttributeValue(optionalResults);
                resultsCollectionElem.Attributes.Append(optionalResultsAttrib);
            }
        }

        /// <summary>
        /// Puts a ResidualOnly element set to false directly after each UseBrModule element.
        /// </summary>
        private static void ConvertFrom4136To4137(XmlDocument doc)
        {
            foreach (XmlElement useBrModuleElem in doc.SelectNodes("//UseBrModule"))
            {
                useBrModuleElem.ParentNode.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "ResidualOnly", false.ToXmlString()), useBrModuleElem);
            }
        }

        /// <summary>
        /// Sets the Name attribute of a MOLSweep's MeasurementSettings child to
        /// RegulatedFrequencySweepSettings. Sweeps without that child are skipped.
        /// </summary>
        private static void ConvertFrom4133To4134(XmlDocument doc)
        {
            foreach (XmlElement molSweep in doc.SelectNodes("//MOLSweep"))
            {
                var settingsElem = molSweep.SelectSingleNode("MeasurementSettings");
                if (settingsElem != null)
                {
                    settingsElem.Attributes["Name"].InnerText = "RegulatedFrequencySweepSettings";
                }
            }
        }

        /// <summary>
        /// Treats any AdioTx RiseTime value above 1 as nanoseconds and rewrites it in seconds with
        /// invariant E6 formatting. Example: 25 becomes 25e-9, written as 2.500000E-008. Values of
        /// 1 or less are left unchanged, and so is text that TryParseDouble fails on, which leaves
        /// rise at 0.
        /// </summary>
        private static void ConvertFrom4135To4136(XmlDocument doc)
        {
            foreach (XmlElement adioTxPortElem in doc.SelectNodes("//AdioTx"))
            {
                var riseTimeElem = adioTxPortElem.SelectSingleNode("RiseTime");
                XmlProtectedDocument.TryParseDouble(riseTimeElem.InnerText, out double rise);
                if (rise > 1)
                {
                    rise *= 1E-9;
                    riseTimeElem.InnerText = rise.ToString("E6", System.Globalization.CultureInfo.InvariantCulture);
                }
            }

            // This pass covers every RiseTimeDisplayUnit in the document, not just those under
            // AdioTx.
            foreach (XmlElement riseTimeElem in doc.SelectNodes("//RiseTimeDisplayUnit"))
            {
                riseTimeElem.InnerText = "Seconds";
            }
        }

        /// <summary>
        /// Moves cycle indexes from DataInfo children onto matching DataSetInfo elements as a Cycle
        /// child. Both sides are keyed by data type joined to data index; for example, Measured and
        /// 2 give Measured2. The first DataInfo for a key wins. Later duplicates are ignored, but
        /// their CycleIndex node is still removed. A DataSetInfo with no match gets Cycle -1.
        /// </summary>
        private static void ConvertFrom4132To4133(XmlDocument doc)
        {
            Dictionary<string, int> cycles = new Dictionary<string, int>();

            // first find all CycleIndexes, ignore the ones that are there for some reason
            foreach (XmlElement dataInfo in doc.SelectNodes("//DataInfo"))
            {
                string dataType = dataInfo.SelectSingleNode("DataType").InnerText;
                string dataIndex = dataInfo.SelectSingleNode("DataIndex").InnerText;
                XmlNode cycleIndexNode = dataInfo.SelectSingleNode("CycleIndex");
                string key = dataType + dataIndex;
                if (!cycles.ContainsKey(key))
                {
                    int index = XmlProtectedDocument.ParseInt(cycleIndexNode.InnerText);
                    cycles.Add(key, index);
                }

                dataInfo.RemoveChild(cycleIndexNode);
            }

            foreach (XmlElement dataSetInfo in doc.SelectNodes("//DataSetInfo"))
            {
                // The attributes are mapped through GetDataType so MeasuredSaved sets pick up the
                // cycle recorded under Measured.
                string dataType = GetDataType(dataSetInfo.GetAttribute("DataType"));
                string dataIndex = dataSetInfo.GetAttribute("DataIndex");

                string key = dataType + dataIndex;
                int cycleIndex;
                if (cycles.TryGetValue(key, out cycleIndex))
                {
                    dataSetInfo.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Cycle", XmlProtectedDocument.IntToXmlString(cycleIndex)));
                }
                else
                {
                    dataSetInfo.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Cycle", XmlProtectedDocument.IntToXmlString(-1)));
                }
            }
        }

        /// <summary>
        /// Maps MeasuredSaved to Measured by exact ordinal comparison and returns any other value,
        /// null included, unchanged.
        /// </summary>
        private static string GetDataType(string datatype)
        {
            if (string.CompareOrdinal(datatype, "MeasuredSaved") == 0)
            {
                return "Measured";
            }
            else
            {
                return datatype;
            }
        }

        /// <summary>
        /// Appends RangeEnabled to each AxisConfig. It is true only when the Name attribute is
        /// XAxis and the DisplayUnit text is exactly Transitions. Example: an XAxis in Transitions
        /// gets true, and a YAxis in any unit gets false.
        /// </summary>
        private void ConvertFrom4131To4132(XmlDocument doc)
        {
            foreach (XmlElement axisConfigElem in doc.SelectNodes("//AxisConfig"))
            {
                XmlNode displayUnitNode = axisConfigElem.SelectSingleNode("DisplayUnit");

                bool rangeEnabled = false;
                if (axisConfigElem.Attributes["Name"].Value == "XAxis")
                {
                    rangeEnabled = string.CompareOrdinal(displayUnitNode.InnerText, "Transitions") == 0;
                }

                axisConfigElem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "RangeEnabled", XmlProtectedDocument.BoolToXmlString(rangeEnabled)));
            }
        }

        /// <summary>
        /// Removes the Tolerance and ToleranceDisplayUnit children of every RegulationSettings
        /// element.
        /// </summary>
        private static void ConvertFrom4130To4131(XmlDocument doc)
        {
            SchemaTransformerHelper.DeleteNodes(doc, new string[] { "//RegulationSettings/ToleranceDisplayUnit" });
            SchemaTransformerHelper.DeleteNodes(doc, new string[] { "//RegulationSettings/Tolerance" });
        }

        /// <summary>
        /// For the four generator element kinds, renames BurstInterval to BurstCyclesInterval. It
        /// then inserts BurstLengthType Cycles, BurstSecondsOn 0.1 and BurstSecondsInterval 0.05,
        /// in that order, after AnalogSineMode.
        /// </summary>
        private static void ConvertFrom4129To4130(XmlDocument doc)
        {
            string[] generators = new string[] { "SquarewaveGenerator", "DcLevelSweepGenerator", "SteppedLevelSweepGenerator", "DynamicRangeGenerator" };
            foreach (string generator in generators)
            {
                foreach (XmlElement genElem in doc.SelectNodes("//" + generator))
                {
                    SchemaTransformerHelper.RenameNode(genElem.SelectSingleNode("BurstInterval"), "BurstCyclesInterval");
                    var lastNode = genElem.SelectSingleNode("AnalogSineMode");
                    // InsertAfter returns the inserted node, so chaining lastNode keeps the three
                    // new elements in order. If AnalogSineMode is absent, the first one goes to
                    // the start of the generator.
                    lastNode = genElem.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "BurstLengthType", "Cycles"), lastNode);
                    lastNode = genElem.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "BurstSecondsOn", "0.1"), lastNode);
                    genElem.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "BurstSecondsInterval", "0.05"), lastNode);
                }
            }
        }

        /// <summary>
        /// Works out a single input domain from each collection's parent settings (connector,
        /// acoustic flag, jitter signal, with Customer scaling). It keeps only the channel entries
        /// whose Name suffix matches that domain. Each survivor's Name is cut to the channel part,
        /// and an InputDomain child records the domain. Other entries are removed.
        /// </summary>
        private static void ConvertFrom4128To4129(XmlDocument doc)
        {
            foreach (XmlElement timeDomainsSettingsElem in doc.SelectNodes("//TimeDomainSettlingParamsCollection"))
            {
                XmlNode timeDomainSettingsElem = timeDomainsSettingsElem.ParentNode;
                var inputConnector = (InputConnectorType)XmlProtectedDocument.ParseEnum(typeof(InputConnectorType), timeDomainSettingsElem.SelectSingleNode("InputConnector").InnerText);
                bool useAcoustics = XmlProtectedDocument.ParseBool(timeDomainSettingsElem.SelectSingleNode("AcousticInputs").InnerText);
                var measureJitterInputSignal = (MeasureJitterInputSignal)XmlProtectedDocument.ParseEnum(typeof(MeasureJitterInputSignal), timeDomainSettingsElem.SelectSingleNode("MeasureJitter").InnerText);

                string defaultChannelName;
                var domain = State.Statebase.Statevars.Concrete.CoronaKind.GetInputDomain(inputConnector, useAcoustics ? MeasurandType.AcousticMeasurement : MeasurandType.AnalogMeasurement, measureJitterInputSignal, AsioScalingMode.Customer);
                defaultChannelName = domain.ToString();

                foreach (XmlElement timeDomainChannelSettingsElem in timeDomainsSettingsElem.SelectNodes("TimeDomainSettlingParamsChannelCollection"))
                {
                    // Names take the form channel_domain, so channelInfo[0] is the channel and
                    // channelInfo[1] is the domain compared below.
                    string[] channelInfo = timeDomainChannelSettingsElem.GetAttribute("Name").Split(new char[] { '_' }); // separate channel name and domain
                    if (string.CompareOrdinal(defaultChannelName, channelInfo[1]) != 0)
                    {
                        timeDomainsSettingsElem.RemoveChild(timeDomainChannelSettingsElem);
                        continue;
                    }

                    timeDomainChannelSettingsElem.SetAttribute("Name", channelInfo[0]);
                    timeDomainChannelSettingsElem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "InputDomain", defaultChannelName));
                }
            }
        }

        /// <summary>
        /// Regroups each listed measurement's settings into a new settings element. The arguments
        /// are the measurement element name, the new element name, its Name attribute and the
        /// children to move; ResultsCollection is moved in every case. ScopeFft already has its
        /// settings element, so it goes through ConvertExistingSettings, which moves its square
        /// wave generator instead.
        /// </summary>
        private static void ConvertFrom4127To4128(XmlDocument doc)
        {
            ConvertMeasurementSettings(doc, "DelayCalibration", "MeasurementSettings", "MeasurementSettings");
            ConvertMeasurementSettings(doc, "DcMeasurement", "MeasurementSettings", "MeasurementSettings");
            ConvertMeasurementSettings(doc, "ImdMeasurement", "MeasurementSettings", "ImdSettings");
            ConvertMeasurementSettings(doc, "DistortionMeasurement", "MeasurementSettings", "ThdnSettings");
            ConvertMeasurementSettings(doc, "SinadMeasurement", "MeasurementSettings", "MeasurementSettings");
            ConvertMeasurementSettings(doc, "LevelAndDistortionVsAmplSweep", "SteppedLevelSweepSettings", "SteppedLevelSweepSettings", new string[] { "SteppedLevelSweepGenerator" });
            ConvertMeasurementSettings(doc, "BandpassLevelVsAmplSweep", "SteppedLevelSweepSettings", "SteppedLevelSweepSettings", new string[] { "SteppedLevelSweepGenerator" });
            ConvertMeasurementSettings(doc, "LevelMeasurement", "MeasurementSettings", "LevelAndGainSettings");
            ConvertMeasurementSettings(doc, "BandpassLevelMeasurement", "MeasurementSettings", "BandpassLevelSettings");
            ConvertMeasurementSettings(doc, "NoiseMeasurement", "MeasurementSettings", "NoiseSettings");
            ConvertMeasurementSettings(doc, "QpeakNoiseMeasurement", "MeasurementSettings", "NoiseSettings");
            ConvertMeasurementSettings(doc, "FrequencyMeasurement", "MeasurementSettings", "MeasurementSettings");
            ConvertMeasurementSettings(doc, "PassFailMeasurement", "MeasurementSettings", "PassFailSettings");
            ConvertMeasurementSettings(doc, "MeasurementRecorder", "MeasurementRecorderSettings", "MeasurementRecorderSettings", new string[] { "PhaseRefChannel" });
            ConvertMeasurementSettings(doc, "NoiseRecorder", "MeasurementSettings", "NoiseRecorderSettings");
            ConvertMeasurementSettings(doc, "Multitone", "MultitoneContextSettings", "MultitoneContextSettings", new string[] { "EnableSRC", "PhaseRefChannel" });
            ConvertMeasurementSettings(doc, "CrosstalkOneChannelDriven", "MeasurementSettings", "CrosstalkSettings");
            ConvertMeasurementSettings(doc, "CrosstalkChannelSweep", "MeasurementSettings", "MeasurementSettings");
            ConvertMeasurementSettings(doc, "CrosstalkCustom", "MeasurementSettings", "CrosstalkSettings");
            ConvertMeasurementSettings(doc, "SignalPathSetup", "SignalPathSetupContextSettings", "SignalPathSetupContextSettings", new string[] { "ImdMeterType" });
            ConvertMeasurementSettings(doc, "SinglePointPhaseMeasurement", "PhaseSettings", "PhaseSettings", new string[] { "RefChannel" });
            ConvertMeasurementSettings(doc, "SnrMeasurement", "MeasurementSettings", "MeasurementSettings");
            ConvertMeasurementSettings(doc, "DynamicRangeMeasurement", "MeasurementSettings", "MeasurementSettings");
            ConvertMeasurementSettings(doc, "ImdFrequencySweep", "ImdFrequencySweepSettings", "ImdFrequencySweepSettings", new string[] { "SquarewaveGenerator", "SweepType" });
            ConvertMeasurementSettings(doc, "CrosstalkFrequencySweepOneChannelUndriven", "MeasurementSettings", "CrosstalkFrequencySweepSettings");
            ConvertMeasurementSettings(doc, "CrosstalkFrequencySweepCustom", "MeasurementSettings", "CrosstalkFrequencySweepSettings");
            ConvertMeasurementSettings(doc, "CrosstalkFrequencySweepOneChannelDriven", "MeasurementSettings", "CrosstalkFrequencySweepSettings");
            ConvertMeasurementSettings(doc, "SteppedFrequencySweep", "SteppedFrequencySweepSettings", "SteppedFrequencySweepSettings", new string[] { "SweepParams", "PhaseRefChannel" });
            ConvertMeasurementSettings(doc, "BandpassFrequencySweep", "BandpassFrequencySweepSettings", "BandpassFrequencySweepSettings", new string[] { "SweepParams", "Selectivity" });
            ConvertMeasurementSettings(doc, "SteppedImdSweep", "SteppedImdSweepSettings", "SteppedImdSweepSettings", new string[] { "SquarewaveGenerator", "LevelSweepParams" });
            ConvertMeasurementSettings(doc, "MOLSweep", "MeasurementSettings", "RegulatedFrequencySweepSettings");
            ConvertMeasurementSettings(doc, "MaxOutput", "MeasurementSettings", "MaxOutputSettings");
            ConvertMeasurementSettings(doc, "MaxOutputBurst", "MeasurementSettings", "MaxOutputSettings");
            ConvertMeasurementSettings(doc, "Pesq", "PesqSettings", "PesqSettings", new string[] { "AnalysisModeActive", "AnalysisMode" });
            ConvertMeasurementSettings(doc, "PesqAverage", "PesqSettings", "PesqSettings", new string[] { "AnalysisModeActive", "AnalysisMode" });
            ConvertMeasurementSettings(doc, "Polqa", "PolqaSettings", "PolqaSettings", new string[] { "AnalysisModeActive", "AnalysisMode" });
            ConvertMeasurementSettings(doc, "PolqaAverage", "PolqaSettings", "PolqaSettings", new string[] { "AnalysisModeActive", "AnalysisMode" });
            ConvertMeasurementSettings(doc, "DigitalErrorRate", "MeasurementSettings", "DigitalErrorRateSettings");
            ConvertMeasurementSettings(doc, "MetadataLog", "MeasurementSettings", "MetadataSettings");
            ConvertMeasurementSettings(doc, "CompareBitstream", "CompareBitstreamSettings", "CompareBitstreamSettings", new string[] { "PreFrameSync", "PostFrameSync", "Timeout",
                                                                                                                                     "ReferenceFileHandle", "ShowPrompt", "Message", "ImageHandle",
                                                                                                                                     "DisplayCancel", "Icon", "PlayAlert", "TimeoutEnabled", "TimeoutSeconds" });
            ConvertMeasurementSettings(doc, "VddRamp", "MeasurementSettings", "VddRampSettings");
            ConvertMeasurementSettings(doc, "ModulatedNoise", "MeasurementSettings", "MeasurementSettings");
            ConvertMeasurementSettings(doc, "DcLevelSweep", "MeasurementSettings", "MeasurementSettings");
            ConvertMeasurementSettings(doc, "DcxOhmsMeasurement", "MeasurementSettings", "DcxContextSettings");
            ConvertMeasurementSettings(doc, "DcxVoltsMeasurement", "MeasurementSettings", "DcxContextSettings");
            ConvertMeasurementSettings(doc, "CmrrMeasurement", "MeasurementSettings", "MeasurementSettings");
            ConvertMeasurementSettings(doc, "CmrrIecMeasurement", "MeasurementSettings", "MeasurementSettings");
            ConvertMeasurementSettings(doc, "DimMeasurement", "MeasurementSettings", "DimSettings");
            ConvertMeasurementSettings(doc, "SteppedDimSweep", "MeasurementSettings", "MeasurementSettings");
            ConvertMeasurementSettings(doc, "Psr", "MeasurementSettings", "PsrSettings");
            ConvertMeasurementSettings(doc, "PsrSweep", "MeasurementSettings", "PsrSweepSettings");
            ConvertMeasurementSettings(doc, "JitterFrequencySweep", "JitterFrequencySweepSettings", "JitterFrequencySweepSettings", new string[] { "SquarewaveGenerator", "JitterFreqSweepParams", "PhaseRefChannel", "JitterSettings", "NestedSweepSettings" });
            ConvertMeasurementSettings(doc, "JitterLevelSweep", "JitterLevelSweepSettings", "JitterLevelSweepSettings", new string[] { "JitterSettings", "JitterSweepParams", "NestedSweepSettings" });

            ConvertExistingSettings(doc, "ScopeFft", "SignalAnalyzerSettings");
        }

        /// <summary>
        /// Moves each measurement's SquarewaveGenerator to directly after its settings element.
        /// InsertAfter on a node already in the document moves it rather than copying it. A missing
        /// settings element sends the generator to the start of the measurement.
        /// </summary>
        private static void ConvertExistingSettings(XmlDocument doc, string measName, string settingsName)
        {
            // we can just move the squarewave generator since nothing else needs to move
            foreach (XmlElement measElem in doc.SelectNodes("//" + measName))
            {
                XmlNode squareSettings = measElem.SelectSingleNode("SquarewaveGenerator");
                XmlNode settings = measElem.SelectSingleNode(settingsName);
                measElem.InsertAfter(squareSettings, settings);
            }
        }

        /// <summary>
        /// This method moves chosen elements from the old Measurement and reformats the Measurement to follow the new schema
        /// </summary>
        private static void ConvertMeasurementSettings(XmlDocument doc, string measName, string settingsName, string name, params string[] settingsToMove)
        {
            // The new settings element goes right after FileAnalysisSettings. Each listed child
            // found is moved into it in the order given, and ResultsCollection is always appended
            // last. An empty name falls back to MeasurementSetting. Example: Pesq gets a
            // PesqSettings element holding AnalysisModeActive, AnalysisMode and ResultsCollection.
            foreach (XmlElement measElem in doc.SelectNodes("//" + measName)) // represents move elem
            {
                XmlElement settingElem = SchemaTransformerHelper.MakeNamedElement(measElem.OwnerDocument, settingsName, string.IsNullOrEmpty(name) ? "MeasurementSetting" : name); // represents destination elem
                measElem.InsertAfter(settingElem, measElem.SelectSingleNode("FileAnalysisSettings"));
                foreach (string selection in settingsToMove)
                {
                    var moveElem = measElem.SelectSingleNode(selection);
                    if (moveElem != null)
                    {
                        // AppendChild detaches the node from the measurement, because a node
                        // belongs to one parent at a time.
                        settingElem.AppendChild(moveElem);
                    }
                }

                settingElem.AppendChild(measElem.SelectSingleNode("ResultsCollection"));
            }
        }
    }
}
