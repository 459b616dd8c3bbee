/*
 * Upgrades a project file's XML by one schema version step per call, rewriting the XmlDocument
 * held in the project file state in place. TransformVersion reads the state's major version and
 * dispatches to a single ConvertFrom step. Version 150 maps to no edit, and any version without a
 * case throws InternalError. Each step uses XPath to find every matching element anywhere in the
 * document, then appends defaults or renames, moves, splits or deletes nodes, often through
 * SchemaTransformerHelper and XML templates from the project resources. Later steps expect
 * elements that earlier steps create, such as the DigitalInputBitDepth1 that ConvertFrom168To169
 * adds and ConvertFrom198To199 copies, so the steps must run in ascending order.
 */
namespace DalleVex.FenmeVio.UserModel.Schema
{
    using DalleVex.API;
    using DalleVex.FenmeVio.State;
    using DalleVex.FenmeVio.UserModel.Properties;
    using DalleVex.Common;
    using DalleVex.Core;
    using DalleVex.Core.Services;
    using DalleVex.Om;
    using DalleVex.Om.Common;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Xml;

    /// <summary>
    /// Holds one conversion step for each source version from MinVer up. Every step is a private
    /// static method that takes only the XmlDocument, so the steps share no state beyond the
    /// document itself.
    /// </summary>
    internal class SchemaTransformer_Version_2_3 : SchemaTransformerBase
    {
        /// <summary>
        /// Lowest major version this transformer accepts; TransformVersion has a case for it and
        /// throws for any version below it.
        /// </summary>
        public override int MinVer
        {
            get { return 127; }
        }

        public override int MaxVer
        {
            // Update this value after each version increment
            get { return 198; }
        }

        /// <summary>
        /// Applies a single step: a state whose major version is 140 gets ConvertFrom140To141 and
        /// nothing else, so reaching a later version takes one call per step. The document is
        /// edited in place through the reference taken from state.XmlDoc. Nothing is returned, and
        /// this method does not change the version number.
        /// </summary>
        public override void TransformVersion(ProjectFileState state, IList<int> alreadyConverted, FenmeVio.State.Facade.OmManager.ProjectConversionLogMessageHandler transformWarningDel)
        {
            // Every step below receives this same document instance, so its edits show up through
            // state.XmlDoc without any copy back.
            XmlDocument originalDoc = state.XmlDoc;
            // Only the major part of the version selects the step; other version parts play no
            // role in which conversion runs.
            switch (state.Version.Major)
            {
                case 127:
                    ConvertFrom127To128(originalDoc);
                    break;
                case 128:
                    ConvertFrom128To129(originalDoc);
                    break;
                case 129:
                    ConvertFrom129To130(originalDoc);
                    break;
                case 130:
                    ConvertFrom130To131(originalDoc);
                    break;
                case 131:
                    ConvertFrom131To132(originalDoc);
                    break;
                case 132:
                    ConvertFrom132To133(originalDoc);
                    break;
                case 133:
                    ConvertFrom133To134(originalDoc);
                    break;
                case 134:
                    ConvertFrom134To135(originalDoc);
                    break;
                case 135:
                    ConvertFrom135To136(originalDoc);
                    break;
                case 136:
                    ConvertFrom136To137(originalDoc);
                    break;
                case 137:
                    ConvertFrom137To138(originalDoc);
                    break;
                case 138:
                    ConvertFrom138To139(originalDoc);
                    break;
                case 139:
                    ConvertFrom139To140(originalDoc);
                    break;
                case 140:
                    ConvertFrom140To141(originalDoc);
                    break;
                case 141:
                    ConvertFrom141To142(originalDoc);
                    break;
                case 142:
                    ConvertFrom142To143(originalDoc);
                    break;
                case 143:
                    ConvertFrom143To144(originalDoc);
                    break;
                case 144:
                    ConvertFrom144To145(originalDoc);
                    break;
                case 145:
                    ConvertFrom145To146(originalDoc);
                    break;
                case 146:
                    ConvertFrom146To147(originalDoc);
                    break;
                case 147:
                    ConvertFrom147To148(originalDoc);
                    break;
                case 148:
                    ConvertFrom148To149(originalDoc);
                    break;
                case 149:
                    ConvertFrom149To150(originalDoc);
                    break;
                case 150:
                    break;      // No changes in 150
                case 151:
                    ConvertFrom151To152(originalDoc);
                    break;
                case 152:
                    ConvertFrom152To153(originalDoc);
                    break;
                case 153:
                    ConvertFrom153To154(originalDoc);
                    break;
                case 154:
                    ConvertFrom154To155(originalDoc);
                    break;
                case 155:
                    ConvertFrom155To156(originalDoc);
                    break;
                case 156:
                    ConvertFrom156To157(originalDoc);
                    break;
                case 157:
                    ConvertFrom157To158(originalDoc);
                    break;
                case 158:
                    ConvertFrom158To159(originalDoc);
                    break;
                case 159:
                    ConvertFrom159To160(originalDoc);
                    break;
                case 160:
                    ConvertFrom160To161(originalDoc);
                    break;
                case 161:
                    ConvertFrom161To162(originalDoc);
                    break;
                case 162:
                    ConvertFrom162To163(originalDoc);
                    break;
                case 163:
                    ConvertFrom163To164(originalDoc);
                    break;
                case 164:
                    ConvertFrom164To165(originalDoc);
                    break;
                case 165:
                    ConvertFrom165To166(originalDoc);
                    break;
                case 166:
                    ConvertFrom166To167(originalDoc);
                    break;
                case 167:
                    ConvertFrom167To168(originalDoc);
                    break;
                case 168:
                    ConvertFrom168To169(originalDoc);
                    break;
                case 169:
                    ConvertFrom169To170(originalDoc);
                    break;
                case 170:
                    ConvertFrom170To171(originalDoc);
                    break;
                case 171:
                    ConvertFrom171To172(originalDoc);
                    break;
                case 172:
                    ConvertFrom172To173(originalDoc);
                    break;
                case 173:
                    ConvertFrom173To174(originalDoc);
                    break;
                case 174:
                    ConvertFrom174To175(originalDoc);
                    break;
                case 175:
                    ConvertFrom175To176(originalDoc);
                    break;
                case 176:
                    ConvertFrom176To177(originalDoc);
                    break;
                case 177:
                    ConvertFrom177To178(originalDoc);
                    break;
                case 178:
                    ConvertFrom178To179(originalDoc);
                    break;
                case 179:
                    ConvertFrom179To180(originalDoc);
                    break;
                case 180:
                    ConvertFrom180To181(originalDoc);
                    break;
                case 181:
                    ConvertFrom181To182(originalDoc);
                    break;
                case 182:
                    ConvertFrom182To183(originalDoc);
                    break;
                case 183:
                    ConvertFrom183To184(originalDoc);
                    break;
                case 184:
                    ConvertFrom184To185(originalDoc);
                    break;
                case 185:
                    ConvertFrom185To186(originalDoc);
                    break;
                case 186:
                    ConvertFrom186To187(originalDoc);
                    break;
                case 187:
                    ConvertFrom187To188(originalDoc);
                    break;
                case 188:
                    ConvertFrom188To189(originalDoc);
                    break;
                case 189:
                    ConvertFrom189To190(originalDoc);
                    break;
                case 190:
                    ConvertFrom190To191(originalDoc);
                    break;
                case 191:
                    ConvertFrom191To192(originalDoc);
                    break;
                case 192:
                    ConvertFrom192To193(originalDoc);
                    break;
                case 193:
                    ConvertFrom193To194(originalDoc);
                    break;
                case 194:
                    ConvertFrom194To195(originalDoc);
                    break;
                case 195:
                    CovertFrom195To196(originalDoc);
                    break;
                case 196:
                    ConvertFrom196To197(originalDoc);
                    break;
                case 197:
                    ConvertFrom197To198(originalDoc);
                    break;
                case 198:
                    ConvertFrom198To199(originalDoc);
                    break;
                // Any major version without a case ends here, including anything below 127. The
                // throw happens before any edit, so the document is left untouched.
                default:
                    throw new InternalError("Unsupported version");
            }
        }

        /// <summary>
        /// Appends one SerialInputVars element to every SignalPathSetup anywhere in the document;
        /// ConvertFrom148To149 later replaces it with a populated SerialRxVars.
        /// </summary>
        private static void ConvertFrom127To128(XmlDocument doc)
        {
            // Schema changes: MAC-36041 Support new API for SerialInputVars
            foreach (XmlElement setup in doc.SelectNodes("//SignalPathSetup")) { setup.AppendChild(SchemaTransformerHelper.MakeNamedElement(doc, "SerialInputVars", "SerialInputVars")); }
        }

        /// <summary>
        /// Same as the previous step for the output side; ConvertFrom148To149 later replaces this
        /// element with SerialTxVars.
        /// </summary>
        private static void ConvertFrom128To129(XmlDocument doc)
        {
            // Schema changes: MAC-36041 Support new API for SerialOutputVars
            foreach (XmlElement setup in doc.SelectNodes("//SignalPathSetup")) { setup.AppendChild(SchemaTransformerHelper.MakeNamedElement(doc, "SerialOutputVars", "SerialOutputVars")); }
        }

        /// <summary>
        /// Each ReportInfo gets an empty Notes element at its end; ConvertFrom138To139 later
        /// appends more children after it.
        /// </summary>
        private static void ConvertFrom129To130(XmlDocument doc)
        {
            // Schema changes: MAC-32389 Add test notes to configuration
            foreach (XmlElement setup in doc.SelectNodes("//ReportInfo")) { setup.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Notes", "")); }
        }

        /// <summary>
        /// Every SweepParams gets StepType set to Log, so sweeps stored before this step keep
        /// logarithmic stepping; linear is never chosen here.
        /// </summary>
        private static void ConvertFrom130To131(XmlDocument doc)
        {
            // Schema changes: MAC-36009 Add linear/logarithmic sweep mode
            foreach (XmlElement sweep in doc.SelectNodes("//SweepParams"))
            {
                XmlElement stepType = SchemaTransformerHelper.MakeSimpleElement(doc, "StepType", "Log");
                sweep.AppendChild(stepType);
            }
        }

        /// <summary>
        /// Reads the flat From, To, unit and Points values of each LevelAndDistortionVsAmplSweep
        /// and builds two LevelSweepParams blocks from them. The flat elements are deleted only
        /// after the loop, because the loop still needs to read them.
        /// </summary>
        private static void ConvertFrom131To132(XmlDocument doc)
        {
            // Version 132 changed analog and digital sweeps into independent elements.

            foreach (XmlElement sweep in doc.SelectNodes("//LevelAndDistortionVsAmplSweep"))
            {
                // Doubles are parsed with the invariant culture, so a stored 0.5 reads as 0.5
                // whatever the machine's locale. A missing child makes SelectSingleNode return
                // null, and reading InnerText then throws.
                var fromAnalog = double.Parse(sweep.SelectSingleNode("./FromAnalog").InnerText, CultureInfo.InvariantCulture);
                var toAnalog = double.Parse(sweep.SelectSingleNode("./ToAnalog").InnerText, CultureInfo.InvariantCulture);
                var analogDisplayUnit = sweep.SelectSingleNode("./FromToAnalogDisplayUnit").InnerText;
                var fromDigital = double.Parse(sweep.SelectSingleNode("./FromDigital").InnerText, CultureInfo.InvariantCulture);
                var toDigital = double.Parse(sweep.SelectSingleNode("./ToDigital").InnerText, CultureInfo.InvariantCulture);
                var digitalDisplayUnit = sweep.SelectSingleNode("./FromToDigitalDisplayUnit").InnerText;
                // Points is parsed with the current culture, unlike the doubles above, and the
                // same point count goes into both the analog and the digital block.
                var points = int.Parse(sweep.SelectSingleNode("./Points").InnerText);

                // The new blocks go right after Frequency. If there is no Frequency child,
                // InsertAfter with a null reference puts the analog block first among the
                // children.
                XmlNode prevSibling = sweep.SelectSingleNode("./Frequency");

                XmlElement analogParams = CreateLevelSweepParams(doc, "AnalogSweepParams", analogDisplayUnit, fromAnalog, toAnalog, points);
                sweep.InsertAfter(analogParams, prevSibling);

                XmlElement digitalParams = CreateLevelSweepParams(doc, "DigitalSweepParams", digitalDisplayUnit, fromDigital, toDigital, points);
                // Anchoring the digital block on the analog one gives the order Frequency,
                // AnalogSweepParams, DigitalSweepParams.
                sweep.InsertAfter(digitalParams, analogParams);
            }

            // Delete old elements
            SchemaTransformerHelper.DeleteNodes(doc, "//LevelAndDistortionVsAmplSweep/FromToAnalogDisplayUnit");
            SchemaTransformerHelper.DeleteNodes(doc, "//LevelAndDistortionVsAmplSweep/FromAnalog");
            SchemaTransformerHelper.DeleteNodes(doc, "//LevelAndDistortionVsAmplSweep/ToAnalog");
            SchemaTransformerHelper.DeleteNodes(doc, "//LevelAndDistortionVsAmplSweep/FromToDigitalDisplayUnit");
            SchemaTransformerHelper.DeleteNodes(doc, "//LevelAndDistortionVsAmplSweep/FromDigital");
            SchemaTransformerHelper.DeleteNodes(doc, "//LevelAndDistortionVsAmplSweep/ToDigital");
            SchemaTransformerHelper.DeleteNodes(doc, "//LevelAndDistortionVsAmplSweep/Points");
        }

        /// <summary>
        /// Builds the shared LevelSweepParams fragment with FromToDisplayUnit, From, To, Points and
        /// StepType children in that order. For from -60 and to 0 the texts are "-60" and "0".
        /// Invariant formatting keeps a dot as the decimal separator, so 0.5 stays "0.5". StepType
        /// is fixed to Log, the same default ConvertFrom130To131 gives SweepParams.
        /// </summary>
        private static XmlElement CreateLevelSweepParams(XmlDocument doc, string paramsName, string displayUnit, double from, double to, int pts)
        {
            XmlElement sweepParams = SchemaTransformerHelper.MakeNamedElement(doc, "LevelSweepParams", paramsName);

            XmlElement fromToDisplayUnit = SchemaTransformerHelper.MakeSimpleElement(doc, "FromToDisplayUnit", displayUnit);
            sweepParams.AppendChild(fromToDisplayUnit);
            XmlElement fromE = SchemaTransformerHelper.MakeSimpleElement(doc, "From", from.ToString(CultureInfo.InvariantCulture));
            sweepParams.AppendChild(fromE);
            XmlElement toE = SchemaTransformerHelper.MakeSimpleElement(doc, "To", to.ToString(CultureInfo.InvariantCulture));
            sweepParams.AppendChild(toE);
            XmlElement pointsE = SchemaTransformerHelper.MakeSimpleElement(doc, "Points", pts.ToString());
            sweepParams.AppendChild(pointsE);
            XmlElement stepType = SchemaTransformerHelper.MakeSimpleElement(doc, "StepType", "Log");
            sweepParams.AppendChild(stepType);

            return sweepParams;
        }

        private static void ConvertFrom132To133(XmlDocument doc)
        {
            // Version 133 changes channel naming to new pointer-based naming.
            // This is pretty complicated as the nesting structure need to change as well.

            // The changes are:
            // ChannelNamesArrayByConnector is removed and replaced by a ChannelSettingsArrayByConnector named InputChannelSettings.
            // Each ChannelNames element in ChannelNamesArrayByConnector contains a list of children.
            // This is transformed into a ChannelSettingsArray with the same name.
            // The children are transformed into ChannelSettings containing a Label element.
            // Color is initialized based on the index of the channel.

            foreach (XmlElement odlElement in doc.SelectNodes("//ChannelNamesArrayByConnector"))
            {
                // The parent is kept so that the new InputChannelSettings block can be inserted at
                // the old element's position; the old element is removed by the document-wide
                // delete after the loop.
                XmlNode odlParent = odlElement.ParentNode;

                XmlElement newConnectorParent = SchemaTransformerHelper.MakeNamedElement(doc, "ChannelSettingsArrayByConnector", "InputChannelSettings");

                foreach (XmlElement channelNames in odlElement.SelectNodes("ChannelNames"))
                {
                    // Each ChannelNames element's Name attribute becomes the name of the matching
                    // ChannelSettingsArray; a ChannelNames without a Name attribute throws here.
                    XmlElement newConnectorData = SchemaTransformerHelper.MakeNamedElement(doc, "ChannelSettingsArray", channelNames.Attributes["Name"].InnerText);

                    // Each child node becomes one ChannelSettings whose name is the child's
                    // element name and whose Label is the child's text.
                    XmlNodeList channels = channelNames.ChildNodes;
                    for (int i = 0; i < channels.Count; i++)
                    {
                        XmlElement settings = SchemaTransformerHelper.MakeNamedElement(doc, "ChannelSettings", channels[i].Name);
                        settings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Label", channels[i].InnerText));
                        // The color follows the channel's position: child 0 takes
                        // OmUtils.AP_CHANNEL_COLORS[0], child 1 the next entry, and so on, stored
                        // as the signed ARGB integer in text. A connector with more children than
                        // the color table has entries throws IndexOutOfRangeException.
                        settings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Color", OmUtils.AP_CHANNEL_COLORS[i].ToArgb().ToString()));
                        newConnectorData.AppendChild(settings);
                    }

                    newConnectorParent.AppendChild(newConnectorData);
                }

                // InsertBefore keeps the new block at the same place in the parent's child order
                // that the old element held.
                odlParent.InsertBefore(newConnectorParent, odlElement);
            }
            SchemaTransformerHelper.DeleteNodes(doc, "//ChannelNamesArrayByConnector");
        }

        private static void ConvertFrom133To134(XmlDocument doc)
        {
            // Version 134 adds LineStyle and LineWidth to graph channels used in the Custom Graphs
            foreach (XmlElement graphChannel in doc.SelectNodes("//GraphChannel"))
            {
                // Every GraphChannel gets these two defaults appended after its existing children.
                graphChannel.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "LineStyle", "Solid"));
                graphChannel.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "LineWidth", "1"));
            }         
        }

        private static void ConvertFrom134To135(XmlDocument doc)
        {
            // Version 135 adds a Source values collection to SweepParams
            foreach (XmlElement sweepParams in doc.SelectNodes("//SweepParams"))
            {
                // Each SweepParams gets an empty SourceValues array through CreateSweepSource, the
                // same helper the next step uses for LevelSweepParams.
                CreateSweepSource(doc, sweepParams);

                // also set the sweep display unit to Hertz. See MAC-22362.
                var fromToDisplayUnit = sweepParams.SelectSingleNode("FromToDisplayUnit");
                // Overwrites whatever unit was stored, with no condition. A SweepParams without
                // FromToDisplayUnit makes SelectSingleNode return null, and the assignment then
                // throws.
                fromToDisplayUnit.InnerText = "Hertz";
            }
        }

        private static void ConvertFrom135To136(XmlDocument doc)
        {
            // Version 136 adds a Source values collection to LevelSweepParams
            foreach (XmlElement levelSweepParams in doc.SelectNodes("//LevelSweepParams"))
            {
                CreateSweepSource(doc, levelSweepParams);
            }
        }

        /// <summary>
        /// Builds a SourceValues element holding an ArrayOfDouble with arraySize 0 and no items,
        /// and appends it as the last child. ConvertFrom197To198 later uses SourceValues as the
        /// anchor for SweepIncrement.
        /// </summary>
        private static void CreateSweepSource(XmlDocument doc, XmlElement sweepParams)
        {
            XmlElement sourceValues = doc.CreateElement("SourceValues");
            XmlElement arrayOfDouble = doc.CreateElement("ArrayOfDouble");
            arrayOfDouble.SetAttribute("arraySize", "0");
            sourceValues.AppendChild(arrayOfDouble);
            sweepParams.AppendChild(sourceValues);
        }

        private static void ConvertFrom136To137(XmlDocument doc)
        {
            // Version 137 adds lock flag and password to project
            foreach (XmlElement telvirix500Elt in doc.SelectNodes("//Fenmevio"))
            {
                // Converted projects start unlocked with an empty password; each Fenmevio element
                // gets both children at its end.
                XmlElement projectLockedFlagElt = SchemaTransformerHelper.MakeSimpleElement(doc, "ProjectLocked", "false");
                telvirix500Elt.AppendChild(projectLockedFlagElt);

                XmlElement projectPasswordElt = SchemaTransformerHelper.MakeSimpleElement(doc, "Password", "");
                telvirix500Elt.AppendChild(projectPasswordElt);
            }
        }

        private static void ConvertFrom137To138(XmlDocument doc)
        {
            // Version 138 changed Terminate property to LimitFailureBehavior
            foreach (XmlElement terminateElt in doc.SelectNodes("//Terminate"))
            {
                string newLimitFailureBehavior;
                // A true Terminate maps to TerminateSequence, and anything else maps to Continue.
                if (XmlProtectedDocument.ParseBool(terminateElt.InnerText))
                {
                    newLimitFailureBehavior = "TerminateSequence";
                }
                else
                {
                    newLimitFailureBehavior = "Continue";
                }

                XmlElement newLimitFailureBehaviorElt = SchemaTransformerHelper.MakeSimpleElement(doc, "LimitFailureBehavior", newLimitFailureBehavior);
                // The new element sits right after Terminate, so it takes Terminate's place once
                // the document-wide delete below removes every Terminate.
                terminateElt.ParentNode.InsertAfter(newLimitFailureBehaviorElt, terminateElt);
            }
            SchemaTransformerHelper.DeleteNodes(doc, "//Terminate");
        }

        private static void ConvertFrom138To139(XmlDocument doc)
        {
            // Version 139 adds ShowReportWhenAutoSaved and AppendToExistingReportFile properties to ReportInfo
            foreach (XmlElement reportInfoElt in doc.SelectNodes("//ReportInfo"))
            {
                // Defaults: the report is shown after an auto-save, and an existing report file is
                // not appended to.
                XmlElement showReportWhenAutoSavedElt = SchemaTransformerHelper.MakeSimpleElement(doc, "ShowReportWhenAutoSaved", "true");
                reportInfoElt.AppendChild(showReportWhenAutoSavedElt);

                XmlElement appendToExistingReportFile = SchemaTransformerHelper.MakeSimpleElement(doc, "AppendToExistingReportFile", "false");
                reportInfoElt.AppendChild(appendToExistingReportFile);
            }
        }

        private static void ConvertFrom139To140(XmlDocument doc)
        {
            // Version 140 adds TurnGeneratorOn to each PromptStep, initialized from AllowEditGeneratorSettings.

            foreach (XmlElement promptStepElt in doc.SelectNodes("//PromptStep"))
            {
                // TurnGeneratorOn copies the boolean from AllowEditGeneratorSettings: a step that
                // allowed editing gets true and any other step gets false. A PromptStep without
                // that child throws.
                var oldAllowGeneratorEdit = XmlProtectedDocument.ParseBool(promptStepElt.SelectSingleNode("./AllowEditGeneratorSettings").InnerText);
                XmlElement turnGeneratorOn = SchemaTransformerHelper.MakeSimpleElement(doc, "TurnGeneratorOn", oldAllowGeneratorEdit ? "true" : "false");
                promptStepElt.AppendChild(turnGeneratorOn);
            }
        }

        private static void ConvertFrom140To141(XmlDocument doc)
        {
            // Version 141 adds RunRegulation, SetDbrA/SetDbrB and ChannelForDbrA/ChannelForDbrB.
            foreach (XmlElement refLevels in doc.SelectNodes("//ReferenceLevels"))
            {
                // Regulation and both dBr settings start off, with channel 0. ConvertFrom189To190
                // later moves SetDbrA, ChannelForDbrA, SetDbrB and ChannelForDbrB from here into
                // the PromptSteps of the same sequence.
                XmlElement runRegulationElt = SchemaTransformerHelper.MakeSimpleElement(doc, "RunRegulation", "false");
                refLevels.AppendChild(runRegulationElt);
                XmlElement setDbrAElt = SchemaTransformerHelper.MakeSimpleElement(doc, "SetDbrA", "false");
                refLevels.AppendChild(setDbrAElt);
                XmlElement channelForDbrAElt = SchemaTransformerHelper.MakeSimpleElement(doc, "ChannelForDbrA", "0");
                refLevels.AppendChild(channelForDbrAElt);
                XmlElement setDbrBElt = SchemaTransformerHelper.MakeSimpleElement(doc, "SetDbrB", "false");
                refLevels.AppendChild(setDbrBElt);
                XmlElement channelForDbrBElt = SchemaTransformerHelper.MakeSimpleElement(doc, "ChannelForDbrB", "0");
                refLevels.AppendChild(channelForDbrBElt);

                // get the ref level sequence steps
                XmlNode SeqListElts = refLevels.SelectSingleNode("./SequenceSteps/SequenceStepListElements");
             
                // Append a new Measurement Step
                XmlElement newMeasurementStep = SchemaTransformerHelper.MakeNamedElement(doc, "MeasurementStep", "MeasurementStep");
                // Each ReferenceLevels sequence gets one extra MeasurementStep with DisplayName
                // RunMeasurement after its existing steps. A ReferenceLevels without
                // SequenceSteps/SequenceStepListElements leaves SeqListElts null, and the append
                // then throws.
                XmlElement displayNameElt = SchemaTransformerHelper.MakeSimpleElement(doc, "DisplayName", "RunMeasurement");
                newMeasurementStep.AppendChild(displayNameElt);
                SeqListElts.AppendChild(newMeasurementStep);
            }
        }

        private static void ConvertFrom141To142(XmlDocument doc)
        {
            // Version 142 adds Dither to Digital Outputs
            foreach (XmlElement digitalBitDepthElt in doc.SelectNodes("//SignalPathSetup/DigitalOutputBitDepth"))
            {
                // Only a DigitalOutputBitDepth directly under SignalPathSetup matches. Dither
                // defaults to true and is placed immediately after the bit depth.
                digitalBitDepthElt.ParentNode.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "DigitalOutputDither", "true"), digitalBitDepthElt);
            }
        }

        private static void ConvertFrom142To143(XmlDocument doc)
        {
            // Version 143 adds Width, Height, FontName, FontSize, FontBold, FontItalic,
            // FontUnderline, FontColor, and FillColor to Annotations
            using (Font font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular))
            {
                foreach (XmlElement annotation in doc.SelectNodes("//Annotation"))
                {
                    // One font object serves all annotations and is disposed by the using block
                    // after the loop. Width and Height come from UserModelServices.GetTextSize for
                    // the annotation's Text with that font, and an Annotation without Text throws
                    // here.
                    Size textDim = UserModelServices.GetTextSize(annotation.SelectSingleNode("Text").InnerText, font);
                    // Sizes are written with int.ToString, so they are plain digits.
                    annotation.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Width", textDim.Width.ToString()));
                    annotation.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Height", textDim.Height.ToString()));
                    annotation.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "FontName", "Microsoft Sans Serif"));
                    annotation.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "FontSize", "9"));
                    annotation.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "FontBold", "false"));
                    annotation.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "FontItalic", "false"));
                    annotation.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "FontUnderline", "false"));
                    // Colors are stored as signed ARGB integers in text: Color.Black gives
                    // -16777216 and Color.Transparent gives 16777215.
                    annotation.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "FontColor", Color.Black.ToArgb().ToString()));
                    annotation.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "FillColor", Color.Transparent.ToArgb().ToString()));
                }
            }
        }

        private static void ConvertFrom143To144(XmlDocument doc)
        {

            // Version 144 adds TriggerType and TriggerChannel to Multitone
            foreach (XmlElement multitoneElt in doc.SelectNodes("//Multitone"))
            {
                // Multitone defaults to FreeRun triggering on channel 0.
                multitoneElt.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TriggerType", "FreeRun"));
                multitoneElt.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TriggerChannel", "0"));
            }
        }

        private static void ConvertFrom144To145(XmlDocument doc)
        {
            // Version 145 adds DBrAOffset, DBrBOffset to Dbrs
            foreach (XmlElement dbrElt in doc.SelectNodes("//Dbrs"))
            {
                // Both offsets start at 0.0; ConvertFrom146To147 negates whatever is stored here,
                // so a zero offset stays zero in value.
                XmlElement dbrAOffsetElt = SchemaTransformerHelper.MakeSimpleElement(doc, "DbrAOffset", "0.0");
                dbrElt.AppendChild(dbrAOffsetElt);
                XmlElement dbrBOffsetElt = SchemaTransformerHelper.MakeSimpleElement(doc, "DbrBOffset", "0.0");
                dbrElt.AppendChild(dbrBOffsetElt);
            }
        }

        private static void ConvertFrom145To146(XmlDocument doc)
        {
            // Version 146 adds phase Range to SinglePointPhaseMeasurement
            foreach (XmlElement singlePointElt in doc.SelectNodes("//SinglePointPhaseMeasurement"))
            {
                singlePointElt.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "MeterRange", "Minus180To180")); // Default Range
            }
        }

        private static void ConvertFrom146To147(XmlDocument doc)
        {
            // Version 147 Fixes version 145 which inserted the DBrAOffset/DBrBOffset missing a "-" sign
            foreach (XmlElement dbrElt in doc.SelectNodes("//Dbrs"))
            {
                // Both offsets are negated in place: 3.5 becomes -3.5 and -1.25 becomes 1.25. The
                // invariant culture is used for both parsing and writing, so the dot separator
                // survives. A Dbrs missing either offset throws.
                var offsetElt = dbrElt.SelectSingleNode("./DbrAOffset");
                var offset = double.Parse(offsetElt.InnerText, CultureInfo.InvariantCulture);
                offsetElt.InnerText = (-offset).ToString(CultureInfo.InvariantCulture);

                offsetElt = dbrElt.SelectSingleNode("./DbrBOffset");
                offset = double.Parse(offsetElt.InnerText, CultureInfo.InvariantCulture);
                offsetElt.InnerText = (-offset).ToString(CultureInfo.InvariantCulture);
            }
        }

        private static void ConvertFrom147To148(XmlDocument doc)
        {
            // Version 148 adds EnabledInMeasurementContext to each MeasurementContext and ChannelSettingsKind to each ChannelSettingsArray

            // first we load a pattern which determines which channels to enable
            var channelSettingsValuesDoc = new XmlDocument();
            // The root element of this resource XML is the template inserted into every
            // measurement context. The resource is parsed once and shared across all
            // InsertEnabledInMeasurementContext calls, each of which makes its own copies.
            channelSettingsValuesDoc.LoadXml(Properties.UserModelResources.Schema146To147ChannelSettings);
            var defaultChannelEnabled = channelSettingsValuesDoc.DocumentElement;

            // we then insert the defaultChannelEnabled node into all measurement contexts
            InsertEnabledInMeasurementContext(doc, "//SignalPathSetup", defaultChannelEnabled);
            InsertEnabledInMeasurementContext(doc, "//ReferenceLevels", defaultChannelEnabled);
            InsertEnabledInMeasurementContext(doc, "//LevelMeasurement", defaultChannelEnabled);
            InsertEnabledInMeasurementContext(doc, "//DistortionMeasurement", defaultChannelEnabled);
            InsertEnabledInMeasurementContext(doc, "//FrequencyResponseMeasurement", defaultChannelEnabled);
            InsertEnabledInMeasurementContext(doc, "//SnrMeasurement", defaultChannelEnabled);
            InsertEnabledInMeasurementContext(doc, "//SinglePointCrosstalk", defaultChannelEnabled);
            InsertEnabledInMeasurementContext(doc, "//ExternalCrosstalk", defaultChannelEnabled);
            InsertEnabledInMeasurementContext(doc, "//SinglePointPhaseMeasurement", defaultChannelEnabled);
            InsertEnabledInMeasurementContext(doc, "//DcMeasurement", defaultChannelEnabled);
            InsertEnabledInMeasurementContext(doc, "//Chirp", defaultChannelEnabled);
            InsertEnabledInMeasurementContext(doc, "//SteppedFrequencySweep", defaultChannelEnabled);
            InsertEnabledInMeasurementContext(doc, "//LevelAndDistortionVsAmplSweep", defaultChannelEnabled);
            InsertEnabledInMeasurementContext(doc, "//DfdMeasurement", defaultChannelEnabled);
            InsertEnabledInMeasurementContext(doc, "//ModDistMeasurement", defaultChannelEnabled);
            InsertEnabledInMeasurementContext(doc, "//Smpte", defaultChannelEnabled);
            InsertEnabledInMeasurementContext(doc, "//ScopeFft", defaultChannelEnabled);
            InsertEnabledInMeasurementContext(doc, "//MeasurementRecorder", defaultChannelEnabled);
            InsertEnabledInMeasurementContext(doc, "//Multitone", defaultChannelEnabled);
            InsertEnabledInMeasurementContext(doc, "//MOLSweep", defaultChannelEnabled);
            InsertEnabledInMeasurementContext(doc, "//MaxOutput", defaultChannelEnabled);
            InsertEnabledInMeasurementContext(doc, "//MaxOutputBurst", defaultChannelEnabled);
            InsertEnabledInMeasurementContext(doc, "//CmrrMeasurement", defaultChannelEnabled);
            InsertEnabledInMeasurementContext(doc, "//CmrrIecMeasurement", defaultChannelEnabled);
            InsertEnabledInMeasurementContext(doc, "//NoiseMeasurement", defaultChannelEnabled);
            InsertEnabledInMeasurementContext(doc, "//FrequencyMeasurement", defaultChannelEnabled);
            InsertEnabledInMeasurementContext(doc, "//DelayCalibration", defaultChannelEnabled);

            // Replace the ChannelSettingsArrayByConnector elements and their ChannelSettingsArray children with the ChannelSettingsKind variants
            foreach (XmlElement odlConnectorArray in doc.SelectNodes("//ChannelSettingsArrayByConnector"))
            {
                // The whole connector array is copied under the new element name. Its
                // ChannelSettingsArray children are then swapped for renamed copies, and finally
                // the new array replaces the old one at the same position.
                var newConnectorArray = SchemaTransformerHelper.CopyElement(odlConnectorArray, doc, "ChannelArrayByConnector_ChannelSettingsKind");

                foreach (XmlElement channelSettings in newConnectorArray.SelectNodes("//ChannelSettingsArray"))
                {
                    var newChannelSettings = SchemaTransformerHelper.CopyElement(channelSettings, doc, "ChannelArray_ChannelSettingsKind");
                    // Each renamed copy is inserted just after the element it copies and that
                    // element is then removed, so the channel arrays keep their order.
                    newConnectorArray.InsertAfter(newChannelSettings, channelSettings);
                    newConnectorArray.RemoveChild(channelSettings);
                }

                var parent = odlConnectorArray.ParentNode;
                parent.InsertAfter(newConnectorArray, odlConnectorArray);
                parent.RemoveChild(odlConnectorArray);
            }
        }

        /// <summary>
        /// Copies the template into each element that the XPath s matches and places the copy right
        /// after that element's SelectorVisible child. Every matched element must have
        /// SelectorVisible, or oldChild is null and the call throws. A query that matches nothing
        /// changes nothing.
        /// </summary>
        private static void InsertEnabledInMeasurementContext(XmlDocument doc, string s, XmlElement defaultChannelEnabled)
        {
            foreach (XmlElement odlElement in doc.SelectNodes(s))
            {
                // A fresh copy is made for each target, because appending one node to several
                // parents would only move it.
                var newChannel = SchemaTransformerHelper.CopyElement(defaultChannelEnabled, doc, null);
                var oldChild = odlElement.SelectSingleNode("./SelectorVisible");
                oldChild.ParentNode.InsertAfter(newChannel, oldChild);
            }
        }

        private static void ConvertFrom148To149(XmlDocument doc)
        {
            // Version 149 replaces SerialInputVars with SerialRxVars and SerialOutputVars with SerialTxVars

            // Add SerialRxVars after SerialInputVars
            foreach (XmlElement serialInputVarsElt in doc.SelectNodes("//SerialInputVars"))
            {
                // Rx defaults: NumChannels Two, WordWidth 32, SampleRate 48000, MckMultiplier 8,
                // LeftJustified format, MCK not inverted, a single data line, and MckDirection and
                // ClockDirection both In.
                XmlElement serialRxVars = SchemaTransformerHelper.MakeNamedElement(doc, "SerialRxVars", "SerialRxVars");
                XmlElement numChannels = SchemaTransformerHelper.MakeSimpleElement(doc, "NumChannels", "Two");
                serialRxVars.AppendChild(numChannels);
                XmlElement wordWidth = SchemaTransformerHelper.MakeSimpleElement(doc, "WordWidth", "32");
                serialRxVars.AppendChild(wordWidth);
                XmlElement sampleRate = SchemaTransformerHelper.MakeSimpleElement(doc, "SampleRate", "48000");
                serialRxVars.AppendChild(sampleRate);
                XmlElement mckMult = SchemaTransformerHelper.MakeSimpleElement(doc, "MckMultiplier", "8");
                serialRxVars.AppendChild(mckMult);
                XmlElement frameFmt = SchemaTransformerHelper.MakeSimpleElement(doc, "Format", "LeftJustified");
                serialRxVars.AppendChild(frameFmt);
                XmlElement invertMck = SchemaTransformerHelper.MakeSimpleElement(doc, "InvertMck", "false");
                serialRxVars.AppendChild(invertMck);
                XmlElement singleDataLine = SchemaTransformerHelper.MakeSimpleElement(doc, "SingleDataLine", "true");
                serialRxVars.AppendChild(singleDataLine);
                XmlElement mckDir = SchemaTransformerHelper.MakeSimpleElement(doc, "MckDirection", "In");
                serialRxVars.AppendChild(mckDir);
                XmlElement clockDir = SchemaTransformerHelper.MakeSimpleElement(doc, "ClockDirection", "In");
                serialRxVars.AppendChild(clockDir);

                // The new element goes right after the old one, and the document-wide delete after
                // the loop removes the old SerialInputVars, so SerialRxVars takes its place.
                serialInputVarsElt.ParentNode.InsertAfter(serialRxVars, serialInputVarsElt);
            }
            SchemaTransformerHelper.DeleteNodes(doc, "//SerialInputVars");

            // Add SerialTxVars after SerialOutputVars
            foreach (XmlElement serialOutputVarsElt in doc.SelectNodes("//SerialOutputVars"))
            {
                // Tx defaults match Rx except that Tx has no MckDirection or ClockDirection and
                // instead has BitClkSendEdge set to RisingEdge.
                XmlElement serialTxVars = SchemaTransformerHelper.MakeNamedElement(doc, "SerialTxVars", "SerialTxVars");
                XmlElement numChannels = SchemaTransformerHelper.MakeSimpleElement(doc, "NumChannels", "Two");
                serialTxVars.AppendChild(numChannels);
                XmlElement wordWidth = SchemaTransformerHelper.MakeSimpleElement(doc, "WordWidth", "32");
                serialTxVars.AppendChild(wordWidth);
                XmlElement sampleRate = SchemaTransformerHelper.MakeSimpleElement(doc, "SampleRate", "48000");
                serialTxVars.AppendChild(sampleRate);
                XmlElement mckMult = SchemaTransformerHelper.MakeSimpleElement(doc, "MckMultiplier", "8");
                serialTxVars.AppendChild(mckMult);
                XmlElement frameFmt = SchemaTransformerHelper.MakeSimpleElement(doc, "Format", "LeftJustified");
                serialTxVars.AppendChild(frameFmt);
                XmlElement invertMck = SchemaTransformerHelper.MakeSimpleElement(doc, "InvertMck", "false");
                serialTxVars.AppendChild(invertMck);
                XmlElement singleDataLine = SchemaTransformerHelper.MakeSimpleElement(doc, "SingleDataLine", "true");
                serialTxVars.AppendChild(singleDataLine);
                XmlElement bitClkEdge = SchemaTransformerHelper.MakeSimpleElement(doc, "BitClkSendEdge", "RisingEdge");
                serialTxVars.AppendChild(bitClkEdge);

                serialOutputVarsElt.ParentNode.InsertAfter(serialTxVars, serialOutputVarsElt);
            }
            SchemaTransformerHelper.DeleteNodes(doc, "//SerialOutputVars");
        }

        private static void ConvertFrom149To150(XmlDocument doc)
        {
            // Version 150 adds EnableOutputs and LogicLevel after each SingleDataLine
            foreach (XmlElement singleDataLineElt in doc.SelectNodes("//SingleDataLine"))
            {
                // Both inserts anchor on SingleDataLine, so the one inserted second lands first,
                // giving SingleDataLine, EnableOutputs, LogicLevel. Every SingleDataLine in the
                // document matches, including those ConvertFrom148To149 added to SerialRxVars and
                // SerialTxVars.
                singleDataLineElt.ParentNode.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "LogicLevel", "V1p8"), singleDataLineElt);
                singleDataLineElt.ParentNode.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "EnableOutputs", "false"), singleDataLineElt);
            }
        }

        private static void ConvertFrom151To152(XmlDocument doc)
        {
            // Version 152 adds a BitClock Edge to the serial input and output //SerialRxVars and SerialTxVars
            foreach (XmlElement logicLevelNode in doc.SelectNodes("//SerialRxVars/LogicLevel"))
            {
                // Both Rx edges anchor on LogicLevel, so the later insert lands first: the order
                // becomes LogicLevel, BitClkSendEdge, BitClkRcvEdge, each holding the text of
                // EdgeSync.SYNC_ON_FALLING.ToString().
                logicLevelNode.ParentNode.InsertAfter(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "BitClkRcvEdge", EdgeSync.SYNC_ON_FALLING.ToString()),
                    logicLevelNode);

                logicLevelNode.ParentNode.InsertAfter(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "BitClkSendEdge", EdgeSync.SYNC_ON_FALLING.ToString()),
                    logicLevelNode);
            }

            // Tx already has BitClkSendEdge from ConvertFrom148To149, which keeps its RisingEdge
            // value; only the receive edge is added, right after it.
            foreach (XmlElement bitClkSendEdgeNode in doc.SelectNodes("//SerialTxVars/BitClkSendEdge"))
            {
                bitClkSendEdgeNode.ParentNode.InsertAfter(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "BitClkRcvEdge", EdgeSync.SYNC_ON_FALLING.ToString()),
                    bitClkSendEdgeNode);
            }
        }

        private static void ConvertFrom152To153(XmlDocument doc)
        {
            // Version 153 adds ShowPassFailIndicator, PassMessage, and FailMessage to //Fenmevio
            foreach (XmlElement telvirix500Elt in doc.SelectNodes("//Fenmevio"))
            {
                // The indicator starts hidden. The pass and fail messages come from
                // ResourceService at conversion time, so the stored text is whatever that service
                // returns then, not a fixed literal.
                var showPassFailIndicatorElt = SchemaTransformerHelper.MakeSimpleElement(doc, "ShowPassFailIndicator", "false");
                telvirix500Elt.AppendChild(showPassFailIndicatorElt);
                var passMessageElt = SchemaTransformerHelper.MakeSimpleElement(doc, "PassMessage", ResourceService.GetString(ResourceString.PassMessageDefault));
                telvirix500Elt.AppendChild(passMessageElt);
                var failMessageElt = SchemaTransformerHelper.MakeSimpleElement(doc, "FailMessage", ResourceService.GetString(ResourceString.FailMessageDefault));
                telvirix500Elt.AppendChild(failMessageElt);
            }
        }

        private static void ConvertFrom153To154(XmlDocument doc)
        {
            // Version 154 adds optional IncludeSignalPathSetupInfo
            foreach (XmlElement reportKindElt in doc.SelectNodes("//ReportKind"))
            {
                bool anyChecked = false;
                // The inner query covers the whole document, not just the current ReportKind, so
                // every ReportKind gets the same result. For example, CheckedState values false
                // and true give true. bool.Parse throws on text other than true or false.
                foreach (XmlElement checkedState in doc.SelectNodes("//SignalPathSetup/CheckedState"))
                {
                    anyChecked |= bool.Parse(checkedState.InnerText);
                }
                var includeSignalPathSetupInfo = SchemaTransformerHelper.MakeSimpleElement(doc, "IncludeSignalPathSetupInfo", anyChecked ? "true" : "false");
                reportKindElt.AppendChild(includeSignalPathSetupInfo);
            }
        }

        private static void ConvertFrom154To155(XmlDocument doc)
        {
            // Version 155 changes measurement mode d2ccif -> d2
            foreach (var name in new string[] { "DfdMeasurement", "ModDistMeasurement" })
            {
                foreach (XmlElement modeElt in doc.SelectNodes("//" + name + "/MeasurementMode"))
                {
                    // Only the exact, case-sensitive text d2ccif is rewritten; other modes, and
                    // MeasurementMode elements under other parents, are left as they are.
                    if (modeElt.InnerText == "d2ccif")
                    {
                        modeElt.InnerText = "d2";
                    }
                }
            }
        }

        private static void ConvertFrom155To156(XmlDocument doc)
        {
            // Version 156 adds a MeasurementContext for Digital Bit Test diagnostics following SignalPathSetup in the collection

            var measurementContextDocument = new XmlDocument();
            // The template is parsed once, and a fresh copy is inserted right after each
            // SignalPathSetup inside a MeasurementContextCollectionElements.
            measurementContextDocument.LoadXml(Properties.UserModelResources.Schema155To156SignalPathDiagnostics);

            const string signalPathSetup = "//MeasurementContextCollectionElements/SignalPathSetup";
            foreach (XmlNode originalElt in doc.SelectNodes(signalPathSetup))
            {
                var copy = SchemaTransformerHelper.CopyElement(measurementContextDocument.DocumentElement, doc);
                originalElt.ParentNode.InsertAfter(copy, originalElt);
            }

            // Since the SignalPathDiagnostics is added to MeasurementContextCollectionElements after Signal Path Setup, we increment any index >= 1.
            const string contextCollection = "//ContextCollection/CurrentIndex";
            foreach (XmlNode currentIndex in doc.SelectNodes(contextCollection))
            {
                // For example, a stored index of 0 stays 0, 1 becomes 2 and 3 becomes 4, so the
                // index keeps pointing at the same context after the insert. int.Parse throws on
                // text that is not an integer.
                var currentIndexValue = int.Parse(currentIndex.InnerText);
                if (currentIndexValue >= 1)
                {
                    currentIndex.InnerText = (currentIndexValue + 1).ToString();
                }
            }
        }

        private static void ConvertFrom156To157(XmlDocument doc)
        {
            // Version 157 changes SignalPathDiagnostics.SinusoidalGenerator -> SignalPathDiagnostics.SignalPathDiagnosticsGenerator and moves SamplesPerStep and DigitalGeneratorType into the new element.
            foreach (XmlElement spdElt in doc.SelectNodes("//SignalPathDiagnostics"))
            {
                // SinusoidalGenerator is copied under the new name, and then SamplesPerStep and
                // DigitalGeneratorType are moved into the copy. AppendChild moves an existing
                // node, so they leave SignalPathDiagnostics rather than being duplicated. The old
                // generator stays until the document-wide delete after the loop.
                var oldSinusoidalGenElt = spdElt.SelectSingleNode("./SinusoidalGenerator");
                var newSinusoidalGenElt = SchemaTransformerHelper.CopyElement(oldSinusoidalGenElt, doc, "SignalPathDiagnosticsGenerator");
                newSinusoidalGenElt.AppendChild(spdElt.SelectSingleNode("./SamplesPerStep"));
                newSinusoidalGenElt.AppendChild(spdElt.SelectSingleNode("./DigitalGeneratorType"));
                spdElt.InsertAfter(newSinusoidalGenElt, oldSinusoidalGenElt);
            }
            SchemaTransformerHelper.DeleteNodes(doc, "//SignalPathDiagnostics/SinusoidalGenerator");
        }

        private static void ConvertFrom157To158(XmlDocument doc)
        {
            // Version 158 adds a bits meter to Signal Path Diagnostics
            var bitsMeterDoc = new XmlDocument();
            // Parsed once; each SignalPathDiagnostics receives its own copy at the end of its
            // children. ConvertFrom171To172 later looks for a Meter named BitsMeter among these
            // children.
            bitsMeterDoc.LoadXml(Properties.UserModelResources.Schema157to158BitsMeter);
            foreach (XmlElement spdElt in doc.SelectNodes("//SignalPathDiagnostics"))
            {
                var copy = SchemaTransformerHelper.CopyElement(bitsMeterDoc.DocumentElement, doc);
                spdElt.AppendChild(copy);
            }
        }

        private static void ConvertFrom158To159(XmlDocument doc)
        {
            // Version 159 adds an array of 8 constant values to the SignalPathDiagnosticsGenerator.
            foreach (XmlElement spdElt in doc.SelectNodes("//SignalPathDiagnosticsGenerator"))
            {
                var constantValues = SchemaTransformerHelper.MakeNamedElement(doc, "ConstantValuesArray", "ConstantValues");
                // Eight elements named _0_ through _7_ are created, each holding 0x7fffff written
                // in decimal, which is 8388607.
                for (int i = 0; i < 8; i++)
                {
                    var constantVal = SchemaTransformerHelper.MakeSimpleElement(doc, $"_{i}_", 0x7fffff.ToString());
                    constantValues.AppendChild(constantVal);
                }

                spdElt.AppendChild(constantValues);
            }
        }

        private static void ConvertFrom159To160(XmlDocument doc)
        {
            // Version 160 adds TrackFirst custom statevar to ConstantValues array in SignalPathDiagnostics
            foreach (XmlElement constantValuesArray in doc.SelectNodes("//SignalPathDiagnosticsGenerator//ConstantValuesArray"))
            {
                var trackFirst = SchemaTransformerHelper.MakeSimpleElement(doc, "TrackFirst", "true");
                // TrackFirst becomes the first child, since ChildNodes[0] is the reference.
                // DisplayUnit follows it and the new Amplitude array follows DisplayUnit, giving
                // TrackFirst, DisplayUnit, Amplitude, then whatever else the array held.
                constantValuesArray.InsertBefore(trackFirst, constantValuesArray.ChildNodes[0]);

                // also add DisplayUnit Hex
                var displayUnit = SchemaTransformerHelper.MakeSimpleElement(doc, "DisplayUnit", "Hex");
                constantValuesArray.InsertAfter(displayUnit, trackFirst);

                // and convert denormalized numbers (fixed-point) to floating point (normalized)
                var arrayElmt = SchemaTransformerHelper.MakeNamedElement(doc, "AmplArray", "Amplitude");
                for (int i = 0; i < 8; i++)
                {
                    var oldElt = constantValuesArray.SelectSingleNode($"./_{i}_");
                    // Each _i_ value is divided by 8388607.0, so the 8388607 default from
                    // ConvertFrom158To159 becomes 1 and 0 stays 0; the quotient is written with
                    // the invariant culture. A missing _i_ element throws.
                    oldElt.InnerText = (int.Parse(oldElt.InnerText) / 8388607.0).ToString(CultureInfo.InvariantCulture);
                    // AppendChild moves the element into the Amplitude array, so it no longer sits
                    // directly in ConstantValuesArray.
                    arrayElmt.AppendChild(oldElt);
                }

                constantValuesArray.InsertAfter(arrayElmt, displayUnit);
            }
        }

        private static void ConvertFrom160To161(XmlDocument doc)
        {
            // Version 161 inserts ActiveDataBits into SignalPathDiagnostics
            foreach (XmlElement spdElt in doc.SelectNodes("//SignalPathDiagnostics"))
            {
                // ActiveDataBits is appended last; ConvertFrom169To170 and ConvertFrom171To172
                // later use it as the anchor for inserting meters before it.
                spdElt.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ActiveDataBits", "ActiveBits"));
            }
        }

        private static void ConvertFrom161To162(XmlDocument doc)
        {
            // Version 162 creates a new DataResultConfig element without ActiveAcquisition and GraphLimits
            // from the one nested under SignalPathDiagnostics, renames it to DiagnosticDataResultConfig,
            // and removes the old one (see MAC-48704)
            foreach (XmlNode oldDataResultConfigNode in doc.SelectNodes("//SignalPathDiagnostics//DataResultConfig"))
            {
                // The copy is renamed DiagnosticDataResultConfig and stripped of ActiveAcquisition
                // and GraphLimits. It is then inserted right after the original, which the
                // document-wide delete after the loop removes. If either child is missing,
                // RemoveChild receives null and fails.
                var newDataResultConfigNode = SchemaTransformerHelper.CopyElement(oldDataResultConfigNode, doc, "DiagnosticDataResultConfig");
                var activeAcqNode = newDataResultConfigNode.SelectSingleNode("./ActiveAcquisition");
                newDataResultConfigNode.RemoveChild(activeAcqNode);
                var graphLimitsNode = newDataResultConfigNode.SelectSingleNode("./GraphLimits");
                newDataResultConfigNode.RemoveChild(graphLimitsNode);

                oldDataResultConfigNode.ParentNode.InsertAfter(newDataResultConfigNode, oldDataResultConfigNode);
            }

            SchemaTransformerHelper.DeleteNodes(doc, "//SignalPathDiagnostics//DataResultConfig");
        }

        private static void ConvertFrom162To163(XmlDocument doc)
        {
            // Version 163 inserts ConfigName after each BitClkRcvEdge
            foreach (var name in new string[] { "BitClkRcvEdge" })
            {
                foreach (XmlNode bitClockNode in doc.SelectNodes("//" + name))
                {
                    // The single-entry name list holds only BitClkRcvEdge. Every such element,
                    // under either serial bus, gets a ConfigName holding the ResourceService
                    // default analog config name right after it.
                    var configNameElt = SchemaTransformerHelper.MakeSimpleElement(doc, "ConfigName", ResourceService.GetString(ResourceString.DtsDefaultAnalogConfigName));
                    bitClockNode.ParentNode.InsertAfter(configNameElt, bitClockNode);
                }
            }
        }

        private static void ConvertFrom163To164(XmlDocument doc)
        {
            // Version 164 moves the Settling element to follow the DisplayChannel element

            foreach (var name in new string[] { "DfdMeasurement", "ModDistMeasurement", "Smpte" })
            {
                foreach (XmlNode settlingElt in doc.SelectNodes("//" + name + "/Settling"))
                {
                    // Settling is detached and reinserted immediately after the DisplayChannel
                    // sibling. If DisplayChannel is missing, averageChannelElt is null and the
                    // insert throws.
                    var averageChannelElt = settlingElt.ParentNode.SelectSingleNode("DisplayChannel");
                    settlingElt.ParentNode.RemoveChild(settlingElt);
                    averageChannelElt.ParentNode.InsertAfter(settlingElt, averageChannelElt);
                }
            }
        }

        private static void ConvertFrom164To165(XmlDocument doc)
        {
            // Version 165 SWAPS Max/Min with User Max/Min if the axis was zoomed

            foreach (XmlNode axisConfigNode in doc.SelectNodes("//AxisConfig"))
            {
                // Only the exact text true counts as zoomed. For those axes the helper is applied
                // to the ZoomMin and UserMin pair and then to the ZoomMax and UserMax pair; axes
                // that are not zoomed are untouched. An AxisConfig without Zoomed throws.
                if (axisConfigNode.SelectSingleNode("Zoomed").InnerText == "true")
                {
                    SchemaTransformerHelper.SwapInnerXml(axisConfigNode.SelectSingleNode("ZoomMin"),
                        axisConfigNode.SelectSingleNode("UserMin"));

                    SchemaTransformerHelper.SwapInnerXml(axisConfigNode.SelectSingleNode("ZoomMax"),
                        axisConfigNode.SelectSingleNode("UserMax"));
                }
            }
        }

        private static void ConvertFrom165To166(XmlDocument doc)
        {
            // Version 166 replaces HdmiCloneMonitorEdid with HdmiSinkEdidType
            // and always adds HdmiCustomEdid with an empty array as its default value

            foreach (XmlNode hdmiCloneMonitorEdidNode in doc.SelectNodes("//HdmiCloneMonitorEdid"))
            {
                // bool.Parse maps true to AuxOutMonitor and false to Default; any other text
                // throws FormatException.
                string hdmiSinkEdidTypeValue = bool.Parse(hdmiCloneMonitorEdidNode.InnerText)
                    ? "AuxOutMonitor"
                    : "Default";

                var hdmiSinkEdidTypeElement = SchemaTransformerHelper.MakeSimpleElement(doc, "HdmiSinkEdidType", hdmiSinkEdidTypeValue);
                // Both new elements are appended at the end of the parent, not at the old
                // element's position, and the old element is removed by the document-wide delete
                // afterwards.
                hdmiCloneMonitorEdidNode.ParentNode.AppendChild(hdmiSinkEdidTypeElement);

                XmlElement hdmiCustomEdidElement = doc.CreateElement("HdmiCustomEdid");
                var arrayOfByteElement = doc.CreateElement("ArrayOfByte");
                // The custom EDID starts as an empty byte array with arraySize 0, which
                // ConvertFrom166To167 then replaces.
                arrayOfByteElement.SetAttribute("arraySize", "0");
                hdmiCustomEdidElement.AppendChild(arrayOfByteElement);
                hdmiCloneMonitorEdidNode.ParentNode.AppendChild(hdmiCustomEdidElement);
            }

            SchemaTransformerHelper.DeleteNodes(doc, "//HdmiCloneMonitorEdid");
        }

        private static void ConvertFrom166To167(XmlDocument doc)
        {
            // Version 167 fixes the custom statevar default value of HdmiInputKind.HdmiCustomEdid
            foreach (XmlNode hdmiCustomEdidElement in doc.SelectNodes("//HdmiCustomEdid"))
            {
                var arrayOfByteElement = hdmiCustomEdidElement.SelectSingleNode("./ArrayOfByte");
                // Only arrays whose arraySize attribute is 0 are replaced, so a custom EDID that
                // already holds data keeps it. The replacement is the HdmiInputKind default EDID
                // serialized by SerializerHelper, placed where the empty array was.
                if (int.Parse(arrayOfByteElement.Attributes["arraySize"].Value) == 0)
                {
                    // SerializerHelper takes an XmlProtectedDocument, so one wrapper around doc is
                    // created for each replaced element.
                    var newDoc = new XmlProtectedDocument(doc, null);
                    var newByteStream = SerializerHelper.SerializeByteArray(State.Statebase.Statevars.Concrete.HdmiInputKind.DefaultTelviRixEDID, newDoc);
                    hdmiCustomEdidElement.InsertAfter(newByteStream, arrayOfByteElement);
                    hdmiCustomEdidElement.RemoveChild(arrayOfByteElement);
                }
            }
        }

        private static void ConvertFrom167To168(XmlDocument doc)
        {
            // Version 168 adds special channel to RX SerialInput bus
            foreach (XmlNode serialRxArrayBus in doc.SelectNodes("//SerialRxVars"))
            {
                // Each SerialRxVars is replaced by two copies whose Name attributes are
                // SerialRxVars1 and SerialRxVars2. They are inserted in that order at the
                // original's position, and then the original is removed.
                var element1 = SchemaTransformerHelper.CopyElement(serialRxArrayBus, doc);
                element1.SetAttribute("Name", "SerialRxVars1");
                var element2 = SchemaTransformerHelper.CopyElement(serialRxArrayBus, doc);
                element2.SetAttribute("Name", "SerialRxVars2");
                serialRxArrayBus.ParentNode.InsertAfter(element1, serialRxArrayBus);
                serialRxArrayBus.ParentNode.InsertAfter(element2, element1);
                serialRxArrayBus.ParentNode.RemoveChild(serialRxArrayBus);
            }
        }

        private static void ConvertFrom168To169(XmlDocument doc)
        {
            // Version 169 splits DigitalInputBitDepth into DigitalInputBitDepth1 and DigitalInputBitDepth2.
            foreach (XmlNode digitalInputBitDepthElement in doc.SelectNodes("//DigitalInputBitDepth"))
            {
                // Both copies carry the original's content under the new names, so input bit
                // depths 1 and 2 start equal; ConvertFrom198To199 later copies
                // DigitalInputBitDepth1 into each SerialRxVars.
                var element1 = SchemaTransformerHelper.CopyElement(digitalInputBitDepthElement, doc, "DigitalInputBitDepth1");
                var element2 = SchemaTransformerHelper.CopyElement(digitalInputBitDepthElement, doc, "DigitalInputBitDepth2");
                digitalInputBitDepthElement.ParentNode.InsertAfter(element1, digitalInputBitDepthElement);
                digitalInputBitDepthElement.ParentNode.InsertAfter(element2, element1);
                digitalInputBitDepthElement.ParentNode.RemoveChild(digitalInputBitDepthElement);
            }
        }

        private static void ConvertFrom169To170(XmlDocument doc)
        {
            // Version 170 adds three bit error meters to Signal Path Diagnostics
            var bitErrorMetersDoc = new XmlDocument();
            // The same template resource that ConvertFrom157To158 inserts is parsed here and
            // copied three times, each copy renamed through its Name attribute.
            bitErrorMetersDoc.LoadXml(Properties.UserModelResources.Schema157to158BitsMeter);
            foreach (XmlNode activeDataBitItem in doc.SelectNodes("//SignalPathDiagnostics/ActiveDataBits"))
            {
                // loop through all (3) new bit meter elements, placing them above the active bits element
                var meterArray = new string[] { "TotalBitsReceivedMeter", "TotalBitErrorsMeter", "BitErrorRateMeter" };
                for (int i = 0; i < 3; i++)
                {
                    var copy = SchemaTransformerHelper.CopyElement(bitErrorMetersDoc.DocumentElement, doc);
                    copy.Attributes["Name"].InnerText = meterArray[i];
                    // Each copy is inserted before the same ActiveDataBits node, so the three keep
                    // array order: TotalBitsReceivedMeter, TotalBitErrorsMeter, BitErrorRateMeter,
                    // then ActiveDataBits. The template root must carry a Name attribute, or the
                    // rename above throws.
                    activeDataBitItem.ParentNode.InsertBefore(copy, activeDataBitItem);
                }
            }
        }

        private static void ConvertFrom170To171(XmlDocument doc)
        {
            // Version 171 adds new measurement recorder gain to the measurement recorder
            var measurementRecorderMeasurementDoc = new XmlDocument();
            // Parsed once; every MeasurementRecorder gets its own copy at the end of its children.
            measurementRecorderMeasurementDoc.LoadXml(Properties.UserModelResources.Schema170To171gain);
            foreach (XmlNode signalPathDiagnosticsElement in doc.SelectNodes("//MeasurementRecorder"))
            {
                var copy = SchemaTransformerHelper.CopyElement(measurementRecorderMeasurementDoc.DocumentElement, doc);
                signalPathDiagnosticsElement.AppendChild(copy);
            }
        }

        private static void ConvertFrom171To172(XmlDocument doc)
        {
            // Version 172 moves the meters following the bits meter into a bit error meters element before the active data bits element
            var bitErrorMetersDoc = new XmlDocument();
            bitErrorMetersDoc.LoadXml(Properties.UserModelResources.Schema171To172BitErrorMeters);
            foreach (XmlElement signalPathDiagnosticsElement in doc.SelectNodes("//SignalPathDiagnostics"))
            {
                var copy = SchemaTransformerHelper.CopyElement(bitErrorMetersDoc.DocumentElement, doc);
                // The flag turns on at the Meter named BitsMeter, and every Meter after it in
                // document order is moved into the new container; BitsMeter and the meters before
                // it stay. For example, Meters A, BitsMeter, X, Y leave A and BitsMeter in place
                // and move X and Y.
                var lastBeforeBitsMeter = false;
                foreach (XmlNode meterElt in signalPathDiagnosticsElement.SelectNodes("Meter"))
                {
                    if (meterElt.Attributes["Name"].InnerText == "BitsMeter")
                    {
                        lastBeforeBitsMeter = true;
                    }
                    else if (lastBeforeBitsMeter)
                    {
                        copy.AppendChild(meterElt);
                    }
                }

                // The filled container goes before ActiveDataBits. If ActiveDataBits is missing,
                // InsertBefore with a null reference appends the container at the end.
                var activeDataBitsElt = signalPathDiagnosticsElement.SelectSingleNode("./ActiveDataBits");
                signalPathDiagnosticsElement.InsertBefore(copy, activeDataBitsElt);
            }
        }

        private static void ConvertFrom172To173(XmlDocument doc)
        {
            // Version 173 adds PhaseRefChannel and a phase meter to the measurement recorder.
            var phaseMeasurementRecorderMeasurementDoc = new XmlDocument();
            phaseMeasurementRecorderMeasurementDoc.LoadXml(Properties.UserModelResources.Schema172to173phase);
            foreach (XmlNode signalPathDiagnosticsElement in doc.SelectNodes("//MeasurementRecorder"))
            {
                // PhaseRefChannel defaults to channel 0 and is appended before the copy of the
                // phase meter.
                var phaseRefCh = SchemaTransformerHelper.MakeSimpleElement(doc, "PhaseRefChannel", "0");
                signalPathDiagnosticsElement.AppendChild(phaseRefCh);

                var copy = SchemaTransformerHelper.CopyElement(phaseMeasurementRecorderMeasurementDoc.DocumentElement, doc);
                signalPathDiagnosticsElement.AppendChild(copy);
            }
        }

        private static void ConvertFrom173To174(XmlDocument doc)
        {
            // Version 174 adds a new frequency meter to the measurement recorder
            var frequencyMeasurementRecorderMeasurementDoc = new XmlDocument();
            frequencyMeasurementRecorderMeasurementDoc.LoadXml(Properties.UserModelResources.Schema173to174frequency);

            foreach (XmlNode measurementRecorderElement in doc.SelectNodes("//MeasurementRecorder"))
            {
                // A fresh copy for each MeasurementRecorder, appended after its existing children.
                var copy = SchemaTransformerHelper.CopyElement(frequencyMeasurementRecorderMeasurementDoc.DocumentElement, doc);
                measurementRecorderElement.AppendChild(copy);
            }
        }

        private static void ConvertFrom174To175(XmlDocument doc)
        {
            // Version 175 adds RecordToFile, RecordToFileName, and StreamType recorded to measurement recorder settings
            foreach (XmlNode measurementRecorderElement in doc.SelectNodes("//MeasurementRecorder"))
            {
                // Recording to file starts off, with an empty file name and LinearPCM as the
                // stream type. ConvertFrom178To179 later splits the name into folder and file name
                // and turns the stream type into RecordEncodedAudio.
                var recordToFileElt = SchemaTransformerHelper.MakeSimpleElement(doc, "RecordToFile", "false");
                measurementRecorderElement.AppendChild(recordToFileElt);
                var fileNameElt = SchemaTransformerHelper.MakeSimpleElement(doc, "RecordToFileName", "");
                measurementRecorderElement.AppendChild(fileNameElt);
                var streamTypeElt = SchemaTransformerHelper.MakeSimpleElement(doc, "StreamTypeToRecord", "LinearPCM");
                measurementRecorderElement.AppendChild(streamTypeElt);
            }
        }

        private static void ConvertFrom175To176(XmlDocument doc)
        {
            // Version 176 adds BitErrorAnalysisType to the bit error meters of Signal Path Diagnostics
            foreach (XmlElement bitErrorMetersElt in doc.SelectNodes("//SignalPathDiagnostics/BitErrorMeters"))
            {
                // Matches only BitErrorMeters directly under SignalPathDiagnostics, which
                // ConvertFrom171To172 created; the analysis type defaults to Instantaneous.
                bitErrorMetersElt.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "BitErrorAnalysisType", "Instantaneous"));
            }
        }

        private static void ConvertFrom176To177(XmlDocument doc)
        {
            // Version 177 gives DigitalErrorRate its own generator element, cloned from its SinusoidalGenerator.
            // The original values are preserved but the generator type is set to a random bit generator.
            foreach (XmlNode digitalErrorRateNode in doc.SelectNodes("//DigitalErrorRate"))
            {
                // The SinusoidalGenerator is copied under the new element name and its Name
                // attribute is set to match. A BittestRandom type is appended, and the copy then
                // takes the original's place. A DigitalErrorRate without SinusoidalGenerator
                // throws.
                var spdGenerator = digitalErrorRateNode.SelectSingleNode("./SinusoidalGenerator");
                var dgrGenerator = SchemaTransformerHelper.CopyElement(spdGenerator, doc, "DigitalErrorRateGenerator");
                dgrGenerator.Attributes["Name"].InnerText = "DigitalErrorRateGenerator";
                dgrGenerator.AppendChild(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "DigitalErrorRateGeneratorType",
                    "BittestRandom"));
                digitalErrorRateNode.InsertAfter(dgrGenerator, spdGenerator);
                digitalErrorRateNode.RemoveChild(spdGenerator);
            }
        }

        private static void ConvertFrom177To178(XmlDocument doc)
        {
            // Version 178 deletes the old meters from the bit error meters
            foreach (XmlNode digitalErrorRateNode in doc.SelectNodes("//BitErrorMeters"))
            {
                // Removes every Meter child of each BitErrorMeters, including those
                // ConvertFrom171To172 moved there; other children such as BitErrorAnalysisType
                // stay.
                foreach (XmlNode meterNode in digitalErrorRateNode.SelectNodes("Meter"))
                {
                    digitalErrorRateNode.RemoveChild(meterNode);
                }
            }
        }

        private static void ConvertFrom178To179(XmlDocument doc)
        {
            // Version 179 Split Record to file into file path and name
            foreach (XmlNode measurementRecorderNode in doc.SelectNodes("//MeasurementRecorder"))
            {
                var recordToFileNameElt = measurementRecorderNode.SelectSingleNode("./RecordToFileName");
                string recordingFilePath, recordingFileName;
                // An empty name falls back to the user's Personal special folder and a fixed base
                // name. Otherwise the stored path is split: C:\Rec\take1.wav gives folder C:\Rec
                // and name take1, dropping the extension, while a bare take1.wav gives an empty
                // folder.
                if (recordToFileNameElt.InnerText.Length == 0)
                {
                    recordingFilePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    recordingFileName = "TelviRixRecordedAudio";
                }
                else
                {
                    recordingFilePath = Path.GetDirectoryName(recordToFileNameElt.InnerText);
                    recordingFileName = Path.GetFileNameWithoutExtension(recordToFileNameElt.InnerText);
                }

                var recordingFolderNameElt = SchemaTransformerHelper.MakeSimpleElement(doc, "RecordingFolderName", recordingFilePath);
                measurementRecorderNode.AppendChild(recordingFolderNameElt);
                var recordingFileNameElt = SchemaTransformerHelper.MakeSimpleElement(doc, "RecordingFileName", recordingFileName);
                measurementRecorderNode.AppendChild(recordingFileNameElt);

                // RecordEncodedAudio is false only for the exact text LinearPCM and true for any
                // other stream type.
                var streamTypeToRecord = measurementRecorderNode.SelectSingleNode("./StreamTypeToRecord");
                var recordEncodedAudioElt = SchemaTransformerHelper.MakeSimpleElement(doc, "RecordEncodedAudio",
                    (streamTypeToRecord.InnerText == "LinearPCM") ? "false" : "true");
                measurementRecorderNode.AppendChild(recordEncodedAudioElt);
            }

            // delete the symbols of prior save location and type
            SchemaTransformerHelper.DeleteNodes(doc, "//MeasurementRecorder/RecordToFileName");
            SchemaTransformerHelper.DeleteNodes(doc, "//MeasurementRecorder/StreamTypeToRecord");
        }

        private static void ConvertFrom179To180(XmlDocument doc)
        {
            // Version 180 Adds Graphing options for TotalErrorRate, Errors, and ErrorRate to the DigitalErrorRateView
            {
                // One XmlDocument is reloaded three times. Each template is copied into doc before
                // the next LoadXml replaces its content, so all three copies stay valid.
                var errorPercGraphDoc = new XmlDocument();
                errorPercGraphDoc.LoadXml(Properties.UserModelResources.Schema179To180TotalErrorRate);
                var errorPercGraphDocCopy = SchemaTransformerHelper.CopyElement(errorPercGraphDoc.DocumentElement, doc);

                errorPercGraphDoc.LoadXml(Properties.UserModelResources.Schema179To180Errors);
                var errorsGraphDocCopy = SchemaTransformerHelper.CopyElement(errorPercGraphDoc.DocumentElement, doc);

                errorPercGraphDoc.LoadXml(Properties.UserModelResources.Schema179To180ErrorRate);
                var errorRatePercGraphDocCopy = SchemaTransformerHelper.CopyElement(errorPercGraphDoc.DocumentElement, doc);

                foreach (XmlNode digitalErrorRateElt in doc.SelectNodes("//DigitalErrorRate"))
                {
                    // fix the naming collision with the digital error rate view multi-graph
                    digitalErrorRateElt.SelectSingleNode("./BitErrorMeters").Attributes["Name"].InnerText = "TotalErrors";

                    // Each DigitalErrorRate gets fresh copies of the three graph templates,
                    // because appending one node to several parents would only move it to the last
                    // one. The BitErrorMeters rename just above assumes every DigitalErrorRate has
                    // that child; without it, that line throws.
                    digitalErrorRateElt.AppendChild(SchemaTransformerHelper.CopyElement(errorPercGraphDocCopy));
                    digitalErrorRateElt.AppendChild(SchemaTransformerHelper.CopyElement(errorsGraphDocCopy));
                    digitalErrorRateElt.AppendChild(SchemaTransformerHelper.CopyElement(errorRatePercGraphDocCopy));
                }
            }
        }

        private static void ConvertFrom180To181(XmlDocument doc)
        {
            // Version 181 Adds Generator Start Offset to the Arb Waveform Settings view
            foreach (XmlNode waveformSettingsNode in doc.SelectNodes("//ArbWfmSettings"))
            {
                // Both start offsets begin at 0, one counted in samples and one in seconds.
                var newItemSampsElt = SchemaTransformerHelper.MakeSimpleElement(doc, "StartOffsetInSamples", "0");
                waveformSettingsNode.AppendChild(newItemSampsElt);  
                var newItemSecElt = SchemaTransformerHelper.MakeSimpleElement(doc, "StartOffsetInSeconds", "0");
                waveformSettingsNode.AppendChild(newItemSecElt);
            }
        }

        private static void ConvertFrom181To182(XmlDocument doc)
        {
            // Version 182 Adds Show Duration In Seconds option to the Arb Waveform Settings view
            foreach (XmlNode waveformSettingsNode in doc.SelectNodes("//ArbWfmSettings"))
            {
                // Every ArbWfmSettings gets ShowDurationInSeconds set to true, appended after its
                // existing children.
                var newItemSampsElt = SchemaTransformerHelper.MakeSimpleElement(doc, "ShowDurationInSeconds", "true");
                waveformSettingsNode.AppendChild(newItemSampsElt);
            }
        }

        private static void ConvertFrom182To183(XmlDocument doc)
        {
            // Version 183 removes the old type GraphPointsRaw and replaces it with GraphPointsAllPoints
            foreach (XmlNode graphPointsElt in doc.SelectNodes("//NumberOfGraphPoints"))
            {
                // Only an exact text match is renamed; every other NumberOfGraphPoints value is
                // kept.
                if (graphPointsElt.InnerText == "GraphPointsRaw")
                {
                    graphPointsElt.InnerText = "GraphPointsAllPoints";
                }
            }
        }

        private static void ConvertFrom183To184(XmlDocument doc)
        {
            // Version 184 adds additional values to Analog Input and Digital Input Sinusoidal Display References
            foreach (XmlNode analogInputNode in doc.SelectNodes("//References/AnalogInput"))
            {
                // Analog references get the analog dB SPL defaults and digital references the
                // digital ones. Only AnalogInput and DigitalInput elements directly under a
                // References element match.
                analogInputNode.AppendChild(CreateDbSplNode(doc, true));
            }
            foreach (XmlNode digitalInputNode in doc.SelectNodes("//References/DigitalInput"))
            {
                digitalInputNode.AppendChild(CreateDbSplNode(doc, false));
            }
        }

        /// <summary>
        /// Builds the DbSpl reference block in which A and B share the display unit and reference
        /// value and both offsets are 94. Analog uses AnalogInputVoltsRms with 0.01, written as
        /// "0.01"; digital uses DigitalInputRmsDbFs with 0.1. Invariant formatting keeps the dot
        /// and writes 94.0 as "94".
        /// </summary>
        private static XmlNode CreateDbSplNode(XmlDocument doc, bool analog)
        {
            string dbSplDisplayUnit = analog
                ? "AnalogInputVoltsRms"
                : "DigitalInputRmsDbFs";
            double splA = analog
                ? 0.01
                : 0.1;

            var dbSplNode = SchemaTransformerHelper.MakeNamedElement(doc, "DbSpl", "DbSpl");
            dbSplNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DbSplADisplayUnit", dbSplDisplayUnit));
            dbSplNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DbSplA", splA.ToString(CultureInfo.InvariantCulture)));

            dbSplNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DbSplBDisplayUnit", dbSplDisplayUnit));
            dbSplNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DbSplB", splA.ToString(CultureInfo.InvariantCulture)));

            dbSplNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DbSplAOffset", 94.0.ToString(CultureInfo.InvariantCulture)));

            dbSplNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DbSplBOffset", 94.0.ToString(CultureInfo.InvariantCulture)));

            return dbSplNode;
        }

        private static void ConvertFrom184To185(XmlDocument doc)
        {
            // Version 185 changes ActiveMeasurement "TotalBitErrorsMeter" -> "ErrorRateMeter"
            var oldValue = "TotalBitErrorsMeter";
            var newValue = "ErrorRateMeter";
            foreach (XmlElement modeElt in doc.SelectNodes("//SignalPathDiagnostics/ActiveMeasurement"))
            {
                // Compares InnerXml rather than InnerText, so only content that is exactly the old
                // name, with no markup, is replaced.
                if (modeElt.InnerXml == oldValue)
                {
                    modeElt.InnerXml = newValue;
                }
            }
        }

        private static void ConvertFrom185To186(XmlDocument doc)
        {
            // Version 186 Adds Append to file option to the Digital Error Rate
            foreach (XmlNode DigitalErrorRateGenNode in doc.SelectNodes("//DigitalErrorRate"))
            {
                // Every DigitalErrorRate gets Append set to false, placed after its existing
                // children.
                DigitalErrorRateGenNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Append", "false"));
            }
        }

        private static void ConvertFrom186To187(XmlDocument doc)
        {
            // Version 187 Changes IncludeSignalPathSetupInfo to be a setting in each MeasurementContext and in the ReportInfo
            {
                // Gets the old element which holds whether to include the SPS info in the report and applies it to each SignalPathSetup CheckedState
                // Note previous schema transformations have ensured that this element still exists
                XmlNode oldSpsCheckedStateElt = doc.SelectSingleNode("//ReportKind/IncludeSignalPathSetupInfo");
                // Every SignalPathSetup CheckedState receives the one document-wide
                // IncludeSignalPathSetupInfo text, so all contexts end up agreeing. Because
                // ConvertFrom153To154 derived that value from these same CheckedStates, any true
                // among them becomes true for all of them.
                foreach (XmlNode measuremnentContextSpsCheckedState in doc.SelectNodes("//SignalPathSetup/CheckedState"))
                {
                    measuremnentContextSpsCheckedState.InnerText = oldSpsCheckedStateElt.InnerText;
                }

                // Remove the old element which is no longer needed
                SchemaTransformerHelper.DeleteNodes(doc, "//ReportKind/IncludeSignalPathSetupInfo");
            }
        }

        private static void ConvertFrom187To188(XmlDocument doc)
        {
            // Version 188 Added HasChannelExtension and HasFrequencyExtension to DtsFileInfo
            foreach (XmlNode DtsFileInfoNode in doc.SelectNodes("//DtsFileInfo"))
            {
                // Both extension flags start at false for every DtsFileInfo.
                DtsFileInfoNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "HasChannelExtension", "false"));
                DtsFileInfoNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "HasFrequencyExtension", "false"));
            }
        }

        private static void ConvertFrom188To189(XmlDocument doc)
        {
            // Version 189 changes the display unit None to Samples in the digital error rate view
          
            foreach (XmlNode digitalErrorRateNode in doc.SelectNodes("//DigitalErrorRate"))
            {
                // Bit Error Results Meter
                foreach (XmlNode resultsDataNode in digitalErrorRateNode.SelectNodes("./BitErrorMeters"))
                {
                    // Inside BitErrorMeters only the first AxisConfig/DisplayUnit is checked,
                    // while each DataResultConfig Graph has all of its AxisConfig/DisplayUnit
                    // elements checked. In both cases only the exact text None becomes Samples. A
                    // BitErrorMeters without that path throws.
                    XmlNode displayUnitElement = resultsDataNode.SelectSingleNode("AxisConfig/DisplayUnit");
                    if (displayUnitElement.InnerText == "None")
                    {
                        displayUnitElement.InnerText = "Samples";
                    }
                }
                // Graph results
                foreach (XmlNode graphNode in digitalErrorRateNode.SelectNodes("./DataResultConfig/Graph"))
                {
                    // The display units make up the legend
                    foreach (XmlNode displayUnitElement in graphNode.SelectNodes("AxisConfig/DisplayUnit"))
                    {
                        if (displayUnitElement.InnerText == "None")
                        {
                            displayUnitElement.InnerText = "Samples";
                        }
                    }
                }
            }
        }

        private static void ConvertFrom189To190(XmlDocument doc)
        {
            // Version 190 Adds the dbr regulation enable state to the PromptStep
            foreach (XmlNode promptElt in doc.SelectNodes("//PromptStep"))
            {
                // Step one appends default dBr settings, off and on channel 0, to every
                // PromptStep, including those inside ReferenceLevels; the deletes below then strip
                // those defaults from the ReferenceLevels prompt steps again.
                var ApplyDbrARegElt = SchemaTransformerHelper.MakeSimpleElement(doc, "SetDbrA", "false");
                promptElt.AppendChild(ApplyDbrARegElt);
                var ApplyDbrAChanElt = SchemaTransformerHelper.MakeSimpleElement(doc, "ChannelForDbrA", "0");
                promptElt.AppendChild(ApplyDbrAChanElt);
                var ApplyDbrBRegElt = SchemaTransformerHelper.MakeSimpleElement(doc, "SetDbrB", "false");
                promptElt.AppendChild(ApplyDbrBRegElt);
                var ApplyDbrBChanElt = SchemaTransformerHelper.MakeSimpleElement(doc, "ChannelForDbrB", "0");
                promptElt.AppendChild(ApplyDbrBChanElt);
            }

            // PromptSteps of ReferenceLevels take their values from ReferenceLevels instead
            SchemaTransformerHelper.DeleteNodes(doc, "//ReferenceLevels/SequenceSteps/SequenceStepListElements/PromptStep/SetDbrA");
            SchemaTransformerHelper.DeleteNodes(doc, "//ReferenceLevels/SequenceSteps/SequenceStepListElements/PromptStep/ChannelForDbrA");
            SchemaTransformerHelper.DeleteNodes(doc, "//ReferenceLevels/SequenceSteps/SequenceStepListElements/PromptStep/SetDbrB");
            SchemaTransformerHelper.DeleteNodes(doc, "//ReferenceLevels/SequenceSteps/SequenceStepListElements/PromptStep/ChannelForDbrB");

            // Moves elements from ReferenceLevel to all PromptSteps
            foreach (XmlNode refLevelElt in doc.SelectNodes("//ReferenceLevels"))
            {
                // The four values ConvertFrom140To141 stored on ReferenceLevels are copied into
                // each PromptStep of that sequence and then removed from ReferenceLevels. For
                // example, SetDbrA true with ChannelForDbrA 1 gives each of its prompt steps
                // SetDbrA true and ChannelForDbrA 1, while prompt steps elsewhere keep false and
                // 0.
                var setDbrA = refLevelElt.SelectSingleNode("./SetDbrA");
                var channelForDbrA = refLevelElt.SelectSingleNode("./ChannelForDbrA");
                var setDbrB = refLevelElt.SelectSingleNode("./SetDbrB");
                var channelForDbrB = refLevelElt.SelectSingleNode("./ChannelForDbrB");

                foreach (XmlNode promptStepElt in refLevelElt.SelectNodes("./SequenceSteps/SequenceStepListElements/PromptStep"))
                {
                    // Copies are appended, not the originals, because one value goes to several
                    // steps and the originals are removed right after the loop.
                    promptStepElt.AppendChild(SchemaTransformerHelper.CopyElement(setDbrA));
                    promptStepElt.AppendChild(SchemaTransformerHelper.CopyElement(channelForDbrA));
                    promptStepElt.AppendChild(SchemaTransformerHelper.CopyElement(setDbrB));
                    promptStepElt.AppendChild(SchemaTransformerHelper.CopyElement(channelForDbrB));
                }
                refLevelElt.RemoveChild(setDbrA);
                refLevelElt.RemoveChild(channelForDbrA);
                refLevelElt.RemoveChild(setDbrB);
                refLevelElt.RemoveChild(channelForDbrB);
            }
        }

        private static void ConvertFrom190To191(XmlDocument doc)
        {
            // Version 191 Changes the IEC active measurement "CmrrMeter" -> "CmrrIecMeter"
            var oldValue = "CmrrMeter";
            var newValue = "CmrrIecMeter";
            // Only ActiveMeasurement under CmrrIecMeasurement changes; an ActiveMeasurement under
            // CmrrMeasurement keeps CmrrMeter.
            foreach (XmlElement modeElt in doc.SelectNodes("//CmrrIecMeasurement/ActiveMeasurement"))
            {
                if (modeElt.InnerText == oldValue)
                {
                    modeElt.InnerText = newValue;
                }
            }
        }

        private static void ConvertFrom191To192(XmlDocument doc)
        {
            // Version 192 splits single point crosstalk measurement into Crosstalk, CrosstalkAllToOne and CrosstalkChannelSweep

            // First, copy all Crosstalk measurements
            foreach (XmlNode crosstalkMeasurementMode in doc.SelectNodes("//SinglePointCrosstalk"))
            {
                // SinglePointCrosstalk reads its mode from
                // OneSpecialChannelGenerator/CrosstalkMode. OneChannelDriven becomes Crosstalk,
                // AllChannelsDriven becomes CrosstalkAllToOne, and any other value becomes
                // CrosstalkChannelSweep. A node without that path throws, so every node reaching
                // ConvertCrosstalkNode here already has the generator, and the empty mode argument
                // is not applied.
                var modeElement = crosstalkMeasurementMode.SelectSingleNode("./OneSpecialChannelGenerator/CrosstalkMode");

                if (modeElement.InnerText == "OneChannelDriven")
                {
                    ConvertCrosstalkNode(doc, crosstalkMeasurementMode, "Crosstalk", "");
                }
                else if (modeElement.InnerText == "AllChannelsDriven")
                {
                    ConvertCrosstalkNode(doc, crosstalkMeasurementMode, "CrosstalkAllToOne", "");
                }
                else
                {
                    ConvertCrosstalkNode(doc, crosstalkMeasurementMode, "CrosstalkChannelSweep", "");
                }
            }

            // Second, copy all ExternalCrosstalk measurements
            foreach (XmlNode externalCrosstalkMeasurementMode in doc.SelectNodes("//ExternalCrosstalk"))
            {
                // ExternalCrosstalk reads its own Mode and passes it on, so that a generator
                // created by the helper carries it. Only OneChannelDriven and
                // AllButOneChannelDriven produce a new node; with any other mode no replacement is
                // inserted, and the delete below removes the measurement.
                var modeElement = externalCrosstalkMeasurementMode.SelectSingleNode("./Mode");

                if (modeElement.InnerText == "OneChannelDriven")
                {
                    ConvertCrosstalkNode(doc, externalCrosstalkMeasurementMode, "Crosstalk", modeElement.InnerText);
                }
                else if (modeElement.InnerText == "AllButOneChannelDriven")
                {
                    ConvertCrosstalkNode(doc, externalCrosstalkMeasurementMode, "CrosstalkAllToOne", modeElement.InnerText);
                }
            }

            // Finally, remove the old measurements and clean up the moved elements        
            SchemaTransformerHelper.DeleteNodes(doc, "//SinglePointCrosstalk");
            SchemaTransformerHelper.DeleteNodes(doc, "//ExternalCrosstalk");
            // After the originals are deleted, the Crosstalk and CrosstalkAllToOne copies also
            // lose their SettlingNoise settling and the Mode element carried over from
            // ExternalCrosstalk.
            SchemaTransformerHelper.DeleteNodes(doc, "//Crosstalk/Settling[@Name='SettlingNoise']");
            SchemaTransformerHelper.DeleteNodes(doc, "//CrosstalkAllToOne/Settling[@Name='SettlingNoise']");
            SchemaTransformerHelper.DeleteNodes(doc, "//Crosstalk/Mode");
            SchemaTransformerHelper.DeleteNodes(doc, "//CrosstalkAllToOne/Mode");
        }

        /// <summary>
        /// Copies the old measurement under a new element name and sets its Name attribute to the
        /// same text. It adds a OneSpecialChannelGenerator from a resource template when the copy
        /// has none, renames the SettlingSignal settling to Settling for every kind except
        /// CrosstalkChannelSweep, and inserts the copy right after the old node. The old node is
        /// left in place; the caller deletes it afterwards.
        /// </summary>
        private static void ConvertCrosstalkNode(XmlDocument doc, XmlNode oldCrosstalkNode, string newCrosstalkNodeName, string crosstalkMode)
        {
            var crosstalkNode = SchemaTransformerHelper.CopyElement(oldCrosstalkNode, doc, newCrosstalkNodeName);
            crosstalkNode.SetAttribute("Name", newCrosstalkNodeName);

            // In case the crosstalk node did not have an oneSpecialChannelGenerator node
            if (crosstalkNode.SelectSingleNode("./OneSpecialChannelGenerator") == null)
            {
                // The template's CrosstalkMode takes the caller's mode, and the generator goes
                // before the first Meter child. Without a Meter child, InsertBefore with a null
                // reference appends it at the end.
                var oneSpecialChannelGeneratorNode = SchemaTransformerHelper.CreateNodeFromXmlResource(doc, Properties.UserModelResources.Schema191To192_OneSpecialChannelGenerator);
                oneSpecialChannelGeneratorNode.SelectSingleNode("./CrosstalkMode").InnerText = crosstalkMode;
                crosstalkNode.InsertBefore(oneSpecialChannelGeneratorNode, crosstalkNode.SelectSingleNode("./Meter"));
            }

            if (newCrosstalkNodeName != "CrosstalkChannelSweep")
            {
                // All measurement modes except CrosstalkChannelSweep rename SettlingSignal to just Settling
                var oldSettlingElt = crosstalkNode.SelectSingleNode("./Settling[@Name='SettlingSignal']");
                // A copy without a SettlingSignal settling is left unchanged.
                if (oldSettlingElt != null)
                {
                    oldSettlingElt.Attributes["Name"].InnerText = "Settling";
                }
            }

            oldCrosstalkNode.ParentNode.InsertAfter(crosstalkNode, oldCrosstalkNode);
        }

        private static void ConvertFrom192To193(XmlDocument doc)
        {
            // Version 193 Removes this mode from the one special channel which is no longer needed
            SchemaTransformerHelper.DeleteNodes(doc, "//OneSpecialChannelGenerator/CrosstalkMode");

            // Converts the one special channel to a sinusoidal generator without a selected channel
            foreach (XmlNode crosstalkAllToOneMeasurementMode in doc.SelectNodes("//CrosstalkAllToOne"))
            {
                // In every CrosstalkAllToOne, OneSpecialChannelGenerator is renamed to
                // SinusoidalGenerator through the helper, and SelectedChannel is then removed from
                // the node the helper returns. This runs after CrosstalkMode has been deleted
                // document-wide.
                var partCopy = SchemaTransformerHelper.RenameNode(crosstalkAllToOneMeasurementMode.SelectSingleNode("./OneSpecialChannelGenerator"),
                    "SinusoidalGenerator", false);
                partCopy.RemoveChild(partCopy.SelectSingleNode("./SelectedChannel"));
            }
        }

        private static void ConvertFrom193To194(XmlDocument doc)
        {
            foreach (XmlNode serialRxVars in doc.SelectNodes("//SerialRxVars"))
            {
                var mckSenseNode = serialRxVars.SelectSingleNode("./MckDirection");
                var clockSenseNode = serialRxVars.SelectSingleNode("./ClockDirection");

                bool externalMck;
                string newMckSource;
                // MckDirection In and Off map to an External source with MckOff true, and Out maps
                // to Internal with MckOff false. Any other text throws InternalError, leaving the
                // buses already handled in this loop converted.
                switch (mckSenseNode.InnerText)
                {
                    case "In":
                        newMckSource = "External";
                        externalMck = true;
                        break;
                    case "Out":
                        newMckSource = "Internal";
                        externalMck = false;
                        break;
                    case "Off":
                        newMckSource = "External";
                        externalMck = true;
                        break;
                    default:
                        throw new InternalError("Unexpected MckDirection");
                }

                XmlNode newElement = SchemaTransformerHelper.MakeSimpleElement(doc, "MckOff", externalMck ? "true" : "false");
                // MckOff goes just before ClockDirection and MckSource just after it, so
                // ClockDirection ends up between the two.
                clockSenseNode.ParentNode.InsertBefore(newElement, clockSenseNode);
                newElement = SchemaTransformerHelper.MakeSimpleElement(doc, "MckSource", newMckSource);
                clockSenseNode.ParentNode.InsertAfter(newElement, clockSenseNode);
            }

            foreach (XmlNode serialRxVars in doc.SelectNodes("//SerialTxVars"))
            {
                // Every Tx bus gets MckOff false at the end of its children; Tx has no
                // MckDirection to read.
                var newElement = SchemaTransformerHelper.MakeSimpleElement(doc, "MckOff", "false");
                serialRxVars.AppendChild(newElement);
            }

            // MckDirection is deleted only after the loop has read it on every Rx bus.
            SchemaTransformerHelper.DeleteNodes(doc, "//SerialRxVars/MckDirection");
        }

        private static void ConvertFrom194To195(XmlDocument doc)
        {
            // Version 195 removes EnableOutputs from the serial RX and TX vars
            SchemaTransformerHelper.DeleteNodes(doc, "//SerialRxVars/EnableOutputs");
            SchemaTransformerHelper.DeleteNodes(doc, "//SerialTxVars/EnableOutputs");
        }

        private static void CovertFrom195To196(XmlDocument doc)
        {
            // Version 196 Removes the signal settling from the crosstalk channel sweep
            SchemaTransformerHelper.DeleteNodes(doc, "//CrosstalkChannelSweep/Settling[@Name='SettlingSignal']");
        }

        private static void ConvertFrom196To197(XmlDocument doc)
        {
            // Puts EnableOutputs back right after each SingleDataLine with the value false; the
            // values that ConvertFrom194To195 deleted are not restored.
            foreach (XmlNode serialRxVarsSingleDataLine in doc.SelectNodes("//SerialRxVars/SingleDataLine"))
            {
                var newElt = SchemaTransformerHelper.MakeSimpleElement(doc, "EnableOutputs", "false");
                serialRxVarsSingleDataLine.ParentNode.InsertAfter(newElt, serialRxVarsSingleDataLine);
            }

            foreach (XmlNode serialTxVarsSingleDataLine in doc.SelectNodes("//SerialTxVars/SingleDataLine"))
            {
                var newElt = SchemaTransformerHelper.MakeSimpleElement(doc, "EnableOutputs", "false");
                serialTxVarsSingleDataLine.ParentNode.InsertAfter(newElt, serialTxVarsSingleDataLine);
            }
        }

        private static void ConvertFrom197To198(XmlDocument doc)
        {
            // Version 198 replaces StepSizeLog and StepSizeLin with SweepIncrement
            foreach (var sweep in new string[] { "SweepParams", "LevelSweepParams" })
            {
                // The old step sizes are dropped without conversion, and SweepIncrement is set to
                // NaN for both SweepParams and LevelSweepParams.
                SchemaTransformerHelper.DeleteNodes(doc, "//" + sweep + "/StepSizeLin");
                SchemaTransformerHelper.DeleteNodes(doc, "//" + sweep + "/StepSizeLog");

                foreach (XmlNode paramsNode in doc.SelectNodes("//" + sweep))
                {
                    var newElement = SchemaTransformerHelper.MakeSimpleElement(doc, "SweepIncrement", "NaN");
                    // SweepIncrement goes just before SourceValues; without SourceValues the null
                    // reference makes InsertBefore append it at the end.
                    paramsNode.InsertBefore(newElement, paramsNode.SelectSingleNode("SourceValues"));
                }
            }
        }

        private static void ConvertFrom198To199(XmlDocument doc)
        {
            // Added BitDepth state variables for serial RX and TX buses, which allow
            // setting the error checking bit depth independently of the destination meter
            // bit depth. Previously, TX bus error checking always ignored bits past the
            // WordWidth, and RX bus error checking was constrained to "To Meter" setting.

            foreach (XmlElement rxNode in doc.SelectNodes("//SerialRxVars"))
            {
                // The Rx BitDepth is copied from the sibling DigitalInputBitDepth1 under the same
                // parent, the element ConvertFrom168To169 created. A parent without it passes null
                // to CopyElement.
                var sourceBitDepthNode = rxNode.ParentNode.SelectSingleNode("./DigitalInputBitDepth1");
                var newBitDepthNode = SchemaTransformerHelper.CopyElement(sourceBitDepthNode, doc, "BitDepth");
                // BitDepth sits right after WordWidth. If WordWidth is missing, InsertAfter with a
                // null reference puts BitDepth first.
                rxNode.InsertAfter(newBitDepthNode, rxNode.SelectSingleNode("./WordWidth"));
            }

            foreach (XmlElement txNode in doc.SelectNodes("//SerialTxVars"))
            {
                // The Tx BitDepth copies DigitalOutputBitDepth from the same parent and, as on Rx,
                // lands right after WordWidth. A parent without it passes null to CopyElement.
                var sourceBitDepthNode = txNode.ParentNode.SelectSingleNode("./DigitalOutputBitDepth");
                var newBitDepthNode = SchemaTransformerHelper.CopyElement(sourceBitDepthNode, doc, "BitDepth");
                txNode.InsertAfter(newBitDepthNode, txNode.SelectSingleNode("./WordWidth"));
            }
        }
    }
}
