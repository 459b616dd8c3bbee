/*
 * Upgrades an XML settings document step by step through the 4.0 dev builds, with one static
 * ConvertFromXxxxToYyyy method per step plus ConvertTo4_0 for documents older than 4.0. Each step
 * edits the XmlDocument in place, using descendant XPath queries ("//Name" matches at any depth)
 * to add defaults, rename values, restructure elements or delete obsolete ones. The steps build on
 * each other's output. ConvertFrom4011To4012 reads DcCoupled and creates LpFilterFreqDigital.
 * ConvertFrom4012To4013 inserts after LpFilterFreqDigital, and ConvertFrom4013To4014 then deletes
 * DcCoupled. The "ProductionTest" value written by ConvertTo4_0 is rewritten by
 * ConvertFrom4014To4015. The static selector arrays at the end supply XPath lists, such as
 * Generators for ConvertFrom4000To4001.
 */
using System;
using System.Linq;
using System.Xml;
using DalleVex.Core;
using ApOperatingMode = DalleVex.API.TelviRixOperatingMode;

namespace DalleVex.FenmeVio.UserModel.Schema
{
    /// <summary>
    /// SchemaTransformer_Version_4_0 is used to transform settings data from an version 4.0 document into other versions.
    /// </summary>
    public partial class SchemaTransformer_Version_4_0 : SchemaTransformerBase
    {
        #region Conversion from version 4.0 Dev Build 18 to 4.0 Dev Build 17

        // ReSharper disable once InconsistentNaming
        static void ConvertFrom4017To4018(XmlDocument doc)
        {

            // Every SignalPathSetup receives a complete AdioTx block of defaults, parsed from the
            // literal string and appended as its last child; nothing checks whether an AdioTx
            // element is already present.
            foreach (XmlElement sigPathSetupNode in doc.SelectNodes("//SignalPathSetup"))
                sigPathSetupNode.AppendChild(SchemaTransformerHelper.StringToElement(doc, @"<AdioTx Name=""AdioTx""><OutputLevelDisplayUnit>AdioOutputVpp</OutputLevelDisplayUnit><OutputLevel>1</OutputLevel><CommonModeOn>false</CommonModeOn><CommonModeLevelDisplayUnit>AdioOutputVpp</CommonModeLevelDisplayUnit><CommonModeLevel>0.0</CommonModeLevel><CommonModeFreqDisplayUnit>HertzOnly</CommonModeFreqDisplayUnit><CommonModeFreq>1000</CommonModeFreq><RiseTimeOn>false</RiseTimeOn><RiseTimeDisplayUnit>Seconds</RiseTimeDisplayUnit><RiseTime>12</RiseTime><NoiseOn>false</NoiseOn><NoiseLevelDisplayUnit>AdioOutputVpp</NoiseLevelDisplayUnit><NoiseLevel>0.0</NoiseLevel><VBitL>false</VBitL><VBitR>false</VBitR><Invert>false</Invert><ParityError>false</ParityError><CableSim>false</CableSim><TimeOfDay>0</TimeOfDay><LocalAddress>0</LocalAddress><AutoInc>false</AutoInc></AdioTx>"));
        }

        #endregion // Conversion from version 4.0 Dev Build 18 to 4.0 Dev Build 17

        #region Conversion from version 4.0 Dev Build 17 to 4.0 Dev Build 16

        // ReSharper disable once InconsistentNaming
        static void ConvertFrom4016To4017(XmlDocument doc)
        {
            // insert signal gen analog mode
            // new parameter: /Global/Global_DeviceSettings/Global_AnalogSineSynthMode - ADC/DAC
            foreach (XmlElement channelCountNode in doc.SelectNodes("//NumAnalogOutputChannels"))
                channelCountNode.ParentNode.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "AnalogSineMode", "DAC"), channelCountNode);
        }

        #endregion // Conversion from version 4.0 Dev Build 17 to 4.0 Dev Build 16

        #region Conversion from version 4.0 Dev Build 16 to 4.0 Dev Build 15

        // ReSharper disable once InconsistentNaming
        static void ConvertFrom4015To4016(XmlDocument doc)
        {
            // update TimeDomainSettlingParams to TimeDomainSettlingParamsCollection
            foreach (XmlElement tdspNode in doc.SelectNodes("//TimeDomainSettlingParamsCollection/TimeDomainSettlingParams"))
            {
                // Each match is a TimeDomainSettlingParams element that sits directly under a
                // collection; its settings are fanned out to 16 per-channel copies held in a new
                // channel collection element, whose TrackFirst is set to true.
                XmlNode tdspCollectionNode = tdspNode.ParentNode;
                XmlElement tdspChannelCollectionElement = SchemaTransformerHelper.MakeNamedElement(doc, "TimeDomainSettlingParamsChannelCollection", "TimeDomainSettlingParamsChannelCollection");
                tdspChannelCollectionElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TrackFirst", true.ToXmlString()));

                // split settings into common and channel-specific
                for (int i = 0; i < 16; i++)
                {
                    // The copies carry the original's content and differ only in their Name
                    // attribute.
                    XmlElement elCopy = SchemaTransformerHelper.CopyElement(tdspNode);
                    // A source named "Tdsp" yields copies named "Tdsp_0" through "Tdsp_15"; if the
                    // source has no Name attribute, GetAttribute returns an empty string, giving
                    // "_0" to "_15".
                    elCopy.SetAttribute("Name", tdspNode.GetAttribute("Name") + "_" + i);
                    tdspChannelCollectionElement.AppendChild(elCopy);
                }
                // The new channel collection becomes a sibling of the original element, appended
                // at the end of the same collection.
                tdspCollectionNode.AppendChild(tdspChannelCollectionElement);
            }

            // Deleting after the loop keeps the node list being iterated intact; the copies now
            // sit under TimeDomainSettlingParamsChannelCollection, so this path matches only the
            // originals.
            SchemaTransformerHelper.DeleteNodes(doc, "//TimeDomainSettlingParamsCollection/TimeDomainSettlingParams");
        }

        #endregion // Conversion from version 4.0 Dev Build 16 to 4.0 Dev Build 15

        #region Conversion from version 4.0 Dev Build 15 to 4.0 Dev Build 14

        // ReSharper disable once InconsistentNaming
        static void ConvertFrom4014To4015(XmlDocument doc)
        {
            // Only an exact "ProductionTest" value is changed; any other operating mode text is
            // left as is.
            foreach (XmlElement modeNode in doc.SelectNodes("//OperatingMode"))
            {
                // nameof yields the enum member name, so the stored text becomes "Sequence", the
                // form in which the mode is written as a string.
                if (modeNode.InnerText == "ProductionTest")
                    modeNode.InnerText = nameof(ApOperatingMode.Sequence);
            }
        }

        #endregion // Conversion from version 4.0 Dev Build 15 to 4.0 Dev Build 14

        #region Conversion from version 4.0 Dev Build 14 to 4.0 Dev Build 13

        // ReSharper disable once InconsistentNaming
        static void ConvertFrom4013To4014(XmlDocument doc)
        {
            //perform inverse operation, since we need the value to exist later
            SchemaTransformerHelper.DeleteNodes(doc, "//SignalPathSetup/DcCoupled");
            // DcCoupled has by now been folded into HpFilterMode by ConvertFrom4011To4012, which
            // needed these values to still be present when it ran.
            SchemaTransformerHelper.DeleteNodes(doc, "//SerialRxVars/DcCoupled");
            // Bluetooth's DcCoupled is deleted at any depth, matching the single document-wide
            // Bluetooth node that ConvertFrom4011To4012 read.
            SchemaTransformerHelper.DeleteNodes(doc, "//Bluetooth/DcCoupled");
        }

        #endregion // Conversion from version 4.0 Dev Build 14 to 4.0 Dev Build 13

        #region Conversion from version 4.0 Dev Build 13 to 4.0 Dev Build 12

        /// <summary>
        /// Replaces the separate enable flags and filter settings of each signal path with a single
        /// weighting value, plus a new SignalPathWeighting setting.
        /// </summary>
        static void ConvertFrom4012To4013(XmlDocument doc)
        {
            foreach (XmlElement sigPathSetupNode in doc.SelectNodes("//SignalPathSetup"))
            {
                // NoiseWeightingEnabled is optional; when it is absent, NoiseWeighting is left
                // untouched and only SignalPathWeighting is added.
                XmlNode noiseWeightingEnabledNode = sigPathSetupNode.SelectSingleNode("NoiseWeightingEnabled");
                if (noiseWeightingEnabledNode != null)
                {
                    // bool.Parse accepts only "true" or "false", in any letter case, and throws a
                    // FormatException on any other text.
                    bool nwe = bool.Parse(noiseWeightingEnabledNode.InnerText);
                    // A NoiseWeighting child is required whenever NoiseWeightingEnabled exists,
                    // because the node is dereferenced below without a null check.
                    XmlNode noiseWeightingNode = sigPathSetupNode.SelectSingleNode("NoiseWeighting");
                    // A disabled weighting is expressed by the value itself, so the enable flag
                    // can be dropped.
                    if (!nwe)
                    {
                        noiseWeightingNode.InnerText = "wt_None";
                    }
                    // The "A" variants of de-emphasis collapse into the plain ones:
                    // "wt_Deemph50usA" becomes "wt_Deemph50us", and "wt_Deemph75usA" becomes
                    // "wt_Deemph75us".
                    if (noiseWeightingNode.InnerText == "wt_Deemph50usA")
                    {
                        noiseWeightingNode.InnerText = "wt_Deemph50us";
                    }
                    else if (noiseWeightingNode.InnerText == "wt_Deemph75usA")
                    {
                        noiseWeightingNode.InnerText = "wt_Deemph75us";
                    }

                }
                // LpFilterFreqDigital was created by ConvertFrom4011To4012. If it is missing,
                // XmlNode.InsertAfter with a null reference node places SignalPathWeighting first
                // among the children.
                sigPathSetupNode.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "SignalPathWeighting", "wt_None"), sigPathSetupNode.SelectSingleNode("LpFilterFreqDigital"));
            }

            // These deletions run after the loop because NoiseWeightingEnabled is still read
            // inside it.
            SchemaTransformerHelper.DeleteNodes(doc, "//SignalPathSetup/NoiseWeightingEnabled");
            SchemaTransformerHelper.DeleteNodes(doc, "//SignalPathSetup/LowpassCornerFreqEnabled");
            SchemaTransformerHelper.DeleteNodes(doc, "//SignalPathSetup/LowpassCornerFreq");
            SchemaTransformerHelper.DeleteNodes(doc, "//SignalPathSetup/WeightingFilterEnabled");
            SchemaTransformerHelper.DeleteNodes(doc, "//SignalPathSetup/WeightingFilter");
            SchemaTransformerHelper.DeleteNodes(doc, "//SignalPathSetup/HighpassFilterFreqEnabled");
            SchemaTransformerHelper.DeleteNodes(doc, "//SignalPathSetup/HighpassFilterFreq");
        }

        #endregion // Conversion from version 4.0 Dev Build 13 to 4.0 Dev Build 12

        #region Conversion from version 4.0 Dev Build 12 to 4.0 Dev Build 11

        static void ConvertFrom4011To4012(XmlDocument doc)
        {
            // Folds coupling and bandwidth into explicit high-pass and low-pass filter settings
            // for each signal path.
            foreach (XmlElement sigPathSetupNode in doc.SelectNodes("//SignalPathSetup"))
            {
                // InputConnector, DcCoupled and GenMon must all exist under every SignalPathSetup;
                // a missing one causes a NullReferenceException.
                string inputConnector = sigPathSetupNode.SelectSingleNode("InputConnector").InnerText;
                bool dcCoupled = bool.Parse(sigPathSetupNode.SelectSingleNode("DcCoupled").InnerText);
                bool genMon = bool.Parse(sigPathSetupNode.SelectSingleNode("GenMon").InnerText);

                // When GenMon is true, the measured signal comes from the output side, so the
                // output connector decides which coupling value applies.
                if (genMon)
                    inputConnector = sigPathSetupNode.SelectSingleNode("OutputConnector").InnerText;

                // For the serial connector, the coupling comes from the matching receiver:
                // SerialRxVars2 when GenMon is true, otherwise SerialRxVars1, in place of the
                // signal path's own DcCoupled.
                if (inputConnector == "DigitalSerial")
                {
                    // For example, with GenMon true and OutputConnector "DigitalSerial", a
                    // SerialRxVars2 DcCoupled of "false" gives HpFilterMode "AC".
                    dcCoupled = bool.Parse(genMon
                        ? sigPathSetupNode.SelectSingleNode("SerialRxVars[@Name='SerialRxVars2']/DcCoupled").InnerText
                        : sigPathSetupNode.SelectSingleNode("SerialRxVars[@Name='SerialRxVars1']/DcCoupled").InnerText);
                }
                else if (inputConnector == "Bluetooth")
                {
                    // Only 1 bluetooth port, not linked to gen/mon
                    dcCoupled = bool.Parse(doc.SelectSingleNode("//Fenmevio/Bluetooth/DcCoupled").InnerText);
                }


                // InsertAfter returns the node it inserted, so reassigning refNode chains the new
                // elements after VerifyDdc in the order HpFilterMode, HpFilterFreq,
                // LpFilterModeAnalog, LpFilterFreqAnalog, LpFilterModeDigital,
                // LpFilterFreqDigital.
                XmlNode refNode = sigPathSetupNode.SelectSingleNode("VerifyDdc");
                // If VerifyDdc is absent, refNode is null and HpFilterMode is inserted as the
                // first child; the rest of the chain still follows it in order.
                refNode = sigPathSetupNode.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "HpFilterMode", dcCoupled ? "DC" : "AC"), refNode);
                refNode = sigPathSetupNode.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "HpFilterFreq", "20.0"), refNode);

                // string.Replace changes every "Bw" in the value, so a bandwidth such as "Bw40k"
                // becomes "Lp40k" and then "Lp45k" in the switch below.
                string lpModeAnalog = sigPathSetupNode.SelectSingleNode("SystemBandwidth").InnerText.Replace("Bw", "Lp");
                // Only these three bandwidths map to different analog corner names; any other
                // value keeps its "Lp"-substituted text unchanged.
                switch (lpModeAnalog) // yet another create a clean break between analog and digital values
                {
                    case "Lp20k":
                        lpModeAnalog = "Lp22k";
                        break;
                    case "Lp40k":
                        lpModeAnalog = "Lp45k";
                        break;
                    case "Lp80k":
                        lpModeAnalog = "Lp90k";
                        break;
                }

                // break up bandwith setting into two settings (analog and digital)
                refNode = sigPathSetupNode.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "LpFilterModeAnalog", lpModeAnalog), refNode);
                // The analog and digital corner frequencies start at fixed defaults of 20000.0;
                // only the analog mode is derived from the old bandwidth.
                refNode = sigPathSetupNode.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "LpFilterFreqAnalog", "20000.0"), refNode);
                refNode = sigPathSetupNode.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "LpFilterModeDigital", "LpFsOver2"), refNode);
                // The last insert does not need its return value, since no element follows it in
                // the chain.
                sigPathSetupNode.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "LpFilterFreqDigital", "20000.0"), refNode);
            }

            // remove SystemBandwidth as it will be mapped to analog and digital Lp values
            SchemaTransformerHelper.DeleteNodes(doc, "//SignalPathSetup/SystemBandwidth");
        }

        #endregion // Conversion from version 4.0 Dev Build 12 to 4.0 Dev Build 11

        #region Conversion from version 4.0 Dev Build 11 to 4.0 Dev Build 10
        // ReSharper disable once InconsistentNaming
        static void ConvertFrom4010To4011(XmlDocument doc)
        {
            // V1: 2 Mono TrackFirst, mono
            // V2: track first default, existing we need to delete version 1, will default to true
            SchemaTransformerHelper.DeleteNodes(doc, "//AnalogInputChannelMappings/TrackFirst");
        }
        #endregion // Conversion from version 4.0 Dev Build 11 to 4.0 Dev Build 10

        #region Conversion from version 4.0 Dev Build 10 to 4.0 Dev Build 9
        // ReSharper disable once InconsistentNaming
        static void ConvertFrom4009To4010(XmlDocument doc)
        {
            // V1: TimeDomainMonitor/Meter[@Name='FrequencyMeterMonitor']/Graph/AxisConfig[@Name='XAxis']/DisplayUnit =  "Hertz",
            // V2: TimeDomainMonitor/Meter[@Name='FrequencyMeterMonitor']/Graph/AxisConfig[@Name='XAxis']/DisplayUnit =  "HertzRdg",
            foreach (XmlElement displayUnitNode in doc.SelectNodes("//TimeDomainMonitor/Meter[@Name='FrequencyMeterMonitor']/Graph/AxisConfig[@Name='XAxis']/DisplayUnit"))
            {
                // The suffix check makes the step idempotent: "Hertz" becomes "HertzRdg", while a
                // value already ending in "Rdg" is left alone.
                if (!displayUnitNode.InnerText.EndsWith("Rdg"))
                {
                    displayUnitNode.InnerText += "Rdg";
                }
            }
        }
        #endregion // Conversion from version 4.0 Dev Build 10 to 4.0 Dev Build 9

        #region Conversion from version 4.0 Dev Build 9 to 4.0 Dev Build 8
        // ReSharper disable once InconsistentNaming
        static void ConvertFrom4008To4009(XmlDocument doc)
        {
            // V1: <TimeSweepMode>Unknown</TimeSweepMode>,...
            // V2: Option of Normal/Fixed,...

            // Fixed time sweep mode was previously the default and most common option

            foreach (XmlElement bodyNode in doc.SelectNodes("//BenchMode"))
            {
                // TimeSweepMode is appended last in each BenchMode with the value "Fixed".
                bodyNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TimeSweepMode", "Fixed"));
            }
        }
        #endregion // Conversion from version 4.0 Dev Build 9 to 4.0 Dev Build 8

        #region Conversion from version 4.0 Dev Build 8 to 4.0 Dev Build 7
        // ReSharper disable once InconsistentNaming
        static void ConvertFrom4007To4008(XmlDocument doc)
        {
            // V1: /MonitorResults/ResultsListElements/Meter[@Name="DisplayTwoChannelsMeter"]
            // V2: /MonitorResults/ResultsListElements/DisplayTwoChannelsMeter

            // move tiles from element Meter to DisplayTwoChannelsMeter
            foreach (XmlElement el in doc.SelectNodes("//MonitorResults/ResultsListElements/Meter"))
            {
                // The copy takes the Meter's content under the new element name
                // DisplayTwoChannelsMeter, so the Meter selector used below does not match it.
                XmlElement el2 = SchemaTransformerHelper.CopyElement(el, doc, "DisplayTwoChannelsMeter");
                // The copy is set to show channels 0 and 1 through the two appended channel
                // elements.
                el2.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Channel1", "0"));
                el2.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Channel2", "1"));
                // Appending to the same parent places the converted tile after the tiles already
                // there, not at the Meter's old position.
                el.ParentNode.AppendChild(el2);
            }

            // The Meters are removed only after the loop, so the node list being iterated is not
            // changed mid-walk.
            SchemaTransformerHelper.DeleteNodes(doc, "//MonitorResults/ResultsListElements/Meter");
        }
        #endregion // Conversion from version 4.0 Dev Build 8 to 4.0 Dev Build 7

        #region Conversion from version 4.0 Dev Build 7 to 4.0 Dev Build 6
        // ReSharper disable once InconsistentNaming
        static void ConvertFrom4006To4007(XmlDocument doc)
        {
            // V1: no monitors visible settings
            // V2: MonitorsVisible field included corresponding to IApBodyMode.MonitorResults.MonitorsAreVisibleInNavigator

            foreach (XmlElement bodyNode in doc.SelectNodes("//BenchMode"))
            {
                // This re-adds MonitorsVisible, as true and only under BenchMode, after
                // ConvertFrom4005To4006 deleted every MonitorsVisible element; the two steps must
                // run in that order.
                bodyNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "MonitorsVisible", true.ToXmlString()));
            }

            // V1: Scope DataResultConfig and FFTMonitorResult added to bench mode in any bench file
            // V2: neither above config should exist
            SchemaTransformerHelper.DeleteNodes(doc, "//BenchMode/MonitorResults/ResultsListElements/DataResultConfig[@Name='ScopeMonitor']");
            // FFT monitor results are removed from BenchMode whatever their Name attribute is,
            // unlike the scope entry above, which is matched by name.
            SchemaTransformerHelper.DeleteNodes(doc, "//BenchMode/MonitorResults/ResultsListElements/FFTMonitorResult");
        }
        #endregion // Conversion from version 4.0 Dev Build 7 to 4.0 Dev Build 6

        #region Conversion from version 4.0 Dev Build 6 to 4.0 Dev Build 5
        // ReSharper disable once InconsistentNaming
        static void ConvertFrom4005To4006(XmlDocument doc)
        {
            // deleting setting which we no longer wish to persist
            SchemaTransformerHelper.DeleteNodes(doc, "//MonitorsVisible");
        }
        #endregion // Conversion from version 4.0 Dev Build 6 to 4.0 Dev Build 5

        #region Conversion from version 4.0 Dev Build 5 to 4.0 Dev Build 4
        // ReSharper disable once InconsistentNaming
        static void ConvertFrom4004To4005(XmlDocument doc)
        {
            // V1: missing FrequencySweepSignalSettings
            // V2: exist FrequencySweepSignalSettings

            foreach (XmlElement el in doc.SelectNodes("//SteppedSweepSettings"))
            {
                // Each SteppedSweepSettings gets a new FrequencySweepSignalSettings element
                // holding a default signal and an empty handle.
                XmlElement feCopy = SchemaTransformerHelper.MakeNamedElement(doc, "FrequencySweepSignalSettings", "FrequencySweepSignalSettings"); 

                feCopy.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Signal", "Freq_sweep_11"));
                // The handle is built directly so that it has no text, giving
                // <SignalHandle><Null/></SignalHandle>.
                XmlElement xel = doc.CreateElement("SignalHandle");
                xel.AppendChild(doc.CreateElement("Null"));
                feCopy.AppendChild(xel);

                el.AppendChild(feCopy);

                // ExternalModeChannelOfInterest is appended after the new settings element, as a
                // direct child of SteppedSweepSettings, with the value 0.
                el.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ExternalModeChannelOfInterest", "0"));

            }
        }
        #endregion // Conversion from version 4.0 Dev Build 5 to 4.0 Dev Build 4

        #region Conversion from version 4.0 Dev Build 4 to 4.0 Dev Build 3
        // ReSharper disable once InconsistentNaming
        static void ConvertFrom4003To4004(XmlDocument doc)
        {
            // V1: SteppedSweepSettings -> PhaseRefChannel
            // V2: Bencmark - > PhaseRefChannel
            SchemaTransformerHelper.DeleteNodes(doc, "//SteppedSweepSettings/PhaseRefChannel");

            // Existing PhaseRefChannel values are dropped above rather than moved; each BenchMode
            // gets a fresh PhaseRefChannel of 0.
            foreach (XmlElement el in doc.SelectNodes("//BenchMode"))
                el.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "PhaseRefChannel", "0"));
            
        }
        #endregion // Conversion from version 4.0 Dev Build 4 to 4.0 Dev Build 3

        #region Conversion from version 4.0 Dev Build 3 to 4.0 Dev Build 2
        // ReSharper disable once InconsistentNaming
        static void ConvertFrom4002To4003(XmlDocument doc)
        {
            // Converts the stored reading-rate enum name into its numeric value.
            foreach (XmlElement el in doc.SelectNodes("//BenchMode/MonitorReadingRate"))
            {
                int s;
                // For example, "ReadingRate32" becomes "32"; any text not listed, including an
                // empty value, becomes "30".
                switch (el.InnerText)
                {
                    case "ReadingRate1":
                        s = 1;
                        break;
                    case "ReadingRate3":
                        s = 3;
                        break;
                    case "ReadingRate10":
                        s = 10;
                        break;
                    case "ReadingRate32":
                        s = 32;
                        break;
                    case "ReadingRate100":
                        s = 100;
                        break;
                    case "ReadingRate250":
                        s = 250;
                        break;
                    case "ReadingRate500":
                        s = 500;
                        break;
                    case "ReadingRate1000":
                        s = 1000;
                        break;
                    default:
                        s = 30;
                        break;
                }
                el.InnerText = s.ToString();
            }
            
        }
        #endregion // Conversion from version 4.0 Dev Build 3 to 4.0 Dev Build 2
  
  
        #region Conversion from version 4.0 Dev Build 2 to 4.0 Dev Build 1
        // ReSharper disable once InconsistentNaming
        static void ConvertFrom4001To4002(XmlDocument doc)
        {
            // Each BenchMode gets a default monitor grid of 3 rows by 2 columns.
            foreach (XmlElement el in doc.SelectNodes("//BenchMode"))
            {
                el.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "MonitorRows", "3"));
                el.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "MonitorColumns", "2"));
            }

        }
        #endregion // Conversion from version 4.0 Dev Build 2 to 4.0 Dev Build 1

        #region Conversion from version 4.0 Dev Build 1 to 4.0 Dev Build 0

        // ReSharper disable once InconsistentNaming
        static void ConvertFrom4000To4001(XmlDocument doc)
        {
            // Each selector in Generators is a descendant query, so generators nested at any depth
            // receive the new frequency range elements.
            foreach (string generator in Generators)
            {
                foreach (XmlNode new_Frequency in doc.SelectNodes(generator))
                {
                    XmlNode new_Frequency0 = new_Frequency.SelectSingleNode("Frequency");
                    XmlElement new_Frequency1 = SchemaTransformerHelper.MakeSimpleElement(doc, "FrequencyMinimum", XmlProtectedDocument.DoubleToXmlString(5));
                    XmlElement new_Frequency2 = SchemaTransformerHelper.MakeSimpleElement(doc, "FrequencyMaximum", XmlProtectedDocument.DoubleToXmlString(96000));
                    XmlElement new_Frequency3 = SchemaTransformerHelper.MakeSimpleElement(doc, "FrequencyLogarithmic", XmlProtectedDocument.BoolToXmlString(true));
                    // The three elements are inserted in reverse, each directly after Frequency,
                    // so the result reads Frequency, FrequencyMinimum (5), FrequencyMaximum
                    // (96000), FrequencyLogarithmic (true).
                    new_Frequency.InsertAfter(new_Frequency3, new_Frequency0);
                    new_Frequency.InsertAfter(new_Frequency2, new_Frequency0);
                    // If Frequency is missing, each null-reference InsertAfter prepends instead,
                    // and the reversed order still puts the three new elements first in the order
                    // Minimum, Maximum, Logarithmic.
                    new_Frequency.InsertAfter(new_Frequency1, new_Frequency0);
                }
            }
        }
        #endregion // Conversion from version 4.0 Dev Build 1 to 4.0 Dev Build 0


        #region Conversion to version 4.0 from older version 
        /// <summary>
        /// Prepares a pre-4.0 document for the 4.0 dev-build steps by giving it an operating mode
        /// and marking its signal paths as non-bench.
        /// </summary>
        static void ConvertTo4_0(XmlDocument doc)
        {
            // V1: No operatoing mode element
            // V2: operating mode element

            foreach (XmlElement el in doc.SelectNodes("//Fenmevio"))
            {
                // When NavigatorVisible is absent, XmlNode.InsertBefore with a null reference node
                // appends OperatingMode as the last child.
                el.InsertBefore(SchemaTransformerHelper.MakeSimpleElement(doc, "OperatingMode", "ProductionTest"), el.SelectSingleNode("NavigatorVisible"));
            }

            foreach (XmlElement el in doc.SelectNodes("//SignalPath"))
            {
                // IsBenchMode is written as an attribute, not a child element, on every SignalPath
                // element in the document.
                el.SetAttribute("IsBenchMode", false.ToXmlString());
            }

        }
        #endregion // Conversion to version 4.0 from older version 

        #region private data

        /// <summary>
        /// XPath selectors for scope result settings, covering both the dedicated result element
        /// and the scope entry inside the signal analyzer's results list.
        /// </summary>
        static readonly string[] ScopeResult =
        {
            "//ScopeMonitorResult",
            "//SignalAnalyzerSettings/ResultsCollection/ResultsListElements/DataResultConfig[@Name='Scope']",
        };

        /// <summary>
        /// Child element names, not XPath queries, of the numeric range values of a data axis.
        /// </summary>
        static readonly string[] DataAxisDoubles =
        {
            "GraphMin", "GraphMax", "UserMin", "UserMax", "FixedRange", "ScrollRange"
        };

        /// <summary>
        /// Measurements whose legacy notch fields are folded into a NotchFilterTuning element by
        /// ConvertFrom4148To4149.
        /// </summary>
        static string[] NotchTuneMeasurements = { "//MeasurementRecorder", "//SinadMeasurement" };

        /// <summary>
        /// Descendant XPath selectors for the jitter frequency sweep and jitter level sweep
        /// settings.
        /// </summary>
        static readonly string[] JitterSweeps =
        {
            "//JitterFrequencySweep", "//JitterLevelSweep"
        };

        /// <summary>
        /// Descendant XPath selectors for the generator kinds that ConvertFrom4000To4001 extends
        /// with a frequency minimum, maximum and log setting.
        /// </summary>
        static readonly string[] Generators =
        {
            "//SinusoidalGenerator", "//SteppedFrequencyGenerator", "//DigitalErrorGenerator", "//SquarewaveGenerator",
            "//SteppedLevelSweepGenerator", "//DynamicRangeGenerator", "//DcLevelSweepGenerator"
        };

        #endregion // private data
    }
}
