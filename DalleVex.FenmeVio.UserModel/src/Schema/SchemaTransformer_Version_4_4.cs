/*
 * Upgrades a project's XML document in place, one schema step per call, for major versions 4599 to
 * 4619. TransformVersion picks the single ConvertFromXToY step that matches the document's current
 * major version. Each step finds elements with XPath and then adds, renames, moves or deletes
 * children through SchemaTransformerHelper. Steps must run in ascending order, because later ones
 * select elements that earlier ones create: the regulation settings are reshaped across several
 * steps, and ImpedanceOnly becomes CalcTsPars and later anchors new fit elements. Most steps fail
 * with an exception when an element they read is absent or holds an unexpected enum value.
 */
namespace DalleVex.FenmeVio.UserModel.Schema
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using DalleVex.API;
    using static DalleVex.FenmeVio.State.Facade.OmManager;
    using DalleVex.Core;

    using Properties;

    /// <summary>
    /// Accepts major versions MinVer through MaxVer, but only versions up to 4619 have cases in the
    /// switch; higher majors in that range change nothing here.
    /// </summary>
    internal class SchemaTransformer_Version_4_4 : SchemaTransformerBase
    {
        /// <summary>
        /// Element names searched anywhere in the document by the 4614 to 4615 step; both get the
        /// same four fit-range elements.
        /// </summary>
        private string[] ImpedanceContexts = new string[]
        {
            "ImpedanceThieleSmallSettings",
            "LoudspeakerTestSettings",
        };

        /// <summary>
        /// Relative tolerance 0.001 in XML number form, written as RelativeTolerance by
        /// AddNewElementsToRegulationSettings.
        /// </summary>
        private static readonly string RelTol = XmlProtectedDocument.DoubleToXmlString(0.001);

        public override int MinVer => 4599;
        public override int MaxVer => 4798;

        public static int RelVer => 4614;

        public override void TransformVersion(
            ProjectFileState projectFileState,
            IList<int> alreadyConverted,
            ProjectConversionLogMessageHandler transformWarningDel)
        {
            // A 4600 file reached before any conversion has run is not edited at all: its major
            // version is set to the 4.3 transformer's MinVer and the method returns. The document
            // itself is left unchanged.
            if (projectFileState.FileVersion == 4600 && alreadyConverted.Count == 0)
            {
                projectFileState.SetMajorVersion(new SchemaTransformer_Version_4_3().MinVer);
                return;
            }
            var doc = projectFileState.XmlDoc;

            // Each call applies at most one step, chosen by the current major version. Advancing
            // the version number is not done in this method. Majors 4600, 4610 and 4616 have no
            // document changes, and unlisted majors fall through with nothing done.
            switch (projectFileState.Version.Major)
            {
                case 4599:      ConvertFrom4599To4600(doc);         break;
                case 4600:                                          break;
                case 4601:      ConvertFrom4601To4602(doc);         break;
                case 4602:      ConvertFrom4602To4603(doc);         break;
                case 4603:      ConvertFrom4603To4604(doc);         break;
                case 4604:      ConvertFrom4604To4605(doc);         break;
                case 4605:      ConvertFrom4605To4606(doc);         break;
                case 4606:      ConvertFrom4606To4607(doc);         break;
                case 4607:      ConvertFrom4607To4608(doc);         break;
                case 4608:      ConvertFrom4608To4609(doc);         break;
                case 4609:      ConvertFrom4609To4610(doc);         break;
                case 4610:                                          break;
                case 4611:      ConvertFrom4611To4612(doc);         break;
                case 4612:      ConvertFrom4612To4613(doc);         break;
                case 4613:      ConvertFrom4613To4614(doc);         break;
                case 4614:      ConvertFrom4614To4615(doc);         break;
                case 4615:      ConvertFrom4615To4616(doc);         break;
                case 4616:                                          break;
                case 4617:      ConvertFrom4617To4618(doc);         break;
                case 4618:      ConvertFrom4618To4619(doc);         break;
                case 4619:      ConvertFrom4619To4620(doc);         break;
            }
        }

        /// <summary>
        /// Adds fit-range defaults (20 to 20000 Hz, Auto range, Hertz unit) to every impedance and
        /// loudspeaker settings element.
        /// </summary>
        private void ConvertFrom4614To4615(XmlDocument doc)
        {
            foreach (var impLocation in ImpedanceContexts)
            {
                foreach (XmlElement impConf in doc.SelectNodes($"//{impLocation}"))
                {
                    // Insert after CalcTsPars
                    var refNode = impConf.SelectSingleNode("CalcTsPars");
                    // Every insert goes directly after the same CalcTsPars node, so each one lands
                    // ahead of the one before it. The result therefore reads FitWindowUnit,
                    // FitRangeType, FitMinFreq, FitMaxFreq. If CalcTsPars is missing, refNode is
                    // null and XmlNode.InsertAfter puts each element at the start of the children
                    // instead.
                    impConf.InsertAfter(
                        SchemaTransformerHelper.MakeSimpleElement(doc, "FitMaxFreq", XmlProtectedDocument.DoubleToXmlString(20000.0)), refNode);
                    impConf.InsertAfter(
                        SchemaTransformerHelper.MakeSimpleElement(doc, "FitMinFreq", XmlProtectedDocument.DoubleToXmlString(20.0)), refNode);
                    impConf.InsertAfter(
                        SchemaTransformerHelper.MakeSimpleElement(doc, "FitRangeType", "Auto"), refNode);
                    impConf.InsertAfter(
                        SchemaTransformerHelper.MakeSimpleElement(doc, "FitWindowUnit", "Hertz"), refNode);
                }
            }
        }

        /// <summary>
        /// Appends MeasureDeviceDelay=false and MeasuredChannel=0 at the end of every
        /// SignalPathSetup, after the delay settings added by the previous step.
        /// </summary>
        private static void ConvertFrom4619To4620(XmlDocument doc)
        {
            foreach (XmlElement relevantSection in doc.SelectNodes("//SignalPathSetup"))
            {
                relevantSection.AppendChild(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "MeasureDeviceDelay", XmlProtectedDocument.BoolToXmlString(false)));
                relevantSection.AppendChild(
                    SchemaTransformerHelper.MakeSimpleElement(doc, "MeasuredChannel", XmlProtectedDocument.IntToXmlString(0)));
            }
        }

        /// <summary>
        /// Appends to every SignalPathSetup a node built from the SchemaDelaySettings XML resource.
        /// Each call to CreateNodeFromXmlResource supplies the node for one section.
        /// </summary>
        private static void ConvertFrom4618To4619(XmlDocument doc)
        {
            foreach (XmlElement relevantSection in doc.SelectNodes("//SignalPathSetup"))
            {
                relevantSection.AppendChild(
                    SchemaTransformerHelper.CreateNodeFromXmlResource(doc, UserModelResources.SchemaDelaySettings));
            }
        }

        /// <summary>
        /// Moves each DelayMeasurement's DelayGenerator into its DelaySettings, directly after
        /// AcquisitionLengthSeconds. The DelaySettings child must exist, or dstParent is null and
        /// the step throws.
        /// </summary>
        private static void ConvertFrom4617To4618(XmlDocument doc)
        {
            foreach (XmlElement delay in doc.SelectNodes("//DelayMeasurement"))
            {
                var srcNode = delay.SelectSingleNode("DelayGenerator");
                var dstParent = delay.SelectSingleNode("DelaySettings");
                var dstNode = dstParent.SelectSingleNode("AcquisitionLengthSeconds");

                // dstParent.ParentNode is the DelayMeasurement, which is DelayGenerator's parent.
                // RemoveChild runs first, as the argument, and its result is the detached node
                // that InsertAfter then re-attaches.
                dstParent.InsertAfter(dstParent.ParentNode.RemoveChild(srcNode), dstNode);
            }
        }

        /// <summary>
        /// Replaces the boolean PinkNoiseShape with the enum NoiseShape under each DelayGenerator.
        /// For example, a value ParseBool reads as true becomes NoiseShape=Pink, and anything else
        /// becomes White. The new element takes the old one's position.
        /// </summary>
        private static void ConvertFrom4615To4616(XmlDocument doc)
        {
            foreach (XmlElement elNode in doc.SelectNodes("//DelayGenerator/PinkNoiseShape"))
            {
                string elValue = XmlProtectedDocument.ParseBool(elNode.InnerText) ? "Pink" : "White";
                elNode.ParentNode.ReplaceChild(SchemaTransformerHelper.MakeSimpleElement(doc, "NoiseShape", elValue), elNode);
            }
        }

        /// <summary>
        /// Drops the "Both" display choice created for ImpedanceResult in the 4606 to 4607 step.
        /// The match ignores case, so "both" and "BOTH" also become Unprocessed; every other value
        /// is kept as it is.
        /// </summary>
        private static void ConvertFrom4613To4614(XmlDocument doc)
        {
            var impedanceResults = doc.SelectNodes("//ImpedanceResult/DisplayPlottedType");
            foreach (XmlElement impedanceResult in impedanceResults)
            {
                if (string.Compare(impedanceResult.InnerText, "Both", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    impedanceResult.InnerText = "Unprocessed";
                }
            }
        }

        /// <summary>
        /// Works out the output domain from the signal path that holds el. It uses the enclosing
        /// SignalPathSetup if there is one, otherwise the first SignalPathSetup below el's parent.
        /// One of the two must exist, and it must have AcousticOutputs and OutputConnector
        /// children.
        /// </summary>
        private static string GetActiveOutputDomain(XmlElement el)
        {
            var signalPath = (XmlElement)el.SelectSingleNode(@"ancestor::SignalPathSetup");
            if (signalPath == null)
            {
                signalPath = (XmlElement)el.SelectSingleNode(@"..//SignalPathSetup");
            }
            var acousticOutputsState = XmlProtectedDocument.ParseBool(signalPath.SelectSingleNode(@"AcousticOutputs").InnerText);
            // An acoustic output overrides the connector. For example, AcousticOutputs=true with
            // OutputConnector=HdmiArc gives "Acoustic", while the same connector with
            // AcousticOutputs=false gives "Digital".
            if (acousticOutputsState)
            {
                return "Acoustic";
            }
            var outputConnector = signalPath.SelectSingleNode(@"OutputConnector").InnerText;
            switch (outputConnector)
            {
                case "AnalogUnbalanced":
                case "AnalogBalanced":
                case "Speaker":
                case "TransducerInterface":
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
                    // A connector name not listed above throws, which stops the whole conversion
                    // rather than guessing a domain.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Gives each RegulationSettings an OutputDomain if it has none, derived from its signal
        /// path. Settings created in the 4608 to 4609 step already copied one and are left
        /// untouched.
        /// </summary>
        private void ConvertFrom4612To4613(XmlDocument doc)
        {
            var regulationSettings = doc.SelectNodes(@"//RegulationSettings");
            foreach (XmlElement regulationSetting in regulationSettings)
            {
                var outputDomainEl = regulationSetting.SelectSingleNode("OutputDomain");
                if (outputDomainEl == null) // add a new element if domain DNE
                {
                    regulationSetting.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"OutputDomain", GetActiveOutputDomain(regulationSetting)));
                }
                
            }
        }

        private static void ConvertFrom4611To4612(XmlDocument doc)
        {
            // Add a new element to Bluetooth
            var bluetoothConfigs = doc.SelectNodes(@"//Bluetooth");
            // Only Bluetooth elements missing KeepConnectionAlive receive it, so running the step
            // twice adds nothing new.
            foreach (XmlElement bluetoothConfig in bluetoothConfigs)
            {
                var keepConnectionAlive = bluetoothConfig.SelectSingleNode("KeepConnectionAlive");
                if (keepConnectionAlive == null)
                {
                    bluetoothConfig.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"KeepConnectionAlive", false.ToXmlString()));
                }
            }
        }

        /// <summary>
        /// Defaults MeasureAllChannels to true on MOLSweep elements that still lack it. The 4608 to
        /// 4609 step writes it only where RegulationTargetSettings existed, so this covers the
        /// rest.
        /// </summary>
        private static void ConvertFrom4609To4610(XmlDocument doc)
        {
            var molSweepConfigs = doc.SelectNodes(@"//MOLSweep");

            foreach (XmlElement molSweepConfig in molSweepConfigs)
            {
                var node = molSweepConfig.SelectSingleNode("MeasureAllChannels");
                if (node == null)
                {
                    molSweepConfig.AppendChild(
                        SchemaTransformerHelper.MakeSimpleElement(doc, "MeasureAllChannels", true.ToXmlString()));
                }
            }
        }

        /// <summary>
        /// Folds the separate regulation fields of each MOLSweep, MaxOutput and MaxOutputBurst into
        /// a new RegulationSettings child. Each config must contain TargetDistortionDisplayUnit,
        /// TargetDistortion, RegulationGenSettings and the channel element chosen below, or the
        /// step throws.
        /// </summary>
        private void ConvertFrom4608To4609(XmlDocument doc)
        {
            string[] configNames = { @"MOLSweep", @"MaxOutput", @"MaxOutputBurst" };
            foreach (var configName in configNames)
            {
                var configs = doc.SelectNodes($"//{configName}");
                foreach (XmlElement config in configs)
                {
                    var newRegElement = SchemaTransformerHelper.MakeNamedElement(doc, @"RegulationSettings", "RegulationSettings");

                    // By default the target is the THD+N ratio taken from TargetDistortion, with
                    // the channel read from MeasuredChannel.
                    string target = "ThdNRatio";
                    string targetDisplayUnit = config.SelectSingleNode(@"TargetDistortionDisplayUnit").InnerText;
                    string targetValue = config.SelectSingleNode(@"TargetDistortion").InnerText;
                    string settingsName = "MeasuredChannel";

                    var settings = config.SelectSingleNode(@"RegulationTargetSettings");
                    // With RegulationTargetSettings present, the channel comes from
                    // RegulationChannel instead. If RegulateLevel is true, the target becomes the
                    // RMS level, and MeasureAllChannels is true only when RegulationChannel_Level
                    // is "-1". If RegulateLevel is false, MeasureAllChannels is written as true.
                    if (settings != null)
                    {
                        bool useAllChannels = true;
                        if (XmlProtectedDocument.ParseBool(config.SelectSingleNode(@"RegulateLevel").InnerText))
                        {
                            target = @"RmsLevel";
                            targetDisplayUnit = settings.SelectSingleNode(@"TargetLevelDisplayUnit").InnerText;
                            targetValue = settings.SelectSingleNode(@"TargetLevel").InnerText;
                            useAllChannels = config.SelectSingleNode("RegulationChannel_Level").InnerText == "-1";
                        }
                        
                        settingsName = @"RegulationChannel";

                        config.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"MeasureAllChannels", useAllChannels.ToXmlString()));
                    }

                    var genSettings = config.SelectSingleNode(@"RegulationGenSettings");

                    // The field set matches what the earlier steps left in RegulationSettings: it
                    // has NumSteps, but no StepType (removed in 4605 to 4606) and no tolerance
                    // fields (removed below).
                    newRegElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"Method", @"Target"));
                    newRegElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"Target", target));
                    newRegElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"TargetDisplayUnit", targetDisplayUnit));
                    newRegElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"TargetValue", targetValue));
                    newRegElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"Source", @"GeneratorLevel"));
                    newRegElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"MinMaxDisplayUnit", genSettings.SelectSingleNode(@"MaxRegulationAmplDisplayUnit").InnerText));
                    // As in the 4603 to 4604 conversion, MinVal takes the generator's maximum
                    // regulation amplitude and MaxVal is fixed at 0.001.
                    newRegElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"MinVal", genSettings.SelectSingleNode(@"MaxRegulationAmpl").InnerText));
                    newRegElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"MaxVal", XmlProtectedDocument.DoubleToXmlString(0.001)));
                    newRegElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"RegulationChannelType", @"SpecificChannel"));
                    newRegElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"RegulationChannel", config.SelectSingleNode(settingsName).InnerText));

                    newRegElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"NumSteps", XmlProtectedDocument.IntToXmlString(2)));
                    newRegElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"OutputDomain", genSettings.SelectSingleNode(@"OutputDomain").InnerText));

                    // Placed right after RegulationGenSettings, so the new element takes that
                    // element's place once the old one is deleted below.
                    config.InsertAfter(newRegElement, genSettings);

                    // Removed only after every value above has been read, since those reads depend
                    // on these children.
                    SchemaTransformerHelper.DeleteNodes(config, new[] { @"RegulationChannel", @"TargetDistortionDisplayUnit", @"TargetDistortion", @"RegulateLevel", @"RegulationChannel_Level", @"MeasuredChannel" });
                }
            }
            // These deletions run once for the whole document after the loops. They clear
            // tolerance fields from every RegulationSettings, including those given defaults in
            // 4603 to 4604, and remove any leftover RegulationGenSettings or
            // RegulationTargetSettings.
            SchemaTransformerHelper.DeleteNodes(doc, new[] { @"//RegulationSettings/ToleranceType" });
            SchemaTransformerHelper.DeleteNodes(doc, new[] { @"//RegulationSettings/AbsTolerance" });
            SchemaTransformerHelper.DeleteNodes(doc, new[] { @"//RegulationSettings/RelativeTolerance" });
            SchemaTransformerHelper.DeleteNodes(doc, new[] { @"//RegulationGenSettings" });
            SchemaTransformerHelper.DeleteNodes(doc, new[] { @"//RegulationTargetSettings" });
        }

        private static void ConvertFrom4607To4608(XmlDocument doc)
        {
            // Remove the unused 'EnableGeneratorStepKind' element. It should have always been unused.
            var dcxMeasurements = doc.SelectNodes(@"//DcxOhmsMeasurement");
            foreach (XmlElement dcxMeasurement in dcxMeasurements)
            {
                // Each SequenceSteps must contain SequenceStepListElements; the removal only
                // happens where EnableGeneratorStepKind is actually present.
                var sequenceSteps = dcxMeasurement.SelectNodes(@"SequenceSteps");
                foreach (XmlElement sequenceStep in sequenceSteps)
                {
                    var sequences = sequenceStep.SelectSingleNode(@"SequenceStepListElements");
                    var enableGenNode = sequences.SelectSingleNode(@"EnableGeneratorStepKind");
                    if (enableGenNode != null)
                    {
                        sequences.RemoveChild(enableGenNode);
                    }
                }
            }
        }

        private static void ConvertFrom4606To4607(XmlDocument doc)
        {
            // Matches DataResultConfig elements whose Name attribute begins with "Impedance". Each
            // gets DisplayPlottedType=Unprocessed and is renamed to ImpedanceResult, the element
            // the 4613 to 4614 step later edits.
            var dataResultSettings = doc.SelectNodes(@"//DataResultConfig[starts-with(@Name, 'Impedance')]");
            foreach (XmlElement dataResultSetting in dataResultSettings)
            {
                dataResultSetting.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"DisplayPlottedType", @"Unprocessed"));
                SchemaTransformerHelper.RenameNode(dataResultSetting, "ImpedanceResult", false);
            }
        }

        /// <summary>
        /// Removes the StepType that AddNewElementsToRegulationSettings wrote during the 4603 to
        /// 4604 step.
        /// </summary>
        private static void ConvertFrom4605To4606(XmlDocument doc)
        {
            SchemaTransformerHelper.DeleteNodes(doc, new[] { @"//RegulationSettings/StepType" });
        }

        /// <summary>
        /// Moves calibration and target data out of AnalogOutput into the RegulationSettings of the
        /// same SignalPathSetup, but only when AcousticOutputs is true. The AnalogOutput must sit
        /// inside a SignalPathSetup that has a RegulationSettings child.
        /// </summary>
        private static void ConvertFrom4604To4605(XmlDocument doc)
        {
            var analogConfigs = doc.SelectNodes(@"//AnalogOutput");
            foreach (XmlElement analogConfig in analogConfigs)
            {
                var signalPath = analogConfig.SelectSingleNode(@"ancestor::SignalPathSetup");

                var acousticOutputsState = XmlProtectedDocument.ParseBool(signalPath.SelectSingleNode(@"AcousticOutputs").InnerText);
                if (acousticOutputsState)
                {
                    var regConfig = signalPath.SelectSingleNode(@"RegulationSettings");
                    regConfig.SelectSingleNode(@"Target").InnerText = "RmsLevel";
                    // The calibration maximum becomes the regulation ceiling, and the stored
                    // target level and unit carry over with Target set to RmsLevel.
                    regConfig.SelectSingleNode(@"MaxVal").InnerText = analogConfig.SelectSingleNode(@"MaxCalLevel").InnerText;
                    regConfig.SelectSingleNode(@"MinMaxDisplayUnit").InnerText = analogConfig.SelectSingleNode(@"MaxCalLevelDisplayUnit").InnerText;

                    var targetLvlDisplayUnit = analogConfig.SelectSingleNode(@"RegulationTargetSettings/TargetLevelDisplayUnit").InnerText;
                    var targetLevel = analogConfig.SelectSingleNode(@"RegulationTargetSettings/TargetLevel").InnerText;
                    regConfig.SelectSingleNode(@"TargetDisplayUnit").InnerText = targetLvlDisplayUnit;
                    regConfig.SelectSingleNode(@"TargetValue").InnerText = targetLevel;
                    regConfig.SelectSingleNode(@"RegulationChannel").InnerText = analogConfig.SelectSingleNode(@"RegulationChannel").InnerText;
                }
            }

            // These four children are deleted from every AnalogOutput, so values under
            // non-acoustic signal paths are dropped without being copied.
            SchemaTransformerHelper.DeleteNodes(doc, new[] { @"//AnalogOutput/MaxCalLevelDisplayUnit" });
            SchemaTransformerHelper.DeleteNodes(doc, new[] { @"//AnalogOutput/MaxCalLevel" });
            SchemaTransformerHelper.DeleteNodes(doc, new[] { @"//AnalogOutput/RegulationTargetSettings" });
            SchemaTransformerHelper.DeleteNodes(doc, new[] { @"//AnalogOutput/RegulationChannel" });
        }

        /// <summary>
        /// Appends default tolerance and stepping fields: Auto tolerance type, absolute tolerance
        /// 0, relative tolerance RelTol, 2 steps and Linear step type. Later steps delete StepType
        /// and the three tolerance fields again.
        /// </summary>
        private static void AddNewElementsToRegulationSettings(XmlElement regulation, XmlDocument doc)
        {
            regulation.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ToleranceType", @"Auto"));
            regulation.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AbsTolerance", XmlProtectedDocument.DoubleToXmlString(0)));
            regulation.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "RelativeTolerance", RelTol));
            regulation.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "NumSteps", XmlProtectedDocument.IntToXmlString(2)));
            regulation.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "StepType", @"Linear"));
        }

        private static void ConvertFrom4603To4604(XmlDocument doc)
        {
            // in 4.3, RegulationSettings were stored in only a couple places
            // now we want to use them everywhere, in the preferences and in all the test scripts
            // in 4.3 we were also storing them reversed
            var regElements = doc.SelectNodes(@"//RegulationSettings");
            // The existing RegulationSettings are processed before any new ones are made from
            // AutoGeneratorLevelSettings below. This keeps the min/max swap from touching the new
            // elements, whose MinVal and MaxVal are already in the new order.
            foreach (XmlElement regulation in regElements)
            {
                var first = regulation.SelectSingleNode(@"MinVal");
                var second = regulation.SelectSingleNode(@"MaxVal");

                // swap min and max
                var temp = first.InnerText;
                first.InnerText = second.InnerText;
                second.InnerText = temp;

                AddNewElementsToRegulationSettings(regulation, doc);
            }

            var autoGenLevels = doc.SelectNodes(@"//AutoGeneratorLevelSettings");

            foreach (XmlElement gnr in autoGenLevels)
            {
                var newNode = SchemaTransformerHelper.MakeNamedElement(doc, @"RegulationSettings", "RegulationSettings");

                string method, target, targetDisplayUnit, targetValue;
                // RegulateWorstChannel=true selects the HighestMeasuredValue channel type; the
                // MeasuredLevel case below overrides it to SpecificChannel.
                string settingsName = XmlProtectedDocument.ParseBool(gnr.SelectSingleNode("RegulateWorstChannel").InnerText)
                    ? @"HighestMeasuredValue"
                    : @"SpecificChannel";

                switch (gnr.SelectSingleNode("RegulationType").InnerText)
                {
                    case "TargetDistortion":
                        method = @"Target";
                        target = @"ThdNRatio";
                        targetDisplayUnit = gnr.SelectSingleNode("TargetDistortionDisplayUnit").InnerText;
                        // TargetDistortion is read as a percentage and stored as a ratio. For
                        // example, text 1 is divided by 100 and written as 0.01.
                        targetValue = XmlProtectedDocument.DoubleToXmlString(XmlProtectedDocument.ParseDouble(gnr.SelectSingleNode("TargetDistortion").InnerText) / 100);
                        break;
                    case "MinimumDistortion":
                        method = @"Minimum";
                        target = @"ThdNRatio";
                        targetDisplayUnit = gnr.SelectSingleNode("TargetDistortionDisplayUnit").InnerText;
                        targetValue = XmlProtectedDocument.DoubleToXmlString(0.01); // not serialized, because it's not used
                        break;
                    case "MeasuredLevel":
                        method = @"Target";
                        target = @"RmsLevel";
                        targetDisplayUnit = gnr.SelectSingleNode("RegulationTargetSettings/TargetLevelDisplayUnit").InnerText;
                        targetValue = gnr.SelectSingleNode("RegulationTargetSettings/TargetLevel").InnerText;
                        settingsName = @"SpecificChannel";
                        break;
                    default:
                        // Any other RegulationType stops the conversion with an internal error
                        // rather than producing a partial RegulationSettings.
                        throw ApiExtensions.MakeException(APError.UnknownInternal);
                }

                newNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"Method", method));
                newNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"Target", target));
                newNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"TargetDisplayUnit", targetDisplayUnit));
                newNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"TargetValue", targetValue));
                newNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"Source", @"GeneratorLevel"));
                newNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"MinMaxDisplayUnit", gnr.SelectSingleNode("RegulationGenSettings/MaxRegulationAmplDisplayUnit").InnerText));
                newNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"MinVal", gnr.SelectSingleNode("RegulationGenSettings/MaxRegulationAmpl").InnerText));
                newNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"MaxVal", XmlProtectedDocument.DoubleToXmlString(0.001)));
                newNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"RegulationChannelType", settingsName));
                newNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, @"RegulationChannel", gnr.SelectSingleNode("RegulationChannel").InnerText));

                AddNewElementsToRegulationSettings(newNode, doc);

                // The new element is placed right after its source, and then every
                // AutoGeneratorLevelSettings is deleted in one pass.
                gnr.ParentNode.InsertAfter(newNode, gnr);
            }
            SchemaTransformerHelper.DeleteNodes(doc, new[] { @"//AutoGeneratorLevelSettings" });
        }

        private void ConvertFrom4602To4603(XmlDocument doc)
        {
            // creates a CalcTsPars element
            // which is usually the opposite of ImpedanceOnly
            var impedanceOnlyElements = doc.SelectNodes($@"//ImpedanceOnly");
            foreach (XmlElement impedanceOnly in impedanceOnlyElements)
            {
                var parent = impedanceOnly.ParentNode;

                // The check is an exact text match with the serialized false. ImpedanceOnly equal
                // to that text gives CalcTsPars=true, and any other text, including an empty
                // value, gives false.
                var value = impedanceOnly.InnerText == false.ToXmlString()
                    ? true.ToXmlString()
                    : false.ToXmlString();

                // The replacement keeps the same position, and the 4614 to 4615 step later relies
                // on CalcTsPars as its anchor.
                parent.ReplaceChild(SchemaTransformerHelper.MakeSimpleElement(doc, "CalcTsPars", value), impedanceOnly);
            }
        }

        private void ConvertFrom4601To4602(XmlDocument doc)
        {
            var thieleSmallImpedanceSettings = doc.SelectNodes($@"//ImpedanceThieleSmallSettings");
            foreach (XmlElement elem in thieleSmallImpedanceSettings)
            {
                // Only settings without ImpedanceOnly get it. It goes before the last child, or at
                // the end when there are no children, because InsertBefore with a null reference
                // appends.
                if (elem.SelectSingleNode($@"ImpedanceOnly") == null)
                {
                    // be as similar to the previous behavior as possible, use false as default
                    elem.InsertBefore(SchemaTransformerHelper.MakeSimpleElement(doc, $@"ImpedanceOnly", false.ToXmlString()), elem.LastChild);

                }
            }

            var loudspeakerSettings = doc.SelectNodes($@"//LoudspeakerTestSettings");
            foreach (XmlElement elem in loudspeakerSettings)
            {
                if (elem.SelectSingleNode($@"ImpedanceOnly") == null)
                {
                    elem.InsertBefore(SchemaTransformerHelper.MakeSimpleElement(doc, $@"ImpedanceOnly", false.ToXmlString()), elem.LastChild);
                }
            }
        }

        /// <summary>
        /// The 4599 to 4600 step makes no changes to the document.
        /// </summary>
        private void ConvertFrom4599To4600(XmlDocument doc)
        {
        }
    }
}
