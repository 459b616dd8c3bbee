/*
 * Upgrades a project's XML document one schema step at a time across major versions 4799 to 4898,
 * editing the shared XmlDocument in place. TransformVersion reads the document's current major
 * version and runs the single ConvertFrom step for it; versions with no case, such as 4802, 4828
 * or anything from 4849 up, leave the document as it is. Most steps add elements with default
 * values, rename or move elements, rewrite enumeration text, or delete elements that later schemas
 * dropped. Steps build on the output of earlier ones (the AVRCP flags added at 4808 are renamed at
 * 4824 and folded into a Version value at 4840), so they must run in ascending order. The 4814 and
 * 4823 steps also replay steps of the 4.3 and 4.4 transformers through PerformPastConversion,
 * which temporarily changes the document's major version and records each converted version in the
 * shared alreadyConverted list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.FenmeVio.State;
using static DalleVex.FenmeVio.State.Facade.OmManager;
using DalleVex.FenmeVio.UserModel.Properties;

namespace DalleVex.FenmeVio.UserModel.Schema
{
    /// <summary>
    /// Overrides MinVer, MaxVer and TransformVersion of SchemaTransformerBase;
    /// PerformPastConversion reads the same three members on the 4.3 and 4.4 transformers to replay
    /// their steps.
    /// </summary>
    class SchemaTransformer_Version_4_5 : SchemaTransformerBase
    {
        /// <summary>
        /// Lowest major version in this transformer's range. The 4811 and 4840 steps and
        /// PerformPastConversion compare the file's original FileVersion with it to tell whether
        /// the project came from before this range.
        /// </summary>
        public override int MinVer
        {
            get { return 4799; }
        }

        /// <summary>
        /// Upper bound of the range. PerformPastConversion uses a past transformer's MaxVer as the
        /// exclusive end of its replay loop and as the value it looks for in alreadyConverted to
        /// decide that transformer has finished.
        /// </summary>
        public override int MaxVer
        {
            get { return 4898; }
        }

        /// <summary>
        /// Dispatches on Version.Major, not on FileVersion, so each call performs at most one step;
        /// FileVersion is passed on only where a step needs to know which version the file started
        /// from.
        /// </summary>
        public override void TransformVersion(ProjectFileState projectFileState, IList<int> alreadyConverted, ProjectConversionLogMessageHandler transformWarningDel)
        {
            switch (projectFileState.Version.Major)
            {
                case 4799:
                    ConvertFrom4799To4800(projectFileState.XmlDoc);
                    break;
                case 4800:
                    ConvertFrom4800To4801(projectFileState.XmlDoc);
                    break;
                case 4801:
                    ConvertFrom4801To4802(projectFileState.XmlDoc);
                    break;
                case 4803:
                    ConvertFrom4803To4804(projectFileState.XmlDoc);
                    break;
                case 4804:
                    ConvertFrom4804To4805(projectFileState.XmlDoc);
                    break;
                case 4807:
                    ConvertFrom4807To4808(projectFileState.XmlDoc);
                    break;
                case 4808:
                    ConvertFrom4808To4809(projectFileState.XmlDoc);
                    break;
                case 4809:
                    ConvertFrom4809To4810(projectFileState.XmlDoc);
                    break;
                case 4810:
                    ConvertFrom4810To4811(projectFileState.XmlDoc);
                    break;
                // The flag is true when the file's FileVersion is below MinVer;
                // ConvertFrom4811To4812 then turns the old preferred-connection values of
                // Bluetooth elements into codec lists instead of just removing them.
                case 4811:
                    //if this project is azul1 project we are raising the Min spec version from 4799 to 4811
                    //once the project went through cscript conversion tool we do not need to handle errors from new mandatory elements
                    ConvertFrom4811To4812(projectFileState.XmlDoc, projectFileState.FileVersion < MinVer);
                    break;
                case 4812:
                    ConvertFrom4812To4813(projectFileState.XmlDoc);
                    break;
                case 4813:
                    ConvertFrom4813To4814(projectFileState.XmlDoc);
                    break;
                case 4814:
                    // This step and the 4823 step receive the whole state, not only the document,
                    // because replaying past transformers needs the version setter, FileVersion
                    // and the shared alreadyConverted list.
                    ConvertFrom4814To4815(projectFileState, alreadyConverted, transformWarningDel);
                    break;
                case 4815:
                    ConvertFrom4815To4816(projectFileState.XmlDoc);
                    break;
                case 4816:
                    ConvertFrom4816To4817(projectFileState.XmlDoc);
                    break;
                case 4817:
                    ConvertFrom4817To4818(projectFileState.XmlDoc);
                    break;
                case 4818:
                    ConvertFrom4818To4819(projectFileState.XmlDoc);
                    break;
                case 4819:
                    ConvertFrom4819To4820(projectFileState.XmlDoc);
                    break;
                case 4820:
                    ConvertFrom4820To4821(projectFileState.XmlDoc);
                    break;
                case 4821:
                    ConvertFrom4821To4822(projectFileState.XmlDoc);
                    break;
                case 4822:
                    ConvertFrom4822To4823(projectFileState.XmlDoc);
                    break;
                case 4823:
                    ConvertFrom4823To4824(projectFileState, alreadyConverted, transformWarningDel);
                    break;
                case 4824:
                    ConvertFrom4824To4825(projectFileState.XmlDoc);
                    break;
                case 4825:
                    ConvertFrom4825To4826(projectFileState.XmlDoc);
                    break;
                case 4826:
                    ConvertFrom4826To4827(projectFileState.XmlDoc);
                    break;
                case 4827:
                    ConvertFrom4827To4828(projectFileState.XmlDoc);
                    break;
                case 4829:
                    ConvertFrom4829To4830(projectFileState.XmlDoc);
                    break;
                case 4830:
                    ConvertFrom4830To4831(projectFileState.XmlDoc);
                    break;
                case 4831:
                    ConvertFrom4831To4832(projectFileState.XmlDoc);
                    break;
                case 4833:
                    ConvertFrom4833To4834(projectFileState.XmlDoc);
                    break;
                case 4834:
                    ConvertFrom4834To4835(projectFileState.XmlDoc);
                    break;
                case 4835:
                    ConvertFrom4835To4836(projectFileState.XmlDoc);
                    break;
                case 4836:
                    ConvertFrom4836to4837(projectFileState.XmlDoc);
                    break;
                case 4837:
                    ConvertFrom4837to4838(projectFileState.XmlDoc);
                    break;
                case 4838:
                    ConvertFrom4838To4839(projectFileState.XmlDoc);
                    break;
                case 4839:
                    ConvertFrom4839To4840(projectFileState.XmlDoc);
                    break;
                case 4840:
                    // The 4840 step needs the original FileVersion to choose the default AVRCP
                    // version.
                    ConvertFrom4840To4841(projectFileState.XmlDoc, projectFileState.FileVersion);
                    break;
                case 4841:
                    ConvertFrom4841To4842(projectFileState.XmlDoc);
                    break;
                case 4842:
                    ConvertFrom4842To4843(projectFileState.XmlDoc);
                    break;
                case 4843:
                    ConvertFrom4843To4844(projectFileState.XmlDoc);
                    break;
                case 4844:
                    ConvertFrom4844To4845(projectFileState.XmlDoc);
                    break;
                case 4845:
                    ConvertFrom4845To4846(projectFileState.XmlDoc);
                    break;
                case 4846:
                    ConvertFrom4846To4847(projectFileState.XmlDoc);
                    break;
                case 4847:
                    ConvertFrom4847To4848(projectFileState.XmlDoc);
                    break;
                case 4848:
                    ConvertFrom4848To4849(projectFileState.XmlDoc);
                    break;
            }
        }
        /// <summary>
        /// Adds the AcquiredWaveform result definition with its axes and display type. Nothing
        /// checks for an existing entry with the same Id, so a list that already holds Id 316 gets
        /// a second one.
        /// </summary>
        private static void ConvertFrom4848To4849(XmlDocument xmlDoc)
        {
            // Append the AcquiredWaveform result type, Id 316, to every loudspeaker result list.
            foreach (XmlElement resultTypeList in xmlDoc.SelectNodes("//LoudspeakerTestSettings/ResultsCollection/ResultTypeList"))
            {
                XmlElement resultTypeElement = xmlDoc.CreateElement("ResultType");
                resultTypeElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "Id", "316"));
                resultTypeElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "InternalName", "AcquiredWaveform"));
                resultTypeElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "DisplayString", "Acquired Waveform"));
                resultTypeElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "XAxis", "WaveformTime"));
                resultTypeElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "DataAxis", "InstantaneousLevel"));
                resultTypeElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "IsDerived", "false"));
                resultTypeElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "DisplayType", "Xy"));
                // The element is built completely before it is appended, and a new one is built
                // for each list, so every list receives its own element.
                resultTypeList.AppendChild(resultTypeElement);
            }
        }

        /// <summary>
        /// Visits every DelaySettings in the document and reads OutputConnector from the same
        /// parent, so the connector checked is the sibling of the DelaySettings, not one of its
        /// children.
        /// </summary>
        private static void ConvertFrom4847To4848(XmlDocument xmlDoc)
        {
            // find predefined telecoil generators
            foreach (XmlElement  ds in xmlDoc.SelectNodes("//DelaySettings"))
            {
                // Only generators whose OutputConnector text contains "Telecoil" are changed. The
                // amplitude is switched to amps, with 0.001 in every channel.
                if(ds.SelectSingleNode("../OutputConnector").InnerText.Contains("Telecoil"))
                {
                    // it's a telecoil - update delay ampl stuff
                    XmlNode ampl = ds.SelectSingleNode("DelayGenerator/Ampl");
                    // Without an Ampl element under DelayGenerator the generator is left
                    // unchanged; the unit fields and the amplitude array are updated only inside
                    // this block.
                    if (ampl != null)
                    {
                        XmlNode displayUnit = ampl.SelectSingleNode("DisplayUnit");
                        if (displayUnit != null)
                        {
                            // The display unit here and the offset display unit below are set
                            // independently, and either may be absent without affecting the other.
                            displayUnit.InnerText = "InstantaneousAmps";
                        }

                        // Exactly 16 entries, _0_ to _15_, are expected. A missing entry makes
                        // arrayValue null.
                        for (int i = 0; i < 16; i++)
                        {
                            // Entry names follow the pattern _N_, so i = 3 selects AmplArray/_3_
                            // and the loop ends after _15_.
                            XmlNode arrayValue = ampl.SelectSingleNode(string.Format("AmplArray/_{0}_", i));
                            arrayValue.InnerText = "0.001";
                        }

                        // The same variable now holds the offset's unit element, which gets its
                        // own null check.
                        displayUnit = ampl.SelectSingleNode("OffsetDisplayUnit");
                        if (displayUnit != null)
                        {
                            displayUnit.InnerText = "InstantaneousAmps";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes every ClearBluetoothDeviceListStep element anywhere in the document, whatever
        /// its parent.
        /// </summary>
        private static void ConvertFrom4846To4847(XmlDocument xmlDoc)
        {
            SchemaTransformerHelper.DeleteNodes(xmlDoc, "//ClearBluetoothDeviceListStep");
        }

        /// <summary>
        /// Puts a ClearBluetoothDeviceList step, built from a resource string, ahead of
        /// MeasurementStep in every signal path step list that lacks a child with that name.
        /// </summary>
        private static void ConvertFrom4845To4846(XmlDocument xmlDoc)
        {
            InsertSpsStepBeforeMeasurementStep(xmlDoc, "ClearBluetoothDeviceList", UserModelResources.SchemaClearBluetoothDeviceListStep);
        }

        /// <summary>
        /// Only DataResultConfig elements whose Name attribute is CorrelationVsTime are touched;
        /// within each, the graph axis units and titles and the stored channel Y units are updated.
        /// </summary>
        private static void ConvertFrom4844To4845(XmlDocument doc)
        {
            foreach (XmlElement corrDataResult in doc.SelectNodes("//DataResultConfig[@Name='CorrelationVsTime']"))
            {
                foreach (XmlElement graph in corrDataResult.SelectNodes("Graph"))
                {
                    foreach (XmlElement axisConfigPrimaryDisplayUnit in graph.SelectNodes("AxisConfig/DisplayUnit"))
                    {
                        // Unit values set to None by the 4843 step are changed to RawDouble here.
                        if (axisConfigPrimaryDisplayUnit.InnerText == "None")
                        {
                            axisConfigPrimaryDisplayUnit.InnerText = "RawDouble";
                        }
                    }

                    // Titles already rewritten by the 4843 step no longer match, so only titles
                    // still reading Amplitude (x/y) change here.
                    foreach (XmlElement axisConfigPrimaryTitle in graph.SelectNodes("AxisConfig/TitleText"))
                    {
                        if (axisConfigPrimaryTitle.InnerText == "Amplitude (x/y)")
                        {
                            axisConfigPrimaryTitle.InnerText = "Value";
                        }
                    }
                }

                // For Y units the full path across the 4843 step and this one is Ratio, then None,
                // then RawDouble; a Y unit that was already None before the 4843 step also ends as
                // RawDouble.
                foreach (XmlElement yUnit in corrDataResult.SelectNodes("Data/OmDataChannelCollectionList/OmDataChannelCollection/YUnit"))
                {
                    if (yUnit.InnerText == "None")
                    {
                        yUnit.InnerText = "RawDouble";
                    }
                }
            }
        }

        /// <summary>
        /// Every Bluetooth element, wherever it sits, gets SraEnabled set to false; the text comes
        /// from the ToXmlString extension on bool.
        /// </summary>
        private static void ConvertFrom4843To4844(XmlDocument xmlDoc)
        {
            foreach (XmlElement sraElement in xmlDoc.SelectNodes("//Bluetooth"))
            {
                sraElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "SraEnabled", false.ToXmlString()));
            }
        }

        /// <summary>
        /// Uses the same selection as the 4844 step, which continues the unit changes made here.
        /// </summary>
        private static void ConvertFrom4842To4843(XmlDocument doc)
        {
            foreach (XmlElement corrDataResult in doc.SelectNodes("//DataResultConfig[@Name='CorrelationVsTime']"))
            {
                foreach (XmlElement graph in corrDataResult.SelectNodes("Graph"))
                {
                    foreach (XmlElement axisConfigPrimaryDisplayUnit in graph.SelectNodes("AxisConfig/DisplayUnit"))
                    {
                        // Ratio units become None, and the "Amplitude (x/y)" title becomes
                        // "Value".
                        if (axisConfigPrimaryDisplayUnit.InnerText == "RatioOnly")
                        {
                            axisConfigPrimaryDisplayUnit.InnerText = "None";
                        }
                    }

                    foreach (XmlElement axisConfigPrimaryTitle in graph.SelectNodes("AxisConfig/TitleText"))
                    {
                        if (axisConfigPrimaryTitle.InnerText == "Amplitude (x/y)")
                        {
                            axisConfigPrimaryTitle.InnerText = "Value";
                        }
                    }
                }

                // Y units use the text Ratio, while the axis units above use RatioOnly; each is
                // matched exactly, so any other unit text stays as it is.
                foreach (XmlElement yUnit in corrDataResult.SelectNodes("Data/OmDataChannelCollectionList/OmDataChannelCollection/YUnit"))
                {
                    if (yUnit.InnerText == "Ratio")
                    {
                        yUnit.InnerText = "None";
                    }
                }
            }
        }

        /// <summary>
        /// Shared by the 4841 and 4845 steps. For each step list under a SignalPathSetup it adds
        /// the step given by stepXmlResource unless a child named stepType already exists; stepType
        /// is used only for that presence check.
        /// </summary>
        private static void InsertSpsStepBeforeMeasurementStep(XmlDocument xmlDoc, string stepType, string stepXmlResource)
        {
            foreach (XmlElement elStepsContainer in xmlDoc.SelectNodes("//SignalPathSetup/SequenceSteps/SequenceStepListElements"))
            {
                // A step already present is left unchanged, so running this again does not add a
                // duplicate.
                XmlNode elStep = elStepsContainer.SelectSingleNode(stepType);
                if (elStep == null)
                {
                    // When there is no MeasurementStep, elMeasure is null and InsertBefore appends
                    // the step at the end.
                    XmlNode elMeasure = elStepsContainer.SelectSingleNode("MeasurementStep");
                    // Insert stepType if it doesn't exist so that errors are appropriately generated when calling LoadIfLevelIsCorrectForSettingsConversions
                    elStep = SchemaTransformerHelper.CreateNodeFromXmlResource(xmlDoc, stepXmlResource);
                    elStepsContainer.InsertBefore(elStep, elMeasure);
                }
            }
        }

        /// <summary>
        /// The presence check uses the name SetDeviceDelayStep, while the inserted node comes from
        /// the SchemaSetDeviceStep resource.
        /// </summary>
        private static void ConvertFrom4841To4842(XmlDocument xmlDoc) => 
            InsertSpsStepBeforeMeasurementStep(xmlDoc, "SetDeviceDelayStep", UserModelResources.SchemaSetDeviceStep);

        /// <summary>
        /// An instance method because it reads MinVer. fileVersion is the file's original
        /// FileVersion, not the current major version, which is 4840 during this step.
        /// </summary>
        private void ConvertFrom4840To4841(XmlDocument xmlDoc, int fileVersion)
        {
            foreach (XmlElement avrcpElement in xmlDoc.SelectNodes("//BluetoothAvrcpSettings"))
            {
                // Projects from before this transformer's range get Version1_0. Otherwise the
                // version is derived from the two event flags that are deleted below.
                if (fileVersion < MinVer)
                {
                    // In this branch the two event flags are not read, but they are still deleted
                    // below.
                    avrcpElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "Version", "Version1_0"));
                }
                else
                {
                    // Both flags are read without null checks, so each AVRCP element must carry
                    // them; the 4808 step creates them and the 4824 step gives the playback flag
                    // its PlaybackEventsEnabled name.
                    bool playbackVer14 = XmlProtectedDocument.ParseBool(avrcpElement.SelectSingleNode("PlaybackEventsEnabled").InnerText);
                    bool volumeVer14 = XmlProtectedDocument.ParseBool(avrcpElement.SelectSingleNode("AbsoluteVolumeEventEnabled").InnerText);
                    // Either flag set selects Version1_4. For example, PlaybackEventsEnabled=true
                    // with AbsoluteVolumeEventEnabled=false gives Version1_4.
                    avrcpElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "Version", playbackVer14 || volumeVer14 ? "Version1_4" : "Version1_0"));
                }
            }
            // Delete the flags only after every AVRCP element has been read, because they are the
            // inputs to the version choice above.
            SchemaTransformerHelper.DeleteNodes(xmlDoc, "//BluetoothAvrcpSettings/PlaybackEventsEnabled");
            // Both deletions cover every AVRCP element, including those that took the first
            // branch.
            SchemaTransformerHelper.DeleteNodes(xmlDoc, "//BluetoothAvrcpSettings/AbsoluteVolumeEventEnabled");
        }

        /// <summary>
        /// Drops the acquisition length type and sample count from every DelaySettings; any other
        /// children, such as AcquisitionLengthSeconds, are kept.
        /// </summary>
        private static void ConvertFrom4839To4840(XmlDocument xmlDoc)
        {
            SchemaTransformerHelper.DeleteNodes(xmlDoc, "//DelaySettings/AcquisitionLengthType");
            SchemaTransformerHelper.DeleteNodes(xmlDoc, "//DelaySettings/AcquisitionLengthSamples");
        }


        /// <summary>
        /// Removes the PromptForAbortOnTimeout flag that the 4817 step added to every ShellStep;
        /// ProgramOutputVariable and Timeout stay.
        /// </summary>
        private static void ConvertFrom4838To4839(XmlDocument xmlDoc)
        {
            SchemaTransformerHelper.DeleteNodes(xmlDoc, "//ShellStep/PromptForAbortOnTimeout");
        }

        private static void ConvertFrom4837to4838(XmlDocument xmlDoc)
        {
            foreach (XmlElement asioProfileElements in xmlDoc.SelectNodes("//AsioProfile"))
            {
                // Each AsioProfile gets AutoMap false, appended as its last child.
                asioProfileElements.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "AutoMap", XmlProtectedDocument.BoolToXmlString(false)));
            }
        }

        /// <summary>
        /// The paths match MinBitPool and MaxBitPool at any depth, so the values placed in default
        /// SBC settings by CreateCodecSettingsElement are removed as well.
        /// </summary>
        private static void ConvertFrom4836to4837(XmlDocument xmlDoc)
        {
            SchemaTransformerHelper.DeleteNodes(xmlDoc, "//MinBitPool");
            SchemaTransformerHelper.DeleteNodes(xmlDoc, "//MaxBitPool");
        }

        private static void ConvertFrom4835To4836(XmlDocument xmlDoc)
        {
            foreach(XmlElement setBluetoothTransmitPowerStepPower in xmlDoc.SelectNodes("//SetBluetoothTransmitPowerStep/Power"))
            {
                // Plus8 is no longer offered, so Plus4 replaces it in steps and in Bluetooth
                // settings.
                if(setBluetoothTransmitPowerStepPower.InnerText == "Plus8")
                {
                    setBluetoothTransmitPowerStepPower.InnerText = "Plus4";
                }
            }

            // Any value other than Plus8 passes through, so a Bluetooth element still on the Plus4
            // default from the 4801 step is unchanged.
            foreach (XmlElement bluetoothTxPowerLevel in xmlDoc.SelectNodes("//Bluetooth/TxPowerLevel"))
            {
                if (bluetoothTxPowerLevel.InnerText == "Plus8")
                {
                    bluetoothTxPowerLevel.InnerText = "Plus4";
                }
            }
        }

        private static void ConvertFrom4834To4835(XmlDocument xmlDoc)
        {
            // Matching is exact, so only the text PN becomes PRS and every other sequence type is
            // left alone.
            foreach(XmlElement delaySequenceType in xmlDoc.SelectNodes("//DelaySequenceType"))
            {
                if(delaySequenceType.InnerText == "PN")
                {
                    delaySequenceType.InnerText = "PRS";
                }
            }
        }

        /// <summary>
        /// Meters are matched by the Name attribute DelayMeter under DelaySettings results; the new
        /// name goes both into that attribute and into the nested InternalName, and when
        /// InternalName is absent only the attribute changes.
        /// </summary>
        private static void ConvertFrom4833To4834(XmlDocument xmlDoc)
        {
            foreach (XmlElement delayMeter in xmlDoc.SelectNodes("//DelaySettings/ResultsCollection/ResultsListElements/Meter[@Name='DelayMeter']"))
            {
                delayMeter.SetAttribute("Name", "DelaySecondsMeter");

                XmlNode internalName = delayMeter.SelectSingleNode("ResultType/ResultType/InternalName");

                if(internalName != null)
                {
                    internalName.InnerText = "DelaySecondsMeter";
                }
            }
        }

        /// <summary>
        /// Starts from each AacFileInfo and climbs two levels to reach the element that holds
        /// WfmHandle and MetaData as children.
        /// </summary>
        private static void ConvertFrom4831To4832(XmlDocument xmlDoc)
        {
            foreach (XmlElement parent in xmlDoc.SelectNodes("//AacFileInfo"))
            {
                // WfmHandle and MetaData are expected two levels above AacFileInfo. Their first
                // child is replaced by an empty Null element.
                XmlNode wfmPath = parent.ParentNode.ParentNode.SelectSingleNode("WfmHandle");
                wfmPath.ReplaceChild(xmlDoc.CreateElement("Null"), wfmPath.FirstChild);

                XmlNode metaData = parent.ParentNode.ParentNode.SelectSingleNode("MetaData");
                metaData.ReplaceChild(xmlDoc.CreateElement("Null"), metaData.FirstChild);
            }
        }

        private static void ConvertFrom4830To4831(XmlDocument xmlDoc)
        {
            // Each AVRCP settings element gets Filter set to All, appended as its last child.
            foreach (XmlElement avrcpElements in xmlDoc.SelectNodes("//BluetoothAvrcpSettings"))
            {
                avrcpElements.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "Filter", "All"));
            }
        }
        /// <summary>
        /// The ConnectType written here is the one the 4818 step appended to auto-connect settings,
        /// or the one the 4819 step built into its settings.
        /// </summary>
        private static void ConvertFrom4829To4830(XmlDocument xmlDoc)
        {
            foreach (XmlElement selectBluetoothDeviceType in xmlDoc.SelectNodes("//SelectBluetoothDeviceType"))
            {
                // Only the exact value PromptUserToEnterAddress is converted; other selection
                // types keep both their value and their connect type.
                if (selectBluetoothDeviceType.InnerText == "PromptUserToEnterAddress")
                {
                    selectBluetoothDeviceType.InnerText = "AutoConnect";
                    XmlNode sps = selectBluetoothDeviceType.ParentNode;
                    XmlNode btConnectionSettingsNode = sps.SelectSingleNode("BluetoothAutoConnectSettings");
                    // A PromptUserToEnterAddress setting becomes AutoConnect with a FromPrompt
                    // connect type. This needs BluetoothAutoConnectSettings on the same parent.
                    btConnectionSettingsNode.SelectSingleNode("ConnectType").InnerText = "FromPrompt";
                }
            }
        }

        private void ConvertFrom4827To4828(XmlDocument xmlDoc)
        {
            // Adds an empty DeviceAddressVariable to every auto-connect settings element, wherever
            // it sits in the document.
            foreach (XmlElement autoConnect in xmlDoc.SelectNodes("//BluetoothAutoConnectSettings"))
            {
                autoConnect.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "DeviceAddressVariable", string.Empty));
            }
        }
        private static void ConvertFrom4826To4827(XmlDocument xmlDoc)
        {
            foreach (XmlElement nestedSweepSource2 in xmlDoc.SelectNodes("//NestedSweepSettings/Source2"))
            {
                // Sweeps over transmit power are switched to None before their settings are
                // deleted, so no sweep refers to removed settings.
                if (nestedSweepSource2.InnerText == "BluetoothTransmitPower")
                {
                    nestedSweepSource2.InnerText = "None";
                }
            }
            // The deletion covers every BluetoothTransmitPowerSweepSettings, including those the
            // 4803 step placed under each NestedSweepSettings.
            SchemaTransformerHelper.DeleteNodes(xmlDoc, "//BluetoothTransmitPowerSweepSettings");
        }

        /// <summary>
        /// Folds the three inquiry values that the 4799 step added to each Bluetooth element into a
        /// BluetoothInquiryFilterSettings element, and gives every auto-connect settings element a
        /// filter element built from the same values.
        /// </summary>
        private static void ConvertFrom4825To4826(XmlDocument xmlDoc)
        {
            // These values are declared outside the loop, so AutoConnect settings get the values
            // of the last Bluetooth element. If there is no Bluetooth element, they stay null.
            string findAll = null;
            string maxDevices = null;
            string deviceClass = null;

            foreach (XmlElement bluetoothElement in xmlDoc.SelectNodes("//Bluetooth"))
            {
                // The three reads assume each Bluetooth element has all three inquiry children;
                // findAllNode is kept as the anchor for the insert below.
                XmlNode findAllNode = bluetoothElement.SelectSingleNode("FindAllDevicesInInquiry");
                findAll = findAllNode.InnerText;
                maxDevices = bluetoothElement.SelectSingleNode("MaxDevicesInInquiry").InnerText;
                deviceClass = bluetoothElement.SelectSingleNode("InquiryDeviceClass").InnerText;
                // Insert in place of FindAllDevicesInInquiry so that the new settings keep the old
                // element's position. That node is deleted below.
                bluetoothElement.InsertBefore(CreateInquiryFilterSettings(xmlDoc, findAll, maxDevices, deviceClass), findAllNode);
            }

            foreach(XmlElement autoConnect in xmlDoc.SelectNodes("//BluetoothAutoConnectSettings"))
            {
                // Each auto-connect element is given a separate filter element from another call,
                // because one element cannot be appended to several parents.
                autoConnect.AppendChild(CreateInquiryFilterSettings(xmlDoc, findAll, maxDevices, deviceClass));
            }

            // Delete the old nodes only after both loops have copied their values.
            SchemaTransformerHelper.DeleteNodes(xmlDoc, "//FindAllDevicesInInquiry");
            // These paths match at any depth, so the old names are removed everywhere, not only
            // under Bluetooth.
            SchemaTransformerHelper.DeleteNodes(xmlDoc, "//MaxDevicesInInquiry");
            SchemaTransformerHelper.DeleteNodes(xmlDoc, "//InquiryDeviceClass");
        }

        /// <summary>
        /// Each call builds one filter element. The children drop the inquiry wording of the old
        /// names: FindAllDevicesInInquiry becomes FindAllDevices, MaxDevicesInInquiry becomes
        /// MaxDevices and InquiryDeviceClass becomes DeviceClass.
        /// </summary>
        private static XmlElement CreateInquiryFilterSettings(XmlDocument doc, string findAll, string maxDevices, string deviceClass)
        {
            XmlElement settingsElement = SchemaTransformerHelper.MakeNamedElement(doc, "BluetoothInquiryFilterSettings", "BluetoothInquiryFilterSettings");
            settingsElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "FindAllDevices", findAll));
            settingsElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "MaxDevices", maxDevices));
            settingsElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DeviceClass", deviceClass));
            return settingsElement;
        }

        /// <summary>
        /// Both elements come from the 4808 step; after this, the 4840 step reads
        /// PlaybackEventsEnabled together with AbsoluteVolumeEventEnabled.
        /// </summary>
        private static void ConvertFrom4824To4825(XmlDocument xmlDoc)
        {
            foreach(XmlElement statusElement in xmlDoc.SelectNodes("//PlaybackStatusEventEnabled"))
            {
                SchemaTransformerHelper.RenameNode(statusElement, "PlaybackEventsEnabled", false);
            }
            SchemaTransformerHelper.DeleteNodes(xmlDoc, "//PlaybackPositionEventEnabled");
        }
        /// <summary>
        /// An instance method because PerformPastConversion reads MinVer. After the 4.4 replay, it
        /// tidies the order of four SignalPathSetup children.
        /// </summary>
        private void ConvertFrom4823To4824(ProjectFileState state, IList<int> alreadyConverted, ProjectConversionLogMessageHandler transformWarningDel)
        {
            // Replay the 4.4 steps starting from its RelVer. Steps already run are skipped through
            // alreadyConverted.
            PerformPastConversion(new SchemaTransformer_Version_4_4(), state, alreadyConverted, SchemaTransformer_Version_4_4.RelVer, transformWarningDel);

            foreach (XmlElement signalPathSetup in state.XmlDoc.SelectNodes("//SignalPathSetup"))
            {
                // When a SignalPathSetup has no BluetoothAutoConnectSettings, lastNode is null,
                // the comparison below is false, and that setup is not reordered.
                XmlNode lastNode = signalPathSetup.SelectSingleNode("BluetoothAutoConnectSettings");
                // Reorder only when BluetoothAutoConnectSettings is the last child, which is the
                // order older conversions leave behind.
                if (signalPathSetup.LastChild.Equals(lastNode))
                {
                    // Calling with names A, B, C, D places B after A, then C after B, then D after
                    // C, which gives the sequence A B C D. Every name must be present, because a
                    // null node breaks InsertAfter.
                    ReorderNodes(signalPathSetup, "BluetoothAutoConnectSettings", "DelaySettings", "MeasureDeviceDelay", "MeasuredChannel");
                }
            }
        }

        /// <summary>
        /// The first named node stays where it is and every later one is moved right after its
        /// predecessor. For example, with names A, B, C and children C, X, A, B, the first pass
        /// leaves B after A and the second moves C after B, giving X, A, B, C.
        /// </summary>
        private static void ReorderNodes(XmlNode parent, params string[] nodeNames)
        {
            // Pairs are handled left to right, so each placed node becomes the anchor for the next
            // one.
            for (int i = 0; i < nodeNames.Length - 1; i++)
			 {
                // SelectSingleNode takes the first child with each name, so when a name occurs
                // twice only its first occurrence is moved.
                XmlNode node1 = parent.SelectSingleNode(nodeNames[i]);
                XmlNode node2 = parent.SelectSingleNode(nodeNames[i+1]);
                // InsertAfter takes node2 out of its old position before placing it, so nodes are
                // moved, not duplicated.
                parent.InsertAfter(node2, node1);
			 }
        }
        private static void ConvertFrom4822To4823(XmlDocument xmlDoc)
        {
            foreach (XmlElement autoConnect in xmlDoc.SelectNodes("//BluetoothAutoConnectSettings"))
            {
                // Each auto-connect settings element gets an empty SpecificAddress, appended as
                // its last child.
                autoConnect.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "SpecificAddress", string.Empty));
            }
        }
        /// <summary>
        /// Adds Wait with the value Auto to every element named after one of the four step types
        /// listed.
        /// </summary>
        private static void ConvertFrom4821To4822(XmlDocument xmlDoc)
        {
            string[] stepNames = new[]
            {
                "HfpHfStep",
                "HspHsAtStep",
                "HfpAgAtStep",
                "HspAgAtStep"
            };

            // Each step name is searched at any depth; a type with no elements in the document
            // adds nothing.
            foreach (string step in stepNames)
            {
                foreach (XmlElement hfStep in xmlDoc.SelectNodes(string.Format("//{0}", step)))
                {
                    hfStep.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "Wait", "Auto"));
                }
            }
        }
        /// <summary>
        /// Removes three SBC options, including the default lists that CreateCodecSettingsElement
        /// writes; SampleFreq, ChannelMode, MinBitPool and MaxBitPool stay.
        /// </summary>
        private static void ConvertFrom4820To4821(XmlDocument xmlDoc)
        {
            SchemaTransformerHelper.DeleteNodes(xmlDoc, "//SbcCodecSettings/Allocation");
            SchemaTransformerHelper.DeleteNodes(xmlDoc, "//SbcCodecSettings/BlockLength");
            SchemaTransformerHelper.DeleteNodes(xmlDoc, "//SbcCodecSettings/SubBands");
        }

        /// <summary>
        /// Gives every ConnectBluetoothDeviceStep its own BluetoothAutoConnectSettings, laid out
        /// like the one the 4815 step builds for SignalPathSetup, with fixed defaults for scanning,
        /// address, pairing and PIN and with ConnectType FromLastConnectedDeviceAddress.
        /// </summary>
        private static void ConvertFrom4819To4820(XmlDocument xmlDoc)
        {
            foreach (XmlElement connectDevice in xmlDoc.SelectNodes("//ConnectBluetoothDeviceStep"))
            {
                XmlElement autoConnect = SchemaTransformerHelper.MakeNamedElement(xmlDoc, "BluetoothAutoConnectSettings", "BluetoothAutoConnectSettings");
                autoConnect.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "ScanDuration", "10"));
                autoConnect.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "SelectFirstDevice", true.ToXmlString()));
                autoConnect.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "Address", ""));
                autoConnect.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "PinRequired", false.ToXmlString()));
                autoConnect.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "Pin", "0000"));
                // AppendChild moves the existing Profile and codec collection out of the step into
                // the new settings rather than copying them.
                autoConnect.AppendChild(connectDevice.SelectSingleNode("Profile"));
                autoConnect.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "ForcePairing", false.ToXmlString()));
                autoConnect.AppendChild(connectDevice.SelectSingleNode("BluetoothCodecSettingsCollection"));
                autoConnect.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "ConnectType", "FromLastConnectedDeviceAddress"));
                // The settings are attached last, after Profile and the codec collection have been
                // taken out of connectDevice.
                connectDevice.AppendChild(autoConnect);
            }
        }

        /// <summary>
        /// Runs before the 4819 step, so it reaches the auto-connect settings that exist at this
        /// point, such as those from the 4815 step; the 4819 step writes its own ConnectType into
        /// the settings it builds.
        /// </summary>
        private static void ConvertFrom4818To4819(XmlDocument xmlDoc)
        {
            foreach (XmlElement autoConnect in xmlDoc.SelectNodes("//BluetoothAutoConnectSettings"))
            {
                autoConnect.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "ConnectType", "FromScan"));
            }
        }

        private static void ConvertFrom4817To4818(XmlDocument xmlDoc)
        {
            // Each ShellStep gets an empty ProgramOutputVariable, PromptForAbortOnTimeout true and
            // Timeout 60.0, appended after its existing children.
            foreach (XmlElement elem in xmlDoc.SelectNodes("//ShellStep"))
            {
                elem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "ProgramOutputVariable", ""));
                elem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "PromptForAbortOnTimeout", true.ToXmlString()));
                elem.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "Timeout", "60.0"));
            }
        }

        /// <summary>
        /// Adds an enabled aptX HD entry allowing 44.1 and 48 kHz to the end of each codec
        /// collection.
        /// </summary>
        private static void ConvertFrom4816To4817(XmlDocument xmlDoc)
        {
            foreach (XmlElement codecsElement in xmlDoc.SelectNodes("//BluetoothCodecSettingsCollection"))
            {
                XmlElement aptxHdElement = SchemaTransformerHelper.MakeNamedElement(xmlDoc, "AptxHdCodecSettings", "AptxHdCodecSettings");
                aptxHdElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "Enabled", true.ToXmlString()));
                // Index equals the child count minus one, taken before the append. For example,
                // with 4 children the index is "3", since the collection element's Name attribute
                // or a text node is assumed to account for one child.
                aptxHdElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "Index", (codecsElement.ChildNodes.Count - 1).ToString()));
                aptxHdElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "SampleFreq", "APTX_HD_SAMPLING_FREQ_44100, APTX_HD_SAMPLING_FREQ_48000"));
                codecsElement.AppendChild(aptxHdElement);
            }
        }

        /// <summary>
        /// Gathers six flat AutoConnect settings of each SignalPathSetup into a new
        /// BluetoothAutoConnectSettings element, shortening their names (AutoConnectScanDuration
        /// becomes ScanDuration), adds ForcePairing false, and moves the codec collection into it.
        /// </summary>
        private static void ConvertFrom4815To4816(XmlDocument xmlDoc)
        {
            foreach (XmlElement signalPathSetup in xmlDoc.SelectNodes("//SignalPathSetup"))
            {
                XmlElement autoConnectNode = SchemaTransformerHelper.MakeNamedElement(xmlDoc, "BluetoothAutoConnectSettings", "BluetoothAutoConnectSettings");
                // CopyElement is given the old node and its new name; the old nodes are deleted
                // only after the loop, so every lookup here still finds them.
                autoConnectNode.AppendChild(SchemaTransformerHelper.CopyElement(signalPathSetup.SelectSingleNode("AutoConnectScanDuration"), "ScanDuration"));
                autoConnectNode.AppendChild(SchemaTransformerHelper.CopyElement(signalPathSetup.SelectSingleNode("AutoConnectSelectFirstDevice"), "SelectFirstDevice"));
                autoConnectNode.AppendChild(SchemaTransformerHelper.CopyElement(signalPathSetup.SelectSingleNode("AutoConnectAddress"), "Address"));
                autoConnectNode.AppendChild(SchemaTransformerHelper.CopyElement(signalPathSetup.SelectSingleNode("AutoConnectPinRequired"), "PinRequired"));
                autoConnectNode.AppendChild(SchemaTransformerHelper.CopyElement(signalPathSetup.SelectSingleNode("AutoConnectPin"), "Pin"));
                autoConnectNode.AppendChild(SchemaTransformerHelper.CopyElement(signalPathSetup.SelectSingleNode("AutoConnectProfile"), "Profile"));
                autoConnectNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "ForcePairing", false.ToXmlString()));
                // The existing collection is moved into the new settings, not copied.
                autoConnectNode.AppendChild(signalPathSetup.SelectSingleNode("BluetoothCodecSettingsCollection"));
                // The new element goes at the end of SignalPathSetup, the position the 4823 step
                // checks for before reordering.
                signalPathSetup.AppendChild(autoConnectNode);
            }

            // These deletions match at any depth, so the old names are removed everywhere.
            SchemaTransformerHelper.DeleteNodes(xmlDoc, "//AutoConnectScanDuration");
            SchemaTransformerHelper.DeleteNodes(xmlDoc, "//AutoConnectSelectFirstDevice");
            SchemaTransformerHelper.DeleteNodes(xmlDoc, "//AutoConnectAddress");
            SchemaTransformerHelper.DeleteNodes(xmlDoc, "//AutoConnectPinRequired");
            SchemaTransformerHelper.DeleteNodes(xmlDoc, "//AutoConnectPin");
            SchemaTransformerHelper.DeleteNodes(xmlDoc, "//AutoConnectProfile");
        }

        /// <summary>
        /// An instance method because PerformPastConversion reads MinVer. The 4.3 and 4.4 replays
        /// share alreadyConverted, so versions recorded by one call are visible to the next.
        /// </summary>
        private void ConvertFrom4814To4815(ProjectFileState state, IList<int> alreadyConverted, ProjectConversionLogMessageHandler transformWarningDel)
        {
            // Run the 4.3 steps only when ATAInputSettings is missing. Its absence is taken to
            // mean those steps never ran.
            if (state.XmlDoc.SelectSingleNode("//ATAInputSettings") ==null)
            {
                PerformPastConversion(new SchemaTransformer_Version_4_3(), state, alreadyConverted, null, transformWarningDel);
            }
            // PerformPastConversion's own checks decide whether any 4.4 step runs. Passing null
            // for xformMinVer makes a restart fall back to the 4.4 transformer's own MinVer.
            PerformPastConversion(new SchemaTransformer_Version_4_4(), state, alreadyConverted, null, transformWarningDel);

            //reorganize element order
            foreach (XmlElement signalPathSetup in state.XmlDoc.SelectNodes("//SignalPathSetup"))
            {
                // Move the collection to the end so that it follows the elements the 4.3 and 4.4
                // steps appended. This element must exist, or RemoveChild fails.
                XmlNode bluetoothCodecSettingsCollection = signalPathSetup.SelectSingleNode("BluetoothCodecSettingsCollection");
                signalPathSetup.RemoveChild(bluetoothCodecSettingsCollection);
                signalPathSetup.AppendChild(bluetoothCodecSettingsCollection);
            }
        }

        /// <summary>
        /// Replays another transformer's steps on the same document. alreadyConverted is shared
        /// with the caller and, through TransformVersion, with any replay the past transformer
        /// starts itself, so a version already recorded is not run again.
        /// </summary>
        private void PerformPastConversion(SchemaTransformerBase transform, ProjectFileState state, IList<int> alreadyConverted, int? xformMinVer, ProjectConversionLogMessageHandler transformWarningDel)
        {
            // Skip when the file predates this transformer yet is newer than the past transform's
            // range, because that older range was already passed through on the normal path.
            if (state.FileVersion < MinVer && state.FileVersion > transform.MaxVer)
                return;
            // A recorded MaxVer means the past transform has already finished, so running it again
            // would apply its steps twice.
            if (alreadyConverted.Contains(transform.MaxVer))
                return;

            // Resume after the highest version already converted, or at the file's current major
            // version if nothing has been converted yet. If that start lies past this transform's
            // range, restart at xformMinVer when one is given, otherwise at the transform's own
            // MinVer.
            var xformStart = alreadyConverted.Count > 0 ? alreadyConverted.Max() : state.Version.Major;
            // Example with a transform whose range is 4700 to 4798: if alreadyConverted holds
            // 4812, the start 4812 is past 4798, so it becomes xformMinVer, or 4700 when none is
            // given, and the loop then runs versions 4700 to 4797.
            if(xformStart > transform.MaxVer)
                xformStart = xformMinVer ?? transform.MinVer;
            var origVer = state.Version.Major;
            // Each step pretends the document is at version i so that the past transform's switch
            // selects exactly one step. Versions listed in alreadyConverted are skipped so that no
            // step runs twice.
            for (var i = xformStart; i < transform.MaxVer; i++)
            {
                state.SetMajorVersion(i);
                if (alreadyConverted.Contains(i))
                    continue;
                // The past transformer sees the version set just above, so its switch selects the
                // step for i.
                transform.TransformVersion(state, alreadyConverted, transformWarningDel);
                // i is recorded even when the past transformer has no case for it, so such
                // versions are skipped on any later replay too.
                alreadyConverted.Add(i);
            }
            // Restore the caller's version so that the outer loop continues from where it was.
            state.SetMajorVersion(origVer);
        }

        #region
        /// <summary>
        /// Rewrites the SampleFreq list of each AptX-LL codec entry, which
        /// CreateCodecSettingsElement fills with plain AptX names, into AptX-LL names. For example,
        /// the default list of 16000, 32000, 44100 and 48000 becomes "APTX_LL_SAMPLING_FREQ_44100,
        /// APTX_LL_SAMPLING_FREQ_48000".
        /// </summary>
        private static void ConvertFrom4813To4814(XmlDocument xmlDoc)
        {
            foreach (XmlElement llArray in xmlDoc.SelectNodes("//AptxLowLatencyCodecSettings/SampleFreq"))
            {
                // Entries are mapped to LL names one at a time. 16000 and 32000 have no LL
                // equivalent and are dropped. Unknown values are dropped as well.
                string[] splits = llArray.InnerText.Split(',');
                // Builds the new list with ", " between entries, the same format MakeEnumString
                // produces.
                StringBuilder enumStr = new StringBuilder();
                foreach (string enumVal in splits)
                {
                    string newItem = string.Empty;
                    // Entries are trimmed before matching, so the space after each comma in the
                    // stored list does not matter.
                    switch (enumVal.Trim())
                    {
                        case "APTX_SAMPLING_FREQ_44100":
                            newItem = "APTX_LL_SAMPLING_FREQ_44100";
                            break;
                        case "APTX_SAMPLING_FREQ_48000":
                            newItem = "APTX_LL_SAMPLING_FREQ_48000";
                            break;
                        case "APTX_SAMPLING_FREQ_16000":
                        case "APTX_SAMPLING_FREQ_32000":
                            // no Aptx-LL equivalent
                            break;
                        default:
                            break;
                    }
                    if (!string.IsNullOrEmpty(newItem))
                    {
                        if (enumStr.Length > 0)
                        {
                            enumStr.Append(", ");
                        }
                        enumStr.Append(newItem);
                    }
                }
                // If nothing maps, the value falls back to 44100. For example,
                // "APTX_SAMPLING_FREQ_16000" becomes "APTX_LL_SAMPLING_FREQ_44100".
                llArray.InnerText = (enumStr.Length > 0) ? enumStr.ToString() : (llArray.InnerText = "APTX_LL_SAMPLING_FREQ_44100");
            }
        }

        private static void ConvertFrom4812To4813(XmlDocument xmlDoc)
        {
            foreach (XmlElement avrcpElements in xmlDoc.SelectNodes("//BluetoothAvrcpSettings"))
            {
                // Each AVRCP settings element gets ApplyGeneratorSettings false, appended as its
                // last child.
                avrcpElements.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "ApplyGeneratorSettings", false.ToXmlString()));
            }
        }

        /// <summary>
        /// Converts three single preferred values stored on el (sample rate, channel mode, codec)
        /// into allowed-value lists and indices inside el's codec collection, then removes the
        /// three values. The 4811 step calls it for Bluetooth elements, connect steps and
        /// SignalPathSetup, each with its own child names.
        /// </summary>
        private static void ConvertPreferredConnectionSettings(XmlDocument doc, XmlElement el, string sampleRateNodeName, string channelModeNodeName, string codecNodeName)
        {
            // Each of the three nodes is read at once, so el must have all three; the nodes are
            // kept so they can be removed at the end.
            XmlNode sampleRate = el.SelectSingleNode(sampleRateNodeName);
            string sampleRateStr = sampleRate.InnerText;
            XmlNode channelModeNode = el.SelectSingleNode(channelModeNodeName);
            string channelModeStr = channelModeNode.InnerText;
            XmlNode codecNode = el.SelectSingleNode(codecNodeName);
            string codecStr = codecNode.InnerText;

            // A list stays empty where nothing applies, and an empty list leaves the matching
            // codec field untouched below.
            List<string> sampleFrequencies = new List<string>();
            List<string> aptxSampleFrequencies = new List<string>();
            List<string> channelModes = new List<string>();

            // A preferred rate allows itself and every lower rate. For example, SampleRate_44k
            // gives 44100, 32000 and 16000.
            switch (sampleRateStr)
            {
                case "SampleRate_48k":
                    sampleFrequencies.Add("SBC_SAMPLING_FREQ_48000");
                    sampleFrequencies.Add("SBC_SAMPLING_FREQ_44100");
                    sampleFrequencies.Add("SBC_SAMPLING_FREQ_32000");
                    sampleFrequencies.Add("SBC_SAMPLING_FREQ_16000");

                    aptxSampleFrequencies.Add("APTX_SAMPLING_FREQ_48000");
                    aptxSampleFrequencies.Add("APTX_SAMPLING_FREQ_44100");
                    aptxSampleFrequencies.Add("APTX_SAMPLING_FREQ_32000");
                    aptxSampleFrequencies.Add("APTX_SAMPLING_FREQ_16000");
                    break;
                case "SampleRate_44k":
                    sampleFrequencies.Add("SBC_SAMPLING_FREQ_44100");
                    sampleFrequencies.Add("SBC_SAMPLING_FREQ_32000");
                    sampleFrequencies.Add("SBC_SAMPLING_FREQ_16000");

                    aptxSampleFrequencies.Add("APTX_SAMPLING_FREQ_44100");
                    aptxSampleFrequencies.Add("APTX_SAMPLING_FREQ_32000");
                    aptxSampleFrequencies.Add("APTX_SAMPLING_FREQ_16000");
                    break;
                case "SampleRate_32k":
                    sampleFrequencies.Add("SBC_SAMPLING_FREQ_32000");
                    sampleFrequencies.Add("SBC_SAMPLING_FREQ_16000");

                    aptxSampleFrequencies.Add("APTX_SAMPLING_FREQ_32000");
                    aptxSampleFrequencies.Add("APTX_SAMPLING_FREQ_16000");
                    break;
                case "SampleRate_16k":
                    sampleFrequencies.Add("SBC_SAMPLING_FREQ_16000");

                    aptxSampleFrequencies.Add("APTX_SAMPLING_FREQ_16000");
                    break;
                default:
                    // Any other rate text stops the conversion with an exception.
                    throw new ArgumentException("sampleRate", "Unexpected sample rate");
            }

            // Channel modes are derived only for SBC. Each preferred mode also allows the modes
            // listed after it. Other codecs leave ChannelMode untouched.
            if (codecStr == "SBC")
            {
                // A channel mode text outside the four cases leaves channelModes empty, so the SBC
                // ChannelMode keeps its earlier list.
                switch (channelModeStr)
                {
                    case "JointStereo":
                        channelModes.Add("SBC_CHANNEL_MODE_JOINT_STEREO");
                        channelModes.Add("SBC_CHANNEL_MODE_STEREO");
                        channelModes.Add("SBC_CHANNEL_MODE_DUAL_CHAN");
                        channelModes.Add("SBC_CHANNEL_MODE_MONO");
                        break;
                    case "Stereo":
                        channelModes.Add("SBC_CHANNEL_MODE_STEREO");
                        channelModes.Add("SBC_CHANNEL_MODE_DUAL_CHAN");
                        channelModes.Add("SBC_CHANNEL_MODE_MONO");
                        break;
                    case "DualChannel":
                        channelModes.Add("SBC_CHANNEL_MODE_DUAL_CHAN");
                        channelModes.Add("SBC_CHANNEL_MODE_MONO");
                        break;
                    case "Mono":
                        channelModes.Add("SBC_CHANNEL_MODE_MONO");
                        break;
                }
            }

            // Create a full default collection when the element has none, so that every codec
            // below can be indexed.
            XmlNode codecSettings = el.SelectSingleNode("BluetoothCodecSettingsCollection");
            if (codecSettings == null)
            {
                // The new collection already lists every option, so only the entries the preferred
                // values touch are narrowed below.
                codecSettings = CreateCodecSettingsElement(doc);
                el.AppendChild(codecSettings);
            }

            // Children are told apart by their Name attribute, not by their element name.
            foreach (XmlNode settings in codecSettings.ChildNodes)
            {
                string index;
                switch (settings.Attributes["Name"].InnerText)
                {
                    case "SbcCodecSettings":
                        // The preferred codec gets index 0 and the other codec gets 1. AptX-LL and
                        // AAC keep the fixed indices 2 and 3.
                        index = (codecStr == "SBC") ? "0" : "1";

                        if (sampleFrequencies.Count > 0)
                        {
                            // For example, SampleRate_32k gives "SBC_SAMPLING_FREQ_32000,
                            // SBC_SAMPLING_FREQ_16000".
                            settings.SelectSingleNode("SampleFreq").InnerText = MakeEnumString(sampleFrequencies);
                        }
                        if (channelModes.Count > 0)
                        {
                            settings.SelectSingleNode("ChannelMode").InnerText = MakeEnumString(channelModes);
                        }
                        break;
                    case "AptxCodecSettings":
                        // The codec text must be exactly APTx here. For any other codec text,
                        // neither test matches, so SBC and AptX both get index 1, AptX-LL 2 and
                        // AAC 3.
                        index = (codecStr == "APTx") ? "0" : "1";

                        if (aptxSampleFrequencies.Count > 0)
                        {
                            settings.SelectSingleNode("SampleFreq").InnerText = MakeEnumString(aptxSampleFrequencies);
                        }
                        break;
                    case "AptxLowLatencyCodecSettings":
                        index = "2"; // default on new projects
                        break;
                    case "AacCodecSettings":
                        index = "3"; // AAC always index 3
                        break;
                    default:
                        // A codec Name that is not one of the four known ones stops the conversion
                        // with an exception.
                        throw new ArgumentException("name", "Unexpected codec element");
                }
                // Every codec entry must have an Index child; MakeBaseCodecSettings gives each new
                // one Index 0, which this line replaces.
                settings.SelectSingleNode("Index").InnerText = index;
            }

            // The three source nodes are removed last, after their text has been used. Each must
            // exist, or an earlier step fails.
            el.RemoveChild(sampleRate);
            el.RemoveChild(channelModeNode);
            el.RemoveChild(codecNode);
        }

        /// <summary>
        /// Applies ConvertPreferredConnectionSettings in three places; isAzul1Project affects only
        /// the Bluetooth elements.
        /// </summary>
        private static void ConvertFrom4811To4812(XmlDocument xmlDoc, bool isAzul1Project)
        {
            foreach (XmlElement bluetoothElement in xmlDoc.SelectNodes("//Bluetooth"))
            {
                // Connect steps and SignalPathSetup below are always converted, whatever this flag
                // is.
                if (isAzul1Project)
                {
                    ConvertPreferredConnectionSettings(xmlDoc, bluetoothElement, "BluetoothPreferredSampleRate", "ChannelMode", "A2dpCodec");
                }
                else
                {
                    // Otherwise the three preferred values are simply removed, and the codec
                    // collection the 4800 step built keeps all its default options and indices.
                    bluetoothElement.RemoveChild(bluetoothElement.SelectSingleNode("BluetoothPreferredSampleRate"));
                    bluetoothElement.RemoveChild(bluetoothElement.SelectSingleNode("ChannelMode"));
                    bluetoothElement.RemoveChild(bluetoothElement.SelectSingleNode("A2dpCodec"));
                }
            }

            foreach (XmlElement connectStep in xmlDoc.SelectNodes("//ConnectBluetoothDeviceStep"))
            {
                ConvertPreferredConnectionSettings(xmlDoc, connectStep, "A2dpSampleRate", "ChannelMode", "A2dpCodec");
            }

            foreach (XmlElement setupSettings in xmlDoc.SelectNodes("//SignalPathSetup"))
            {
                ConvertPreferredConnectionSettings(xmlDoc, setupSettings, "AutoConnectA2dpSampleRate", "AutoConnectSbcChannelMode", "AutoConnectA2dpCodec");
            }
        }

        /// <summary>
        /// Joins the items with ", " and no trailing separator: ["A", "B"] gives "A, B", and an
        /// empty sequence gives an empty string, though the callers here pass only non-empty lists.
        /// </summary>
        private static string MakeEnumString(IEnumerable<string> items)
        {
            StringBuilder sb = new StringBuilder();

            foreach(string item in items)
            {
                if(sb.Length > 0)
                {
                    sb.Append(", ");
                }
                sb.Append(item);
            }

            return sb.ToString();
        }
        #endregion

        private static void ConvertFrom4810To4811(XmlDocument xmlDoc)
        {
            foreach(XmlElement bluetooth in xmlDoc.SelectNodes("//Bluetooth"))
            {
                // Add the element only if it is absent, so a project that already has
                // KeepConnectionAlive is not given a duplicate. It is placed after
                // WidebandEnabled, or appended at the end when WidebandEnabled is missing.
                if(bluetooth.SelectSingleNode("KeepConnectionAlive") == null)
                {
                    bluetooth.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "KeepConnectionAlive", false.ToXmlString()), bluetooth.SelectSingleNode("WidebandEnabled"));
                }
            }
        }

        private static void ConvertFrom4809To4810(XmlDocument xmlDoc)
        {
            foreach(XmlElement bluetooth in xmlDoc.SelectNodes("//Bluetooth"))
            {
                // Each Bluetooth element gets AV sync defaults: reporting type Auto, delay 0.0 and
                // the signal-path flag false.
                bluetooth.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "AvSyncReportingType", "Auto"));
                bluetooth.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "AvSyncDelay", "0.0"));
                bluetooth.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "UseAvSyncInSignalPath", false.ToXmlString()));
            }
        }

        /// <summary>
        /// Moves the three AVRCP values of each Bluetooth element into a new BluetoothAvrcpSettings
        /// child, renaming BluetoothAcceptAvrcpConnection to Enabled and the two values from the
        /// 4804 step to PlaybackStatus and AbsoluteVolume.
        /// </summary>
        private static void ConvertFrom4808To4809(XmlDocument xmlDoc)
        {
            foreach (XmlElement btElement in xmlDoc.SelectNodes("//Bluetooth"))
            {
                XmlElement settings = SchemaTransformerHelper.MakeNamedElement(xmlDoc, "BluetoothAvrcpSettings", "BluetoothAvrcpSettings");
                // CopyElement receives each old node while it is still in place; the old nodes are
                // deleted only after the loop.
                settings.AppendChild(SchemaTransformerHelper.CopyElement(btElement.SelectSingleNode("BluetoothAcceptAvrcpConnection"), "Enabled"));
                // All three event flags start as true. Later steps rename
                // PlaybackStatusEventEnabled, delete PlaybackPositionEventEnabled, and turn the
                // remaining flags into a Version value.
                settings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "PlaybackStatusEventEnabled", true.ToXmlString()));
                settings.AppendChild(SchemaTransformerHelper.CopyElement(btElement.SelectSingleNode("AvrcpPlaybackStatus"), "PlaybackStatus"));
                settings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "PlaybackPositionEventEnabled", true.ToXmlString()));
                settings.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "AbsoluteVolumeEventEnabled", true.ToXmlString()));
                settings.AppendChild(SchemaTransformerHelper.CopyElement(btElement.SelectSingleNode("AvrcpAbsoluteVolume"), "AbsoluteVolume"));
                btElement.AppendChild(settings);
            }
            // These paths match only direct children of Bluetooth elements, so the renamed values
            // inside BluetoothAvrcpSettings are not matched.
            SchemaTransformerHelper.DeleteNodes(xmlDoc, "//Bluetooth/BluetoothAcceptAvrcpConnection");
            SchemaTransformerHelper.DeleteNodes(xmlDoc, "//Bluetooth/AvrcpPlaybackStatus");
            SchemaTransformerHelper.DeleteNodes(xmlDoc, "//Bluetooth/AvrcpAbsoluteVolume");

        }

        /// <summary>
        /// Removes four options that are direct children of any AacCodecSettings element; Enabled,
        /// Index and VariableBitRate from CreateCodecSettingsElement stay.
        /// </summary>
        private static void ConvertFrom4807To4808(XmlDocument doc)
        {
            SchemaTransformerHelper.DeleteNodes(doc, "//AacCodecSettings/AacType");
            SchemaTransformerHelper.DeleteNodes(doc, "//AacCodecSettings/Channels");
            SchemaTransformerHelper.DeleteNodes(doc, "//AacCodecSettings/SampleFreq1");
            SchemaTransformerHelper.DeleteNodes(doc, "//AacCodecSettings/SampleFreq2");
        }

        private static void ConvertFrom4804To4805(XmlDocument doc)
        {
            foreach (XmlElement btElement in doc.SelectNodes("//Bluetooth"))
            {
                // Playback status and absolute volume defaults; the 4808 step later moves both
                // into BluetoothAvrcpSettings.
                btElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AvrcpPlaybackStatus", "AvrcpPlayStatusAuto"));
                btElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AvrcpAbsoluteVolume", "50"));
            }
        }

        private static void ConvertFrom4803To4804(XmlDocument doc)
        {
            // Each NestedSweepSettings gets an ascending power sweep that includes every listed
            // power level; the 4826 step removes these settings again.
            foreach (XmlElement nestedSweepElement in doc.SelectNodes("//NestedSweepSettings"))
            {
                XmlElement btPowerElement = SchemaTransformerHelper.MakeNamedElement(doc, "BluetoothTransmitPowerSweepSettings", "BluetoothTransmitPowerSweepSettings");
                btPowerElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Ascending", true.ToXmlString()));
                btPowerElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Minus20", true.ToXmlString()));
                btPowerElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Minus16", true.ToXmlString()));
                btPowerElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Minus12", true.ToXmlString()));
                btPowerElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Minus8", true.ToXmlString()));
                btPowerElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Minus4", true.ToXmlString()));
                btPowerElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Zero", true.ToXmlString()));
                btPowerElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Plus4", true.ToXmlString()));
                btPowerElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Plus8", true.ToXmlString()));
                nestedSweepElement.AppendChild(btPowerElement);
            }
        }

        private void ConvertFrom4801To4802(XmlDocument doc)
        {
            foreach (XmlElement btElement in doc.SelectNodes("//Bluetooth"))
            {
                // Each Bluetooth element starts with TxPowerLevel Plus4, which the 4835 step
                // leaves unchanged.
                btElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TxPowerLevel", "Plus4"));
            }
        }

        /// <summary>
        /// Every codec entry starts with Enabled true and Index 0;
        /// ConvertPreferredConnectionSettings may later replace the index.
        /// </summary>
        private static XmlElement MakeBaseCodecSettings(XmlDocument doc, string elementName)
        {
            XmlElement codec = SchemaTransformerHelper.MakeNamedElement(doc, elementName, elementName);
            codec.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Enabled", true.ToXmlString()));
            codec.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Index", "0"));
            return codec;
        }

        /// <summary>
        /// Builds the four-codec collection in the order SBC, AptX, AptX-LL, AAC. The 4800 step
        /// uses it for each Bluetooth element and ConvertPreferredConnectionSettings uses it when a
        /// collection is missing; the names given here are the ones that method switches on.
        /// </summary>
        private static XmlElement CreateCodecSettingsElement(XmlDocument doc)
        {
            XmlElement codecSettings = SchemaTransformerHelper.MakeNamedElement(doc, "BluetoothCodecSettingsCollection", "BluetoothCodecSettingsCollection");

            // SBC settings
            XmlElement sbcCodec = MakeBaseCodecSettings(doc, "SbcCodecSettings");
            // These defaults allow every listed option for each codec, and each codec starts at
            // index 0.
            sbcCodec.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SampleFreq", "SBC_SAMPLING_FREQ_16000, SBC_SAMPLING_FREQ_32000, SBC_SAMPLING_FREQ_44100, SBC_SAMPLING_FREQ_48000"));
            // Allocation, BlockLength and SubBands are removed again by the 4820 step, and
            // MinBitPool and MaxBitPool by the 4836 step.
            sbcCodec.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Allocation", "SBC_ALLOCATION_SNR, SBC_ALLOCATION_LOUDNESS"));
            sbcCodec.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "BlockLength", "SBC_BLOCK_LENGTH_4, SBC_BLOCK_LENGTH_8, SBC_BLOCK_LENGTH_12, SBC_BLOCK_LENGTH_16"));
            sbcCodec.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ChannelMode", "SBC_CHANNEL_MODE_MONO, SBC_CHANNEL_MODE_DUAL_CHAN, SBC_CHANNEL_MODE_STEREO, SBC_CHANNEL_MODE_JOINT_STEREO"));
            sbcCodec.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SubBands", "SBC_SUBBANDS_4, SBC_SUBBANDS_8"));
            sbcCodec.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "MinBitPool", "2"));
            sbcCodec.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "MaxBitPool", "53"));
            codecSettings.AppendChild(sbcCodec);

            // APTX settings
            XmlElement aptxCodec = MakeBaseCodecSettings(doc, "AptxCodecSettings");
            aptxCodec.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SampleFreq", "APTX_SAMPLING_FREQ_16000, APTX_SAMPLING_FREQ_32000, APTX_SAMPLING_FREQ_44100, APTX_SAMPLING_FREQ_48000"));
            codecSettings.AppendChild(aptxCodec);

            // APTX-LL settings
            XmlElement aptxllCodec = MakeBaseCodecSettings(doc, "AptxLowLatencyCodecSettings");
            // AptX-LL starts with the plain AptX names; the 4813 step maps them to AptX-LL names.
            aptxllCodec.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SampleFreq", "APTX_SAMPLING_FREQ_16000, APTX_SAMPLING_FREQ_32000, APTX_SAMPLING_FREQ_44100, APTX_SAMPLING_FREQ_48000"));
            codecSettings.AppendChild(aptxllCodec);

            // AAC settings
            XmlElement aacCodec = MakeBaseCodecSettings(doc, "AacCodecSettings");
            aacCodec.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "VariableBitRate", true.ToXmlString()));
            codecSettings.AppendChild(aacCodec);

            return codecSettings;
        }

        private static void ConvertFrom4800To4801(XmlDocument doc)
        {
            foreach (XmlElement btElement in doc.SelectNodes("//Bluetooth"))
            {
                // A full default collection is appended to each Bluetooth element.
                btElement.AppendChild(CreateCodecSettingsElement(doc));
            }
        }

        private static void ConvertFrom4799To4800(XmlDocument doc)
        {
            foreach (XmlElement btElement in doc.SelectNodes("//Bluetooth"))
            {
                // These inquiry defaults are later folded into BluetoothInquiryFilterSettings by
                // the 4825 step.
                btElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "FindAllDevicesInInquiry", true.ToXmlString()));
                btElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "MaxDevicesInInquiry", "10"));
                btElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "InquiryDeviceClass", "0"));
            }
        }

        /// <summary>
        /// Appends MeasureDeviceDelay false and MeasuredChannel 0 to each SignalPathSetup; these
        /// are two of the names ReorderNodes arranges in the 4823 step.
        /// </summary>
        private static void ConvertFrom4619To4620(XmlDocument doc)
        {
            foreach (XmlElement sps in doc.SelectNodes("//SignalPathSetup"))
            {
                sps.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "MeasureDeviceDelay", XmlProtectedDocument.BoolToXmlString(false)));
                sps.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "MeasuredChannel", XmlProtectedDocument.IntToXmlString(0)));
            }
        }

        private static void ConvertFrom4618To4619(XmlDocument doc)
        {
            foreach (XmlElement sps in doc.SelectNodes("//SignalPathSetup"))
            {
                // Each SignalPathSetup gets a DelaySettings element parsed from a resource string,
                // appended as its last child.
                sps.AppendChild(SchemaTransformerHelper.CreateNodeFromXmlResource(doc, UserModelResources.SchemaDelaySettings));
            }
        }

        /// <summary>
        /// For each DelayMeasurement, moves its DelayGenerator child into its DelaySettings child,
        /// right after AcquisitionLengthSeconds.
        /// </summary>
        private static void ConvertFrom4617To4618(XmlDocument doc)
        {
            foreach (XmlElement delayMeasureParent in doc.SelectNodes("//DelayMeasurement"))
            {
                XmlNode delayGenerator = delayMeasureParent.SelectSingleNode("DelayGenerator");
                XmlNode delaySettings = delayMeasureParent.SelectSingleNode("DelaySettings");
                // RemoveChild on the shared parent detaches the generator and returns it, and
                // InsertAfter then places it inside DelaySettings.
                XmlNode acqLen = delaySettings.SelectSingleNode("AcquisitionLengthSeconds");
                //The above two nodes are not kept in a parent so syncing them up with the same parent
                delaySettings.InsertAfter(delaySettings.ParentNode.RemoveChild(delayGenerator), acqLen);
            }
        }

        private static void ConvertFrom4615To4616(XmlDocument doc)
        {
            // The path takes only PinkNoiseShape elements directly under a DelayGenerator.
            foreach (XmlElement pinkNoiseBool in doc.SelectNodes("//DelayGenerator/PinkNoiseShape"))
            {
                // A true PinkNoiseShape becomes "Pink" and false becomes "White". The element is
                // replaced in the same position.
                string newValue = XmlProtectedDocument.ParseBool(pinkNoiseBool.InnerText) ? "Pink" : "White";
                pinkNoiseBool.ParentNode.ReplaceChild(SchemaTransformerHelper.MakeSimpleElement(doc, "NoiseShape", newValue), pinkNoiseBool);
            }
        }
    }
}
