/*
 * Upgrades a project's XML document through the "Int6" sub-schema. TransformVersion maps the minor
 * version in the ProjectFileState to one edit on its shared XmlDocument, and each edit finds
 * elements by XPath and changes them in place with DOM calls and SchemaTransformerHelper. The
 * steps move signal-path input settings into a SignalPathInputConnectorSettings element and add
 * input-selector and channel elements with "0" defaults. They also rename distortion result types
 * and split them into ANSI and IEC variants, and restructure impedance test settings. Some steps
 * build on earlier ones: minor 29 selects the DifferenceFrequencyDistortionXyResult elements that
 * minor 28 creates by renaming. GetMinProjectFileVersion maps sub-schema versions onto three
 * project file versions.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;

namespace DalleVex.FenmeVio.UserModel.Schema
{
    internal class SchemaTransformer_Int6 : SubSchemaTransformerBase
    {
        /// <summary>
        /// This is both the upper bound of main schema versions needing this conversion and the
        /// minimum project file version for sub-schema versions 20 and above.
        /// </summary>
        private const int ProjectFileIntegrationVersion = 5021;
        public override int MinVer { get { return 0; } }
        public override int MaxVer { get { return 32; } }

        public override void TransformVersion(ProjectFileState projectFileState, IList<int> alreadyConverted, OmManager.ProjectConversionLogMessageHandler transformWarningDel)
        {
            // Minors without a case, such as 4, 16 or 23, fall through and leave the document
            // unchanged.
            switch (projectFileState.Version.Minor)
            {
                case 0: MoveInputConnectorSettings(projectFileState.XmlDoc); break;
                case 1: MoveInputEqSettings(projectFileState.XmlDoc); break;
                case 2: MoveAnalogInputChannelCount(projectFileState.XmlDoc); break;
                case 3: AddTriggerInputSelector(projectFileState.XmlDoc); break;
                case 7: AddRefInputSelectionToPrompts(projectFileState.XmlDoc); break;
                case 8: AddRegulationInputSelector(projectFileState.XmlDoc); break;
                case 9: AddBenchModeSweepInputSelector(projectFileState.XmlDoc); break;
                case 10: AddInputSelectorToImportEqCurveSteps(projectFileState.XmlDoc); break;
                case 11: AddInputSelectorToChirpPilotTone(projectFileState.XmlDoc); break;
                case 12: AddPhaseRefChannelToBenchMode(projectFileState.XmlDoc); break;
                case 13: AddPhaseRefChannelToMeasurementRecorder(projectFileState.XmlDoc); break;
                case 14: AddInputSelectorsToTransferFunction(projectFileState.XmlDoc); break;
                case 15: AddTransferFunctionGeneratorChannelReference(projectFileState.XmlDoc); break;
                case 19: AddIsoSpacingToSweepParams(projectFileState.XmlDoc); break;
                case 20: AddMicPowerSupplyIdsToSignalPathSetup(projectFileState.XmlDoc); break;
                case 21: RemoveMicPowerSupplySettings(projectFileState.XmlDoc); break;
                case 22: AddTedsInterfaceSetting(projectFileState.XmlDoc); break;
                case 25: RemoveVoltageSenseAnalogInputRangeVariables(projectFileState.XmlDoc); break;
                case 26: RenameImdResults(projectFileState.XmlDoc); break;
                case 27: AddAsioLoopbackEffects(projectFileState.XmlDoc); break;
                case 28: RenameDifferenceFrequencyDistortionResult(projectFileState.XmlDoc); break;
                case 29: SplitDifferenceFrequencyResultTypes(projectFileState.XmlDoc); break;
                case 30: RefactorImpedanceMeasurements(projectFileState.XmlDoc); break;
                case 31: ChangeMicInputDcCouplingSettings(projectFileState.XmlDoc); break;
            }
        }

        private void ChangeMicInputDcCouplingSettings(XmlDocument xmlDoc)
        {
            foreach (XmlElement micNode in xmlDoc.SelectNodes("//MicInputSettings"))
            {
                for (int i = 1; i <= 2; i++)
                {
                    var inputCoupling = micNode.SelectSingleNode($"InputCoupling_{i}") as XmlElement;
                    // The coupling text becomes a boolean where "DC" gives true and any other text
                    // gives false, so InputCoupling_1 "DC" and InputCoupling_2 "AC" become
                    // DcCoupled_1 true and DcCoupled_2 false.
                    micNode.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, $"DcCoupled_{i}", (inputCoupling.InnerText == "DC" ? true : false).ToXmlString()), inputCoupling);
                    // The new element is inserted right after the old one before the old one is
                    // removed, so DcCoupled_i keeps the old element's position among its siblings.
                    micNode.RemoveChild(inputCoupling);
                }
            }
        }

        private void RefactorImpedanceMeasurements(XmlDocument xmlDoc)
        {
            // Each loudspeaker test settings node is expected to carry SpeakerVoltageChannel and
            // TestConfiguration children.
            foreach (XmlElement loudspeakerTestSettingsNode in xmlDoc.SelectNodes("//LoudspeakerTestSettings"))
            {
                // extracting important nodes
                var speakerVoltageChNode = loudspeakerTestSettingsNode.SelectSingleNode("SpeakerVoltageChannel") as XmlElement;
                // int.Parse needs the channel text to be a whole number; the parsed value becomes
                // the driver channel below.
                int speakerVoltageCh = int.Parse(speakerVoltageChNode.InnerText);
                int senseCh;
                var loadspeakerTestConfigNode = loudspeakerTestSettingsNode.SelectSingleNode("TestConfiguration") as XmlElement;
                // Maps old test configurations to new names and derives the sense channel: with
                // SpeakerVoltageChannel 3, "External2Ch" gives sense channel 4 and "External1Ch"
                // gives 3. Any other value aborts the conversion with an ArgumentException.
                switch (loadspeakerTestConfigNode.InnerText)
                {
                    case "External2Ch":
                        loadspeakerTestConfigNode.InnerText = "VdrvrAndVsense";
                        senseCh = speakerVoltageCh + 1;
                        break;
                    case "External1Ch":
                        loadspeakerTestConfigNode.InnerText = "VsenseOnly";
                        senseCh = speakerVoltageCh;
                        break;
                    default:
                        throw new ArgumentException("Unexpected test configuration " + loadspeakerTestConfigNode.InnerText);
                }
                // create ch setting entity
                var impedanceChannelSettingsNode = SchemaTransformerHelper.MakeNamedElement(xmlDoc, "ImpedanceChannelSettings", "ImpedanceChannelSettings");
                // AppendChild on a node that already has a parent moves it, so the existing
                // TestConfiguration element, with its new text, leaves the settings node and
                // becomes the first child of ImpedanceChannelSettings.
                impedanceChannelSettingsNode.AppendChild(loadspeakerTestConfigNode);
                impedanceChannelSettingsNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "VdrvrChannel", speakerVoltageCh.ToString()));
                impedanceChannelSettingsNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "VsenseChannel", senseCh.ToString()));
                // InsertBefore with a null reference appends at the end, so when there is no
                // ResultsCollection the new element goes last.
                loudspeakerTestSettingsNode.InsertBefore(impedanceChannelSettingsNode, loudspeakerTestSettingsNode.SelectSingleNode("ResultsCollection"));
                // The old SpeakerVoltageChannel is dropped because its value now lives in
                // VdrvrChannel.
                loudspeakerTestSettingsNode.RemoveChild(speakerVoltageChNode);
            }

            // Applies the same restructuring to Thiele-Small settings, which also accept the
            // "Internal" configuration.
            foreach (XmlElement thieleSmallNode in xmlDoc.SelectNodes("//ImpedanceThieleSmallSettings"))
            {
                // extracting important nodes
                var speakerVoltageChNode = thieleSmallNode.SelectSingleNode("SpeakerVoltageChannel") as XmlElement;
                int speakerVoltageCh = int.Parse(speakerVoltageChNode.InnerText);
                int senseCh;
                var thieleSmallTestConfigNode = thieleSmallNode.SelectSingleNode("TestConfiguration") as XmlElement;
                switch (thieleSmallTestConfigNode.InnerText)
                {
                    case "Internal":
                        thieleSmallTestConfigNode.InnerText = "VdrvrOnly";
                        // The internal configuration has no sense channel, so VsenseChannel is
                        // written as 0.
                        senseCh = 0;
                        break;
                    case "External2Ch":
                        thieleSmallTestConfigNode.InnerText = "VdrvrAndVsense";
                        senseCh = speakerVoltageCh + 1;
                        break;
                    case "External1Ch":
                        thieleSmallTestConfigNode.InnerText = "VsenseOnly";
                        senseCh = speakerVoltageCh;
                        break;
                    default:
                        throw new ArgumentException("Unexpected test configuration " + thieleSmallTestConfigNode.InnerText);
                }
                // create ch setting entity
                var impedanceChannelSettingsNode = SchemaTransformerHelper.MakeNamedElement(xmlDoc, "ImpedanceChannelSettings", "ImpedanceChannelSettings");
                impedanceChannelSettingsNode.AppendChild(thieleSmallTestConfigNode);
                impedanceChannelSettingsNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "VdrvrChannel", speakerVoltageCh.ToString()));
                impedanceChannelSettingsNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "VsenseChannel", senseCh.ToString()));
                thieleSmallNode.InsertBefore(impedanceChannelSettingsNode, thieleSmallNode.SelectSingleNode("ResultsCollection"));
                thieleSmallNode.RemoveChild(speakerVoltageChNode);
            }
        }

        private void SplitDifferenceFrequencyResultTypes(XmlDocument xmlDoc)
        {
            // Selects difference-frequency results directly under a ResultsListElements element
            // and gives each one its own ANSI or IEC name.
            foreach (XmlElement dfdXyResultNode in xmlDoc.SelectNodes("//ResultsListElements/DifferenceFrequencyDistortionXyResult"))
            {
                // Rename actual results to make them specific for "ANSI" or "IEC" type
                string newTargetResultName = dfdXyResultNode.SelectSingleNode("ancestor::AnsiS322ImdFrequencySweepSettings") != null ? "DifferenceFrequencyDistortionAnsi" : "DifferenceFrequencyDistortionIec";
                // A result inside an AnsiS322ImdFrequencySweepSettings ancestor becomes the ANSI
                // variant; every other one becomes the IEC variant.
                dfdXyResultNode.SetAttribute("Name", newTargetResultName);
                dfdXyResultNode.SelectSingleNode("ResultType/ResultType/InternalName").InnerText = newTargetResultName;
                dfdXyResultNode.SelectSingleNode("ResultType/ResultType/DisplayString").InnerText = "Difference Frequency Distortion";
                // Only the ANSI variant gets the SmpteModAxisFrequency1 x-axis; IEC results keep
                // their existing XAxis text.
                if (newTargetResultName.EndsWith("Ansi")) { dfdXyResultNode.SelectSingleNode("ResultType/ResultType/XAxis").InnerText = "SmpteModAxisFrequency1"; }
                dfdXyResultNode.SelectSingleNode("ResultType/ResultType/DataAxis").InnerText = "DifferenceFrequencyDistortion";

                // also update the result-type node (in result section)
                foreach (object oResultTypeListNode in dfdXyResultNode.ParentNode.ParentNode.SelectNodes("ResultTypeList"))
                {
                    // The grandparent is the element holding ResultsListElements, and its
                    // ResultTypeList children carry a second copy of the result type that has to
                    // be renamed to match.
                    var resultTypeListNode = (XmlElement)oResultTypeListNode;
                    foreach (XmlElement resultTypeNode in resultTypeListNode.SelectNodes("ResultType"))
                    {
                        // Only entries still named "DifferenceFrequencyDistortion" are rewritten,
                        // so each entry is renamed at most once even when several results share
                        // the list.
                        if (resultTypeNode.SelectSingleNode("InternalName").InnerText == "DifferenceFrequencyDistortion")
                        {
                            resultTypeNode.SelectSingleNode("InternalName").InnerText = newTargetResultName;
                            resultTypeNode.SelectSingleNode("DisplayString").InnerText = "Difference Frequency Distortion";
                            if (newTargetResultName.EndsWith("Ansi")) { resultTypeNode.SelectSingleNode("XAxis").InnerText = "SmpteModAxisFrequency1"; }
                            resultTypeNode.SelectSingleNode("DataAxis").InnerText = "DifferenceFrequencyDistortion";
                        }
                    }
                }
            }
        }

        private void RenameDifferenceFrequencyDistortionResult(XmlDocument xmlDoc)
        {
            foreach (object resultNode in xmlDoc.SelectNodes("//DistortionProductXyResult"))
            {
                // This rename produces the element name that the minor-29 step selects on.
                SchemaTransformerHelper.RenameNode((XmlElement)resultNode, "DifferenceFrequencyDistortionXyResult", true);
            }
        }

        private void AddAsioLoopbackEffects(XmlDocument xmlDoc)
        {
            foreach (XmlElement node in xmlDoc.SelectNodes("//AsioSettings"))
            {
                // These are appended at the end of every AsioSettings with no presence check: no
                // loopback effect, and a 0 dB gain shown in dB.
                node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "LoopbackEffect", "None"));
                node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "TanGainDisplayUnit", "dB"));
                node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "TanGainDb", "0"));
            }
        }

        private void RenameImdResults(XmlDocument xmlDoc)
        {
            // Selects only result configs whose Name attribute is exactly
            // TotalFrequencyDistortion; the ANSI/IEC choice and the matching ResultTypeList update
            // follow the same pattern as the difference-frequency split.
            foreach (XmlElement node in xmlDoc.SelectNodes("//ResultsListElements/DataResultConfig[@Name='TotalFrequencyDistortion']"))
            {
                string newResultName = node.SelectSingleNode("ancestor::AnsiS322ImdFrequencySweepSettings") != null ? "TotalDifferenceFrequencyDistortionAnsi" : "TotalDifferenceFrequencyDistortionIec";
                node.SetAttribute("Name", newResultName);
                node.SelectSingleNode("ResultType/ResultType/InternalName").InnerText = newResultName;
                node.SelectSingleNode("ResultType/ResultType/DisplayString").InnerText = "Total Difference Frequency Distortion";
                if (newResultName.EndsWith("Ansi")) { node.SelectSingleNode("ResultType/ResultType/XAxis").InnerText = "SmpteModAxisFrequency1"; }
                node.SelectSingleNode("ResultType/ResultType/DataAxis").InnerText = "TotalDifferenceFrequencyDistortion";

                // also update the result-type node (in result section)
                foreach (object oResultTypeListNode in node.ParentNode.ParentNode.SelectNodes("ResultTypeList"))
                {
                    var resultTypeListNode = (XmlElement)oResultTypeListNode;
                    foreach (XmlElement resultTypeNode in resultTypeListNode.SelectNodes("ResultType"))
                    {
                        if (resultTypeNode.SelectSingleNode("InternalName").InnerText == "TotalFrequencyDistortion")
                        {
                            resultTypeNode.SelectSingleNode("InternalName").InnerText = newResultName;
                            resultTypeNode.SelectSingleNode("DisplayString").InnerText = "Total Difference Frequency Distortion";
                            if (newResultName.EndsWith("Ansi")) { resultTypeNode.SelectSingleNode("XAxis").InnerText = "SmpteModAxisFrequency1"; }
                            resultTypeNode.SelectSingleNode("DataAxis").InnerText = "TotalDifferenceFrequencyDistortion";
                        }
                    }
                }
            }
            // settling in node is a child of DataResultConfig -> no need for changes in result settings
            foreach (object node in xmlDoc.SelectNodes("//Settling[@Name='SettlingTotalFrequencyDistortion']"))
            {
                ((XmlElement)node).SetAttribute("Name", "SettlingTotalDifferenceFrequencyDistortion");
            }
        }

        private void RemoveVoltageSenseAnalogInputRangeVariables(XmlDocument xmlDoc)
        {
            // Deletes only these three children wherever an AnalogInputRanges exists, leaving that
            // element and its other children in place.
            var voltageSenseContext = new[] { "//AnalogInputRanges/VoltageSenseDisplayUnit", "//AnalogInputRanges/AutoRangeVoltageSense", "//AnalogInputRanges/VoltageSenseRange" };
            SchemaTransformerHelper.DeleteNodes(xmlDoc, voltageSenseContext);
        }

        private void AddTedsInterfaceSetting(XmlDocument xmlDoc)
        {
            // Each SignalPathSetup gets TedsInterface "Auto" as its last child.
            foreach (object node in xmlDoc.SelectNodes("//SignalPathSetup"))
            {
                ((XmlElement)node).AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "TedsInterface", "Auto"));
            }
            foreach (XmlElement node in xmlDoc.SelectNodes("//TedsSettings"))
            {
                XmlNode channelNode = node.SelectSingleNode("Channel");
                // TedsInterface is placed before Channel; if Channel were missing, InsertBefore
                // with a null reference would append it at the end.
                node.InsertBefore(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "TedsInterface", "Auto"), channelNode);
                // The returned node is kept because it, not the original Channel node, is the
                // anchor for the TedsMicChannel insert that follows.
                channelNode = SchemaTransformerHelper.RenameNode(channelNode, "TedsSourceChannel", false);
                // The resulting order is TedsInterface, TedsSourceChannel, then TedsMicChannel
                // with mic channel 1.
                node.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "TedsMicChannel", "1"), channelNode);

            }
            // Both calibration step kinds get the same two defaults appended at the end.
            foreach (object tedsCalibrateStepNodeName in new[] { "CalibrateFromTedsStep", "CalibrateFromTedsAcousticStep" })
            {
                foreach (XmlElement node in xmlDoc.SelectNodes("//" + tedsCalibrateStepNodeName))
                {
                    node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "TedsInterface", "Auto"));
                    node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "TedsMicChannel", "1"));
                }
            }
        }

        private void RemoveMicPowerSupplySettings(XmlDocument xmlDoc)
        {
            // Deletes every MicPowerSupplySettings element at any depth in the document.
            SchemaTransformerHelper.DeleteNodes(xmlDoc, new[] { "//MicPowerSupplySettings" });
        }

        private void AddMicPowerSupplyIdsToSignalPathSetup(XmlDocument xmlDoc)
        {
            foreach (object ampNode in xmlDoc.SelectNodes("//AmplifierSettings"))
            {
                // One MicPowerSupplySettings is built per AmplifierSettings and placed directly
                // after it under the same parent, holding an Assignments element made from an
                // empty byte array.
                var micPowerSupplySettingsNode = SchemaTransformerHelper.MakeNamedElement(xmlDoc, "MicPowerSupplySettings", "MicPowerSupplySettings");
                micPowerSupplySettingsNode.AppendChild(SchemaTransformerHelper.MakeByteArray(xmlDoc, "Assignments", new byte[0]));
                ((XmlElement)ampNode).ParentNode.InsertAfter(micPowerSupplySettingsNode, (XmlElement)ampNode);
            }
        }

        private void AddIsoSpacingToSweepParams(XmlDocument xmlDoc)
        {
            // The same IsoRSpacing default goes into each of these seven sweep parameter element
            // kinds.
            var sweepTypes = new[] { "LevelSweepParams", "SweepParams", "DcLevelSweepParams", "BenchModeSweepParams", "JitterFreqSweepParams", "JitterSweepParams", "ChirpSweepParams" };
            foreach (string sweepTypeName in sweepTypes)
            {
                foreach (XmlElement node in xmlDoc.SelectNodes("//" + sweepTypeName))
                {
                    if (node.SelectSingleNode("IsoRSpacing") != null) return;
                    // Placed right after SourceValues with the default "R10"; XmlNode.InsertAfter
                    // with a null reference inserts at the start of the children, so a node
                    // without SourceValues gets it first.
                    node.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "IsoRSpacing", "R10"), node.SelectSingleNode("SourceValues"));
                }
            }
        }

        private void AddTransferFunctionGeneratorChannelReference(XmlDocument xmlDoc)
        {
            foreach (XmlElement node in xmlDoc.SelectNodes("//TransferFnSettings"))
            {
                if (node.SelectSingleNode("ReferenceGeneratorChannel") != null) return;
                // The default reference generator channel 0 follows ReferenceType.
                node.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "ReferenceGeneratorChannel", "0"), node.SelectSingleNode("ReferenceType"));
            }
            foreach (object node in xmlDoc.SelectNodes("//TransferFnGenerator/ArbWfmSettings/WaveChannelMappings")) // this is in here in order to avoid a generator channel flip with the old default value "Right"
            {
                // Every child of each WaveChannelMappings is overwritten with "Ch1", whatever its
                // previous value.
                foreach (XmlElement wfmChMapping in ((XmlElement)node).ChildNodes) wfmChMapping.InnerText = "Ch1";
            }
        }

        private void AddInputSelectorsToTransferFunction(XmlDocument xmlDoc)
        {
            foreach (XmlElement node in xmlDoc.SelectNodes("//TransferFnSettings"))
            {
                if (node.SelectSingleNode("ReferenceInputIndex") != null) return;
                // Each index defaults to "0" and sits right after the channel element it pairs
                // with: reference input, match, and time-align.
                node.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "ReferenceInputIndex", "0"), node.SelectSingleNode("ReferenceInputChannel"));
                node.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "MatchInputIndex", "0"), node.SelectSingleNode("MatchChannel"));
                node.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "TimeAlignInputIndex", "0"), node.SelectSingleNode("TimeAlignChannel"));
            }
        }

        private void AddPhaseRefChannelToMeasurementRecorder(XmlDocument xmlDoc)
        {
            foreach (XmlElement node in xmlDoc.SelectNodes("//MeasurementRecorderSettings/PhaseRefChannel"))
            {
                // PhaseRefChannel2 is added only when missing, directly after PhaseRefChannel,
                // with a default of 0.
                if (node.ParentNode.SelectSingleNode("PhaseRefChannel2") == null) node.ParentNode.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "PhaseRefChannel2", "0"), (XmlElement)node);
            }
        }

        private void AddPhaseRefChannelToBenchMode(XmlDocument xmlDoc)
        {
            foreach (XmlElement node in xmlDoc.SelectNodes("//BenchMode/PhaseRefChannel"))
            {
                // Applies the same step as for the measurement recorder, here under BenchMode.
                if (node.ParentNode.SelectSingleNode("PhaseRefChannel2") == null) node.ParentNode.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "PhaseRefChannel2", "0"), (XmlElement)node);
            }
        }

        private void AddInputSelectorToChirpPilotTone(XmlDocument xmlDoc)
        {
            foreach (XmlElement node in xmlDoc.SelectNodes("//PilotDetection"))
            {
                // This presence check, like those in the following steps, lets a node that already
                // has the element pass through unchanged.
                if (node.SelectSingleNode("TriggerInput") == null) node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "TriggerInput", "0"));
            }
        }

        private void AddInputSelectorToImportEqCurveSteps(XmlDocument xmlDoc)
        {
            foreach (XmlElement node in xmlDoc.SelectNodes("//ImportInputEqStep"))
            {
                if (node.SelectSingleNode("InputIndex") == null) node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "InputIndex", "0"));
            }
        }

        private void AddBenchModeSweepInputSelector(XmlDocument xmlDoc)
        {
            foreach (XmlElement node in xmlDoc.SelectNodes("//SteppedSweepSettings"))
            {
                // The external-mode input index is placed directly after RegulationSettings.
                if (node.SelectSingleNode("ExternalModeInputIndex") == null) node.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "ExternalModeInputIndex", "0"), node.SelectSingleNode("RegulationSettings"));
            }
        }

        private void AddRefInputSelectionToPrompts(XmlDocument xmlDoc)
        {
            foreach (XmlElement node in xmlDoc.SelectNodes("//PromptStep"))
            {
                // Both prompt step kinds get RefInput "0" appended when it is missing.
                if (node.SelectSingleNode("RefInput") == null) node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "RefInput", "0"));
            }
            foreach (XmlElement node in xmlDoc.SelectNodes("//PromptStepThieleSmall"))
            {
                if (node.SelectSingleNode("RefInput") == null) node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "RefInput", "0"));
            }
        }

        private void AddRegulationInputSelector(XmlDocument xmlDoc)
        {
            foreach (XmlElement node in xmlDoc.SelectNodes("//RegulationSettings"))
            {
                if (node.SelectSingleNode("RegulationInput") == null) node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "RegulationInput", "0"));
            }
        }

        private void AddTriggerInputSelector(XmlDocument xmlDoc)
        {
            // Both acquisition and analyzer settings get TriggerInput "0" directly after
            // TriggerChannel when it is missing.
            foreach (object oNodeName in new[] { "TriggeredAcquisitionSettings", "SignalAnalyzerSettings" })
            {
                string nodeName = (string)oNodeName;
                foreach (XmlElement node in xmlDoc.SelectNodes("//" + nodeName))
                {
                    if (node.SelectSingleNode("TriggerInput") == null) node.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "TriggerInput", "0"), node.SelectSingleNode("TriggerChannel"));
                }
            }
        }

        private void MoveAnalogInputChannelCount(XmlDocument xmlDoc)
        {
            // The whole step is skipped when no NumAnalogInputChannels is nested under
            // SignalPathInputConnectorSettings.
            if (xmlDoc.SelectNodes("//SignalPathInputConnectorSettings/NumAnalogInputChannels").Count > 0)
            {
                // Adding the node at new target parent node
                foreach (XmlElement node in xmlDoc.SelectNodes("//SignalPathSetup"))
                {
                    XmlNode targetNode = node.SelectSingleNode("SignalPathInputConnectorSettings").SelectSingleNode("NumAnalogInputChannels");
                    // InsertAfter moves the existing element out of
                    // SignalPathInputConnectorSettings to just after NumAnalogOutputChannels, so
                    // the count keeps its value.
                    node.InsertAfter(targetNode, node.SelectSingleNode("NumAnalogOutputChannels"));
                }
                // Removes any NumAnalogInputChannels still left under connector settings after the
                // move.
                SchemaTransformerHelper.DeleteNodes(xmlDoc, new[] { "//SignalPathInputConnectorSettings/NumAnalogInputChannels" });
            }
        }

        private void MoveInputEqSettings(XmlDocument xmlDoc)
        {
            foreach (XmlElement node in xmlDoc.SelectNodes("//SignalPathSetup"))
            {
                XmlNode inputEqArrayNode = node.SelectSingleNode("InputEqArray");
                if (inputEqArrayNode == null) return;
                // AppendChild moves InputEqArray from the setup into its connector settings, where
                // it becomes the last child.
                node.SelectSingleNode("SignalPathInputConnectorSettings").AppendChild(inputEqArrayNode);
            }
        }

        private void MoveInputConnectorSettings(XmlDocument xmlDoc)
        {
            // This addresses the change of moving input settings to their own node
            string[] inputSettingNodeList = new string[] { "InputConnector", "NumAnalogInputChannels", "PathChannelNames", "GenMon", "AcousticInputs", "HpFilterMode",
                                                           "HpFilterFreq", "LpFilterModeAnalog", "LpFilterFreqAnalog", "LpFilterBandwidth", "LpFilterModeDigital",
                                                           "LpFilterFreqDigital", "SignalPathWeighting", "MeasureJitter", "SingleInputChannel" };
            // The listed names are moved in list order, so inside the new connector element
            // InputConnector comes before NumAnalogInputChannels and so on, whatever their
            // original order was.
            foreach (XmlElement node in xmlDoc.SelectNodes("//SignalPathSetup"))
            {
                // Created lazily on the first listed child found, so a setup with none of them
                // gets no connector settings element.
                XmlElement inputConnectorNode = null;
                foreach (string nodeName in inputSettingNodeList)
                {
                    XmlNode cloneNode = node.SelectSingleNode(nodeName);
                    if (cloneNode == null) continue;
                    if (inputConnectorNode == null)
                    {
                        if (node.SelectSingleNode("SignalPathInputConnectorSettings") != null) return;
                        inputConnectorNode = SchemaTransformerHelper.MakeNamedElement(xmlDoc, "SignalPathInputConnectorSettings", "Input1");
                        // The new connector element sits directly after NumAnalogOutputChannels,
                        // the same anchor the channel-count step later uses when it moves
                        // NumAnalogInputChannels back out.
                        node.InsertAfter(inputConnectorNode, node.SelectSingleNode("NumAnalogOutputChannels"));
                    }
                    // AppendChild moves the found element itself out of SignalPathSetup into the
                    // connector element; the element is not copied.
                    inputConnectorNode.AppendChild(cloneNode);
                }
            }
        }

        public override int GetMinProjectFileVersion(int subSchemaVersion)
        {
            // Splits into three bands: sub-schema versions below 16 give 5019, 16 to 19 give 5020,
            // and 20 and above give 5021, so 17 yields 5020.
            if (subSchemaVersion < 16)
            {
                return 5019;
            }
            else if (subSchemaVersion < 20) { return 5020; }
            else { return ProjectFileIntegrationVersion; }
        }

        public override bool NeedConversion(int mainSchemaVersion)
        {
            // The comparison is inclusive: main schema 5021 still converts, while 5022 does not.
            return mainSchemaVersion <= ProjectFileIntegrationVersion;
        }

        public override string ConfigName { get { return "Int6"; } }
    }
}
