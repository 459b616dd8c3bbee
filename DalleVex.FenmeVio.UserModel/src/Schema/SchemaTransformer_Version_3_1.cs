/*
 * Upgrades a project file's XML in place, one schema step per call, for major versions 474 through
 * 505. TransformVersion reads the major version from the ProjectFileState and runs the matching
 * private ConvertFrom step on the shared XmlDocument; version 474 is the one case that runs a
 * chain of steps. Most steps find elements by name anywhere in the document with // queries, then
 * append or insert children with default values built by SchemaTransformerHelper. Others rewrite
 * text values, move subtrees, or copy templates parsed from embedded resources. Several steps read
 * or place nodes next to nodes that earlier steps created, so the order of the steps matters. The
 * version number itself is left unchanged here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DalleVex.API;
using static DalleVex.FenmeVio.State.Facade.OmManager;
using DalleVex.FenmeVio.UserModel.Serialization;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel.Schema
{
    /// <summary>
    /// Has no fields: every step is static and works only on the XmlDocument it is given.
    /// </summary>
    internal class SchemaTransformer_Version_3_1 : SchemaTransformerBase
    {
        /// <summary>
        /// The lowest version this transformer handles, which is also the first case in the switch
        /// below.
        /// </summary>
        public override int MinVer
        {
            get { return 474; }
        }

        /// <summary>
        /// The highest version handled; its case upgrades the document by one step, to 506.
        /// </summary>
        public override int MaxVer
        {
            get { return 505; }
        }

        /// <summary>
        /// Upgrades by one step chosen by the major version; versions with no case, and 478, 480,
        /// 491 and 504, are left unchanged.
        /// </summary>
        public override void TransformVersion(ProjectFileState state, IList<int> alreadyConverted,
            ProjectConversionLogMessageHandler transformWarningDel)
        {
            // Every step edits this one document in place and nothing is cloned, so a step that
            // throws part way leaves the document partly converted.
            var origSchemaDoc = state.XmlDoc;
            // Only the Major part of the version chooses the step, so the minor and build numbers
            // never change which conversion runs.
            switch (state.Version.Major)
            {
                // Version 474 runs the 600 to 606 steps before the 474 to 475 step; each only adds
                // nodes under different parents, but reordering must keep the 602 to 603 step
                // after nothing needs SubtractFundamental.
                case 474:
                {
                    ConvertFrom474To600(origSchemaDoc);
                    ConvertFrom600To601(origSchemaDoc);
                    ConvertFrom601To602(origSchemaDoc);
                    ConvertFrom602To603(origSchemaDoc);
                    ConvertFrom603To604(origSchemaDoc);
                    ConvertFrom604To605(origSchemaDoc);
                    // Both this step and the 474 to 475 step that follows it append a
                    // MeasurementStep, one to the SNR step lists and one to the dynamic range step
                    // lists.
                    ConvertFrom605To606(origSchemaDoc);
                    ConvertFrom474To475(origSchemaDoc);
                }
                    break;
                case 475:
                    ConvertFrom475To476(origSchemaDoc);
                    break;
                case 476:
                    ConvertFrom476To477(origSchemaDoc);
                    break;
                case 477:
                    ConvertFrom477To478(origSchemaDoc);
                    break;
                case 478:
                    break;
                case 479:
                    ConvertFrom479To480(origSchemaDoc);
                    break;
                case 480:
                    break;
                case 481:
                    ConvertFrom481To482(origSchemaDoc);
                    break;
                case 482:
                    ConvertFrom482To483(origSchemaDoc);
                    break;
                case 483:
                    ConvertFrom483To484(origSchemaDoc);
                    break;
                case 484:
                    ConvertFrom484To485(origSchemaDoc);
                    break;
                case 485:
                    ConvertFrom485To486(origSchemaDoc);
                    break;
                case 486:
                    ConvertFrom486To487(origSchemaDoc);
                    break;
                case 487:
                    ConvertFrom487To488(origSchemaDoc);
                    break;
                case 488:
                    ConvertFrom488To489(origSchemaDoc);
                    break;
                case 489:
                    ConvertFrom489To490(origSchemaDoc);
                    break;
                case 490:
                    ConvertFrom490To491(origSchemaDoc);
                    break;
                case 491:
                    break;
                case 492:
                    ConvertFrom492To493(origSchemaDoc);
                    break;
                case 493:
                    ConvertFrom493to494(origSchemaDoc);
                    break;
                case 494:
                    ConvertFrom494To495(origSchemaDoc);
                    break;
                case 495:
                    ConvertFrom495To496(origSchemaDoc);
                    break;
                case 496:
                    ConvertFrom496To497(origSchemaDoc);
                    break;
                case 497:
                    ConvertFrom497To498(origSchemaDoc);
                    break;
                case 498:
                    ConvertFrom498To499(origSchemaDoc);
                    break;
                case 499:
                    ConvertFrom499To500(origSchemaDoc);
                    break;
                case 500:
                    ConvertFrom500To501(origSchemaDoc);
                    break;
                case 501:
                    ConvertFrom501To502(origSchemaDoc);
                    break;
                case 502:
                    ConvertFrom502To503(origSchemaDoc);
                    break;
                case 503:
                    ConvertFrom503To504(origSchemaDoc);
                    break;
                case 504:
                    break;
                case 505:
                    ConvertFrom505To506(origSchemaDoc);
                    break;
            }
        }
        private static void ConvertFrom505To506(XmlDocument doc)
        {
            // Every TimeDomainMonitor in the document gets a Cycles value with the text 3, with no
            // check for an existing Cycles element.
            foreach (
                XmlElement eElem in
                    doc.SelectNodes(
                        "//TimeDomainMonitor"))
            {   
                    // 3.1 0000505: Add time domain monitor cycles parameter.
                XmlElement elem = SchemaTransformerHelper.MakeSimpleElement(doc, "Cycles", "3");
                // The Cycles element goes right after ResidualDisplay, which the 602 to 603 step
                // created; if none exists InsertAfter receives null and the element becomes the
                // first child.
                eElem.InsertAfter(elem, eElem.SelectSingleNode("ResidualDisplay"));
            }
        }
        private static void ConvertFrom503To504(XmlDocument doc)
        {
                    // CEN-12198 -- Create Enable Generator step.  Defaults to false for legacy projects.
                    foreach (XmlElement seq in doc.SelectNodes("//SignalPathSetup/SequenceSteps/SequenceStepListElements"))
                    {
                        // Adds the step only where it is missing, so running this twice does not
                        // duplicate it.
                        if(seq.SelectSingleNode("EnableGeneratorStepKind") == null)
                        {
                            XmlElement eg = SchemaTransformerHelper.MakeNamedElement(doc, "EnableGeneratorStepKind", "EnableGeneratorStep");
                            // The Name text is looked up through ResourceService when the
                            // conversion runs, so the stored string depends on the resources
                            // loaded at that moment.
                            eg.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Name", ResourceService.GetString(ResourceString.EnableGenerator)));
                            eg.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Enabled", false.ToXmlString()));
                            seq.AppendChild(eg);
                        }
                    }

            #region 3.0.492.XXX
            // GraphCursor elements appear on each Graph only after the 600 to 601 step has created
            // GraphCursor_1 and GraphCursor_2.
            foreach (XmlElement el in doc.SelectNodes("//GraphCursor"))
            {
                // Throws if a cursor lacks DataInfo/DataInfo or Channel.
                int channel = XmlProtectedDocument.ParseInt(
                    el.SelectSingleNode("DataInfo/DataInfo").SelectSingleNode("Channel").InnerText);

                // TraceStyle and Color must both exist; otherwise SelectSingleNode returns null
                // and the chained call throws.
                XmlNode node = el.SelectSingleNode("TraceStyle").SelectSingleNode("Color");
                // A color of -1 is replaced with Green when the channel is -1 and Black for any
                // other channel.
                if (XmlProtectedDocument.ParseInt(node.InnerText) == -1)
                {
                    // ToArgb packs alpha, red, green and blue into one int, and IntToXmlString
                    // writes that int in place of the -1.
                    node.InnerText = XmlProtectedDocument.IntToXmlString(channel == -1 ? System.Drawing.Color.Green.ToArgb() : System.Drawing.Color.Black.ToArgb());
                }
            }
            #endregion
        }
        private static void ConvertFrom502To503(XmlDocument doc)
        {
            // Change trace styling from named to normal/selected
            foreach (XmlElement elem in doc.SelectNodes("//GraphChannel"))
            {
                // SelectedState is detached and later reattached inside TraceStyle, so it moves
                // rather than being copied.
                XmlNode selState = elem.SelectSingleNode("SelectedState");
                // A GraphChannel without SelectedState passes null here, and the removal fails,
                // stopping the whole step.
                elem.RemoveChild(selState);
                // The cast to XmlElement is needed for RemoveAttribute; a channel without
                // TraceStyle gives null and fails on the next line.
                XmlElement ts = ((XmlElement)elem.SelectSingleNode("TraceStyle"));
                ts.RemoveAttribute("Name");
                XmlNode cs = ts.SelectSingleNode("CustomStyle");
                // CustomStyle is pulled out of TraceStyle and placed directly after it as its
                // sibling.
                ts.RemoveChild(cs);
                elem.InsertAfter(cs, (XmlNode)ts);
                // AppendChild makes the moved SelectedState the last child of TraceStyle.
                ts.AppendChild(selState);
            }
            // Covers TraceStyle elements under TraceStylesList and under GraphCursor; TraceStyle
            // elements under GraphChannel were converted by the loop above.
            foreach (
                XmlElement elem in
                    doc.SelectNodes(SchemaTransformerHelper.BuildOrQuery(new[] { "//TraceStylesList/TraceStyle",
                        "//GraphCursor/TraceStyle" })))
            {
                elem.RemoveAttribute("Name");
                // A TraceStyle with no CustomStyle passes null to RemoveChild below, which fails.
                XmlNode cs = elem.SelectSingleNode("CustomStyle");
                // Unlike graph channels, these CustomStyle nodes are dropped and SelectedState
                // defaults to Normal.
                elem.RemoveChild(cs);
                XmlElement ss = SchemaTransformerHelper.MakeSimpleElement(doc, "SelectedState", "Normal");
                elem.AppendChild(ss);
            }
        }
        private static void ConvertFrom501To502(XmlDocument doc)
        {
            // Move AsioDevice sub-tags to profile
            foreach (XmlElement profile in doc.SelectNodes("//AsioProfile"))
            {
                // Both channel lists become siblings directly after AsioDevice; InputChannels is
                // inserted second, so it ends up before OutputChannels.
                XmlNode asioDevice = profile.SelectSingleNode("AsioDevice");
                // InsertAfter detaches a node that already has a parent, so OutputChannels is
                // moved out of AsioDevice rather than copied.
                XmlNode outChans = asioDevice.SelectSingleNode("OutputChannels");
                profile.InsertAfter(outChans, asioDevice);
                XmlNode inChans = asioDevice.SelectSingleNode("InputChannels");
                profile.InsertAfter(inChans, asioDevice);
            }
        }
        private static void ConvertFrom500To501(XmlDocument doc)
        {
            #region 3.0.500.XXX
                    foreach (XmlElement bluetooth in doc.SelectNodes("//Bluetooth"))
                    {
                        // The flag is appended last and set to true; in a project converted from
                        // 474, it follows the six eSco and mSbc settings that the 603 to 604 step
                        // appended.
                        bluetooth.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "WidebandEnabled", true.ToXmlString()));
                    }
            #endregion
        }
        private static void ConvertFrom498To499(XmlDocument doc)
        {
            #region Asio
            #region 3.0.498.XXX
            XmlDocument tempDoc = new XmlDocument();
                    // A fresh template is parsed per call; CopyElement imports it so each
                    // SignalPathSetup gets its own copy.
                    tempDoc.LoadXml(DalleVex.FenmeVio.UserModel.Properties.UserModelResources.SchemaAsioSettings);
                    
                    // Every SignalPathSetup gets the settings appended as its last child, with no
                    // check for ASIO settings already present.
                    foreach (XmlElement sp in doc.SelectNodes("//SignalPathSetup"))
                    {
                        sp.AppendChild(SchemaTransformerHelper.CopyElement(tempDoc.DocumentElement, doc, null));
                    }
             #endregion
            #endregion
        }
        private static void ConvertFrom497To498(XmlDocument doc)
        {
            // Every PdmOutputSettings gets the OsrAuto setting, wherever ModulatorOrder sits among
            // its children.
            foreach (XmlElement pdmOutput in doc.SelectNodes("//PdmOutputSettings"))
            {
                XmlNode order = pdmOutput.SelectSingleNode("ModulatorOrder");
                // OsrAuto goes right after ModulatorOrder; with no ModulatorOrder it becomes the
                // first child.
                pdmOutput.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "ModulatorOsr", "OsrAuto"), order);
            }

        }
        private static void ConvertFrom499To500(XmlDocument doc)
        {
            // The whole 499 to 500 step is SerialFile's 8 to 9 conversion applied to this
            // document.
            SerialFile.ConvertFrom8To9(doc);
        }
        private static void ConvertFrom496To497(XmlDocument doc)
        {
            // Add all Fs display and lock units
            SerialFile.ConvertSampleRateUnits(doc);

            // Remove on change of Fs, keep displaying Hz
            foreach (XmlNode node in doc.SelectNodes("//DecimatedRateDisplayUnit"))
            {
                // Every decimated rate display is forced to Hertz, whatever it held before.
                node.InnerText = "HertzOnlyForSampleRates";
            }
        }
        private static void ConvertFrom495To496(XmlDocument doc)
        {
            // Removes the element that the 492 to 493 step added.
            SchemaTransformerHelper.DeleteNodes(doc, new []{ "//Pesq/SameReferenceFileAsGenerator" });
        }
        private static void ConvertFrom494To495(XmlDocument doc)
        {
            #region 3.2.287.0. Add fail and success messages to pass fail measurements.
            foreach (XmlElement passfail in doc.SelectNodes("//PassFailMeasurement"))
            {
                // RunMode starts as ShowPrompt, and the two text file fields start as empty
                // strings; all four are appended after any existing children.
                passfail.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "RunMode", "ShowPrompt"));
                // The shell step element is built by the helper from the 2.9 transformer, so both
                // transformers produce it the same way.
                passfail.AppendChild(SchemaTransformer_Version_2_9.MakeShellStepElement(doc, "WaitForExitValidateResponse"));
                passfail.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TextFilePath", string.Empty));
                passfail.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TextFileExpectedContents", string.Empty));
            }
            #endregion
        }
        private static void ConvertFrom493to494(XmlDocument doc)
        {
            foreach (XmlElement node in doc.SelectNodes("//Multitone")) // 3.0.639.0. For sweep manager.
            {
                // Appended as the last child of every Multitone, with 24-bit depth as the default.
                node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "OutputFileBitDepth", "BitDepth24"));
            }
        }
        private static void ConvertFrom492To493(XmlDocument doc)
        {
            foreach (XmlElement pesq in doc.SelectNodes("//Pesq")) // 3.0.504.0. For sweep manager and measurement output.
            {
                // The 495 to 496 step deletes this node again, so a project converted all the way
                // never keeps it.
                pesq.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SameReferenceFileAsGenerator", true.ToXmlString()));
            }
        }
        private static void ConvertFrom490To491(XmlDocument doc)
        {
            foreach (XmlElement pesq in doc.SelectNodes("//Pesq"))
            {
                // Pesq gets the mono linear PCM value, while the 477 to 478 step gives Multitone
                // the plain LinearPcm value.
                pesq.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AudioTypeToRecord", "LinearPcmMono"));
            }
        }
        private static void ConvertFrom489To490(XmlDocument doc)
        {
            foreach (XmlNode node in doc.SelectNodes("//ControlCodeSendType"))
            {
                // Codes becomes Series; every other value, including Indefinite from the 481 to
                // 482 step, becomes SingleCodeIndefinitely.
                node.InnerText = node.InnerText == "Codes" ? "Series" : "SingleCodeIndefinitely";
            }
        }
        private static void ConvertFrom488To489(XmlDocument doc)
        {
            // AP-3212. Add new Pass/Fail properties. 
            foreach (XmlElement eElem in doc.SelectNodes(SchemaTransformerHelper.BuildOrQuery(new[] { "//CompareBitstream", "//PassFailMeasurement" })))
            {
                // CompareBitstream and PassFailMeasurement get the same three settings: the alert
                // off, the timeout on, and a timeout of 60 seconds.
                eElem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "PlayAlert", false.ToXmlString()));
                eElem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TimeoutEnabled", true.ToXmlString()));
                // The value 60.0 is passed as literal text rather than through a number formatter,
                // so its form does not depend on culture.
                eElem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TimeoutSeconds", "60.0"));
            }
        }
        private static void ConvertFrom487To488(XmlDocument doc)
        {
            // 3.0.398.0. Parameter AP-3159
            foreach (XmlElement eElem in doc.SelectNodes(SchemaTransformerHelper.BuildOrQuery(new [] { "//DcMeasurement", "//DcLevelSweep" })))
            {
                // The acquisition time is the literal text 0.333, used for both DC measurements
                // and DC level sweeps.
                eElem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AcquisitionTime", "0.333"));
            }
        }
        private static void ConvertFrom486To487(XmlDocument doc)
        {
            foreach (XmlElement eElem in doc.SelectNodes(SchemaTransformerHelper.BuildOrQuery(new[] { "//PdmInputSettings", "//PdmOutputSettings", "//SendIndefinitePdmControlStep", "//SendPdmControlCodesStep" })))
            {
                // PDM input settings, output settings and both kinds of control-code step all get
                // the same Both edge value.
                eElem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ControlCodesEdge", "Both"));
            }
        }
        private static void ConvertFrom485To486(XmlDocument doc)
        {
            SerialFile.InsertShiftFrameClockNode(doc);
        }

        private static void ConvertFrom484To485(XmlDocument doc) // 3.0.374.0 AUXAP-3593
        {
            foreach (XmlElement eElem in doc.SelectNodes("//DataOn"))
            {
                // Only the exact text Both changes; other values and other letter cases are left
                // as they are.
                if (eElem.InnerText == "Both") eElem.InnerText = "BothLR";
            }
        }
        private static void ConvertFrom483To484(XmlDocument doc)
        {
            foreach (XmlElement eElem1 in doc.SelectNodes("//DcLevelSweepGenerator"))
            {
                // Each LevelSweepParams loses its offset nodes and is copied out as
                // DcLevelSweepParams before the old wrapper is deleted.
                foreach (XmlElement innerElem in eElem1.SelectNodes("SteppedLevelSweepParams/LevelSweepParams"))
                {
                    // 3.0.373.0 AP-3564 Generator/DC Level Sweep. Rename element SteppedLevelSweepParams to DcLevelSweepParams, delete Offset
                    SchemaTransformerHelper.DeleteNodes(innerElem, new[] { "OffsetDisplayUnit" });
                    SchemaTransformerHelper.DeleteNodes(innerElem, new[] { "Offset" });
                    eElem1.AppendChild(SchemaTransformerHelper.CopyElement(innerElem, doc, "DcLevelSweepParams"));
                }
                SchemaTransformerHelper.DeleteNodes(eElem1, new[] { "SteppedLevelSweepParams" });
            }
            // A separate pass: every DcLevelSweep, not only the generator handled above, gets a
            // DelayTime of 0.1.
            foreach (XmlElement eElem in doc.SelectNodes("//DcLevelSweep"))
            {
                eElem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DelayTime", "0.1"));
            }
        }
        private static void ConvertFrom482To483(XmlDocument doc)
        {
            foreach (XmlElement el in doc.SelectNodes("//PdmInputSettings"))
            {
                // The new control-code value 0 and count 64 match the default PdmControlCode that
                // the 479 to 480 step writes for output settings.
                el.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "MonitorControlCode", false.ToXmlString()));
                el.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ControlCodeMsbFirst", true.ToXmlString()));
                el.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ControlCodeValue", "0"));
                el.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ControlCodeCount", "64"));
            }
        }

        private static void ConvertFrom481To482(XmlDocument doc)
        {
            // 3.0.373.0. PDM Chapter. Rename PDM control code "Continuous" to "Indefinite".  
            foreach (XmlElement eElem1 in doc.SelectNodes("//ControlCodeSendType"))
            {
                // Only the exact text Continuous changes; the 489 to 490 step later turns
                // Indefinite into SingleCodeIndefinitely.
                if (eElem1.InnerText == "Continuous") eElem1.InnerText = "Indefinite";
            }
        }

        private static void ConvertFrom479To480(XmlDocument doc) //372
        {
            #region PDM
            // 3.0.372.0  AUXAP-3480.
            foreach (XmlElement eElem in doc.SelectNodes("//PdmOutputSettings"))
            {
                // The new send type starts as Codes, which the 489 to 490 step later turns into
                // Series.
                eElem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ControlCodeSendType", "Codes"));
                eElem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ControlCodeMsbFirst", true.ToXmlString()));
                // Make list with default data.
                XmlElement eel_list = doc.CreateElement("ControlCodes");
                XmlElement arr = doc.CreateElement("ArrayOfPdmControlCode");
                // An arraySize of 1 matches the single PdmControlCode appended below.
                arr.SetAttribute("arraySize", "1");
                XmlElement data_pieces = doc.CreateElement("PdmControlCode");
                // Value and Count are attributes here, while the 482 to 483 step stores the
                // input-side value and count as child elements.
                data_pieces.SetAttribute("Value", "0");
                data_pieces.SetAttribute("Count", "64");
                arr.AppendChild(data_pieces);
                eel_list.AppendChild(arr);
                eElem.AppendChild(eel_list);
            }
            #endregion
        }
        private static void ConvertFrom477To478(XmlDocument doc)
        {
            #region Moved Output Split between Generators From Chapter to OutputChannelMappings
            #region Mp1Dual, AnalogCancellation, Walsh and MultiMon Calibration Generators
            foreach (XmlElement eElem in doc.SelectNodes("//OutputChannelMappings"))
            {
                // Even slots become Left and odd slots Right; this throws if any of _0_ to _15_ is
                // missing.
                for (int i = 0; i < 16; i++)
                {
                    if (i % 2 == 0)
                        eElem.SelectSingleNode("_" + i + "_").InnerText = "Left";
                    else
                        eElem.SelectSingleNode("_" + i + "_").InnerText = "Right";
                }
            }
            #endregion
            #region Arb Generator data includes Name, ArraySize data
            foreach (
                        XmlElement eElem in
                            doc.SelectNodes("//ArbWfmSettings")) // ArbWfmSettings include Name, ArraySize data
            {
                XmlElement nElm = doc.CreateElement("WaveChannelMappings");
                // The Name attribute carries the same text as the element name.
                nElm.SetAttribute("Name", "WaveChannelMappings");
                for (int i = 0; i < 16; i++)
                {
                    // Slot _i_ maps to Ch(i+1), for example _0_ to Ch1 and _15_ to Ch16.
                    nElm.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "_" + i + "_", "Ch" + (i + 1)));
                }
                XmlNode outChMap = eElem.SelectSingleNode("OutputChannelMappings");
                // If ArbWfmSettings has no OutputChannelMappings, InsertAfter receives null and
                // the new mappings become its first child.
                eElem.InsertAfter(nElm, outChMap);
            }
            #endregion
            #region Multitone Generator Element RecordingFileName Name, ArraySize
            foreach (
                        XmlElement eElem in
                            doc.SelectNodes("//Multitone/RecordingFileName"))
            {
                // Inserted right after RecordingFileName inside its Multitone parent.
                eElem.ParentNode.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "AudioTypeToRecord", "LinearPcm"), eElem);
            }
            #endregion
            #endregion
        }

        private static void ConvertFrom476To477(XmlDocument doc)
        {
            foreach (XmlElement eElem in doc.SelectNodes("//Graph"))
            {
                // Appended last; in a project converted from 474, it follows the legend flags and
                // the two GraphCursor elements that the 600 to 601 step added.
                eElem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DeltaCursorVisible", XmlProtectedDocument.BoolToXmlString(true)));
            }
        }

        private static void ConvertFrom475To476(XmlDocument doc)
        {
            foreach (XmlElement parent in doc.SelectNodes(SchemaTransformerHelper.BuildOrQuery(new string[]{ "//SquarewaveGenerator", "//DynamicRangeGenerator", "//SteppedLevelSweepGenerator" })))
            {
                // With no NoiseShape sibling the flag becomes the first child; the 474 to 600 step
                // adds NoiseShape only where a ConstantValuesArray exists.
                parent.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "ImdSplit", false.ToXmlString()), parent.SelectSingleNode("NoiseShape"));
            }
        }

        private static void ConvertFrom474To475(XmlDocument doc)
        {
            #region Dnr Measurement 3.1.270.0 Add Measure DNR step.
            // Every DynamicRangeMeasurement step list gets a MeasureDnr step at its end, with no
            // check for one already there.
            foreach (XmlElement eElem in doc.SelectNodes("//DynamicRangeMeasurement/SequenceSteps/SequenceStepListElements"))
            {
                // This step element is built by hand with a Name attribute of DnrStep, not through
                // MakeNamedElement.
                XmlElement xElem = doc.CreateElement("MeasurementStep");
                xElem.SetAttribute("Name", "DnrStep");
                xElem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DisplayName", "MeasureDnr"));
                eElem.AppendChild(xElem);
            }
            #endregion
        }

        private static void ConvertFrom605To606(XmlDocument doc)
        {
            #region SNR Measurement 3.1.359.0 AP-3501 Add measure SNr measurement step.
            // Although named after 605, this step runs before the 474 to 475 step, and its SnrStep
            // is built the same way as the DnrStep built there.
            foreach (XmlElement eElem in doc.SelectNodes("//SnrMeasurement/SequenceSteps/SequenceStepListElements"))
            {
                XmlElement xElem = doc.CreateElement("MeasurementStep");
                xElem.SetAttribute("Name", "SnrStep");
                xElem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DisplayName", "MeasureSnr"));
                eElem.AppendChild(xElem);
            }
            #endregion
        }

        /// <summary>
        /// Builds a FilterTuning section with hertz units, the given tuning mode and a fixed
        /// frequency of 1000.0, so each caller chooses only the mode; every call returns a new
        /// element.
        /// </summary>
        private static XmlElement MakeFilterTuning(XmlDocument doc, string defaultTuningMode)
        {
            XmlElement xSection = SchemaTransformerHelper.MakeNamedElement(doc, "FilterTuning", "FilterTuning");
            xSection.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "FixedTuningFrequencyUnit", "Hertz"));
            xSection.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "FilterTuningMode", defaultTuningMode));
            xSection.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "FixedTuningFrequency", "1000.0"));
            return xSection;
        }

        private static void ConvertFrom604To605(XmlDocument doc)
        {
            #region Distortion Measurement 3.1.347.0 AP-3643 Distortion frequency tuning.
            foreach (XmlElement xSection in doc.SelectNodes("//DistortionMeasurement"))
            {
                // Plain distortion measurements get the section at their end, tuned to the
                // measured frequency.
                xSection.AppendChild(MakeFilterTuning(doc, "MeasuredFrequency"));
            }
            #endregion

            #region Distortion Level Sweep 3.1.347.0 AP-3643 Distortion frequency tuning.
            foreach (XmlElement xSection in doc.SelectNodes("//LevelAndDistortionVsAmplSweep"))
            {
                XmlNode n = xSection.SelectSingleNode("SteppedLevelSweepGenerator");
                // A missing SteppedLevelSweepGenerator makes the tuning section the first child.
                xSection.InsertAfter(MakeFilterTuning(doc, "MeasuredFrequency"), n);
            }
            #endregion

            #region Bandpass Level Sweep 3.1.347.0 AP-3643 Distortion frequency tuning.
            foreach (XmlElement xSection in doc.SelectNodes("//BandpassLevelVsAmplSweep"))
            {
                XmlNode n = xSection.SelectSingleNode("SteppedLevelSweepGenerator");
                // Bandpass sweeps are tuned to the generator frequency, while the distortion
                // sweeps above use the measured frequency.
                xSection.InsertAfter(MakeFilterTuning(doc, "GeneratorFrequency"), n);
            }
            #endregion

            #region Bandpass 3.1.347.0.AP-3642 Bandpass Frequency Tuning.
            foreach (XmlElement xSection in doc.SelectNodes("//BandpassLevelMeasurement"))
            {
                // MakeFilterTuning is not used here: the measurement's own three settings move
                // into the new section, so the project keeps its existing tuning values.
                XmlElement xSettings = SchemaTransformerHelper.MakeNamedElement(doc, "FilterTuning", "FilterTuning");
                // Moves the three existing settings into the new section; if one is missing
                // AppendChild receives null and throws.
                xSettings.AppendChild(xSection.SelectSingleNode("FixedTuningFrequencyUnit"));
                xSettings.AppendChild(xSection.SelectSingleNode("FilterTuningMode"));
                xSettings.AppendChild(xSection.SelectSingleNode("FixedTuningFrequency"));
                // The section goes at the end of the measurement, after the three settings have
                // been detached from their old places.
                xSection.AppendChild(xSettings);
            }
            #endregion
        }

        private static void ConvertFrom603To604(XmlDocument doc)
        {
            #region AP-3514 Expose SCO enhanced and MSBC settable properties
            foreach (XmlElement bluetooth in doc.SelectNodes("//Bluetooth"))
            {
                // The eSco settings are latency 10 and 101 packets with power-saving
                // retransmission; the mSbc settings are latency 13 and 96 packets with
                // link-quality retransmission.
                bluetooth.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "eScoLatency", 10.ToString()));
                bluetooth.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "eScoRetx", "PowerSavingOptimized"));
                bluetooth.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "eScoPackets", 101.ToString()));
                bluetooth.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "mSbcLatency", 13.ToString()));
                bluetooth.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "mSbcRetx", "LinkQualityOptimized"));
                bluetooth.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "mSbcPackets", 96.ToString()));
            }
            #endregion
        }

        private static void ConvertFrom602To603(XmlDocument doc)
        {
            #region TDM Chapter
            foreach (XmlElement tdm in doc.SelectNodes("//TimeDomainMonitor"))
            {
                // A TimeDomainMonitor without SubtractFundamental makes xSub null, and reading its
                // InnerText then throws.
                XmlNode xSub = tdm.SelectSingleNode("SubtractFundamental");
                // True maps to the x1 residual display, false to None; the new node takes the old
                // one's position.
                bool sub = XmlProtectedDocument.ParseBool(xSub.InnerText);
                XmlElement xRes = SchemaTransformerHelper.MakeSimpleElement(doc, "ResidualDisplay",
                    sub ? "x1" : "None");
                tdm.ReplaceChild(xRes, xSub); // AP-3415.
            }
            #endregion
        }

        private static void ConvertFrom601To602(XmlDocument doc)
        {
            // The template is parsed once, and each match below receives its own imported copy of
            // it.
            XmlDocument tempDoc = new XmlDocument();
            // Parameter for noise measurement.
            tempDoc.LoadXml(DalleVex.FenmeVio.UserModel.Properties.UserModelResources.Schema_SquareGen31);
            // Noise and Q-peak noise measurements get the template inserted just before
            // AcquisitionTime.
            foreach (XmlElement noiseParent in doc.SelectNodes(SchemaTransformerHelper.BuildOrQuery(new[] { "//NoiseMeasurement", "//QpeakNoiseMeasurement" })))
            {
                XmlNode node = noiseParent.SelectSingleNode("AcquisitionTime");
                // A missing AcquisitionTime makes InsertBefore append the copy at the end.
                noiseParent.InsertBefore(SchemaTransformerHelper.CopyElement(tempDoc.DocumentElement, doc, null), node);
            }
            foreach (XmlElement recorder in doc.SelectNodes("//NoiseRecorder"))
            {
                XmlNode node = recorder.SelectSingleNode("RecordToFile");
                // NoiseRecorder elements get the same template, placed before RecordToFile; a
                // missing RecordToFile appends it at the end.
                recorder.InsertBefore(SchemaTransformerHelper.CopyElement(tempDoc.DocumentElement, doc, null), node);
            }
        }

        private static void ConvertFrom600To601(XmlDocument doc)
        {
            #region 3.0.147.0 MultiMon Project.

            // The cursor template is parsed once and copied twice for each Graph below.
            XmlDocument tempDoc = new XmlDocument();
            tempDoc.LoadXml(DalleVex.FenmeVio.UserModel.Properties.UserModelResources.SchemaGraphCursor);
            foreach (XmlElement graph in doc.SelectNodes("//Graph"))
            {
                // Cursor data is taken from the XAxis and LeftAxis configs only; both cursors
                // share one visibility, true if either axis cursor was visible.
                XmlNode xAxis = graph.SelectSingleNode("AxisConfig[@Name='XAxis']");
                XmlNode yAxis = graph.SelectSingleNode("AxisConfig[@Name='LeftAxis']");
                // Each Graph needs both AxisConfig entries and each needs an AxisCursor; a missing
                // one makes a later lookup throw.
                XmlNode xCursor = xAxis.SelectSingleNode("AxisCursor");
                XmlNode yCursor = yAxis.SelectSingleNode("AxisCursor");
                bool xVisible = XmlProtectedDocument.ParseBool(xCursor.SelectSingleNode("IsVisible").InnerText);
                bool yVisible = XmlProtectedDocument.ParseBool(yCursor.SelectSingleNode("IsVisible").InnerText);
                XmlNode xPos1 = xCursor.SelectSingleNode("Position1");
                XmlNode xPos2 = xCursor.SelectSingleNode("Position2");
                XmlNode yPos1 = yCursor.SelectSingleNode("Position1");
                XmlNode yPos2 = yCursor.SelectSingleNode("Position2");

                graph.AppendChild(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "CursorLegendVisible", XmlProtectedDocument.BoolToXmlString(xVisible || yVisible)));
                graph.AppendChild(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "CursorExpandLegend", XmlProtectedDocument.BoolToXmlString(false)));

                // Two separate copies are needed because one element can sit in only one place,
                // and the Name attribute then tells them apart.
                XmlElement gCursor1 = SchemaTransformerHelper.CopyElement(tempDoc.DocumentElement, doc, null);
                gCursor1.SetAttribute("Name", "GraphCursor_1");
                XmlElement gCursor2 = SchemaTransformerHelper.CopyElement(tempDoc.DocumentElement, doc, null);
                gCursor2.SetAttribute("Name", "GraphCursor_2");

                // Cursor 1 takes Position1 of both axes and cursor 2 takes Position2.
                graph.AppendChild(ModifyGraphCursor(gCursor1, xVisible || yVisible, xPos1, yPos1));
                graph.AppendChild(ModifyGraphCursor(gCursor2, xVisible || yVisible, xPos2, yPos2));

                // The old axis cursors are removed only after their values have been copied.
                xAxis.RemoveChild(xCursor);
                yAxis.RemoveChild(yCursor);
            }

            #endregion
        }

        /// <summary>
        /// Writes the visibility and the two positions into the given template copy and returns
        /// that same element, so the caller can append the result directly.
        /// </summary>
        private static XmlNode ModifyGraphCursor(XmlElement graphCursor, bool visible, XmlNode xpos, XmlNode ypos)
        {
            // A missing Position node makes xpos or ypos null, and reading its InnerText throws.
            double x = XmlProtectedDocument.ParseDouble(xpos.InnerText);
            double y = XmlProtectedDocument.ParseDouble(ypos.InnerText);
            // A stored position of exactly 1E-10 becomes NaN; any other value, even a close one,
            // is kept.
            if (x == 1E-10) x = Double.NaN;
            if (y == 1E-10) y = Double.NaN;
            // The template must contain Visible, XValue and YValue; otherwise SelectSingleNode
            // returns null and the assignment throws.
            graphCursor.SelectSingleNode("Visible").InnerText = XmlProtectedDocument.BoolToXmlString(visible);
            // NaN goes through DoubleToXmlString like any other value, so a stored X position of
            // exactly 1E-10 is written out as the NaN text.
            graphCursor.SelectSingleNode("XValue").InnerText = XmlProtectedDocument.DoubleToXmlString(x);
            graphCursor.SelectSingleNode("YValue").InnerText = XmlProtectedDocument.DoubleToXmlString(y);
            return graphCursor;
        }

        private static void ConvertFrom474To600(XmlDocument doc)
        {
            foreach (XmlElement node in doc.SelectNodes("//ConstantValuesArray"))
            {
                // Adds White noise shape right after the array only where the parent has none, so
                // repeat runs add nothing.
                if (node.ParentNode.SelectSingleNode("NoiseShape") == null)
                {
                    // Create element <NoiseShape>White</NoiseShape>
                    node.ParentNode.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "NoiseShape", "White"),
                        node);
                }
            }
        }
    }
}
