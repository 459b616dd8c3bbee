/*
 * Upgrades a project file's XML in place from one schema build to the next, for builds 506 through
 * 525. TransformVersion takes the document from ProjectFileState and picks one Convert method by
 * the major version, so each call advances the content by at most one build. Later steps depend on
 * nodes added by earlier ones: the XUnit and YUnit children added at 519 are replaced at 521, and
 * the UnitTable created at 509 is edited at 513. Builder methods assemble default elements through
 * SchemaTransformerHelper. Several steps move existing nodes rather than copy them, because the
 * DOM detaches a node when it is inserted elsewhere.
 */
using DalleVex.FenmeVio.State;
using System;
using System.Collections.Generic;
using System.Xml;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.Properties;
namespace DalleVex.FenmeVio.UserModel.Schema
{
    /// <summary>
    /// Upgrades the schema one build per call, chosen by the major version of the loaded project.
    /// </summary>
    internal class SchemaTransformer_Version_3_2 : SchemaTransformerBase
    {
        /// <summary>
        /// Lower bound of this transformer's build range, paired with MaxVer (525).
        /// </summary>
        public override int
            MinVer => 506;

        public override int MaxVer => 525;

        /// <summary>
        /// Works directly on state.XmlDoc and does not copy it. Any major version without a case
        /// label falls through the switch and leaves the document untouched.
        /// </summary>
        public override void TransformVersion(ProjectFileState state, IList<int> alreadyConverted, OmManager.ProjectConversionLogMessageHandler transformWarningDel)
        {
            XmlDocument doc = state.XmlDoc;

            // Each case names the build the document is at now. For example, a document at 519
            // runs ConvertFrom519To520, so the XUnit and YUnit nodes that the 521 step later
            // expects are only there if 519 and 520 ran first, in order.
            switch (state.Version.Major)
            {
                case 506: ConvertFrom506To507(doc); break;
                case 507: ConvertFrom507To508(doc); break;
                case 508: ConvertFrom508To509(doc); break;
                case 509: ConvertFrom509To510(doc); break;
                case 510: ConvertFrom510To511(doc); break;
                case 511: ConvertFrom511To512(doc); break;
                case 513: ConvertFrom513To514(doc); break;
                case 514: ConvertFrom514To515(doc); break;
                case 515: ConvertFrom515To516(doc); break;
                case 516: ConvertFrom516To517(doc); break;
                case 517: ConvertFrom517To518(doc); break;
                case 518: ConvertFrom518To519(doc); break;
                case 519: ConvertFrom519To520(doc); break;
                case 520: ConvertFrom520To521(doc); break;
                case 521: ConvertFrom521To522(doc); break;
                // Build 522 changes no XML; it only raises a warning.
                case 522:
                    // The warning is raised only when the connected hardware model is HwmAuxInOut
                    // and the document contains at least one SetAuxControlOutputStep anywhere.
                    if (OmManager.Instance.HardwareInfo.Model == API.HwModel.HwmAuxInOut)
                    {
                        var auxControlSteps = doc.SelectNodes("//SetAuxControlOutputStep");
                        // The null check covers a SelectNodes result of null, and the count check
                        // stops the warning when no such step exists.
                        if (auxControlSteps != null && auxControlSteps.Count > 0)
                            transformWarningDel.Invoke(UserModelResources.AuxOutputStepsDisabledWarning);
                    }
                    break;
                case 523: ConvertFrom523To524(doc); break;
                case 524: ConvertFrom524To525(doc); break;
                case 525: ConvertFrom525To526(doc); break;
            }
        }

        /// <summary>
        /// Adds a Load Custom Data step to each step list that lacks one. Running it twice adds
        /// nothing new, because of the existence check.
        /// </summary>
        private static void ConvertFrom525To526(XmlDocument doc)
        {
            foreach (XmlElement sslElement in doc.SelectNodes("//SequenceStepListElements"))
            {
                // The check looks only at direct children of the step list, so a
                // LoadCustomDataStep nested deeper does not count as present.
                if (sslElement.SelectSingleNode("LoadCustomDataStep") == null)
                {
                    XmlElement loadCustomDataStep = SchemaTransformerHelper.MakeNamedElement(doc, "LoadCustomDataStep", "LoadCustomDataStep");
                    loadCustomDataStep.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Name", "Load Custom Data"));
                    loadCustomDataStep.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Enabled", XmlProtectedDocument.BoolToXmlString(true)));
                    sslElement.AppendChild(loadCustomDataStep);
                }
            }
        }

        /// <summary>
        /// Convert from schema version 3.1 (Build 524) to 3.2 (Build 525).
        /// </summary>
        /// <param name="doc"></param>
        private static void ConvertFrom524To525(XmlDocument doc)
        {
            // OffsetDisplayUnit previously had a value of "Amperes".
            // Change it to "InstantaneousAmps".
            foreach (XmlElement element in doc.SelectNodes("//OffsetDisplayUnit"))
            {
                // string.Compare with two arguments is case-sensitive, and Trim lets values padded
                // with whitespace still match. A value of "amperes" in lower case is left
                // unchanged.
                if (string.Compare(element.InnerText.Trim(), "Amperes") == 0)
                {
                    element.InnerText = "InstantaneousAmps";
                }
            }
            // Unlike the loop above, the current-amplitude and current-sweep display units are
            // overwritten whatever their previous value was.
            foreach (XmlElement element in doc.SelectNodes("//DcLevelSweepGenerator/Ampl[@Name='CurrentAmpl']/DisplayUnit"))
            {
                element.InnerText = "InstantaneousAmps";
            }
            foreach (XmlElement element in doc.SelectNodes("//DcLevelSweepParams[@Name='CurrentSweepParams']/FromToDisplayUnit"))
            {
                element.InnerText = "InstantaneousAmps";
            }
        }

        /// <summary>
        /// Convert from schema version 3.1 (Build 523) to 3.1 (Build 524).
        /// Insert the calibrator level element
        /// </summary>
        /// <param name="doc"></param>
        private static void ConvertFrom523To524(XmlDocument doc)
        {
            double defaultCalibratorLevel = 94; // previous behavior before calibration was user configurable was a 94 dB calibrator so default to that
            // Every AcousticRefsArray gets the new child at its end, including the ones created by
            // the 506-to-507 step.
            foreach(XmlElement element in doc.SelectNodes("//AcousticRefsArray"))
            {
                element.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "CalibratorLevel", defaultCalibratorLevel.ToXmlString()));
            }
        }

        /// <summary>
        /// Replaces the flat XUnit and YUnit children, added by the 519-to-520 step, with a
        /// structured result-info block that carries axis titles and units.
        /// </summary>
        private static void ConvertFrom521To522(XmlDocument doc)
        {
            // Convert graph results to new format
            foreach (XmlElement graphNode in doc.SelectNodes("//CustomXYResult"))
            {
                // Both nodes must exist: their InnerText is read below before they are removed,
                // and SelectSingleNode yields null when a child is missing.
                XmlNode xUnitToDelete = graphNode.SelectSingleNode("XUnit");
                XmlNode yUnitToDelete = graphNode.SelectSingleNode("YUnit");

                // For example, a graph with XUnit "Hertz" and YUnit "Db" ends up with XYResultInfo
                // holding title "(X, Y)", an XAxis AxisInfo titled "X" with unit Hertz, and a
                // YAxis AxisInfo titled "Y" with unit Db.
                XmlElement graphInfo = doc.CreateElement("XYResultInfo");
                graphInfo.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ResultTitle", "(X, Y)"));
                XmlElement xAxis = SchemaTransformerHelper.MakeNamedElement(doc, "AxisInfo", "XAxis");
                xAxis.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AxisTitle", "X"));
                xAxis.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AxisUnit", xUnitToDelete.InnerText));
                graphInfo.AppendChild(xAxis);
                XmlElement yAxis = SchemaTransformerHelper.MakeNamedElement(doc, "AxisInfo", "YAxis");
                yAxis.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AxisTitle", "Y"));
                yAxis.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AxisUnit", yUnitToDelete.InnerText));
                graphInfo.AppendChild(yAxis);

                // Removal happens only after both units have been copied into the new block, so
                // reading them and deleting them cannot conflict.
                graphNode.RemoveChild(xUnitToDelete);
                graphNode.RemoveChild(yUnitToDelete);
                graphNode.AppendChild(graphInfo);
            }            
            // Meter results have only an X unit, so they get a single XAxis AxisInfo under
            // MeterResultInfo, titled "Bar".
            foreach (XmlElement meterNode in doc.SelectNodes("//CustomMeterResult"))
            {
                XmlNode xUnitToDelete = meterNode.SelectSingleNode("XUnit");

                XmlElement meterInfo = doc.CreateElement("MeterResultInfo");
                meterInfo.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ResultTitle", "Bar"));
                XmlElement xAxis = SchemaTransformerHelper.MakeNamedElement(doc, "AxisInfo", "XAxis");
                xAxis.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AxisTitle", "X"));
                xAxis.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AxisUnit", xUnitToDelete.InnerText));
                meterInfo.AppendChild(xAxis);

                meterNode.RemoveChild(xUnitToDelete);                
                meterNode.AppendChild(meterInfo);
            }
        }

        /// <summary>
        /// Convert from schema version 3.0 (Build 520) to 3.1 (Build 521).
        /// If the custom name is empty, set the AutoTitle node to true (default value)
        /// </summary>
        /// <param name="doc"></param>
        private static void ConvertFrom520To521(XmlDocument doc)
        {
            // Prior to v32, by default the name never gets saved if it is an empty string.
            // Once the name is not empty, the name gets saved regardless of whether it was changed by user or out of default settings.
            // Adding the AutoTitle node here to preserve the behavior.
            foreach (XmlElement customNameNode in doc.SelectNodes("//CustomName"))
            {
                // An element with no text, or only an empty string, yields AutoTitle true. A
                // CustomName of "Level" yields false, so that saved name is kept as the title.
                bool isCustomNameEmpty = string.IsNullOrEmpty(customNameNode.InnerText);
                // InsertAfter places AutoTitle directly after its CustomName inside the same
                // parent, not at the end of the parent.
                customNameNode.ParentNode.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "AutoTitle", XmlProtectedDocument.BoolToXmlString(isCustomNameEmpty)), customNameNode);
            }
        }

        /// <summary>
        /// Copies each result's current axis display units into flat XUnit and YUnit children
        /// appended at the end of the result element.
        /// </summary>
        private static void ConvertFrom519To520(XmlDocument doc)
        {
            // Insert XUnit and YUnit nodes to meter and graph sequence steps
            foreach (XmlElement graphNode in doc.SelectNodes("//CustomXYResult"))
            {
                // The Y unit comes from the axis named LeftAxis, and the X unit from the axis
                // named XAxis. Both nodes are expected to exist, since InnerText is read directly.
                XmlNode xAxisUnit = graphNode.SelectSingleNode("Graph/AxisConfig[@Name='XAxis']/DisplayUnit");
                XmlNode yAxisUnit = graphNode.SelectSingleNode("Graph/AxisConfig[@Name='LeftAxis']/DisplayUnit");
                graphNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "XUnit", xAxisUnit.InnerText));
                graphNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "YUnit", yAxisUnit.InnerText));
            }
            foreach (XmlElement meterNode in doc.SelectNodes("//CustomMeterResult"))
            {
                // Meter results read only the XAxis display unit and get no YUnit.
                XmlNode xAxisUnit = meterNode.SelectSingleNode("Graph/AxisConfig[@Name='XAxis']/DisplayUnit");
                meterNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "XUnit", xAxisUnit.InnerText));
            }
        }

        /// <summary>
        /// Builds one named trigger entry holding a display unit and a level, both as text. Used by
        /// the 518-to-519 step for each input domain.
        /// </summary>
        private static XmlNode MakeMultitoneLevelTrigger(XmlDocument doc, string name, string displayUnit, string level)
        {
            XmlElement element = SchemaTransformerHelper.MakeNamedElement(doc, "MultitoneLevelTrigger", name);
            element.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TriggerLevelDisplayUnit", displayUnit));
            element.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TriggerLevel", level));

            return element;
        }

        /// <summary>
        /// Folds the four flat analog and digital trigger fields of each Multitone into a
        /// collection of four named triggers.
        /// </summary>
        private static void ConvertFrom518To519(XmlDocument doc)
        {
            foreach (XmlElement element in doc.SelectNodes("//Multitone"))
            {
                XmlElement mtlt = SchemaTransformerHelper.MakeNamedElement(doc, "MultitoneLevelTriggerCollection", "MultitoneLevelTriggerCollection");

                // The old values are read from what RemoveAt returns, so the analog and digital
                // entries keep the document's existing units and levels.
                string analogDisplayUnit = SchemaTransformerHelper.RemoveAt(element, "TriggerLevelAnalogDisplayUnit").InnerText;
                string analogTriggerLevel = SchemaTransformerHelper.RemoveAt(element, "TriggerLevelAnalog").InnerText;
                string digitalDisplayUnit = SchemaTransformerHelper.RemoveAt(element, "TriggerLevelDigitalDisplayUnit").InnerText;
                string digitalTriggerLevel = SchemaTransformerHelper.RemoveAt(element, "TriggerLevelDigital").InnerText;

                mtlt.AppendChild(MakeMultitoneLevelTrigger(doc, "Analog", analogDisplayUnit, analogTriggerLevel));
                mtlt.AppendChild(MakeMultitoneLevelTrigger(doc, "Digital", digitalDisplayUnit, digitalTriggerLevel));
                // The Acoustic and Current entries have no earlier counterpart, so they get fixed
                // defaults of 0.01 in InstantaneousPa and 0.01 in Amperes.
                mtlt.AppendChild(MakeMultitoneLevelTrigger(doc, "Acoustic", "InstantaneousPa", "0.01"));
                mtlt.AppendChild(MakeMultitoneLevelTrigger(doc, "Current", "Amperes", "0.01"));

                element.AppendChild(mtlt);
            }
        }

        /// <summary>
        /// Builds one RegulationGenSettings entry with a maximum regulation amplitude and its unit.
        /// DoGenSettings uses it for the Analog, Digital and Current domains.
        /// </summary>
        private static XmlNode MakeGenSettings(XmlDocument doc, string name, string displayUnit, string ampl)
        {
            XmlElement gen = SchemaTransformerHelper.MakeNamedElement(doc, "RegulationGenSettings", name);
            gen.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "MaxRegulationAmplDisplayUnit", displayUnit));
            gen.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "MaxRegulationAmpl", ampl));

            return gen;
        }
        /// <summary>
        /// Same shape as MakeGenSettings, but for target levels under RegulationTargetSettings.
        /// </summary>
        private static XmlNode MakeTargetLevelSettings(XmlDocument doc, string name, string displayUnit, string ampl)
        {
            XmlElement gen = SchemaTransformerHelper.MakeNamedElement(doc, "RegulationTargetSettings", name);
            gen.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TargetLevelDisplayUnit", displayUnit));
            gen.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TargetLevel", ampl));

            return gen;
        }
        /// <summary>
        /// Turns the four analog and digital max-regulation fields of ctxt into a GenSettings
        /// collection. The collection goes after insertAfter when one is given, or at the end of
        /// ctxt otherwise.
        /// </summary>
        private static void DoGenSettings(XmlDocument doc, XmlElement ctxt, XmlElement insertAfter = null)
        {
            // These four child names must all be present in ctxt, because the InnerText of each
            // RemoveAt result is read directly.
            string displayUnitAnalog = SchemaTransformerHelper.RemoveAt(ctxt, "AnalogMaxRegulationAmplDisplayUnit").InnerText;
            string analog = SchemaTransformerHelper.RemoveAt(ctxt, "AnalogMaxRegulationAmpl").InnerText;
            string displayUnitDigital = SchemaTransformerHelper.RemoveAt(ctxt, "DigitalMaxRegulationAmplDisplayUnit").InnerText;
            string digital = SchemaTransformerHelper.RemoveAt(ctxt, "DigitalMaxRegulationAmpl").InnerText;

            XmlElement rgsc = SchemaTransformerHelper.MakeNamedElement(doc, "RegulationGenSettingsCollection", "GenSettings");
            rgsc.AppendChild(MakeGenSettings(doc, "Analog", displayUnitAnalog, analog));
            rgsc.AppendChild(MakeGenSettings(doc, "Digital", displayUnitDigital, digital));
            // Current has no earlier value, so it defaults to 0.001 Amperes.
            rgsc.AppendChild(MakeGenSettings(doc, "Current", "Amperes", "0.001"));

            // When the caller's lookup for a position node found nothing, insertAfter arrives as
            // null, and the collection is appended at the end instead.
            if (insertAfter != null)
            {
                ctxt.InsertAfter(rgsc, insertAfter);
            }
            else
            {
                ctxt.AppendChild(rgsc);
            }
        }
        /// <summary>
        /// Same folding as DoGenSettings, for target levels. The resulting collection is always
        /// appended at the end of ctxt.
        /// </summary>
        private static void DoTargetSettings(XmlDocument doc, XmlElement ctxt)
        {
            string displayUnitAnalog = SchemaTransformerHelper.RemoveAt(ctxt, "TargetLevelDisplayUnitAnalog").InnerText;
            string analog = SchemaTransformerHelper.RemoveAt(ctxt, "TargetLevelAnalog").InnerText;
            string displayUnitDigital = SchemaTransformerHelper.RemoveAt(ctxt, "TargetLevelDisplayUnitDigital").InnerText;
            string digital = SchemaTransformerHelper.RemoveAt(ctxt, "TargetLevelDigital").InnerText;

            XmlElement rts = SchemaTransformerHelper.MakeNamedElement(doc, "RegulationTargetSettingsCollection", "TargetSettings");
            rts.AppendChild(MakeTargetLevelSettings(doc, "Analog", displayUnitAnalog, analog));
            rts.AppendChild(MakeTargetLevelSettings(doc, "Digital", displayUnitDigital, digital));
            // The Acoustic and Current targets are new and get defaults of 0.01 AcousticDbspl and
            // 0.01 InputAmps.
            rts.AppendChild(MakeTargetLevelSettings(doc, "Acoustic", "AcousticDbspl", "0.01"));
            rts.AppendChild(MakeTargetLevelSettings(doc, "Current", "InputAmps", "0.01"));
            ctxt.AppendChild(rts);
        }

        /// <summary>
        /// MOLSweep elements get both the generator and the target collections. The maximum-output
        /// elements get only the generator collection.
        /// </summary>
        private static void ConvertFrom517To518(XmlDocument doc)
        {
            // Convert MoL sweep step parameters
            foreach (XmlElement ctxt in doc.SelectNodes("//MOLSweep"))
            {
                DoGenSettings(doc, ctxt);
                DoTargetSettings(doc, ctxt);
            }

            // Change Reference names for Maximum Output
            foreach (XmlElement ctxt in doc.SelectNodes(SchemaTransformerHelper.BuildOrQuery(new[] { @"//MaxOutput", @"//MaxOutputBurst" })))
            {
                // The generator collection is placed right after MeasuredChannel. If that child is
                // missing, the cast of null gives null and DoGenSettings appends the collection at
                // the end instead.
                DoGenSettings(doc, ctxt, (XmlElement)ctxt.SelectSingleNode("MeasuredChannel"));
            }
        }

        /// <summary>
        /// Adds a current-output reference to each References element, then splits the flat
        /// generator and target fields of each ReferenceLevels element into collections.
        /// </summary>
        private static void ConvertFrom516To517(XmlDocument doc)
        {
            // Insert current settings for the dynamic range response
            foreach (XmlElement refsNode in doc.SelectNodes("//References"))
            {
                // StringToElement turns the markup into an element owned by doc, with a default of
                // 0.1 Amperes.
                XmlElement intermedCurrent = SchemaTransformerHelper.StringToElement(doc,
                    "<CurrentOutput Name='CurrentOutput'>" +
                        "<DbrGDisplayUnit>Amperes</DbrGDisplayUnit>" +
                        "<DbrG>0.1</DbrG>" +
                    "</CurrentOutput>");

                // XmlNode.InsertAfter with a null reference node inserts at the start, so a
                // References element without DigitalOutput gets CurrentOutput as its first child.
                refsNode.InsertAfter(intermedCurrent, refsNode.SelectSingleNode("DigitalOutput"));
            }

            // Fix Reference names which changed between previous versions
            foreach (XmlElement ctxt in doc.SelectNodes("//ReferenceLevels"))
            {
                DoGenSettings(doc, ctxt);
                DoTargetSettings(doc, ctxt);
            }
        }

        /// <summary>
        /// Make a new AmplEq element, with optional trailing GenEq data.
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="genEq"></param>
        /// <returns></returns>
        private static XmlElement MkAmplEq(XmlDocument doc, bool genEq)
        {
            // The element is called AmplEq when the surrounding project already uses the equalized
            // form, and Ampl otherwise. Both close with the same name at the end.
            string elementName = genEq ? "AmplEq" : "Ampl";

            // The amplitude array has 16 slots, _0_ through _15_, each set to 0.001 Amperes.
            string innerXml = $"<{elementName} Name='CurrentAmpl'>" +
                                "<TrackFirst>true</TrackFirst>" +
                                "<DisplayUnit>Amperes</DisplayUnit>" +
                                "<AmplArray Name='Amplitude'>" +
                                    "<_0_>0.001</_0_>" +
                                    "<_1_>0.001</_1_>" +
                                    "<_2_>0.001</_2_>" +
                                    "<_3_>0.001</_3_>" +
                                    "<_4_>0.001</_4_>" +
                                    "<_5_>0.001</_5_>" +
                                    "<_6_>0.001</_6_>" +
                                    "<_7_>0.001</_7_>" +
                                    "<_8_>0.001</_8_>" +
                                    "<_9_>0.001</_9_>" +
                                    "<_10_>0.001</_10_>" +
                                    "<_11_>0.001</_11_>" +
                                    "<_12_>0.001</_12_>" +
                                    "<_13_>0.001</_13_>" +
                                    "<_14_>0.001</_14_>" +
                                    "<_15_>0.001</_15_>" +
                                "</AmplArray>";

            // Only the AmplEq form carries a flat default EQ table: two points at 20 Hz and 20000
            // Hz, both 0.001 Amperes.
            if (genEq)
            {
                innerXml +=
                                "<GenEQSettings Name='GenEQSettings'>" +
                                    "<EqType>None</EqType>" +
                                    "<XUnit>Hertz</XUnit>" +
                                    "<YUnit>Amperes</YUnit>" +
                                    "<YUnitAbsolute>Amperes</YUnitAbsolute>" +
                                    "<YUnitRelative>Db</YUnitRelative>" +
                                    "<Table>" +
                                        "<DataSegment>" +
                                            "<XValues>" +
                                                "<ListOfDouble arraySize='2'>20 20000</ListOfDouble>" +
                                            "</XValues>" +
                                            "<YValues>" +
                                                "<ListOfDouble arraySize='2'>0.001 0.001</ListOfDouble>" +
                                            "</YValues>" +
                                        "</DataSegment>" +
                                    "</Table>" +
                                "</GenEQSettings>";
            }

            // The offset unit is written as Amperes here. The 524-to-525 step later rewrites a
            // trimmed "Amperes" OffsetDisplayUnit to InstantaneousAmps.
            innerXml += "<OffsetDisplayUnit>Amperes</OffsetDisplayUnit>" +
                        "<OffsetArray Name='Offset'>" +
                            "<_0_>0</_0_>" +
                            "<_1_>0</_1_>" +
                            "<_2_>0</_2_>" +
                            "<_3_>0</_3_>" +
                            "<_4_>0</_4_>" +
                            "<_5_>0</_5_>" +
                            "<_6_>0</_6_>" +
                            "<_7_>0</_7_>" +
                            "<_8_>0</_8_>" +
                            "<_9_>0</_9_>" +
                            "<_10_>0</_10_>" +
                            "<_11_>0</_11_>" +
                            "<_12_>0</_12_>" +
                            "<_13_>0</_13_>" +
                            "<_14_>0</_14_>" +
                            "<_15_>0</_15_>" +
                        "</OffsetArray>";


            innerXml += $"</{elementName}>";

            return SchemaTransformerHelper.StringToElement(doc, innerXml);
        }

        /// <summary>
        /// Make a new SweepParams element.
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        private static XmlElement MkSweepParams(XmlDocument doc)
        {
            // The 31 source values form a log series from 0.001 to 2. Each value is the previous
            // one times 2000^(1/30), about 1.2884, so entry 15 is sqrt(0.001 × 2), about 0.0447,
            // matching the listed midpoint.
            return SchemaTransformerHelper.StringToElement(doc,
                            "<LevelSweepParams Name='CurrentSweepParams'>" +
                                "<FromToDisplayUnit>Amperes</FromToDisplayUnit>" +
                                "<From>0.001</From>" +
                                "<To>2</To>" +
                                "<Points>31</Points>" +
                                "<StepType>Log</StepType>" +
                                "<SweepIncrement>0</SweepIncrement>" +
                                "<SourceValues><ArrayOfDouble arraySize='31'><Double>0.001</Double><Double>0.00128835139840144</Double><Double>0.00165984932576294</Double><Double>0.00213846919998238</Double><Double>0.0027550997842357</Double><Double>0.00354953665975557</Double><Double>0.00457305051927326</Double><Double>0.00589169603146614</Double><Double>0.00759057482109561</Double><Double>0.00977932768542928</Double><Double>0.0125992104989487</Double><Double>0.0162322104650747</Double><Double>0.0209127910518255</Double><Double>0.0269430235960964</Double><Double>0.0347120821271938</Double><Double>0.0447213595499958</Double><Double>0.0576168261146506</Double><Double>0.0742307184962627</Double><Double>0.0956352499790036</Double><Double>0.123211808046921</Double><Double>0.15874010519682</Double><Double>0.204513036512714</Double><Double>0.26348465658248</Double><Double>0.339460825765361</Double><Double>0.437344829577311</Double><Double>0.563453822769567</Double><Double>0.725926520499809</Double><Double>0.93524844782262</Double><Double>1.20492864560505</Double><Double>1.55237150553922</Double><Double>2</Double></ArrayOfDouble></SourceValues>" +
                                "<OffsetDisplayUnit>Amperes</OffsetDisplayUnit>" +
                                "<Offset>0</Offset>" +
                            "</LevelSweepParams>"
                );
        }
        /// <summary>
        /// Make a new SweepParams element.
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        private static XmlElement MkDcLevelSweepParams(XmlDocument doc)
        {
            // The 31 source values run linearly from -0.1 to 0.1 in steps of 0.2/30, about
            // 0.00667, matching SweepIncrement. Entry 15 is exactly 0.
            return SchemaTransformerHelper.StringToElement(doc,
                            "<DcLevelSweepParams Name='CurrentSweepParams'>" +
                                "<FromToDisplayUnit>Amperes</FromToDisplayUnit>" +
                                "<From>-0.1</From>" +
                                "<To>0.1</To>" +
                                "<Points>31</Points>" +
                                "<StepType>Lin</StepType>" +
                                "<SweepIncrement>0.0066666666666666671</SweepIncrement>" +
                                "<SourceValues><ArrayOfDouble arraySize='31'><Double>-0.1</Double><Double>-0.0933333333333333</Double><Double>-0.0866666666666667</Double><Double>-0.08</Double><Double>-0.0733333333333333</Double><Double>-0.0666666666666667</Double><Double>-0.06</Double><Double>-0.0533333333333333</Double><Double>-0.0466666666666667</Double><Double>-0.04</Double><Double>-0.0333333333333333</Double><Double>-0.0266666666666667</Double><Double>-0.02</Double><Double>-0.0133333333333333</Double><Double>-0.00666666666666667</Double><Double>0</Double><Double>0.00666666666666667</Double><Double>0.0133333333333333</Double><Double>0.02</Double><Double>0.0266666666666667</Double><Double>0.0333333333333333</Double><Double>0.04</Double><Double>0.0466666666666667</Double><Double>0.0533333333333333</Double><Double>0.06</Double><Double>0.0666666666666667</Double><Double>0.0733333333333333</Double><Double>0.08</Double><Double>0.0866666666666667</Double><Double>0.0933333333333334</Double><Double>0.1</Double></ArrayOfDouble></SourceValues>" +
                            "</DcLevelSweepParams>"
                );
        }
        /// <summary>
        /// Make a new LinearityDomain element.
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="name"></param>
        /// <param name="displayUnit"></param>
        /// <param name="relativeLevel"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        private static XmlElement MkLinearityDomain(XmlDocument doc, string name, string displayUnit, string relativeLevel, string min, string max)
        {
            // Builds one LinearityDomain holding a unit, a relative level and a min/max limit
            // pair. The 514-to-515 step creates one for each of Analog, Digital and Current.
            XmlElement ld = SchemaTransformerHelper.MakeNamedElement(doc, "LinearityDomain", name);
            ld.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DisplayUnit", displayUnit));
            ld.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "RelativeLevel", relativeLevel));
            ld.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "MinLimit", min));
            ld.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "MaxLimit", max));

            return ld;
        }

        private static void ConvertFrom515To516(XmlDocument doc)
        {
            // Groups the existing DC level sweep parameters of each generator into a collection
            // and adds a third entry for current.
            foreach (XmlElement dlsgn in doc.SelectNodes("//DcLevelSweepGenerator"))
            {
                // Create a new collection, we will need this for any Dc Level Sweep Generators
                XmlElement dlsc = SchemaTransformerHelper.MakeNamedElement(doc, "DcLevelSweepParamsCollection", "SweepParams");

                // Insert it before DcLevelSweepParams
                dlsgn.InsertAfter(dlsc, dlsgn.SelectSingleNode("ImdSplit"));

                // Transfer DcLevelSweepParams (twice) to the collection
                dlsc.AppendChild(dlsgn.SelectSingleNode("DcLevelSweepParams"));
                // AppendChild moves a node that already has a parent. The first call detaches the
                // first DcLevelSweepParams, so this second lookup finds the next one.
                dlsc.AppendChild(dlsgn.SelectSingleNode("DcLevelSweepParams"));

                // Put a new one (for current) there, too
                dlsc.AppendChild(MkDcLevelSweepParams(doc));
            }
        }

        /// <summary>
        /// Adds current-output defaults in three places: a current amplitude block before
        /// ChannelsEnabled, a current sweep in stepped level sweeps, and a Current linearity
        /// domain.
        /// </summary>
        private static void ConvertFrom514To515(XmlDocument doc)
        {

            // Make a new element with proper default values.
            foreach (XmlElement ict in doc.SelectNodes("//ChannelsEnabled"))
            {
                // If this GenEq is after AmplEq (V2 proj), add the right values

                bool hasGenEq = ict.PreviousSibling.Name == "AmplEq";
                // The new block goes immediately before ChannelsEnabled. With hasGenEq true, it
                // therefore follows the existing AmplEq.
                ict.ParentNode.InsertBefore(MkAmplEq(doc, hasGenEq), ict);
            }


            // Make a new element with proper default values.
            foreach (XmlElement meb in doc.SelectNodes("//SteppedLevelSweepParams"))
            {
                // Add the right values
                meb.InsertAfter(MkSweepParams(doc), meb.FirstChild.NextSibling);
            }


            // Split ranges
            // Make a new element with proper default values
            foreach (XmlElement lin in doc.SelectNodes("//Linearity"))
            {
                // All eight analog and digital limit fields must be present. Their texts are
                // carried over unchanged into the Analog and Digital domains below.
                string displayUnitAnalogNode = SchemaTransformerHelper.RemoveAt(lin, "AnalogDisplayUnit").InnerText;
                string relativeLevelAnalogNode = SchemaTransformerHelper.RemoveAt(lin, "RelativeLevelAnalog").InnerText;
                string minLimitAnalogNode = SchemaTransformerHelper.RemoveAt(lin, "MinLimitAnalog").InnerText;
                string maxLimitAnalogNode = SchemaTransformerHelper.RemoveAt(lin, "MaxLimitAnalog").InnerText;
                string displayUnitDigitalNode = SchemaTransformerHelper.RemoveAt(lin, "DigitalDisplayUnit").InnerText;
                string relativeLevelDigitalNode = SchemaTransformerHelper.RemoveAt(lin, "RelativeLevelDigital").InnerText;
                string minLimitDigitalNode = SchemaTransformerHelper.RemoveAt(lin, "MinLimitDigital").InnerText;
                string maxLimitDigitalNode = SchemaTransformerHelper.RemoveAt(lin, "MaxLimitDigital").InnerText;

                lin.AppendChild(MkLinearityDomain(doc, "Analog", displayUnitAnalogNode, relativeLevelAnalogNode, minLimitAnalogNode, maxLimitAnalogNode));
                lin.AppendChild(MkLinearityDomain(doc, "Digital", displayUnitDigitalNode, relativeLevelDigitalNode, minLimitDigitalNode, maxLimitDigitalNode));
                // The new Current domain defaults to relative level 1, with limits from 0.001 to 2
                // Amperes.
                lin.AppendChild(MkLinearityDomain(doc, "Current", "Amperes", "1", "0.001", "2"));
            }
        }

        private static void ConvertFrom513To514(XmlDocument doc)
        {

            // Only the first UnitTable in the document is edited. This relies on one existing,
            // such as the one the 509-to-510 step creates along with a new CustomDataEnvelope.
            XmlElement unitTable = (XmlElement)doc.SelectSingleNode("//UnitTable");
            foreach (XmlElement elem in unitTable.SelectNodes("Unit"))
            {
                // Add a format specifier to the data-type string schema
                elem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Format", "S6"));

                // Add 1000 to each unit value
                XmlNode nValue = elem.SelectSingleNode("Value");
                // For example, a Value of 3 becomes 1003. The step is not repeatable: running it
                // twice would add 2000 and a second Format element.
                int iCurrentValue = XmlProtectedDocument.ParseInt(nValue.InnerText);
                nValue.InnerText = XmlProtectedDocument.IntToXmlString(iCurrentValue + 1000);
            }
        }


        /// <summary>
        /// Adds two sample-rate settings after each SelectorVisible element.
        /// </summary>
        private static void ConvertFrom511To512(XmlDocument doc)
        {
            foreach (XmlElement node in doc.SelectNodes("//SelectorVisible"))
            {
                XmlElement elem;
                // Both elements are inserted directly after node, so the second insert lands in
                // front of the first. The final order is SelectorVisible,
                // AnalyzeFilesSampleRateMode, AnalyzeFilesFixedSampleRate.
                elem = SchemaTransformerHelper.MakeSimpleElement(doc, "AnalyzeFilesFixedSampleRate", "48000.0");
                node.ParentNode.InsertAfter(elem, node);
                elem = SchemaTransformerHelper.MakeSimpleElement(doc, "AnalyzeFilesSampleRateMode", "UseRatesFromFiles");
                node.ParentNode.InsertAfter(elem, node);
            }

        }

        /// <summary>
        /// Appends CenterAxis set to false to the end of each meter result.
        /// </summary>
        private static void ConvertFrom510To511(XmlDocument doc)
        {
            foreach (XmlElement node in doc.SelectNodes("//CustomMeterResult"))
                node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "CenterAxis", XmlProtectedDocument.BoolToXmlString(false)));
        }


        private static void ConvertFrom509To510(XmlDocument doc)
        {
            // The query is relative to the document, so it only matches a root element named
            // Project.
            XmlNode projNode = doc.SelectSingleNode("Project");
            XmlNode omEnvelopeNode = projNode.SelectSingleNode("OmEnvelope");
            XmlNode customDataEnvelopeNode = projNode.SelectSingleNode("CustomDataEnvelope");
            // An existing CustomDataEnvelope is kept. Only when none exists is a new one created,
            // with an empty UnitTable inside.
            if (customDataEnvelopeNode == null)
            {
                customDataEnvelopeNode = doc.CreateElement("CustomDataEnvelope");
                customDataEnvelopeNode.AppendChild(doc.CreateElement("UnitTable"));
            }
            // Inserting a node that is already in Project moves it, so an existing envelope also
            // ends up right after OmEnvelope. If OmEnvelope is missing, the envelope goes first.
            projNode.InsertAfter(customDataEnvelopeNode, omEnvelopeNode);

            // Unlike the 525-to-526 step, this appends the step without checking whether the list
            // already has one.
            foreach (XmlElement seqStepList in doc.SelectNodes("//SequenceStepListElements"))
            {
                XmlElement lcds = SchemaTransformerHelper.MakeNamedElement(doc, "LoadCustomDataStep", "LoadCustomDataStep");
                lcds.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Name", "Load Custom Data"));
                lcds.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Enabled", XmlProtectedDocument.BoolToXmlString(true)));

                seqStepList.AppendChild(lcds);
            }
        }


        /// <summary>
        /// Adds microphone power, battery on/off and battery voltage settings to each signal path
        /// setup. All start off, with a voltage of 0.
        /// </summary>
        private static void ConvertFrom508To509(XmlDocument doc)
        {
            foreach (XmlElement sps in doc.SelectNodes("//SignalPathSetup"))
            {
                sps.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "MicPower", false.ToXmlString()));
                sps.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Battery", false.ToXmlString()));
                sps.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "BatteryVoltageDisplayUnit", "InstantaneousVolts"));
                sps.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "BatteryVoltage", 0.0.ToXmlString()));
            }            
        }


        /// <summary>
        /// For each Fenmevio element, builds a PdmMonitor from fixed Vdd and bit-clock defaults
        /// plus control-code nodes moved out of the signal path setups. The leftover copies are
        /// then deleted everywhere, and the monitor is appended.
        /// </summary>
        private static void ConvertFrom507To508(XmlDocument doc)
        {
            foreach (XmlElement element in doc.SelectNodes("//Fenmevio"))
            {
                XmlElement pdmMonitor = SchemaTransformerHelper.MakeNamedElement(doc, "PdmMonitor", "PdmMonitor");
                pdmMonitor.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "VddUnit", "InstantaneousVolts"));
                pdmMonitor.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "VddLevel", "3.3"));
                pdmMonitor.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "VddOn", false.ToXmlString()));

                pdmMonitor.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "RxBitClkRateDisplayUnit", "HertzOnlyForSampleRates"));
                pdmMonitor.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "RxBitClkRate", (3072000).ToString()));
                pdmMonitor.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "RxBitClkOn", false.ToXmlString()));

                // ControlCodeMsbFirst and ControlCodesEdge appear in both lists. The output list
                // reads them under PdmOutputSettings and the input list under PdmInputSettings, so
                // each source contributes its own copy.
                string[] outputNodeNames = { "ControlCodeSendType", "ControlCodeMsbFirst", "ControlCodes", "ControlCodesEdge" };
                string[] inputNodeNames = { "MonitorControlCode", "ControlCodeMsbFirst", "ControlCodeValue", "ControlCodeCount", "ControlCodesEdge" };

                bool bFoundPdmOutput = false;
                bool bFoundPdmInput = false;

                // This scans all setups in the document for every Fenmevio element, not only those
                // under the current one.
                foreach (XmlElement ctxt in doc.SelectNodes("//SignalPathSetup"))
                {
                    // The scan stops once both a PDM output and a PDM input source have been
                    // taken. Each source is taken at most once, from the first matching setup.
                    if (bFoundPdmOutput && bFoundPdmInput)
                        break;

                    XmlNode outMode = ctxt.SelectSingleNode("OutputConnector");
                    XmlNode inMode = ctxt.SelectSingleNode("InputConnector");

                    // The connector element's text decides whether this setup is PDM; when no
                    // setup matches, the fallback to the first SignalPathSetup runs.
                    if (!bFoundPdmOutput && outMode.InnerText == "PDM")
                    {
                        bFoundPdmOutput = CopyPdmOutputSettingsToMonitor(doc, outputNodeNames, ctxt, pdmMonitor);
                    }
                    if (inMode.InnerText == "PDM")
                    {
                        if (!bFoundPdmInput)
                        {
                            bFoundPdmInput = CopyPdmInputSettingsToMonitor(ctxt, inputNodeNames, pdmMonitor);
                        }
                    }
                }

                // If no setup used PDM for a direction, that direction's nodes come from the first
                // SignalPathSetup in the document.
                if (!bFoundPdmOutput)
                    CopyPdmOutputSettingsToMonitor(doc, outputNodeNames, (XmlElement)doc.SelectSingleNode("//SignalPathSetup"), pdmMonitor);

                if (!bFoundPdmInput)
                    CopyPdmInputSettingsToMonitor(doc.SelectSingleNode("//SignalPathSetup"), inputNodeNames, pdmMonitor);


                // Now delete the stuff we moved away from signal path setup
                foreach (string outputNodeName in outputNodeNames)
                    SchemaTransformerHelper.DeleteNodes(doc, new string[] { "//PdmOutputSettings/" + outputNodeName });

                foreach (string inputNodeName in inputNodeNames)
                    SchemaTransformerHelper.DeleteNodes(doc, new string[] { "//PdmInputSettings/" + inputNodeName });

                element.AppendChild(pdmMonitor);
            }
        }

        /// <summary>
        /// Moves the named nodes from sps's PdmInputSettings into pdmMonitor, keeping them in list
        /// order, and reports success.
        /// </summary>
        private static bool CopyPdmInputSettingsToMonitor(XmlNode sps, string[] inputNodeNames, XmlElement pdmMonitor)
        {
            XmlNode inputSettings = sps.SelectSingleNode("PdmInputSettings");
            XmlNode lastMovedNode = null;
            foreach (string inputNodeName in inputNodeNames)
            {
                XmlNode curNode = inputSettings.SelectSingleNode(inputNodeName);
                // lastMovedNode is null on the first pass, and InsertAfter with a null reference
                // inserts at the start. So MonitorControlCode becomes pdmMonitor's first child and
                // the rest follow it, ahead of VddUnit and the other defaults.
                pdmMonitor.InsertAfter(curNode, lastMovedNode);
                lastMovedNode = curNode;
            }

            // The method always returns true. The caller uses the result only to stop looking for
            // a PDM input source.
            return true;
        }

        /// <summary>
        /// Wraps the named PdmOutputSettings nodes of sps in an OutputControlCodes element and
        /// appends it to the end of pdmMonitor. The nodes are moved, not copied.
        /// </summary>
        private static bool CopyPdmOutputSettingsToMonitor(XmlDocument doc, string[] outputNodeNames, XmlElement sps, XmlElement pdmMonitor)
        {
            XmlElement outputControlCodes = SchemaTransformerHelper.MakeNamedElement(doc, "OutputControlCodes", "OutputControlCodes");

            foreach (string outputNodeName in outputNodeNames)
                outputControlCodes.AppendChild(sps.SelectSingleNode("PdmOutputSettings/" + outputNodeName));

            var result = true; // Only used to break out of the local loop
            pdmMonitor.AppendChild(outputControlCodes);

            return result;
        }


        /// <summary>
        /// Adds an AcousticInputs flag set to false to each signal path setup, and an array of 16
        /// default microphone references to each References element.
        /// </summary>
        private static void ConvertFrom506To507(XmlDocument doc)
        {
            // Add acoustic inputs node
            foreach (XmlElement sps in doc.SelectNodes("//SignalPathSetup"))
                sps.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AcousticInputs", false.ToXmlString()));

            // Add default acoustic references
            foreach (XmlElement refsNode in doc.SelectNodes("//References"))
            {
                // Create a new collection, we will need this for any CPA500-8 references
                XmlElement acousticRefsArray = SchemaTransformerHelper.MakeNamedElement(doc, "AcousticRefsArray", "AcousticRefs");

                // Create 16 default microphones
                for (int i = 0; i < 16; i++)
                {
                    // The entries are named AcousticRefs_0 through AcousticRefs_15. Each has a
                    // sensitivity of 1.0 in VoltsPerPascal and an empty serial number.
                    XmlElement eltMic = SchemaTransformerHelper.MakeNamedElement(doc, "AcousticRefs", $"AcousticRefs_{i}");

                    eltMic.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DisplayUnit", "VoltsPerPascal"));
                    eltMic.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Sensitivity", 1.0.ToXmlString()));
                    eltMic.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SerialNum", string.Empty));

                    acousticRefsArray.AppendChild(eltMic);
                }

                // The array is appended at the end of References. The 523-to-524 step later adds
                // CalibratorLevel to it.
                refsNode.AppendChild(acousticRefsArray);
            }
        }
    }
}
