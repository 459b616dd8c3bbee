/*
 * Upgrades a project file's XML document through schema versions 4500 to 4518, one version step
 * per call to TransformVersion. The call takes the document and its major version from the
 * ProjectFileState, and a switch sends it to the one private ConvertFrom step that starts at that
 * version. Each step edits the shared XmlDocument in place, mostly through
 * SchemaTransformerHelper, by renaming, adding, removing or rewriting elements found by name.
 * Several steps expect element names and children that an earlier step produced, so the steps only
 * fit together when applied in ascending version order.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using static DalleVex.FenmeVio.State.Facade.OmManager;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.API;
using System.Runtime.CompilerServices;

namespace DalleVex.FenmeVio.UserModel.Schema
{
    /// <summary>
    /// MinVer 4299 and MaxVer 4598 span a wider range than the 4500 to 4517 versions the switch
    /// handles; versions in that span without a case get no change from TransformVersion.
    /// </summary>
    internal class SchemaTransformer_Version_4_3 : SchemaTransformerBase
    {

        #region Constructor - Destructor 

        #endregion Constructor - Destructor 

        #region Public Properties

        public override int MinVer { get { return 4299; } }
        public override int MaxVer { get { return 4598; } }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Applies exactly one step, picked by Version.Major, and does not itself change the
        /// version held in projectFileState.
        /// </summary>
        public override void TransformVersion(ProjectFileState projectFileState, IList<int> alreadyConverted, ProjectConversionLogMessageHandler transformWarningDel)
        {
            XmlDocument doc = projectFileState.XmlDoc;

            switch (projectFileState.Version.Major)
            {
                // Example: a file at 4505 runs only ConvertFrom4505To4506 on this call; each of
                // the twelve later steps up to 4518 runs only on a call made at its own version.
                case 4500:
                    ConvertFrom4500To4501(doc);
                    break;
                case 4501:
                    ConvertFrom4501To4502(doc);
                    break;
                case 4502:
                    ConvertFrom4502To4503(doc);
                    break;
                case 4503:
                    ConvertFrom4503To4504(doc);
                    break;
                case 4504:
                    ConvertFrom4504To4505(doc);
                    break;
                case 4505:
                    ConvertFrom4505To4506(doc);
                    break;
                case 4506:
                    ConvertFrom4506To4507(doc);
                    break;
                case 4507:
                    ConvertFrom4507To4508(doc);
                    break;
                case 4508:
                    ConvertFrom4508To4509(doc);
                    break;
                case 4509:
                    ConvertFrom4509To4510(doc);
                    break;
                case 4510:
                    ConvertFrom4510To4511(doc);
                    break;
                case 4511:
                    ConvertFrom4511To4512(doc);
                    break;
                case 4512:
                    ConvertFrom4512To4513(doc);
                    break;                 
                case 4513:
                    ConvertFrom4513To4514(doc);
                    break;
                case 4514:
                    ConvertFrom4514To4515(doc);
                    break;
                case 4515:
                    ConvertFrom4515To4516(doc);
                    break;
                case 4516:
                    ConvertFrom4516To4517(doc);
                    break;
                case 4517:
                    ConvertFrom4517To4518(doc);
                    break;
                // Versions 4299 to 4499 and 4518 to 4598 lie within MinVer and MaxVer but have no
                // step here, so the document is left as it is.
                default:
                    {
                        break;
                    }
            }
        }
        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// MicSensitivityStep is the element that the 4510, 4511 and 4512 steps reshaped, so those
        /// edits carry over under the new name.
        /// </summary>
        private static void ConvertFrom4517To4518(XmlDocument doc)
        {
            foreach (XmlElement step in doc.SelectNodes("//MicSensitivityStep"))
            {
                SchemaTransformerHelper.RenameNode(step, "CalibrateFromTedsStep", false);
            }
            foreach (XmlElement step in doc.SelectNodes("//MicSensitivityAcousticStep"))
            {
                SchemaTransformerHelper.RenameNode(step, "CalibrateFromTedsAcousticStep", false);
            }
        }

        private static void ConvertFrom4516To4517(XmlDocument doc)
        {
            foreach (XmlElement parentNode in doc.SelectNodes("//Fenmevio"))
            {
                // Adds a new child to every Fenmevio element with no existence check, so running
                // this step twice on the same file would leave two TransducerFault children.
                parentNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TransducerFault", "AbortMeasurement"));
            }
        }

        private static void ConvertFrom4515To4516(XmlDocument doc)
        {
            // Each old token has its microphone number moved to just after "Mic". No key is a
            // substring of another key or of any replacement, so the order in which the dictionary
            // is walked does not change the result.
            Dictionary<string, string> replaceString = new Dictionary<string, string>()
            {
                {"MicManufacturerId1","Mic1ManufacturerId" },
                {"MicManufacturerName1","Mic1ManufacturerName" },
                {"MicModelNumber1","Mic1ModelNumber" },
                {"MicVersionLetter1","Mic1VersionLetter" },
                {"MicVersionNumber1","Mic1VersionNumber" },
                {"MicSerialNumber1","Mic1SerialNumber" },
                {"MicSensitivity1","Mic1Sensitivity" },
                {"MicRefFrequency1","Mic1RefFrequency" },
                {"MicCalibrationDate1","Mic1CalibrationDate" },
                {"MicCalibrationInitials1","Mic1CalibrationInitials" },
                {"MicCalibrationPeriod1","Mic1CalibrationPeriod" },
                {"MicManufacturerId2","Mic2ManufacturerId" },
                {"MicManufacturerName2","Mic2ManufacturerName" },
                {"MicModelNumber2","Mic2ModelNumber" },
                {"MicVersionLetter2","Mic2VersionLetter" },
                {"MicVersionNumber2","Mic2VersionNumber" },
                {"MicSerialNumber2","Mic2SerialNumber" },
                {"MicSensitivity2","Mic2Sensitivity" },
                {"MicRefFrequency2","Mic2RefFrequency" },
                {"MicCalibrationDate2","Mic2CalibrationDate" },
                {"MicCalibrationInitials2","Mic2CalibrationInitials" },
                {"MicCalibrationPeriod2","Mic2CalibrationPeriod" },
            };

            // The tokens are rewritten only inside the text of these six name and location
            // settings. For example, "Report_MicSerialNumber1.csv" becomes
            // "Report_Mic1SerialNumber.csv".
            ReplaceString(doc, "FileName", replaceString);
            ReplaceString(doc, "AutoSaveReportFileLocation", replaceString);
            ReplaceString(doc, "AutoSaveReportFileNamePrefix", replaceString);
            ReplaceString(doc, "AppendDataFileName", replaceString);
            ReplaceString(doc, "StatsFileName", replaceString);
            ReplaceString(doc, "RecordingFolderName", replaceString);
        }

        /// <summary>
        /// Finds every element with this tag anywhere in the document and applies each mapping as a
        /// plain, case-sensitive substring replace. Every occurrence in the text is rewritten, not
        /// just whole words.
        /// </summary>
        private static void ReplaceString(XmlDocument doc, string tag, Dictionary<string, string> list)
        {
            foreach (XmlElement strNode in doc.GetElementsByTagName(tag))
            {
                foreach (string name in list.Keys)
                {
                    // Assigning InnerText replaces the element's children with a single text node,
                    // so the check leaves elements that hold no token untouched.
                    if (strNode.InnerText.Contains(name))
                    {
                        strNode.InnerText = strNode.InnerText.Replace(name, list[name]);
                    }
                }
            }
        }

        private static void ConvertFrom4514To4515(XmlDocument doc)
        {
            // Moves the AutoRange value into the new AnalogOutputRanges block. It reads the
            // AutoRange child that the 4513 step appends, removes it and passes its text on. An
            // ATAOutputSettings without AutoRange makes node null, and the step fails on it.
            foreach (XmlElement atalist in doc.SelectNodes("//ATAOutputSettings"))
            {
                XmlNode node = atalist.SelectSingleNode("AutoRange");
                string value = node.InnerText;
                atalist.RemoveChild(node);
                atalist.AppendChild(MakeAnalogOutputRanges(doc, value));
            }
        }

        /// <summary>
        /// Builds the block with children in the order DisplayUnit, TrackFirst, RangeArray,
        /// AutoRange. RangeArray holds 16 entries named _0_ through _15_, each set to 31.82, the
        /// same literal the 4500 step writes for AtaLevelVmax.
        /// </summary>
        private static XmlElement MakeAnalogOutputRanges(XmlDocument doc, string autorange)
        {
            XmlElement analogOutputRanges = SchemaTransformerHelper.MakeNamedElement(doc, "AnalogOutputRanges", "AnalogOutputRanges");
            analogOutputRanges.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DisplayUnit", "AnalogOutputVoltsRms"));
            analogOutputRanges.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TrackFirst", "true"));
            XmlElement rangeArray = SchemaTransformerHelper.MakeNamedElement(doc, "RangeArray", "Range");
            for (int i = 0; i < 16; i++)
            {
                rangeArray.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "_" + i.ToString() + "_", "31.82"));
            }

            analogOutputRanges.AppendChild(rangeArray);
            analogOutputRanges.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AutoRange", autorange));

            return analogOutputRanges;
        }

        /// <summary>
        /// Starts every output settings element at false; the 4514 step later moves this value into
        /// AnalogOutputRanges.
        /// </summary>
        private static void ConvertFrom4513To4514(XmlDocument doc)
        {
            foreach (XmlElement atalist in doc.SelectNodes("//ATAOutputSettings"))
            {
                atalist.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AutoRange", "false"));
            }
        }

        /// <summary>
        /// TedsMeasurement is the name the 4506 step still searches for; after this rename only
        /// TedsDataMeasurement exists.
        /// </summary>
        private static void ConvertFrom4512To4513(XmlDocument doc)
        {
            foreach (XmlElement elem in doc.SelectNodes("//TedsMeasurement"))
            {
                SchemaTransformerHelper.RenameNode(elem, "TedsDataMeasurement", false);
            }
        }

        /// <summary>
        /// Adds three values, all starting at 0, to each MicSensitivityStep, after the 4510 step
        /// has removed its Source children and set Application.
        /// </summary>
        private static void ConvertFrom4511To4512(XmlDocument doc)
        {
            foreach (XmlElement micsensitivitystep in doc.SelectNodes("//MicSensitivityStep"))
            {
                micsensitivitystep.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "dBSpl1Enable", "0"));
                micsensitivitystep.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "dBSpl2Enable", "0"));
                micsensitivitystep.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "IsAcoustic", "0"));
            }
        }

        private static void ConvertFrom4510To4511(XmlDocument doc)
        {
            // SetTransducerInputStep is the name that the 4504 step gave to SetATAInputStep, so
            // the new name is the one searched here.
            foreach (XmlElement setting in doc.SelectNodes("//ATAInputSettings"))
            {
                FixSenseArgument(setting);
            }

            foreach (XmlElement setting in doc.SelectNodes("//SetTransducerInputStep"))
            {
                FixSenseArgument(setting);
            }

            foreach (XmlElement micsensitivitystep in doc.SelectNodes("//MicSensitivityStep"))
            {
                // Removes Source16 down to Source1. Each must exist, because a missing child gives
                // a null node that RemoveChild cannot remove.
                for (int i = 16; i > 0; i--)
                {
                    string nodeName = ("Source" + i.ToString());
                    XmlNode firstnode = micsensitivitystep.SelectSingleNode(nodeName);
                    micsensitivitystep.RemoveChild(firstnode);
                }

                // Every step is set to MicUnbal1 whatever it held before, which needs an
                // Application child; ApplyTo starts at 0.
                micsensitivitystep.SelectSingleNode("Application").InnerText = "MicUnbal1";
                micsensitivitystep.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ApplyTo", "0"));
            }
        }

        /// <summary>
        /// Second stage of the Sense rename: the 4505 step turned PowerAmpA and PowerAmpB into
        /// Amplifier1 and Amplifier2, and this turns those into AmplifierOutput1 and
        /// AmplifierOutput2. Other values stay as they are. The second test cannot match the first
        /// one's output, since AmplifierOutput1 is not Amplifier2. A Sense child is required.
        /// </summary>
        private static void FixSenseArgument(XmlElement setting)
        {
            XmlNode node = setting.SelectSingleNode("Sense");
            if (node.InnerText.Equals("Amplifier1"))
            {
                node.InnerText = "AmplifierOutput1";
            }
            if (node.InnerText.Equals("Amplifier2"))
            {
                node.InnerText = "AmplifierOutput2";
            }
        }

        private static void ConvertFrom4509To4510(XmlDocument doc)
        {
            // Drops the OutputResistanceDisplayUnit that the 4508 step added and keeps its
            // OutputResistance.
            foreach (XmlElement atalist in doc.SelectNodes("//ATAOutputSettings"))
            {
                XmlNode node = atalist.SelectSingleNode("OutputResistanceDisplayUnit");
                atalist.RemoveChild(node);
            }

            // Each of these settings elements must have an ExternalResistanceDisplayUnit child, or
            // RemoveChild gets a null node.
            foreach (XmlElement loudspeakerTestSetting in doc.SelectNodes("//LoudspeakerTestSettings"))
            {
                XmlNode node = loudspeakerTestSetting.SelectSingleNode("ExternalResistanceDisplayUnit");
                loudspeakerTestSetting.RemoveChild(node);
            }

            foreach (XmlElement impedanceThieleSmallSetting in doc.SelectNodes("//ImpedanceThieleSmallSettings"))
            {
                XmlNode node = impedanceThieleSmallSetting.SelectSingleNode("ExternalResistanceDisplayUnit");
                impedanceThieleSmallSetting.RemoveChild(node);
            }
        }

        private static void ConvertFrom4508To4509(XmlDocument doc)
        {
            // Writes ohm and 0.03 as defaults; the 4509 step removes the unit element again.
            foreach (XmlElement atalist in doc.SelectNodes("//ATAOutputSettings"))
            {
                atalist.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "OutputResistanceDisplayUnit", "ohm"));
                atalist.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "OutputResistance", "0.03"));
            }
        }

        private static void ConvertFrom4507To4508(XmlDocument doc)
        {
            // The MicPower child is passed straight to RenameNode, so it must exist; CcpPower is
            // added beside it as false.
            foreach (XmlElement atalist in doc.SelectNodes("//ATAInputSettings"))
            {
                SchemaTransformerHelper.RenameNode(atalist.SelectSingleNode("MicPower"), "PhantomPower", false);
                atalist.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "CcpPower", "false"));
            }

            // Applies the same rename to the step elements under the name that the 4504 step gave
            // them.
            foreach (XmlElement setmicinput in doc.SelectNodes("//SetTransducerInputStep"))
            {
                SchemaTransformerHelper.RenameNode(setmicinput.SelectSingleNode("MicPower"), "PhantomPower", false);
                setmicinput.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "CcpPower", "false"));
            }
        }

        private static void ConvertFrom4506To4507(XmlDocument doc)
        {
            // The two tests run in sequence, but a value just set to MicUnbal1 cannot match
            // Channel2, so no value is converted twice. Values other than Channel1 and Channel2
            // stay.
            foreach (XmlElement measurementNode in doc.SelectNodes("//TedsMeasurement"))
            {
                XmlNode channelNode = measurementNode.SelectSingleNode("Channel");
                if (channelNode.InnerText.Equals("Channel1"))
                {
                    channelNode.InnerText = "MicUnbal1";
                }
                if (channelNode.InnerText.Equals("Channel2"))
                {
                    channelNode.InnerText = "MicUnbal2";
                }
            }
        }

        private static void ConvertFrom4505To4506(XmlDocument doc)
        {
            // Maps PowerAmpA and PowerAmpB to Amplifier1 and Amplifier2, both in the settings and
            // in the step elements; FixSenseArgument later maps these on again. Each element must
            // have a Sense child.
            foreach (XmlElement atalist in doc.SelectNodes("//ATAInputSettings"))
            {
                XmlNode node = atalist.SelectSingleNode("Sense");
                if (node.InnerText.Equals("PowerAmpA"))
                {
                    node.InnerText = "Amplifier1";
                }
                if (node.InnerText.Equals("PowerAmpB"))
                {
                    node.InnerText = "Amplifier2";
                }
            }

            foreach (XmlElement setatainput in doc.SelectNodes("//SetTransducerInputStep"))
            {
                XmlNode sense = setatainput.SelectSingleNode("Sense");
                if (sense.InnerText.Equals("PowerAmpA"))
                {
                    sense.InnerText = "Amplifier1";
                }
                if (sense.InnerText.Equals("PowerAmpB"))
                {
                    sense.InnerText = "Amplifier2";
                }
            }
        }

        private static void ConvertFrom4504To4505(XmlDocument doc)
        {
            // Renames the ATA step elements to their Transducer names, passing true where the
            // other renames in this class pass false. The 4505, 4507 and 4510 steps search for
            // SetTransducerInputStep.
            foreach (XmlElement setatainput in doc.SelectNodes("//SetATAInputStep"))
            {
                SchemaTransformerHelper.RenameNode(setatainput,"SetTransducerInputStep", true);
            }

            foreach (XmlElement setataoutput in doc.SelectNodes("//SetATAOutputStep"))
            {
                SchemaTransformerHelper.RenameNode(setataoutput, "SetTransducerOutputStep", true);
            }
        }

        private static void ConvertFrom4503To4504(XmlDocument doc)
        {
            foreach (XmlElement inputNode in doc.SelectNodes("//InputConnector"))
            {
                // Only the exact, case-sensitive text ATA is replaced; any other connector value
                // stays.
                if (inputNode.InnerText.Equals("ATA"))
                {
                    inputNode.InnerText = "TransducerInterface";
                }
            }

            foreach (XmlElement outputNode in doc.SelectNodes("//OutputConnector"))
            {
                if (outputNode.InnerText.Equals("ATA"))
                {
                    outputNode.InnerText = "TransducerInterface";
                }
            }
        }

        private static void ConvertFrom4502To4503(XmlDocument doc)
        {
            // Renames the offset pair that the 4500 step added to its positive form, then adds a
            // negative pair. The negative default of -40.0 pairs with the 40.0 written at 4500.
            foreach (XmlElement globalVmax in doc.SelectNodes("//GlobalVmax"))
            {
                SchemaTransformerHelper.RenameNode(globalVmax.SelectSingleNode("AtaOffsetVmax"), "AtaPosOffsetVmax", false);
                SchemaTransformerHelper.RenameNode(globalVmax.SelectSingleNode("AtaOffsetVmaxEnable"), "AtaPosOffsetVmaxEnable", false);

                globalVmax.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AtaNegOffsetVmax", "-40.0"));
                globalVmax.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AtaNegOffsetVmaxEnable", "false"));
            }
        }

        /// <summary>
        /// Makes no change to the document.
        /// </summary>
        private static void ConvertFrom4501To4502(XmlDocument doc)
        {
        }

        private static void ConvertFrom4500To4501(XmlDocument doc)
        {
            // Appends to each SignalPathSetup the input and output settings built from two XML
            // resources.
            foreach (XmlElement setup in doc.SelectNodes("//SignalPathSetup"))
            {
                setup.AppendChild(SchemaTransformerHelper.CreateNodeFromXmlResource(doc, UserModelResources.Schema43AtaInputSettings));
                setup.AppendChild(SchemaTransformerHelper.CreateNodeFromXmlResource(doc, UserModelResources.Schema43AtaOutputSettings));
            }

            // Adds the level and offset limits to each GlobalVmax with their enable flags off. The
            // offset pair is renamed to its positive form by the 4502 step.
            foreach (XmlElement globalVmax in doc.SelectNodes("//GlobalVmax"))
            {
                globalVmax.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AtaLevelVmax", "31.82"));
                globalVmax.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AtaLevelVmaxEnable", "false"));
                globalVmax.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AtaOffsetVmax", "40.0"));
                globalVmax.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AtaOffsetVmaxEnable", "false"));
            } 
        }
        #endregion Private Methods
    }
}
