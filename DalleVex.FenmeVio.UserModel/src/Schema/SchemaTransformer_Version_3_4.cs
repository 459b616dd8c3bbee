/*
 * Upgrades a project's XML document one schema step at a time, editing the XmlDocument in place.
 * TransformVersion reads state.Version.Major and runs the single ConvertFromNToM method for that
 * number. The conversion methods add elements with default values, rename elements or attribute
 * values, and move nodes between parents. Several steps also reduce a per-domain collection to the
 * one child that matches the signal path's active domain, using GetActiveOutputDomain or
 * GetActiveInputDomain. Later steps rely on what earlier ones added or moved, such as GenMon,
 * DataVisible, the CEC ping elements and the Thiele-Small parameter lists. PreTransform separately
 * rewrites one unit name wherever it appears as DisplayUnit or YUnit text.
 */
namespace DalleVex.FenmeVio.UserModel.Schema {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using DalleVex.API;
    using DalleVex.FenmeVio.State.Facade;
    using DalleVex.FenmeVio.UserModel.Properties;
    using DalleVex.Core;
    using static DalleVex.FenmeVio.UserModel.Schema.SchemaTransformerHelper;
    using System.Linq;
    using System.Xml;
    using static DalleVex.Core.XmlExtensions;
    using static DalleVex.Core.XmlProtectedDocument;
    /// <summary>
    /// Overrides the version bounds, the per-version dispatch and a pre-pass from
    /// SchemaTransformerBase; every conversion method below takes only the XmlDocument and keeps no
    /// state between calls.
    /// </summary>
    class SchemaTransformer_Version_3_4 : SchemaTransformerBase {
        /// <summary>
        /// Equals the lowest Major value that TransformVersion has a case for.
        /// </summary>
        public override int MinVer { get { return 551; } }

        public override int MaxVer { get { return 3998; } }

        /// <summary>
        /// Applies exactly one conversion step, chosen by state.Version.Major alone, and changes
        /// only state.XmlDoc; this method does not change state.Version, so going from 551 to 591
        /// needs one call per version number.
        /// </summary>
        public override void TransformVersion(ProjectFileState state,
            IList<int> alreadyConverted, OmManager.ProjectConversionLogMessageHandler transformWarningDel) {
            var doc = state.XmlDoc;
            switch (state.Version.Major) {
                case 551:
                    ConvertFrom551To552(doc);
                    break;
                case 553:
                    ConvertFrom553To554(doc);
                    break;
                case 554:
                    ConvertFrom554To555(doc);
                    break;
                case 555:
                    ConvertFrom555To556(doc);
                    break;
                case 556:
                    ConvertFrom556To557(doc);
                    break;
                case 557:
                    ConvertFrom557To558(doc);
                    break;
                case 558:
                    ConvertFrom558To559(doc);
                    break;
                case 559:
                    ConvertFrom559To560(doc);
                    break;
                case 560:
                    ConvertFrom560To561(doc);
                    break;
                case 561:
                    ConvertFrom561To562(doc);
                    break;
                case 563:
                    ConvertFrom563To564(doc);
                    break;
                case 566:
                    ConvertFrom566To567(doc);
                    break;
                case 567:
                    ConvertFrom567To568(doc);
                    break;
                case 568:
                    ConvertFrom568To569(doc);
                    break;
                case 569:
                    ConvertFrom569To570(doc);
                    break;
                case 570:
                    ConvertFrom570To571(doc);
                    break;
                case 571:
                    ConvertFrom571To572(doc);
                    break;
                case 572:
                    ConvertFrom572To573(doc);
                    break;
                case 573:
                    ConvertFrom573To574(doc);
                    break;
                case 574:
                    ConvertFrom574To575(doc);
                    break;
                case 575:
                    ConvertFrom575To576(doc);
                    break;
                case 576:
                    ConvertFrom576To577(doc);
                    break;
                case 577:
                    ConvertFrom577To578(doc);
                    break;
                case 578:
                    ConvertFrom578To579(doc);
                    break;
                case 579:
                    ConvertFrom579To580(doc);
                    break;
                case 580:
                    ConvertFrom580To581(doc);
                    break;
                case 581:
                    ConvertFrom581To582(doc);
                    break;
                case 582:
                    ConvertFrom582To583(doc);
                    break;
                case 583:
                    ConvertFrom583To584(doc);
                    break;
                case 584:
                    ConvertFrom584To585(doc);
                    break;
                case 585:
                    ConvertFrom585To586(doc);
                    break;
                case 586:
                    ConvertFrom586To587(doc);
                    break;
                case 587:
                    ConvertFrom587To588(doc);
                    break;
                case 588:
                    ConvertFrom588To589(doc);
                    break;
                case 589:
                    ConvertFrom589To590(doc);
                    break;
                case 590:
                    ConvertFrom590To591(doc);
                    break;
                // Major values with no case, for example 552, 562, 564, 565 or anything above 590,
                // leave the document untouched.
                default:
                    break;
            }
        }

        /// <summary>
        /// New Thiele-Small parameter names, used through TsParamsNames_New by ConvertFrom589To590.
        /// </summary>
        const string TsParamsNames_New_Erm = "Erm";
        const string TsParamsNames_New_Krm = "Krm";
        const string TsParamsNames_New_Exm = "Exm";
        const string TsParamsNames_New_Kxm = "Kxm";

        /// <summary>
        /// Renames two TestConfiguration values under both LoudspeakerTest and
        /// ImpedanceThieleSmall; any other value is left as it is, and a second run changes nothing
        /// because the new values match no case.
        /// </summary>
        static void ConvertFrom590To591(XmlDocument doc) {
            var nodes = doc.SelectNodes("//LoudspeakerTest/TestConfiguration");
            foreach (XmlElement node in nodes) {
                // ExternalUnknownGain is the value ConvertFrom561To562 writes into
                // ImpedanceThieleSmall/TestConfiguration when the old ResistorType was External,
                // so such files end up with External2Ch.
                switch (node.InnerText) {
                case "ExternalUnknownGain":
                    node.InnerText = "External2Ch";
                    break;
                case "ExternalKnownGain":
                    node.InnerText = "External1Ch";
                    break;
                default:
                    break;
                }
            }

            var nodes2 = doc.SelectNodes("//ImpedanceThieleSmall/TestConfiguration");
            foreach (XmlElement node in nodes2) {
                switch (node.InnerText) {
                case "ExternalUnknownGain":
                    node.InnerText = "External2Ch";
                    break;
                case "ExternalKnownGain":
                    node.InnerText = "External1Ch";
                    break;
                default:
                    break;
                }
            }
        }

        /// <summary>
        /// Parallel to TsParamsNames_New: the name at index i is replaced by the name at the same
        /// index, so "Xr" becomes "Erm" and "Ki" becomes "Kxm". Both arrays must keep the same
        /// length and order.
        /// </summary>
        static readonly string[] TsParamsNames_Old = {"Xr", "Kr", "Xi", "Ki" };
        static readonly string[] TsParamsNames_New = {TsParamsNames_New_Erm, TsParamsNames_New_Krm,
            TsParamsNames_New_Exm, TsParamsNames_New_Kxm };

        /// <summary>
        /// Renames the Name attribute of four ThieleSmallParameter children in every
        /// ThieleSmallParameterList, leaving the elements and their limits where they are.
        /// </summary>
        static void ConvertFrom589To590(XmlDocument doc) {
            var tsParameterLists = doc.SelectNodes("//ThieleSmallParameterList");

            foreach (XmlElement xmlElement in tsParameterLists) {
                for (int ixName = 0; ixName < TsParamsNames_Old.Length; ixName++) {
                    string oldName = TsParamsNames_Old[ixName];
                    string newName = TsParamsNames_New[ixName];

                    // Expects each list to hold a parameter with every old name. If one is absent,
                    // SelectSingleNode returns null and the Attributes access on the next line
                    // throws a NullReferenceException.
                    var parameter = xmlElement.SelectSingleNode($"ThieleSmallParameter[@Name='{oldName}']");

                    var nameAttribute = parameter.Attributes["Name"];

                    // Debug.Assert only runs in debug builds, and the XPath predicate has already
                    // matched on this same value.
                    Debug.Assert(nameAttribute.Value == oldName);

                    nameAttribute.Value = newName;
                }
            }
        }

        /// <summary>
        /// Runs the fill-in pass of ConvertFrom559To560 again, so any ThieleSmallParameter enum
        /// value with no node in a list gets a NaN-limited placeholder in enum order.
        /// </summary>
        static void ConvertFrom588To589(XmlDocument doc) {
            AddMissingTsParameters(doc);
        }

        /// <summary>
        /// Appends ReType and Dcr, with fixed default text, as the last children of every
        /// ImpedanceThieleSmall element.
        /// </summary>
        static void ConvertFrom587To588(XmlDocument doc) {
            var impedanceThieleSmallTest = doc.SelectNodes("//ImpedanceThieleSmall");
            foreach (XmlElement xmlElement in impedanceThieleSmallTest) {
                xmlElement.
                    AppendChild(MakeSimpleElement(doc, "ReType", "Auto"));
                xmlElement.AppendChild(MakeSimpleElement(doc, "Dcr", "4.0"));
            }
        }

        /// <summary>
        /// Turns the Thiele-Small sequence's MeasurementStep and PromptStep children into their
        /// ThieleSmall variants, each with a ThieleSmallFreeAir attribute. The steps are taken from
        /// each SequenceStepListElements list under an ImpedanceThieleSmall.
        /// </summary>
        static void ConvertFrom586To587(XmlDocument doc) {

            //ImpedanceThieleSmall
            var impedanceThieleSmallTestAllSteps = doc.SelectNodes("//ImpedanceThieleSmall/SequenceSteps/SequenceStepListElements").Cast<XmlElement>().ToList();
            foreach (var xmlElement in impedanceThieleSmallTestAllSteps) {
                var measurementSteps = xmlElement.SelectNodes("MeasurementStep").Cast<XmlElement>();
                foreach (var measurementStep in measurementSteps) {
                    // RenameNode's return value is used from here on, and the DisplayName lookup
                    // goes through the renamed element.
                    var thieleSmallStep = (XmlElement)RenameNode(measurementStep, "MeasurementStepThieleSmall", true);
                    var displayName = thieleSmallStep.SelectSingleNode("DisplayName");
                    // The flag is read before the rename a few lines below changes DisplayName, so
                    // the order matters. MeasureFreeAirImpedance gets True, while
                    // MeasureThieleSmallParameters and MeasureAddedMassKnownVolumeImpedance get
                    // False and both become MeasureAddedMassKnownVolume. The last two names come
                    // from ConvertFrom554To555.
                    bool thieleSmallFreeAir = displayName.InnerText == "MeasureFreeAirImpedance";
                    thieleSmallStep.SetAttribute("ThieleSmallFreeAir", BoolToXmlString(thieleSmallFreeAir));

                    if (displayName.InnerText == "MeasureThieleSmallParameters" ||
                        displayName.InnerText == "MeasureAddedMassKnownVolumeImpedance") {
                        displayName.InnerText = "MeasureAddedMassKnownVolume";
                    }
                }

                var promptSteps = xmlElement.SelectNodes("PromptStep").Cast<XmlElement>();
                foreach (var promptElement in promptSteps) {
                    var thieleSmallPromptStep = (XmlElement)RenameNode(promptElement, "PromptStepThieleSmall", false);
                    var name = thieleSmallPromptStep.SelectSingleNode("Name");
                    // The Name is compared with a localized resource string fetched at conversion
                    // time, so a prompt counts as free-air only if its text equals that resource
                    // exactly. Any other prompt gets False.
                    bool thieleSmallFreeAir = name.InnerText == ResourceService.GetString(ResourceString.ImpedanceThieleSmallAsk);
                    thieleSmallPromptStep.SetAttribute("ThieleSmallFreeAir", BoolToXmlString(thieleSmallFreeAir));
                }
            }
        }

        /// <summary>
        /// Gives every element whose name is in the list below a fresh GUID attribute, then adds an
        /// empty-GUID CopyFromGuid to each ReferenceLevels element.
        /// </summary>
        static void ConvertFrom585To586(XmlDocument doc) {

            string[] names = {
                "DelayCalibration",
                "DelayChirpCalibration",
                "Chirp",
                "AcousticResponse",
                "DcMeasurement",
                "ImdMeasurement",
                "DimMeasurement",
                "DistortionMeasurement",
                "SinadMeasurement",
                "FrequencyResponseMeasurement",
                "ImpedanceThieleSmall",
                "LoudspeakerTest",
                "LevelAndDistortionVsAmplSweep",
                "BandpassLevelVsAmplSweep",
                "LevelMeasurement",
                "BandpassLevelMeasurement",
                "NoiseMeasurement",
                "QpeakNoiseMeasurement",
                "FrequencyMeasurement",
                "PassFailMeasurement",
                "ReferenceLevels",
                "ScopeFft",
                "MeasurementRecorder",
                "NoiseRecorder",
                "Multitone",
                "CrosstalkOneChannelDriven",
                "CrosstalkChannelSweep",
                "CrosstalkCustom",
                "SignalPathSetup",
                "SinglePointPhaseMeasurement",
                "SnrMeasurement",
                "DynamicRangeMeasurement",
                "ImdFrequencySweep",
                "CrosstalkFrequencySweepOneChannelUndriven",
                "CrosstalkFrequencySweepCustom",
                "CrosstalkFrequencySweepOneChannelDriven",
                "SteppedFrequencySweep",
                "BandpassFrequencySweep",
                "SteppedImdSweep",
                "SteppedDimSweep",
                "MOLSweep",
                "MaxOutput",
                "MaxOutputBurst",
                "CmrrMeasurement",
                "CmrrIecMeasurement",
                "Psr",
                "PsrSweep",
                "Pesq",
                "PesqAverage",
                "Polqa",
                "PolqaAverage",
                "DigitalErrorRate",
                "MetadataLog",
                "CompareBitstream",
                "VddRamp",
                "ModulatedNoise",
                "DcLevelSweep"
            };

            // "//" matches the name at any depth, so nested elements with these names also get
            // one. SetAttribute overwrites an existing GUID attribute, and Guid.NewGuid differs on
            // every run, so converting the same file twice gives different identifiers.
            foreach (string measurementName in names) {
                var measurements = doc.SelectNodes("//" + measurementName);

                foreach (XmlElement measurement in measurements) {
                    var guid = Guid.NewGuid();
                    var guidString = guid.ToString();
                    measurement.SetAttribute("GUID", guidString);
                }
            }

            // Holds the string form of Guid.Empty, used as the CopyFromGuid value for every
            // ReferenceLevels element.
            string emptyString = Guid.Empty.ToString();
            var rlNodes = doc.SelectNodes("//ReferenceLevels");

            foreach (XmlNode rlNode in rlNodes) {
                var copyFromGuid = MakeSimpleElement(doc, "CopyFromGuid", emptyString);
                ((XmlElement)rlNode).AppendChild(copyFromGuid);
            }
        }

        /// <summary>
        /// Removes every PageWidthView element in the document, including the ones
        /// ConvertFrom560To561 appended to ThieleSmallResult.
        /// </summary>
        static void ConvertFrom584To585(XmlDocument doc) {
            DeleteNodes(doc, new[] { "//PageWidthView" });
        }

        /// <summary>
        /// Records the input domain on each RegulationTargetSettings element, which
        /// ConvertFrom571To572 lifted out of its collection and ConvertFrom575To576 created under
        /// AnalogOutput. GetActiveInputDomain needs a SignalPathSetup reachable through an ancestor
        /// SignalPath, and it throws for a connector it does not map.
        /// </summary>
        static void ConvertFrom583To584(XmlDocument doc) {
            var rtsNodes = doc.SelectNodes("//RegulationTargetSettings");

            foreach (XmlElement rtsNode in rtsNodes) {
                string domain = GetActiveInputDomain(rtsNode);
                rtsNode.AppendChild(MakeSimpleElement(doc, "InputDomain", domain));
            }
        }

        /// <summary>
        /// Renames every AmplifierType element in the document to TestConfiguration; its contents
        /// are handled by RenameNode.
        /// </summary>
        static void ConvertFrom582To583(XmlDocument doc) {
            var nodes = doc.SelectNodes("//AmplifierType");
            foreach (XmlElement node in nodes) {
                RenameNode(node, "TestConfiguration", false);
            }
        }

        /// <summary>
        /// Appends an empty Notes child to each ImportResultDataStep.
        /// </summary>
        void ConvertFrom581To582(XmlDocument doc) {
            var nodes = doc.SelectNodes("//ImportResultDataStep");
            foreach (XmlElement node in nodes) {
                var notesElement = MakeSimpleElement(doc, "Notes", string.Empty);
                node.AppendChild(notesElement);
            }
        }

        /// <summary>
        /// Removes the OutputEqNumPoles elements that ConvertFrom556To557 appended to every
        /// SignalPathSetup.
        /// </summary>
        static void ConvertFrom580To581(XmlDocument doc) {
            DeleteNodes(doc, new[] { "//OutputEqNumPoles" });
        }

        /// <summary>
        /// Appends an OutputDomain element to each element type in this list, with the value
        /// GetActiveOutputDomain derives from the output connector. For example, OutputConnector
        /// HdmiArc gives "Digital" and Telecoil gives "Current".
        /// </summary>
        static void ConvertFrom579To580(XmlDocument doc) {
            var amplElementList = new[] {
                    "Ampl",
                    "AmplEq",
                    "GenEQSettings",
                    "LevelSweepParams",
                    "Linearity",
                    "RegulationGenSettings",
                    "ConstantValuesArray",
                    "DcLevelSweepParams"};

            foreach (var elName in amplElementList) {
                var nodes = doc.SelectNodes($"//{elName}");

                foreach (XmlElement node in nodes) {
                    var activeOutputDomainElement = MakeSimpleElement(doc, "OutputDomain", GetActiveOutputDomain(node));
                    node.AppendChild(activeOutputDomainElement);
                }
            }
        }

        /// <summary>
        /// Appends VerifyDdc, set to false through the XmlExtensions ToXmlString formatting, to
        /// each SignalPathSetup.
        /// </summary>
        void ConvertFrom578To579(XmlDocument doc) {
            var nodes = doc.SelectNodes("//SignalPathSetup");
            foreach (XmlElement node in nodes) {
                var verifyDdc = MakeSimpleElement(doc, "VerifyDdc", false.ToXmlString());
                node.AppendChild(verifyDdc);
            }
        }

        /// <summary>
        /// Adds a LogicalAddr element to each HDMI input and output. PrependChild makes it the
        /// first child rather than the last, with DeviceTypeTv for inputs and DeviceTypeAudio for
        /// outputs.
        /// </summary>
        static void ConvertFrom577To578(XmlDocument doc) {
            var nodeList = doc.SelectNodes("//HdmiInput");
            foreach (XmlElement node in nodeList) {
                var logicalAddrElement = MakeSimpleElement(doc, "LogicalAddr", "DeviceTypeTv");
                node.PrependChild(logicalAddrElement);
            }

            nodeList = doc.SelectNodes("//HdmiOutput");
            foreach (XmlElement node in nodeList) {
                var logicalAddrElement = MakeSimpleElement(doc, "LogicalAddr", "DeviceTypeAudio");
                node.PrependChild(logicalAddrElement);
            }
        }

        /// <summary>
        /// Appends a serial receive frame-clock switch, set to false, and a frame-clock frequency
        /// of "48000" to each Fenmevio element.
        /// </summary>
        static void ConvertFrom576To577(XmlDocument doc) {
            var apxs = doc.SelectNodes("//Fenmevio");
            foreach (XmlElement telvirix in apxs) {
                var rxFrameClockElement = MakeSimpleElement(doc, "OutputSerialRxFrameClock", false.ToXmlString());
                telvirix.AppendChild(rxFrameClockElement);

                var sampleRateElement = MakeSimpleElement(doc, "SerialRxFrameClockFreq", "48000");
                telvirix.AppendChild(sampleRateElement);
            }
        }

        /// <summary>
        /// Appends a fixed set of defaults to every AnalogOutput, in this order: voltage ratio,
        /// acoustic reference frequency and its unit, maximum calibration level and its unit, a
        /// RegulationTargetSettings block and a regulation channel of "0".
        /// </summary>
        static void ConvertFrom575To576(XmlDocument doc) {
            var outputNodes = doc.SelectNodes("//AnalogOutput");
            foreach (XmlElement outputNode in outputNodes) {
                var voltageRatioElement = MakeSimpleElement(doc, "VoltageRatio", "1.0");
                outputNode.AppendChild(voltageRatioElement);

                var displayUnitElement = MakeSimpleElement(doc, "AcousticRefFrequencyDisplayUnit",
                    "Hertz");
                outputNode.AppendChild(displayUnitElement);

                var frequencyElement = MakeSimpleElement(doc, "AcousticRefFrequency", "1000.0");
                outputNode.AppendChild(frequencyElement);

                var maxCalDispUnitElement = MakeSimpleElement(doc, "MaxCalLevelDisplayUnit",
                    "AnalogOutputVoltsRms");
                outputNode.AppendChild(maxCalDispUnitElement);

                var maxCalLevelElement = MakeSimpleElement(doc, "MaxCalLevel", "0.5");
                outputNode.AppendChild(maxCalLevelElement);

                // This nested RegulationTargetSettings is built by hand with a Name attribute and
                // two children. ConvertFrom583To584 later appends InputDomain to it as well.
                var rtsNode = doc.CreateElement("RegulationTargetSettings");
                rtsNode.SetAttribute("Name", "RegulationTargetSettings");

                var targetLevelDispUnitNode = MakeSimpleElement(doc, "TargetLevelDisplayUnit",
                    "AnalogInputVoltsRms");

                var targetLevelNode = MakeSimpleElement(doc, "TargetLevel", "1.0");

                rtsNode.AppendChild(targetLevelDispUnitNode);
                rtsNode.AppendChild(targetLevelNode);
                outputNode.AppendChild(rtsNode);

                var regChannelElement = MakeSimpleElement(doc, "RegulationChannel", "0");
                outputNode.AppendChild(regChannelElement);
            }

            // Places AcousticOutputs (false) directly after each AcousticInputs element, as its
            // next sibling under the same parent, rather than at the end of the parent.
            var inputsNodes = doc.SelectNodes("//AcousticInputs");
            foreach (XmlElement inputsNode in inputsNodes) {
                var acOutNode = MakeSimpleElement(doc, "AcousticOutputs", false.ToXmlString());
                inputsNode.ParentNode.InsertAfter(acOutNode, inputsNode);
            }
        }

        /// <summary>
        /// Reduces each MultitoneLevelTriggerCollection to the one trigger for the active output
        /// domain. The matching child has its Name set to "MultitoneLevelTrigger" and is moved to
        /// be the collection's next sibling, because InsertAfter on a node already in the tree
        /// moves it. The collection, with its other-domain triggers, is then deleted.
        /// </summary>
        static void ConvertFrom574To575(XmlDocument doc) {
            var mltNodes = doc.SelectNodes("//MultitoneLevelTriggerCollection");

            foreach (XmlElement mltNode in mltNodes) {
                var outputDomain = GetActiveOutputDomain(mltNode);
                // For example, OutputConnector Speaker maps to "Analog", so the trigger kept is
                // MultitoneLevelTrigger[@Name='Analog']. If no child carries that name, the next
                // Attributes access throws.
                var nodeName = $"MultitoneLevelTrigger[@Name='{outputDomain}']";

                var trigger = mltNode.SelectSingleNode(nodeName);
                var nameAttribute = trigger.Attributes["Name"];
                Debug.Assert(nameAttribute.InnerText == outputDomain);
                nameAttribute.InnerText = "MultitoneLevelTrigger";

                mltNode.ParentNode.InsertAfter(trigger, mltNode);
            }

            // The delete runs after the loop, when every kept trigger has already been moved out,
            // so only the unmatched domains are lost.
            DeleteNodes(doc, new[] {"//MultitoneLevelTriggerCollection"});
        }

        /// <summary>
        /// Uses the same keep-one-and-lift pattern as ConvertFrom574To575, for
        /// DcLevelSweepParamsCollection. Children here are named after the domain plus
        /// "SweepParams", for example DigitalSweepParams, and the kept one is renamed
        /// "DcLevelSweepParams".
        /// </summary>
        static void ConvertFrom573To574(XmlDocument doc) {

            var lscNodes = doc.SelectNodes("//DcLevelSweepParamsCollection");

            foreach (XmlElement lscNode in lscNodes) {
                var outputDomain = GetActiveOutputDomain(lscNode);
                var nodeName = $"DcLevelSweepParams[@Name='{outputDomain}SweepParams']";

                var sweepParams = lscNode.SelectSingleNode(nodeName);
                var nameAttribute = sweepParams.Attributes["Name"];
                Debug.Assert(nameAttribute.InnerText == $"{outputDomain}SweepParams");
                nameAttribute.InnerText = "DcLevelSweepParams";

                lscNode.ParentNode.InsertAfter(sweepParams, lscNode);
            }

            DeleteNodes(doc, new[] { "//DcLevelSweepParamsCollection" });
        }

        /// <summary>
        /// Applies the same pattern to the LevelSweepParams inside SteppedLevelSweepParams. It also
        /// flattens each Linearity element by pulling up the contents of its LinearityDomain for
        /// the active output domain.
        /// </summary>
        static void ConvertFrom572To573(XmlDocument doc) {
            var lscNodes = doc.SelectNodes("//SteppedLevelSweepParams");

            foreach (XmlElement lscNode in lscNodes) {
                var outputDomain = GetActiveOutputDomain(lscNode);
                var nodeName = $"LevelSweepParams[@Name='{outputDomain}SweepParams']";

                var sweepParams = lscNode.SelectSingleNode(nodeName);
                var nameAttribute = sweepParams.Attributes["Name"];
                Debug.Assert(nameAttribute.InnerText == $"{outputDomain}SweepParams");
                nameAttribute.InnerText = "LevelSweepParams";

                lscNode.ParentNode.InsertAfter(sweepParams, lscNode);
            }

            var linearityNodes = doc.SelectNodes("//Linearity");

            foreach (XmlElement node in linearityNodes) {
                var outputDomain = GetActiveOutputDomain(node);
                var nodeName = $"LinearityDomain[@Name='{outputDomain}']";

                var domainNode = node.SelectSingleNode(nodeName);
                // Each AppendChild moves FirstChild out of domainNode, so the loop ends once the
                // domain node is empty. The moved children land after all existing children of
                // Linearity, including the LinearityDomain elements.
                while (domainNode.HasChildNodes) {
                    node.AppendChild(domainNode.FirstChild);
                }
            }

            // Both deletes come after both loops, so the kept sweep parameters and the moved
            // linearity children are already outside the elements being removed. The emptied
            // LinearityDomain that was matched goes along with the other domains.
            DeleteNodes(doc, new[] { "//SteppedLevelSweepParams"});
            DeleteNodes(doc, new[] { "//LinearityDomain" });
        }

        static void ConvertFrom571To572(XmlDocument doc) {
            var rtsNodes = doc.SelectNodes("//RegulationTargetSettingsCollection");

            foreach (XmlElement rtsNode in rtsNodes) {
                string domain = GetActiveInputDomain(rtsNode);

                var nodeName = $"RegulationTargetSettings[@Name='{domain}']";

                var innerDomainNode = rtsNode.SelectSingleNode(nodeName);
                var nameAttribute = innerDomainNode.Attributes["Name"];
                Debug.Assert(nameAttribute.InnerText == domain);
                nameAttribute.InnerText = "RegulationTargetSettings";

                rtsNode.ParentNode.InsertAfter(innerDomainNode, rtsNode);
            }

            DeleteNodes(doc, new[]{"//RegulationTargetSettingsCollection"});
        }

        /// <summary>
        /// Maps the OutputConnector of the SignalPathSetup found through an ancestor SignalPath to
        /// "Analog", "Digital" or "Current". An unlisted connector throws
        /// ArgumentOutOfRangeException. If the setup or its OutputConnector cannot be found, a
        /// NullReferenceException follows.
        /// </summary>
        static string GetActiveOutputDomain(XmlElement el) {
             var connectorNode = ((XmlElement)el.SelectSingleNode("ancestor::SignalPath/ContextCollection/MeasurementContextCollectionElements/SignalPathSetup")).SelectSingleNode("OutputConnector");
             // For example, None and Speaker both count as Analog, PDM and ASIO as Digital, and
             // Telecoil as Current.
             switch (connectorNode.InnerText) {
                 case "AnalogUnbalanced":
                 case "AnalogBalanced":
                 case "Speaker":
                 case "None":
                     return "Analog";
                 case "DigitalOptical":
                 case "HdmiArc":
                 case "ASIO":
                 case "DigitalUnbalanced":
                 case "DigitalBalanced":
                 case "DigitalHdmi":
                 case "Bluetooth":
                 case "DigitalSerial":
                 case "PDM":
                     return "Digital";
                 case "Telecoil":
                     return "Current";
                 default:
                     throw new ArgumentOutOfRangeException();
             }
        }

        /// <summary>
        /// Derives the input-side domain from the same SignalPathSetup. When GenMon is true, the
        /// output connector stands in for the input connector. A true AcousticInputs returns
        /// "Acoustic" before any connector is looked at. Otherwise the connector maps to Analog,
        /// Digital or Current, and any other value throws.
        /// </summary>
        static string GetActiveInputDomain(XmlElement el) {
            var setupNode = (XmlElement)el.SelectSingleNode("ancestor::SignalPath/ContextCollection/MeasurementContextCollectionElements/SignalPathSetup");
            var outputConnectorNode = setupNode.SelectSingleNode("OutputConnector").InnerText;
            var inputConnectorNode = setupNode.SelectSingleNode("InputConnector").InnerText;
            // bool.Parse accepts only true or false, ignoring case and surrounding whitespace, and
            // throws FormatException on anything else. GenMon itself is written by
            // ConvertFrom551To552.
            var genmon = bool.Parse(setupNode.SelectSingleNode("GenMon").InnerText);
            // Example: GenMon true, OutputConnector DigitalOptical and AcousticInputs false give
            // "Digital". With GenMon true and an output connector missing from the switch below,
            // such as Speaker or Telecoil, the method throws unless AcousticInputs is true.
            if (genmon) {
                inputConnectorNode = outputConnectorNode;
            }

            var acInputsNode = bool.Parse(setupNode.SelectSingleNode("AcousticInputs").InnerText);
            if (acInputsNode) {
                return "Acoustic";
            }

            switch (inputConnectorNode) {
                case "AnalogUnbalanced":
                case "AnalogBalanced":
                case "BatteryVoltage":
                case "SpeakerVoltage":
                case "MicBiasVoltage":
                case "Analog":
                case "Microphone":
                case "AnalogFile":
                    return "Analog";
                case "DigitalOptical":
                case "DigitalUnbalanced":
                case "DigitalBalanced":
                case "DigitalHdmi":
                case "DigitalFile":
                case "HdmiArc":
                case "Bluetooth":
                case "DigitalSerial":
                case "PDM":
                case "ASIO":
                    return "Digital";
                case "BatteryCurrent":
                case "TelecoilCurrent":
                    return "Current";
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Uses the keep-one-and-lift pattern for RegulationGenSettingsCollection, keyed by the
        /// output domain. The kept child is renamed "RegulationGenSettings" and becomes the
        /// collection's next sibling.
        /// </summary>
        static void ConvertFrom570To571(XmlDocument doc) {
            var regNodes = doc.SelectNodes("//RegulationGenSettingsCollection");

            foreach (XmlElement regNode in regNodes) {
                var outputDomain = GetActiveOutputDomain(regNode);
                var nodeName = $"RegulationGenSettings[@Name='{outputDomain}']";

                var innerDomainNode = regNode.SelectSingleNode(nodeName);
                var nameAttribute = innerDomainNode.Attributes["Name"];
                Debug.Assert(nameAttribute.InnerText == outputDomain);
                nameAttribute.InnerText = "RegulationGenSettings";

                regNode.ParentNode.InsertAfter(innerDomainNode, regNode);
            }

            DeleteNodes(doc, new[] { "//RegulationGenSettingsCollection" });
        }

        /// <summary>
        /// Collapses the per-domain amplitude children of each generator. The first list uses Ampl
        /// elements and the second uses AmplEq. ConvertAmplElements renames the kept child's Name
        /// in place, and then every element still carrying a domain-specific name is deleted.
        /// </summary>
        static void ConvertFrom569To570(XmlDocument doc) {
            ConvertAmplElements(doc, new[] {
                "SquarewaveGenerator",
                "DimGeneratorKind",
                "SinusoidalGenerator",
                "DelayCalibrationGenerator",
                "BurstGenerator",
                "PesqGenerator",
                "PolqaGenerator",
                "DigitalErrorGenerator",
                "MultitoneGenerator",
                "DynamicRangeGenerator",
                "SteppedLevelSweepGenerator",
                "DcLevelSweepGenerator" },
                "Ampl");

            ConvertAmplElements(doc, new[] {
                "SteppedFrequencyGenerator",
                "ChirpGenerator"
            }, "AmplEq");

            // Example: a SinusoidalGenerator under a Digital output keeps
            // Ampl[@Name='DigitalAmpl'], now named 'Ampl'. Its AnalogAmpl and CurrentAmpl siblings
            // are removed here. These deletes match anywhere in the document, not only under the
            // listed generators.
            DeleteNodes(doc, new[] { "//Ampl[@Name='AnalogAmpl']" });
            DeleteNodes(doc, new[] { "//Ampl[@Name='DigitalAmpl']" });
            DeleteNodes(doc, new[] { "//Ampl[@Name='CurrentAmpl']" });
            DeleteNodes(doc, new[] { "//AmplEq[@Name='AnalogAmpl']" });
            DeleteNodes(doc, new[] { "//AmplEq[@Name='DigitalAmpl']" });
            DeleteNodes(doc, new[] { "//AmplEq[@Name='CurrentAmpl']" });
        }

        /// <summary>
        /// For every element named in generators, finds the child of kind amplKind whose Name is
        /// the output domain followed by "Ampl" and sets that Name to "Ampl", leaving the element
        /// where it is. The domain comes from GetActiveOutputDomain even though the local variable
        /// is named inputDomain.
        /// </summary>
        static void ConvertAmplElements(XmlDocument doc, IEnumerable<string> generators, string amplKind) {
            foreach (var generator in generators) {
                var nodes = doc.SelectNodes("//"+generator);

                foreach (XmlElement node in nodes) {
                    var inputDomain = GetActiveOutputDomain(node);
                    var nodeName = $"{amplKind}[@Name='{inputDomain}Ampl']";

                    var innerDomainNode = node.SelectSingleNode(nodeName);
                    var nameAttribute = innerDomainNode.Attributes["Name"];
                    Debug.Assert(nameAttribute.InnerText == $"{inputDomain}Ampl");
                    // For the AmplEq kind the kept element's Name also becomes "Ampl", not
                    // "AmplEq". Every generator needs a matching child; otherwise the Attributes
                    // access above throws.
                    nameAttribute.InnerText = "Ampl";
                }
            }
        }

        /// <summary>
        /// Removes the acknowledgement flags the previous step added, from both Fenmevio and the CEC
        /// message steps.
        /// </summary>
        static void ConvertFrom568To569(XmlDocument doc) {
            // Both paths start with "//", so every CecWaitForAck and WaitForAck element is removed
            // wherever it occurs, including any not created by ConvertFrom567To568.
            DeleteNodes(doc, new[] { "//CecWaitForAck"});
            DeleteNodes(doc, new[] { "//WaitForAck"});
        }

        /// <summary>
        /// Widens CEC ping settings into general CEC message settings, both on each Fenmevio
        /// element and on each SendCecPingStep. After that, every CecPingTimeout is removed.
        /// </summary>
        static void ConvertFrom567To568(XmlDocument doc) {
            var nodes = doc.SelectNodes("//Fenmevio");

            foreach (XmlElement node in nodes) {
                // The CecPingSendFrom and CecPingAddress elements looked up here are the ones
                // ConvertFrom563To564 appended. ReplaceChild puts the renamed copy at the old
                // element's position.
                var ccsfNode2 = (XmlElement)node.SelectSingleNode("CecPingSendFrom");
                node.ReplaceChild(CopyElement(ccsfNode2, "CecMessageSendFrom"), ccsfNode2);

                var cscmNode = (XmlElement)node.SelectSingleNode("CecPingAddress");
                node.ReplaceChild(CopyElement(cscmNode, "CecMessageTarget"), cscmNode);

                var messageTypeElement = MakeSimpleElement(doc, "CecMessageType", "Ping");
                node.AppendChild(messageTypeElement);

                var messageIdElement = MakeSimpleElement(doc, "CecMessageId", "0");
                node.AppendChild(messageIdElement);

                // The message payload starts as an empty byte array; its XML form is produced by
                // MakeByteArray.
                var messageBytesElement = MakeByteArray(doc, "CecMessageBytes", new byte[0]);
                node.AppendChild(messageBytesElement);

                // These acknowledgement flags are removed again by ConvertFrom568To569.
                var waitElement = MakeSimpleElement(doc, "CecWaitForAck", true.ToXmlString());
                node.AppendChild(waitElement);
            }

            var pingNodeList = doc.SelectNodes("//SendCecPingStep");

            foreach (XmlElement node in pingNodeList) {
                var addrNode = (XmlElement)node.SelectSingleNode("PingAddress");
                node.ReplaceChild(CopyElement(addrNode, "Target"), addrNode);

                var messageTypeElement = MakeSimpleElement(doc, "MessageType", "Ping");
                node.AppendChild(messageTypeElement);

                var messageIdElement = MakeSimpleElement(doc, "MessageId", "0");
                node.AppendChild(messageIdElement);

                var messageBytesElement = MakeByteArray(doc, "MessageBytes", new byte[0]);
                node.AppendChild(messageBytesElement);

                var waitElement = MakeSimpleElement(doc, "WaitForAck", true.ToXmlString());
                node.AppendChild(waitElement);

                // The step element is renamed only after its children have been replaced and
                // appended.
                RenameNode(node, "SendCecMessageStep", true);
            }

            // Removes every CecPingTimeout, including the one ConvertFrom563To564 appended to each
            // Fenmevio; no message equivalent is added for it.
            DeleteNodes(doc, new[] { "//CecPingTimeout"});
        }

        /// <summary>
        /// Adds an EqGraph with an X and a left AxisConfig. Under each SignalPathSetup the axes use
        /// fixed defaults: 20 to 20000 Hz logarithmic, and PercentFullScale 0 to 0 linear. Under
        /// each GenEQSettings the axes follow the EQ table's data and units.
        /// </summary>
        static void ConvertFrom566To567(XmlDocument doc) {

            var signalPathNodes = doc.SelectNodes("//SignalPathSetup");

            foreach (XmlElement node in signalPathNodes) {
                var eqGraphMsg = MakeNamedElement(doc, "EqGraph", "EqGraph");
                eqGraphMsg.AppendChild(
                    MakeAxisConfig(doc, "XAxis", Unit.Hertz, null, 20, 20000, true));
                eqGraphMsg.AppendChild(
                    MakeAxisConfig(doc, "LeftAxis", Unit.PercentFullScale, null, 0, 0, false));
                node.AppendChild(eqGraphMsg);
            }

            var genEqSettingsNodes = doc.SelectNodes("//GenEQSettings");

            foreach (XmlElement node in genEqSettingsNodes) {
                var tableNode = node.SelectSingleNode("Table/DataSegment");

                // If the XValues list is absent, xValues is null and MakeAxisConfig falls back to
                // 20 and 20000. The XUnit text must name a Unit member for ParseEnum.
                var xValues = tableNode.SelectSingleNode("XValues/ListOfDouble");
                var displayUnitX = (Unit)XmlProtectedDocument.ParseEnum(
                    typeof(Unit), node.SelectSingleNode("XUnit").InnerText);

                var eqGraphMsg = MakeNamedElement(doc, "EqGraph", "EqGraph");
                eqGraphMsg.AppendChild(
                    MakeAxisConfig(doc, "XAxis", displayUnitX, xValues, 20, 20000, true));

                var yValues = tableNode.SelectSingleNode("YValues/ListOfDouble");
                var displayUnitY = (Unit)XmlProtectedDocument.ParseEnum(
                    typeof(Unit), node.SelectSingleNode("YUnit").InnerText);
                eqGraphMsg.AppendChild(
                    MakeAxisConfig(doc, "LeftAxis", displayUnitY, yValues, 0, 0, false));

                node.AppendChild(eqGraphMsg);
            }
        }

        /// <summary>
        /// Builds an AxisConfig element named after axis. Its range comes from the first and last
        /// space-separated numbers in data's text, or from the defaults when data is null or a
        /// token does not parse. Graph and User settings get identical values, autoscaling is on,
        /// and the title is "Generator Level (...)" with the unit's display string.
        /// </summary>
        internal static XmlNode MakeAxisConfig(
            XmlDocument doc, string axis, Unit unit, XmlNode data,
            double defaultMin, double defaultMax, bool log) {

            double valuesMin = defaultMin;
            double valuesMax = defaultMax;
            if (data != null) {
                // Only the first and last tokens are read, so the list is taken to run from
                // minimum to maximum. Example: "20 100 1000 20000" gives 20 and 20000. A single
                // token "5" gives 5 for both. An empty text splits to one empty token, which fails
                // to parse, so both defaults are used.
                var valuesMaxMin = data.InnerText.Split(' ');
                if (!XmlProtectedDocument.TryParseDouble(valuesMaxMin[0], out valuesMin))
                    valuesMin = defaultMin;
                if (!XmlProtectedDocument.TryParseDouble(valuesMaxMin[valuesMaxMin.Length - 1], out valuesMax))
                    valuesMax = defaultMax;
            }

            double autoMin = valuesMin;
            double autoMax = valuesMax;
            double joink = 0, delly = 0;
            // On a log axis a minimum of zero or below cannot be scaled, so the lower bound
            // becomes 1e-6 and the upper bound keeps its unscaled value without autoscaling.
            // Otherwise GraphAutoScaling adjusts autoMin and autoMax in place; the log variant is
            // used for log axes and the linear one for others.
            if (log) {
                if (valuesMin <= 0) {
                    autoMin = 1e-6;
                    autoMax = valuesMax;
                }
                else
                    GraphAutoScaling.FindLogAutoscaleParams(ref autoMin, ref autoMax, 10, out joink, out delly);
            }
            else
                GraphAutoScaling.FindAutoscaleParams(ref autoMin, ref autoMax, 10, out joink, out delly);


            // The two range outputs of the autoscale call are not written into the element; only
            // the adjusted autoMin and autoMax are.
            var el = MakeNamedElement(doc, "AxisConfig", axis);
            el.AppendChild(
                MakeSimpleElement(doc, "DisplayUnit", unit.ToString()));

            el.AppendChild(
                MakeSimpleElement(doc, "GraphLog", BoolToXmlString(log)));
            el.AppendChild(
                MakeSimpleElement(doc, "GraphMin", DoubleToXmlString(autoMin)));
            el.AppendChild(
                MakeSimpleElement(doc, "GraphMax", DoubleToXmlString(autoMax)));
            el.AppendChild(
                MakeSimpleElement(doc, "GraphFixedRange", IntToXmlString(0)));
            el.AppendChild(
                MakeSimpleElement(doc, "UserLog", BoolToXmlString(log)));
            el.AppendChild(
                MakeSimpleElement(doc, "UserMin", DoubleToXmlString(autoMin)));
            el.AppendChild(
                MakeSimpleElement(doc, "UserMax", DoubleToXmlString(autoMax)));
            el.AppendChild(
                MakeSimpleElement(doc, "FixedRange", IntToXmlString(0)));
            el.AppendChild(
                MakeSimpleElement(doc, "Zoomed", BoolToXmlString(false)));
            el.AppendChild(
                MakeSimpleElement(doc, "ZoomWasAuto", BoolToXmlString(false)));
            el.AppendChild(
                MakeSimpleElement(doc, "AutoScale", BoolToXmlString(true)));
            el.AppendChild(
                MakeSimpleElement(doc, "TitleVisible", BoolToXmlString(true)));
            el.AppendChild(
                MakeSimpleElement(doc, "TitleAuto", BoolToXmlString(true)));
            var title = string.Format("Generator Level ({0})", UnitServices.GetUnitString(unit));
            el.AppendChild(
                MakeSimpleElement(doc, "TitleText", title));
            return el;
        }

        /// <summary>
        /// Appends three CEC ping defaults to each Fenmevio element: send from Source, target
        /// DeviceTypeTv, and a timeout of "2.0". ConvertFrom567To568 later converts the first two
        /// and deletes the timeout.
        /// </summary>
        static void ConvertFrom563To564(XmlDocument doc) {
            var apxs = doc.SelectNodes("//Fenmevio");
            foreach (XmlElement telvirix in apxs) {
                var sendFromElement = MakeSimpleElement(doc, "CecPingSendFrom",
                    "Source");
                telvirix.AppendChild(sendFromElement);

                var targetElement = MakeSimpleElement(doc, "CecPingAddress",
                    "DeviceTypeTv");
                telvirix.AppendChild(targetElement);

                var cecPingTimeoutElement = MakeSimpleElement(doc, "CecPingTimeout", 
                    "2.0");
                telvirix.AppendChild(cecPingTimeoutElement);
            }
        }

        /// <summary>
        /// Replaces ImpedanceThieleSmall/ResistorType with TestConfiguration. The value External is
        /// renamed to ExternalUnknownGain before it is copied, and any other value is copied
        /// unchanged. Amplifier gain defaults are appended to the same parent.
        /// </summary>
        static void ConvertFrom561To562(XmlDocument doc) {
            var tsMesNodes = doc.SelectNodes("//ImpedanceThieleSmall/ResistorType");

            foreach (XmlElement tsMesNode in tsMesNodes) {
                if (tsMesNode.InnerText == "External") {
                    tsMesNode.InnerText = "ExternalUnknownGain";
                }
                var parent = tsMesNode.ParentNode;
                // The new TestConfiguration goes directly after ResistorType, so it takes
                // ResistorType's position once the delete below removes the old element.
                parent.InsertAfter(
                    MakeSimpleElement(doc,
                        "TestConfiguration", tsMesNode.InnerText), tsMesNode);
                parent.AppendChild(
                    MakeSimpleElement(doc, "AmplifierGainDisplayUnit", "Db"));
                parent.AppendChild(
                    MakeSimpleElement(doc, "AmplifierGain", "26.0"));
            }
            DeleteNodes(doc, new[] { "//ImpedanceThieleSmall/ResistorType" });
        }
        /// <summary>
        /// Appends PageWidthView (false) to every ThieleSmallResult; ConvertFrom584To585 removes
        /// these again.
        /// </summary>
        static void ConvertFrom560To561(XmlDocument doc) {
            var thieleSmallResults = doc.SelectNodes("//ThieleSmallResult");
            foreach (XmlElement node in thieleSmallResults) {
                node.AppendChild(MakeSimpleElement(doc, "PageWidthView", BoolToXmlString(false)));
            }
        }

        /// <summary>
        /// Appends DriverModel "Standard" to each ImpedanceThieleSmall, then fills in missing
        /// Thiele-Small parameters in every parameter list.
        /// </summary>
        static void ConvertFrom559To560(XmlDocument doc) {
            var tsMesNodes = doc.SelectNodes("//ImpedanceThieleSmall");
            foreach (XmlElement tsMesNode in tsMesNodes) {
                tsMesNode.AppendChild(MakeSimpleElement(doc, "DriverModel", "Standard"));
            }

            AddMissingTsParameters(doc);
        }

        /// <summary>
        /// Walks the ThieleSmallParameter enum values in declaration order and keeps the last node
        /// seen as the anchor. An existing parameter node becomes the new anchor, and a missing one
        /// is inserted right after the current anchor. XmlNode.InsertAfter with a null reference
        /// node inserts at the start, which covers a missing first value. Example: enum values A,
        /// B, C and a list holding only B: A goes first, B is kept, C follows B. Existing nodes are
        /// never reordered or removed.
        /// </summary>
        static void AddMissingTsParameters(XmlDocument doc) {
            var tsParameterLists = doc.SelectNodes("//ThieleSmallParameterList");
            foreach (XmlElement tsParameterList in tsParameterLists) {
                XmlNode lastParam = null;
                foreach (ThieleSmallParameter tsParam in Enum.GetValues(typeof(ThieleSmallParameter))) {
                    XmlNode param = tsParameterList.SelectSingleNode("ThieleSmallParameter[@Name='" + tsParam + "']");
                    if (param == null) {
                        param = MakeTsParamNode(doc, tsParam);
                        tsParameterList.InsertAfter(param, lastParam);
                    }
                    lastParam = param;
                }
            }
        }

        /// <summary>
        /// Creates a placeholder ThieleSmallParameter whose Name is the enum member's name and
        /// whose lower and upper limits are the literal text "NaN".
        /// </summary>
        static XmlElement MakeTsParamNode(XmlDocument doc, ThieleSmallParameter p) {
            var el = doc.CreateElement("ThieleSmallParameter");
            el.SetAttribute("Name", p.ToString());
            el.AppendChild(MakeSimpleElement(doc, "LowerLimit", "NaN"));
            el.AppendChild(MakeSimpleElement(doc, "UpperLimit", "NaN"));
            return el;
        }
        /// <summary>
        /// Changes the X-axis DisplayUnit of DelayMeter graphs from Seconds to DistanceInSeconds.
        /// Only an exact "Seconds" match changes, and other units and other axes are left alone.
        /// </summary>
        static void ConvertFrom558To559(XmlDocument doc) {
            const string oldUnit = "Seconds";
            const string newUnit = "DistanceInSeconds";
            var axisNodes = doc.SelectNodes("//Meter[@Name='DelayMeter']/Graph/AxisConfig[@Name='XAxis']/DisplayUnit");
            foreach (XmlElement axisNode in axisNodes) {
                if (axisNode.InnerText == oldUnit) {
                    axisNode.InnerText = newUnit;
                }
            }
        }

        /// <summary>
        /// Appends to every ThieleSmallResult a new ThieleSmallParameterList holding one entry per
        /// enum value, in enum order, with both limits set to NaN. Nothing checks for an existing
        /// list, so a result that already has one ends up with two.
        /// </summary>
        static void ConvertFrom557To558(XmlDocument doc) {
            var nan = DoubleToXmlString(double.NaN);
            var tsMesNodes = doc.SelectNodes("//ThieleSmallResult");
            foreach (XmlElement node in tsMesNodes) {
                var tsParameterList =
                    MakeNamedElement(doc, "ThieleSmallParameterList", "ThieleSmallParameterList");
                foreach (ThieleSmallParameter param in Enum.GetValues(typeof(ThieleSmallParameter))) {
                    var tsParameter = MakeNamedElement(doc, "ThieleSmallParameter", param.ToString());
                    tsParameter.AppendChild(MakeSimpleElement(doc, "LowerLimit", nan));
                    tsParameter.AppendChild(MakeSimpleElement(doc, "UpperLimit", nan));
                    tsParameterList.AppendChild(tsParameter);
                }
                node.AppendChild(tsParameterList);
            }
        }

        /// <summary>
        /// Appends to each SignalPathSetup an empty output EQ: a handle holding a Null element, a
        /// pole count of "20", and a table whose X and Y lists both have arraySize 0.
        /// </summary>
        static void ConvertFrom556To557(XmlDocument doc) {
            var setupNodes = doc.SelectNodes("//SignalPathSetup");
            foreach (XmlElement node in setupNodes) {
                var eqHandleNode = doc.CreateElement("OutputEqHandle");
                eqHandleNode.AppendChild(doc.CreateElement("Null"));
                node.AppendChild(eqHandleNode);

                node.AppendChild(
                    MakeSimpleElement(doc, "OutputEqNumPoles", "20"));

                var eqTableNode = doc.CreateElement("OutputEqTable");
                var dataSegment = doc.CreateElement("DataSegment");
                var xValuesNode = doc.CreateElement("XValues");
                var yValuesNode = doc.CreateElement("YValues");
                var xValuesListNode = doc.CreateElement("ListOfDouble");
                xValuesListNode.SetAttribute("arraySize", "0");
                xValuesNode.AppendChild(xValuesListNode);
                // The Y list is a separate copy because appending xValuesListNode itself would
                // move it out of XValues rather than duplicate it.
                yValuesNode.AppendChild(CopyElement(xValuesListNode));
                dataSegment.AppendChild(xValuesNode);
                dataSegment.AppendChild(yValuesNode);

                eqTableNode.AppendChild(dataSegment);

                node.AppendChild(eqTableNode);
            }
        }

        /// <summary>
        /// Adds a Thiele-Small result to each ImpedanceThieleSmall results collection. A new GUID
        /// is written both as the Target of a ResultDag under ResultsDag and as the GUID attribute
        /// of the node built from the SchemaThieleSmallResult resource, which links the two. Both
        /// the ResultsDag and ResultsListElements children must exist.
        /// </summary>
        static void ConvertFrom555To556(XmlDocument doc) {

            var thieleSmallNodes = doc.SelectNodes("//ImpedanceThieleSmall/ResultsCollection");
            foreach (XmlElement node in thieleSmallNodes) {
                var resultsDagNode = node.SelectSingleNode("ResultsDag");
                string resultTarget = Guid.NewGuid().ToString();
                var targetElement = MakeSimpleElement(doc, "Target", resultTarget);
                var resultDag = doc.CreateElement("ResultDag");
                resultDag.AppendChild(targetElement);
                resultsDagNode.AppendChild(resultDag);

                var resultsListElements = node.SelectSingleNode("ResultsListElements");
                var resultNode = CreateNodeFromXmlResource(doc, UserModelResources.SchemaThieleSmallResult);
                resultsListElements.AppendChild(resultNode);
                // Setting the GUID after the node is appended is fine because it is the same node
                // object, already placed in the document.
                resultNode.Attributes["GUID"].InnerText = resultTarget;
            }
        }

        /// <summary>
        /// Rebuilds the Thiele-Small measurement. Its old MeasurementStep entries are deleted, and
        /// InternalChannel becomes SpeakerVoltageChannel. Added-mass and known-volume defaults are
        /// appended, two fresh impedance steps go in after the generator-enable step, and an Append
        /// flag is added to its results.
        /// </summary>
        static void ConvertFrom554To555(XmlDocument doc) {
            DeleteNodes(doc, new[] { "//ImpedanceThieleSmall/SequenceSteps/SequenceStepListElements/MeasurementStep" });

            var mesNodes = doc.SelectNodes("//ImpedanceThieleSmall");
            foreach (XmlElement tsMesNode in mesNodes) {
                var internalChNode = tsMesNode.SelectSingleNode("InternalChannel");
                // The speaker-voltage channel copies InternalChannel's text and sits directly
                // after it. InternalChannel is deleted only after the loop, since it serves as
                // both source and anchor here.
                var attChElement = MakeSimpleElement(doc, "SpeakerVoltageChannel", internalChNode.InnerText);
                tsMesNode.InsertAfter(attChElement, internalChNode);

                var tsModeElement = MakeSimpleElement(doc, "TsMode", "AddedMass");
                tsMesNode.AppendChild(tsModeElement);

                var displayUnitElement = MakeSimpleElement(doc, "AddedMassDisplayUnit", "Grams");
                tsMesNode.AppendChild(displayUnitElement);

                var addedMassElement = MakeSimpleElement(doc, "AddedMass", "10.0");
                tsMesNode.AppendChild(addedMassElement);

                var knownVoleDispUnitElement = MakeSimpleElement(doc, "KnownVolumeDisplayUnit", "Liters");
                tsMesNode.AppendChild(knownVoleDispUnitElement);

                var knownVolumeElement = MakeSimpleElement(doc, "KnownVolume", "25.0");
                tsMesNode.AppendChild(knownVolumeElement);

                var speakerDiameterDispUnitElement = MakeSimpleElement(doc, "SpeakerDiameterDisplayUnit", "Centimeters");
                tsMesNode.AppendChild(speakerDiameterDispUnitElement);

                var speakerDiameterElement = MakeSimpleElement(doc, "SpeakerDiameter", "6.0");
                tsMesNode.AppendChild(speakerDiameterElement);

                var enableGenStep = tsMesNode.SelectSingleNode(@"SequenceSteps/SequenceStepListElements/EnableGeneratorStepKind");
                var freeAirMeasurementStep = MakeImpedanceMeasurementStep(doc, "MeasureFreeAirImpedance");
                // Moving lastNode forward keeps the sequence as generator enable, then free-air
                // impedance, then added-mass impedance. ConvertFrom586To587 later relies on these
                // two DisplayName values.
                var lastNode = enableGenStep;
                enableGenStep.ParentNode.InsertAfter(freeAirMeasurementStep, lastNode);
                lastNode = freeAirMeasurementStep;
                var addedMassMeasurementStep = MakeImpedanceMeasurementStep(doc, "MeasureAddedMassKnownVolumeImpedance");
                enableGenStep.ParentNode.InsertAfter(addedMassMeasurementStep, lastNode);

                // Append is placed right after ActiveResultGuid inside the same ResultsCollection,
                // so ActiveResultGuid must exist.
                var resultsNode = tsMesNode.SelectSingleNode(@"ResultsCollection/ActiveResultGuid");
                var appendElement = MakeSimpleElement(doc, "Append", false.ToXmlString());
                resultsNode.ParentNode.InsertAfter(appendElement, resultsNode);
            }

            DeleteNodes(doc, new[] { "//ImpedanceThieleSmall/InternalChannel" });
            DeleteNodes(doc, new[] { "//ImpedanceThieleSmall/ExternalChannel" });
            // This path also matches ResultsCollection elements outside ImpedanceThieleSmall, so
            // every Repeat flag that ConvertFrom551To552 added is removed.
            DeleteNodes(doc, new[] { "//ResultsCollection/Repeat" });
        }

        static XmlElement MakeImpedanceMeasurementStep(XmlDocument doc, string stepName) {
            var measurementStep = MakeNamedElement(doc, "MeasurementStep", "MeasurementStep");
            measurementStep.AppendChild(MakeSimpleElement(doc, "DisplayName", stepName));

            var dataNoteStepSettings = MakeNamedElement(doc, "DataNoteStepSettings", "DataNoteStepSettings");
            dataNoteStepSettings.AppendChild(MakeSimpleElement(doc, "DataNoteType", "None"));
            dataNoteStepSettings.AppendChild(MakeSimpleElement(doc, "PromptText", ""));
            dataNoteStepSettings.AppendChild(MakeSimpleElement(doc, "CustomText", ""));
            measurementStep.AppendChild(dataNoteStepSettings);

            return measurementStep;
        }

        /// <summary>
        /// Gathers the chirp generator, acquisition and averaging settings of chirp-based
        /// measurements in the context collection into one ChirpBaseSettings. That element is
        /// placed right after DataVisible, which ConvertFrom551To552 added, and then the original
        /// top-level elements are deleted. Measurements of any other kind are left unchanged.
        /// </summary>
        static void ConvertFrom553To554(XmlDocument doc) {
            var contextNodes = doc.SelectNodes("//MeasurementContextCollectionElements/*");
            foreach (XmlElement measurement in contextNodes) {
                var chirpBaseSettingsNode =
                    MakeNamedElement(doc, "ChirpBaseSettings", "ChirpBaseSettings");
                if (measurement.Name == "FrequencyResponseMeasurement" || measurement.Name == "DelayChirpCalibration" || measurement.Name == "ImpedanceThieleSmall") {
                    chirpBaseSettingsNode = makeChirpBaseSettings(doc, measurement);
                    measurement.InsertAfter(chirpBaseSettingsNode, measurement.SelectSingleNode("DataVisible"));
                    DeleteNodes(measurement, new[] { "ChirpGenerator", "ChirpAcquisition", "Averages" });
                } else if (measurement.Name == "AcousticResponse") {
                    chirpBaseSettingsNode = makeChirpBaseSettings(doc, measurement);
                    // InsertAfter returns the node it inserted, so c is TimeWindowUnit and
                    // TimeWindow lands right after it. This keeps the order ChirpAcquisition,
                    // Averages, TimeWindowUnit, TimeWindow, and then the remaining settings.
                    var c = chirpBaseSettingsNode.InsertAfter(measurement.SelectSingleNode("TimeWindowUnit"), chirpBaseSettingsNode.SelectSingleNode("Averages"));
                    chirpBaseSettingsNode.InsertAfter(measurement.SelectSingleNode("TimeWindow"), c);
                    measurement.InsertAfter(chirpBaseSettingsNode, measurement.SelectSingleNode("DataVisible"));
                    DeleteNodes(measurement, new[] { "ChirpGenerator", "ChirpAcquisition", "Averages", "TimeWindowUnit", "TimeWindow" });
                } else if (measurement.Name == "Chirp") {
                    chirpBaseSettingsNode = makeChirpBaseSettings(doc, measurement);
                    measurement.InsertAfter(chirpBaseSettingsNode, measurement.SelectSingleNode("DataVisible"));
                    DeleteNodes(measurement, new[] { "ChirpGenerator", "ChirpAcquisition", "Averages",
                        "ChirpCrosstalkType", "ChannelDelay"});
                }
            }
        }

        /// <summary>
        /// Builds ChirpBaseSettings from a measurement's children, moving nodes instead of copying
        /// them. The five frequency and timing children of ChirpGenerator go into a new
        /// ChirpGeneratorParams, and the rest of ChirpGenerator is placed before them.
        /// ChirpAcquisition and Averages move into ChirpBaseSettings, followed by the default
        /// crosstalk type and channel delay, and ChirpGeneratorParams comes last.
        /// </summary>
        static XmlElement makeChirpBaseSettings(XmlDocument doc, XmlElement measurement) {
            var chirpBaseSettingsNode =
                MakeNamedElement(doc, "ChirpBaseSettings", "ChirpBaseSettings");
            var chirpGeneratorParamsNode = MakeNamedElement(doc, "ChirpGeneratorParams", "ChirpGeneratorParams");

            var chirpGenerator = (XmlElement)measurement.SelectSingleNode("ChirpGenerator");
            // Any existing Name attribute on ChirpGenerator is overwritten with "ChirpGenerator".
            chirpGenerator.SetAttribute("Name", "ChirpGenerator");
            chirpGeneratorParamsNode.AppendChild(chirpGenerator.SelectSingleNode("FrequencyDisplayUnit"));
            chirpGeneratorParamsNode.AppendChild(chirpGenerator.SelectSingleNode("StartFreq"));
            chirpGeneratorParamsNode.AppendChild(chirpGenerator.SelectSingleNode("StopFreq"));
            chirpGeneratorParamsNode.AppendChild(chirpGenerator.SelectSingleNode("Duration"));
            chirpGeneratorParamsNode.AppendChild(chirpGenerator.SelectSingleNode("PreRatio"));
            DeleteNodes(chirpGenerator, new[] { "FrequencyDisplayUnit", "StartFreq", "StopFreq", "Duration", "PreRatio" });
            // InsertBefore moves the trimmed ChirpGenerator out of the measurement, so it becomes
            // the first child of ChirpGeneratorParams, ahead of FrequencyDisplayUnit.
            chirpGeneratorParamsNode.InsertBefore(chirpGenerator, chirpGeneratorParamsNode.SelectSingleNode("FrequencyDisplayUnit"));

            var chirpAcquisitionParams = measurement.SelectSingleNode("ChirpAcquisition");
            chirpBaseSettingsNode.AppendChild(chirpAcquisitionParams);
            var averages = measurement.SelectSingleNode("Averages");
            chirpBaseSettingsNode.AppendChild(averages);
            chirpBaseSettingsNode.AppendChild(MakeSimpleElement(doc, "ChirpCrosstalkType", "HighSpeed"));
            chirpBaseSettingsNode.AppendChild(MakeSimpleElement(doc, "ChannelDelay", "0.5"));

            // Only a Chirp measurement had its own ChirpCrosstalkType and ChannelDelay. Those
            // elements are passed to CopyElementContents together with the new default elements,
            // and the caller deletes the measurement's copies afterwards.
            if (measurement.Name == "Chirp") {
                CopyElementContents(chirpBaseSettingsNode.SelectSingleNode("ChirpCrosstalkType"),
                    measurement.SelectSingleNode("ChirpCrosstalkType"));
                CopyElementContents(chirpBaseSettingsNode.SelectSingleNode("ChannelDelay"),
                    measurement.SelectSingleNode("ChannelDelay"));
            }

            chirpBaseSettingsNode.AppendChild(chirpGeneratorParamsNode);

            return chirpBaseSettingsNode;
        }

        /// <summary>
        /// Runs a series of independent passes over the whole document: it groups ScopeFft analyzer
        /// settings, moves Append flags into ResultsCollection, adds DataVisible and other
        /// visibility flags, reshapes monitor configs, adds data-note settings to steps, derives
        /// GenMon from the connectors, and removes graph cursor settings.
        /// </summary>
        static void ConvertFrom551To552(XmlDocument doc) {

            var scopeFftNodes = doc.SelectNodes("//ScopeFft");
            // Moves fourteen named ScopeFft children, in this order, into a new
            // SignalAnalyzerSettings, which is then appended to ScopeFft.
            foreach (XmlElement scopeFftNode in scopeFftNodes) {
                var signalAnalyzerSettingsNode = MakeNamedElement(doc, "SignalAnalyzerSettings", "SignalAnalyzerSettings");
                signalAnalyzerSettingsNode.AppendChild(scopeFftNode.SelectSingleNode("FftLength"));
                signalAnalyzerSettingsNode.AppendChild(scopeFftNode.SelectSingleNode("Averages"));
                signalAnalyzerSettingsNode.AppendChild(scopeFftNode.SelectSingleNode("WindowType"));
                signalAnalyzerSettingsNode.AppendChild(scopeFftNode.SelectSingleNode("TriggerTYpe"));
                signalAnalyzerSettingsNode.AppendChild(scopeFftNode.SelectSingleNode("TriggerChannel"));
                signalAnalyzerSettingsNode.AppendChild(scopeFftNode.SelectSingleNode("UseDelayTime"));
                signalAnalyzerSettingsNode.AppendChild(scopeFftNode.SelectSingleNode("DelayTime"));
                signalAnalyzerSettingsNode.AppendChild(scopeFftNode.SelectSingleNode("DelayFrames"));
                signalAnalyzerSettingsNode.AppendChild(scopeFftNode.SelectSingleNode("FFTBandwidth"));
                signalAnalyzerSettingsNode.AppendChild(scopeFftNode.SelectSingleNode("AveragingType"));
                signalAnalyzerSettingsNode.AppendChild(scopeFftNode.SelectSingleNode("AcquisitionLengthSamples"));
                signalAnalyzerSettingsNode.AppendChild(scopeFftNode.SelectSingleNode("AcquisitionLengthType"));
                signalAnalyzerSettingsNode.AppendChild(scopeFftNode.SelectSingleNode("AcquisitionLengthSeconds"));
                signalAnalyzerSettingsNode.AppendChild(scopeFftNode.SelectSingleNode("PdmSignalSource"));
                scopeFftNode.AppendChild(signalAnalyzerSettingsNode);
            }

            // Moves every Append element to the end of the ResultsCollection that is its sibling;
            // the parent must have one. The Repeat pass further down queries
            // ResultsCollection/Append and so depends on this move.
            var groupResultsSetNodes = doc.SelectNodes("//Append");
            foreach (XmlElement groupResultsSetNode in groupResultsSetNodes) {
                groupResultsSetNode.ParentNode.SelectSingleNode("ResultsCollection").AppendChild(groupResultsSetNode);
            }

            // Gives each ResultsCollection an empty DataSetInfoList, then moves the filter
            // settings listed below so they follow it directly, in list order, and adds
            // DataVisible after them. Example: with only WeightingFilter and HighpassFilterFreq
            // present, the order becomes ResultsCollection, WeightingFilter, HighpassFilterFreq,
            // DataVisible. With none present, DataVisible follows ResultsCollection directly.
            var mesNodes = doc.SelectNodes("//ResultsCollection");
            foreach (XmlElement mesNode in mesNodes) {
                var dataSetInfoListNode = MakeNamedElement(doc, "DataSetInfoList", "DataSetInfo");
                dataSetInfoListNode.AppendChild(doc.CreateElement("DataSetInfoListElements"));
                mesNode.AppendChild(dataSetInfoListNode);

                var parent = mesNode.ParentNode;
                XmlNode anchorNode = mesNode;

                var parentNodeList = new[] {
                    "LowpassCornerFreqEnabled" ,
                    "LowpassCornerFreq",
                    "WeightingFilterEnabled",
                    "WeightingFilter",
                    "HighpassFilterFreqEnabled",
                    "HighpassFilterFreq"
                };

                // Despite the names, the nodes moved here are siblings of ResultsCollection. A
                // name that is absent is skipped and does not move the anchor.
                foreach (string parentNodeName in parentNodeList) {
                    var parentNode = parent.SelectSingleNode(parentNodeName);
                    if (parentNode != null) {
                        parent.InsertAfter(parentNode, anchorNode);
                        anchorNode = parentNode;
                    }
                }

                parent.InsertAfter(MakeSimpleElement(doc, "DataVisible", true.ToXmlString()), anchorNode);
            }

            // Appends NavigatorVisible (true) to every Fenmevio element.
            var telvirixNodes = doc.SelectNodes("//Fenmevio");
            foreach (XmlElement telvirixNode in telvirixNodes) {
                telvirixNode.AppendChild(MakeSimpleElement(doc, "NavigatorVisible", true.ToXmlString()));
            }

            // Renames each DataResultConfig under FreqDomainMonitor and moves the monitor's
            // FftLength, Averages and WindowType into it. The parent is reached through the
            // renamed node, so the renamed element must stay under the same monitor.
            var freqDomainMonitorNodes = doc.SelectNodes("//FreqDomainMonitor/DataResultConfig");
            foreach (XmlElement freqMonNode in freqDomainMonitorNodes) {
                var fftMonitorResultNode = RenameNode(freqMonNode, "FFTMonitorResult", false);
                fftMonitorResultNode.AppendChild(fftMonitorResultNode.ParentNode.SelectSingleNode("FftLength"));
                fftMonitorResultNode.AppendChild(fftMonitorResultNode.ParentNode.SelectSingleNode("Averages"));
                fftMonitorResultNode.AppendChild(fftMonitorResultNode.ParentNode.SelectSingleNode("WindowType"));
            }

            // Does the same for time-domain monitors, moving ResidualDisplay and Cycles into the
            // renamed ScopeMonitorResult.
            var timeDomainMonitorNodes = doc.SelectNodes("//TimeDomainMonitor/DataResultConfig");
            foreach (XmlElement timeMonNode in timeDomainMonitorNodes) {
                var scopeMonitorNode = RenameNode(timeMonNode, "ScopeMonitorResult", false);
                scopeMonitorNode.AppendChild(scopeMonitorNode.ParentNode.SelectSingleNode("ResidualDisplay"));
                scopeMonitorNode.AppendChild(scopeMonitorNode.ParentNode.SelectSingleNode("Cycles"));
            }

            // Appends a DataNoteStepSettings with type None and empty prompt and custom text to
            // every MeasurementStep and AppendedMeasurementStep. MakeImpedanceMeasurementStep
            // builds the same shape for new steps.
            var measurementStepNodeList = new[]{ "MeasurementStep", "AppendedMeasurementStep"};
            foreach (string measurementType in measurementStepNodeList) {
                var measurementNodeList = doc.SelectNodes("//" + measurementType);

                foreach (XmlElement measurement in measurementNodeList) {

                    var dataNoteStepSettings =
                        MakeNamedElement(doc, "DataNoteStepSettings", "DataNoteStepSettings");
                    dataNoteStepSettings.AppendChild(MakeSimpleElement(doc, "DataNoteType",
                        "None"));
                    dataNoteStepSettings.AppendChild(MakeSimpleElement(doc, "PromptText", ""));
                    dataNoteStepSettings.AppendChild(MakeSimpleElement(doc, "CustomText", ""));
                    measurement.AppendChild(dataNoteStepSettings);

                }

            }


            // Places Docked (true) directly after each SecondaryResult, as its sibling.
            var secondaryResultNodes = doc.SelectNodes("//SecondaryResult");
            foreach (XmlElement secondaryResult in secondaryResultNodes) {
                secondaryResult.ParentNode.InsertAfter(MakeSimpleElement(doc, "Docked", true.ToXmlString()), secondaryResult);
            }

            // Adds the "Rdg" suffix to the X-axis DisplayUnit of FrequencyMeterMonitor graphs
            // under TimeDomainMonitor. The EndsWith check prevents a double suffix: "Hertz"
            // becomes "HertzRdg", and "HertzRdg" stays as it is.
            var domainFreqAxisNodeslklk = doc.SelectNodes("//TimeDomainMonitor/Meter[@Name='FrequencyMeterMonitor']/Graph/AxisConfig[@Name='XAxis']/DisplayUnit");
            foreach (XmlElement freqAxisNode in domainFreqAxisNodeslklk) {
                if (!freqAxisNode.InnerText.EndsWith("Rdg")) {
                    freqAxisNode.InnerText += "Rdg";
                }
            }

            // Works out GenMon for each SignalPathSetup and rewrites InputConnector to a concrete
            // connector. A Loopback input takes the output connector's text and sets GenMon. An
            // Analog input with TrackFirst true takes its type from channel _0_'s ConnectorType.
            var setupNodes = doc.SelectNodes("//SignalPathSetup");
            foreach (XmlElement setupNode in setupNodes) {
                var inputConnector = setupNode.SelectSingleNode("InputConnector");
                var outputConnector = setupNode.SelectSingleNode("OutputConnector");
                // TrackFirst is parsed only when the input is "Analog", because && short-circuits,
                // and it must be true or false.
                bool isGenMeno = inputConnector.InnerText == "Loopback";
                if (isGenMeno) {
                    inputConnector.InnerText = outputConnector.InnerText;
                }
                else if (inputConnector.InnerText == "Analog" &&
                         bool.Parse(setupNode.SelectSingleNode("AnalogInputChannelMappings/TrackFirst").InnerText)) {
                    var connectorTypeNode = setupNode.SelectSingleNode("AnalogInputChannelMappings/AnalogInputChannelSettings[@Name='_0_']/ConnectorType");
                    if (connectorTypeNode.InnerText == "Unbalanced") {
                        inputConnector.InnerText = "AnalogUnbalanced";
                    } else if (connectorTypeNode.InnerText == "Balanced") {
                        inputConnector.InnerText = "AnalogBalanced";
                    } else if (connectorTypeNode.InnerText == "Loopback") {
                        switch (outputConnector.InnerText) {
                        case "AnalogUnbalanced":
                            connectorTypeNode.InnerText = "Unbalanced";
                            inputConnector.InnerText = "AnalogUnbalanced";
                            break;
                        case "AnalogBalanced":
                            connectorTypeNode.InnerText = "Balanced";
                            inputConnector.InnerText = "AnalogBalanced";
                            break;
                        default:
                            break;
                        }
                        isGenMeno = true;
                    }
                }

                // GenMon goes right after SystemBandwidth. If SystemBandwidth is missing,
                // InsertAfter receives null and puts GenMon first in SignalPathSetup.
                setupNode.InsertAfter(MakeSimpleElement(doc, "GenMon", isGenMeno.ToXmlString()),
                    setupNode.SelectSingleNode("SystemBandwidth"));
            }

            // TrackFirst is deleted only after the loop, because the loop reads it.
            DeleteNodes(doc, new[] { "//AnalogInputChannelMappings/TrackFirst" });

            // Places a Repeat flag (false) after each Append that was moved into ResultsCollection
            // above; ConvertFrom554To555 later deletes all of these.
            var appendedGroupResultNodes = doc.SelectNodes("//ResultsCollection/Append");
            foreach (XmlElement groupResultNode in appendedGroupResultNodes) {
                groupResultNode.ParentNode.InsertAfter(MakeSimpleElement(doc, "Repeat", false.ToXmlString()), groupResultNode);
            }

            // Removes GraphCursor and DeltaCursorVisible from the Graph of each listed meter kind,
            // one path per delete call.
            DeleteNodes(doc, new[] { "//Meter/Graph/GraphCursor"});
            DeleteNodes(doc, new[] { "//Meter/Graph/DeltaCursorVisible"});
            DeleteNodes(doc, new[] { "//DeviationMeter/Graph/GraphCursor"});
            DeleteNodes(doc, new[] { "//DeviationMeter/Graph/DeltaCursorVisible"});
            DeleteNodes(doc, new[] { "//MeterStatisticalResult/Graph/GraphCursor"});
            DeleteNodes(doc, new[] { "//MeterStatisticalResult/Graph/DeltaCursorVisible"});
            DeleteNodes(doc, new[] { "//DigitalMetaDataResultKind/Graph/GraphCursor"});
            DeleteNodes(doc, new[] { "//DigitalMetaDataResultKind/Graph/DeltaCursorVisible"});
            DeleteNodes(doc, new[] { "//ToneInterchannelPhaseMeter/Graph/GraphCursor"});
            DeleteNodes(doc, new[] { "//ToneInterchannelPhaseMeter/Graph/DeltaCursorVisible"});
            DeleteNodes(doc, new[] { "//TotalDistortionPlusNoiseRatioMeter/Graph/GraphCursor"});
            DeleteNodes(doc, new[] { "//TotalDistortionPlusNoiseRatioMeter/Graph/DeltaCursorVisible"});
            DeleteNodes(doc, new[] { "//ToneCrosstalkMeter/Graph/GraphCursor"});
            DeleteNodes(doc, new[] { "//ToneCrosstalkMeter/Graph/DeltaCursorVisible"});
            DeleteNodes(doc, new[] { "//SelectedToneMeter/Graph/GraphCursor"});
            DeleteNodes(doc, new[] { "//SelectedToneMeter/Graph/DeltaCursorVisible"});
            DeleteNodes(doc, new[] { "//MaxOutputLevelToneMeter/Graph/GraphCursor"});
            DeleteNodes(doc, new[] { "//MaxOutputLevelToneMeter/Graph/DeltaCursorVisible"});
            DeleteNodes(doc, new[] { "//RatioToneMeter/Graph/GraphCursor"});
            DeleteNodes(doc, new[] { "//RatioToneMeter/Graph/DeltaCursorVisible"});

            // Gives each SecondaryResult with empty text the CoreUtils.EMPTYGUID value. The Docked
            // elements added earlier are siblings, so they do not affect this InnerText test.
            var secondaryResultNodesSecond = doc.SelectNodes("//SecondaryResult");
            foreach (XmlElement secondaryResult in secondaryResultNodesSecond)
            {
                if (string.IsNullOrEmpty(secondaryResult.InnerText))
                {
                    secondaryResult.InnerText = CoreUtils.EMPTYGUID;
                }
            }
        }

        /// <summary>
        /// Rewrites the unit text NoisDensityAnalogdBV to NoiseDensityAnalogDbv in every
        /// DisplayUnit and YUnit element whose text node equals it exactly. This runs whatever
        /// fileVer, the beta flag and alreadyConverted hold, and other values are untouched.
        /// </summary>
        public override void PreTransform(
            bool isFileSavedByABetaBuild,
            int fileVer, IList<int> alreadyConverted,
            XmlDocument doc) {
            var displayUnitNodes = doc.SelectNodes(@"//DisplayUnit[text()='NoisDensityAnalogdBV']");
            foreach (XmlElement displayUnitNode in displayUnitNodes) {
                displayUnitNode.InnerText = "NoiseDensityAnalogDbv";
            }

            var yUnitNodes = doc.SelectNodes(@"//YUnit[text()='NoisDensityAnalogdBV']");
            foreach (XmlElement yUnitNode in yUnitNodes) {
                yUnitNode.InnerText = "NoiseDensityAnalogDbv";
            }
        }
    }
}
