/*
 * Upgrades the "EAG" sub-schema of a project's XML document one minor version at a time, from
 * minor 1 up to 15, by editing the XmlDocument in place. TransformVersion applies exactly one step
 * per call: it picks the ConvertFromNToN+1 method that matches the document's current minor
 * version. Before that, for minor versions up to 10, it inspects the document for elements that
 * later steps create and marks the earlier steps as done, so they are not applied twice. The
 * private step methods and their helpers create, rename, move and delete child elements through
 * SchemaTransformerHelper. Elements added by one step, such as CommonModeDcOffset, Enable1,
 * Ch1Offset, Limiter1 and Avdd1, are reshaped again by later steps.
 */
using System;
using static DalleVex.FenmeVio.State.Facade.OmManager;
using DalleVex.Core;
using DalleVex.API;
using System.Xml;
using System.Collections.Generic;

namespace DalleVex.FenmeVio.UserModel.Schema
{
    internal class SchemaTransformer_Eag : SubSchemaTransformerBase
    {
        public override int MinVer => 1;

        public override int MaxVer => 15;

        /// <summary>
        /// Returns 4912 for every sub-schema version; the argument is not consulted.
        /// </summary>
        public override int GetMinProjectFileVersion(int subSchemaVersion) => 4912;

        /// <summary>
        /// Only main schema versions up to and including 4912 are reported as needing this
        /// conversion; for example, 4912 gives true and 4913 gives false.
        /// </summary>
        public override bool NeedConversion(int mainSchemaVersion) => mainSchemaVersion <= 4912;

        public override string ConfigName => "EAG";

        /// <summary>
        /// Converts the document up by one minor version only. The step to run is taken from
        /// projectFileState.Version.Minor, and the method returns early when alreadyConverted
        /// already holds that minor version.
        /// </summary>
        public override void TransformVersion(ProjectFileState projectFileState, IList<int> alreadyConverted, ProjectConversionLogMessageHandler transformWarningDel)
        {
            // Older documents can already contain elements added by later steps, so their presence
            // is used to infer which steps are finished. ConvertOffsets (8 to 9) creates VBias1,
            // and ConvertFrom10To11 creates Limiter1. For example, at minor 5 with a VBias1
            // element present, steps 1 to 8 are added and the method returns before the switch.
            if (projectFileState.Version.Minor <= 10)
            {
                int numMinorUpdates = 0;

                var nodes = projectFileState.XmlDoc.SelectNodes("//VBiasSettings/VBias1");
                if (nodes != null && nodes.Count > 0)
                {
                    numMinorUpdates = 8;
                }

                nodes = projectFileState.XmlDoc.SelectNodes("//VBiasSettings/Limiter1");
                if (nodes != null && nodes.Count > 0)
                {
                    // Checked after VBias1 so that Limiter1, the later marker, wins with 10 steps;
                    // if neither element exists, numMinorUpdates stays 0 and nothing is marked.
                    numMinorUpdates = 10;
                }

                for (int i = 1; i <= numMinorUpdates; i++)
                {
                    alreadyConverted.Add(i);
                }
            }

            if (alreadyConverted.Contains(projectFileState.Version.Minor))
            {
                return;
            }

            // Minor versions outside 1 to 14, including 15 (MaxVer), match no case and leave the
            // document unchanged.
            switch (projectFileState.Version.Minor)
            {
                case 1:
                    ConvertFrom1To2(projectFileState.XmlDoc);
                    break;

                case 2:
                    ConvertFrom2To3(projectFileState.XmlDoc);
                    break;

                case 3:
                    ConvertFrom3To4(projectFileState.XmlDoc);
                    break;

                case 4:
                    ConvertFrom4To5(projectFileState.XmlDoc);
                    break;

                case 5:
                    ConvertFrom5To6(projectFileState.XmlDoc);
                    break;

                case 6:
                    ConvertFrom6To7(projectFileState.XmlDoc);
                    break;

                case 7:
                    ConvertFrom7To8(projectFileState.XmlDoc);
                    break;

                case 8:
                    ConvertFrom8To9(projectFileState.XmlDoc);
                    break;

                case 9:
                    ConvertFrom9To10(projectFileState.XmlDoc);
                    break;

                case 10:
                    ConvertFrom10To11(projectFileState.XmlDoc);
                    break;

                case 11:
                    ConvertFrom11To12(projectFileState.XmlDoc);
                    break;

                case 12:
                    ConvertFrom12To13(projectFileState.XmlDoc);
                    break;

                case 13:
                    ConvertFrom13To14(projectFileState.XmlDoc);
                    break;

                case 14:
                    ConvertFrom14To15(projectFileState.XmlDoc);
                    break;
            }
        }

        /// <summary>
        /// For every VBiasSettings element, drops TrackCh1, VBias2, Avdd2 and Limiter2. It carries
        /// two values across before their source elements are removed: Limiter1's text becomes
        /// Protection, and Avdd1's text becomes PositivePMax1. NegativePMax1 is appended with a
        /// fixed "0.0". Each lookup expects the element to be a direct child of VBiasSettings.
        /// </summary>
        private static void ConvertFrom14To15(XmlDocument xmlDoc)
        {
            // The Ch2 settings have been removed.
            // The Limiter1/2 settings have been replaced with a Protection element and a simple check box in the editor
            // Avdd1/2 has been replaced with NegativePMax and PositivePMax.

            foreach (XmlElement vbiasConfig in xmlDoc.SelectNodes("//VBiasSettings"))
            {
                var el = vbiasConfig.SelectSingleNode("TrackCh1");
                vbiasConfig.RemoveChild(el);

                el = vbiasConfig.SelectSingleNode("VBias2");
                vbiasConfig.RemoveChild(el);

                el = vbiasConfig.SelectSingleNode("Avdd1");
                // The text is read before RemoveChild so it can be reused as the PositivePMax1
                // value appended at the end.
                var maxOutput = el.InnerText;
                vbiasConfig.RemoveChild(el);

                el = vbiasConfig.SelectSingleNode("Avdd2");
                vbiasConfig.RemoveChild(el);

                el = vbiasConfig.SelectSingleNode("Limiter1");
                // Limiter1's text is copied unchanged into Protection, so a value such as "true"
                // stays "true".
                var limit = el.InnerText;
                vbiasConfig.RemoveChild(el);

                el = vbiasConfig.SelectSingleNode("Limiter2");
                vbiasConfig.RemoveChild(el);

                var newNode = SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "Protection", limit);
                vbiasConfig.AppendChild(newNode);

                newNode = SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "NegativePMax1", "0.0");
                vbiasConfig.AppendChild(newNode);

                newNode = SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "PositivePMax1", maxOutput);
                vbiasConfig.AppendChild(newNode);
            }
        }

        /// <summary>
        /// Makes two kinds of changes. It adds a SettlingLevelWithDc settling block beside each
        /// existing SettlingLevel block. It also inserts new RMS (AC+DC) ResultType entries into
        /// the PrimaryResults lists of several measurement and recorder settings.
        /// </summary>
        private static void ConvertFrom13To14(XmlDocument xmlDoc)
        {
            // Convert Settling elements
            foreach (XmlElement node in xmlDoc.SelectNodes(SchemaTransformerHelper.BuildOrQuery("//SignalPathSetup", "//LevelMeasurement", "//MaxOutput", 
                "//MOLSweep", "//SteppedFrequencySweep", "//LevelAndDistortionVsAmplSweep")))
            {
                // Only nodes that already hold a Settling element named SettlingLevel get the new
                // block, and it is placed directly after that element so the two stay adjacent.
                var settlingLevelElement = node.SelectSingleNode("Settling[@Name='SettlingLevel']");
                if (settlingLevelElement != null)
                {
                    // The child values below are fixed defaults; none of them are copied from the
                    // existing SettlingLevel element.
                    var settlingLevelWithDcElement = SchemaTransformerHelper.MakeNamedElement(xmlDoc, "Settling", "SettlingLevelWithDc");

                    settlingLevelWithDcElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "PercentVarsDisplayUnit", "Percent"));
                    settlingLevelWithDcElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "Enabled", true.ToXmlString()));
                    settlingLevelWithDcElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "Algorithm", "Flat"));
                    settlingLevelWithDcElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "DelayTime", "0.02"));
                    settlingLevelWithDcElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "DelayCycles", "3"));
                    settlingLevelWithDcElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "SettlingTime", "0.06"));
                    settlingLevelWithDcElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "SettlingCycles", "3"));
                    settlingLevelWithDcElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "PercentTolerance", "1"));
                    settlingLevelWithDcElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "DegreesTolerance", "0.2"));
                    settlingLevelWithDcElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "AveragingTime", "0.2"));

                    node.InsertAfter(settlingLevelWithDcElement, settlingLevelElement);
                }
            }

            // Add RMS (AC+DC) meter to meter views of meter types.
            foreach (string measurementSettingsPath in new string[] { "SignalPathSetupContextSettings",
                "MeasurementSettings[@Name='LevelAndGainSettings']", "MaxOutputSettings", "NoiseSettings"})
            {
                // Every matching PrimaryResults list, at any depth, receives its own newly created
                // ResultType element, because one element cannot be inserted in two places.
                foreach (XmlElement resultTypeList in xmlDoc.SelectNodes(GetResultTypeListPath(measurementSettingsPath)))
                {
                    var result = xmlDoc.CreateElement("ResultType");

                    result.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "Id", "1"));
                    result.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "InternalName", "RmsLevelAcPlusDcMeter"));
                    result.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "DisplayString", "RMS Level (AC+DC)"));
                    result.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "XAxis", "None"));
                    result.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "DataAxis", "RmsLevelAcPlusDc"));
                    result.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "IsDerived", false.ToXmlString()));
                    result.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "DisplayType", "Meter"));

                    // Inserting after FirstChild makes the new entry the list's second child; if
                    // the list has no children, XmlNode.InsertAfter with a null reference puts it
                    // first.
                    resultTypeList.InsertAfter(result, resultTypeList.FirstChild);
                }
            }

            // Add RMS (AC+DC) to time-domain xy recorders
            foreach (var measName in new[] { "MeasurementRecorderSettings", "NoiseRecorderSettings"})
            {
                foreach (XmlElement resultTypeList in xmlDoc.SelectNodes(GetResultTypeListPath(measName)))
                {
                    InsertRmsAcPlusDcResultTypeForXy(xmlDoc, resultTypeList, "Time");
                }
            }

            // Add RMS (AC+DC) to frequency domain xy recorders.
            foreach (var measName in new[] { "SteppedFrequencySweep/SteppedFrequencySweepSettings", "RegulatedFrequencySweepSettings" })
            {
                foreach (XmlElement resultTypeList in xmlDoc.SelectNodes(GetResultTypeListPath(measName)))
                {
                    InsertRmsAcPlusDcResultTypeForXy(xmlDoc, resultTypeList, "Frequency");
                }
            }

            //Add Rms (AC + DC) to level domain xy recorder SteppedLevelSweep
            foreach (XmlElement resultTypeList in xmlDoc.SelectNodes(GetResultTypeListPath("SteppedLevelSweepSettings")))
            {
                InsertRmsAcPlusDcResultTypeForXy(xmlDoc, resultTypeList, "GeneratorLevel");
            }
        }

        private static string GetResultTypeListPath(string measurementSettingsPath)
        {
            return "//" + measurementSettingsPath + "/ResultsCollection/ResultTypeList[@Name='PrimaryResults']";
        }

        /// <summary>
        /// Adds an Xy ResultType whose InternalName and XAxis come from vsType; for example, "Time"
        /// gives InternalName "RmsLevelAcPlusDcVsTime" and XAxis "Time". The entry is inserted
        /// after the list's first child, as with the meter entries.
        /// </summary>
        static void InsertRmsAcPlusDcResultTypeForXy(XmlDocument xmlDoc, XmlElement resultTypeList, string vsType)
        {
            var result = xmlDoc.CreateElement("ResultType");

            result.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "Id", "1"));
            result.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "InternalName", "RmsLevelAcPlusDcVs" + vsType));
            result.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "DisplayString", "RMS Level (AC+DC)"));
            result.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "XAxis", vsType));
            result.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "DataAxis", "RmsLevelAcPlusDc"));
            result.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "IsDerived", false.ToXmlString()));
            result.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "DisplayType", "Xy"));

            resultTypeList.InsertAfter(result, resultTypeList.FirstChild);
        }

        // Remove the VBias Activate element from SignalPathSetup, AnalogOutputMonitor and SetVBiasStep.
        private static void ConvertFrom12To13(System.Xml.XmlDocument doc)
        {
            // Activate is searched for at any depth under VBiasSettings. That is why removal goes
            // through ParentNode rather than through spsNode.
            foreach (XmlElement spsNode in doc.SelectNodes("//SignalPathSetup"))
            {
                var connector = spsNode.SelectSingleNode("OutputConnector");
                var vBiasActivate = spsNode.SelectSingleNode("VBiasSettings//Activate");

                if (vBiasActivate != null)
                {
                    // rename AnalogBalanced to AnalogBalancedAdcTest if both Activate is true and Connector
                    // is AnalogBalanced.
                    if (connector.InnerText.Equals("AnalogBalanced") && vBiasActivate.InnerText.Equals("true"))
                    {
                        connector.InnerText = "AnalogBalancedAdcTest";
                    }

                    vBiasActivate.ParentNode.RemoveChild(vBiasActivate);
                }
            }

            // Repeats the SignalPathSetup logic, but here the connector element is named Connector
            // instead of OutputConnector.
            foreach (XmlElement anmonNode in doc.SelectNodes("//AnalogOutputMonitor"))
            {
                var connector = anmonNode.SelectSingleNode("Connector");
                var vBiasActivate = anmonNode.SelectSingleNode("VBiasSettings//Activate");

                if (vBiasActivate != null)
                {
                    // rename AnalogBalanced to AnalogBalancedAdcTest if both Activate is true and Connector
                    // is AnalogBalanced.
                    if (connector.InnerText.Equals("AnalogBalanced") && vBiasActivate.InnerText.Equals("true"))
                    {
                        connector.InnerText = "AnalogBalancedAdcTest";
                    }

                    vBiasActivate.ParentNode.RemoveChild(vBiasActivate);
                }
            }

            // SetVBiasStep has no connector to adjust, so only the Activate element is removed.
            foreach (XmlElement vBiasStep in doc.SelectNodes("//SetVBiasStep"))
            {
                var activate = vBiasStep.SelectSingleNode("VBiasSettings//Activate");
                if (activate != null)
                {
                    activate.ParentNode.RemoveChild(activate);
                }
            }
        }

        /// <summary>
        /// Appends AutoOn set to true to every VBiasSettings element without checking whether one
        /// already exists.
        /// </summary>
        private static void ConvertFrom11To12(System.Xml.XmlDocument doc)
        {
            foreach (XmlElement config in doc.SelectNodes("//VBiasSettings"))
            {
                config.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AutoOn", true.ToXmlString()));
            }
        }

        private static void ConvertFrom10To11(System.Xml.XmlDocument doc)
        {
            foreach (XmlElement vbiasConfig in doc.SelectNodes("//VBiasSettings"))
            {
                // The check makes this step repeatable, because settings that already have
                // Limiter1 are left as they are. Limiter2 is only added together with Limiter1,
                // and both default to true.
                if (vbiasConfig.SelectSingleNode("Limiter1") == null)
                {
                    var newNode = SchemaTransformerHelper.MakeSimpleElement(doc, "Limiter1", XmlProtectedDocument.BoolToXmlString(true));
                    vbiasConfig.AppendChild(newNode);

                    newNode = SchemaTransformerHelper.MakeSimpleElement(doc, "Limiter2", XmlProtectedDocument.BoolToXmlString(true));
                    vbiasConfig.AppendChild(newNode);
                }
            }
        }
        // Update fom v1.9 to 1.10. 
        private static void ConvertFrom9To10(System.Xml.XmlDocument doc)
        {
            // Rename AnalogHighAccuracy to PrecisionTune for generator nodes
            foreach (XmlElement config in doc.SelectNodes("//AnalogHighAccuracy"))
            {
                // Every AnalogHighAccuracy element in the document is renamed, wherever it sits,
                // not only those under generator nodes.
                SchemaTransformerHelper.RenameNode(config, "PrecisionTune");
            }
        }

        // Update fom v1.8 to 1.9. 
        private static void ConvertFrom8To9(System.Xml.XmlDocument doc)
        {
            // Update hardware offset DC setting
            foreach (XmlElement config in doc.SelectNodes("//VBiasSettings"))
            {
                // The same offset rename is applied to the live settings and to the sequence step
                // that carries a copy of them.
                ConvertOffsets(config);
            }

            foreach (XmlElement config in doc.SelectNodes("//SetVBiasStep"))
            {
                ConvertOffsets(config);
            }
        }

        /// <summary>
        /// Renames Ch1Offset to VBias1 and Ch2Offset to VBias2 inside one settings element. The
        /// VBias1 created here is also the marker TransformVersion uses to treat steps 1 to 8 as
        /// done.
        /// </summary>
        static void ConvertOffsets(XmlElement config)
        {
            var node = config.SelectSingleNode("Ch1Offset");
            // only process configs that have not be converted to Offset/re Offset xml format previously.
            if (node == null)
                return;

            SchemaTransformerHelper.RenameNode(node, "VBias1");
            // Ch2Offset is looked up only after Ch1Offset was found and renamed, so the two
            // channels are converted together.
            node = config.SelectSingleNode("Ch2Offset");
            SchemaTransformerHelper.RenameNode(node, "VBias2");
        }

        // Update fom v1.7 to 1.8. 
        private static void ConvertFrom7To8(System.Xml.XmlDocument doc)
        {
            // Update hardware DC offset from Common Mode DC to Balance DC
            foreach (XmlElement config in doc.SelectNodes("//CommonModeDcOffset"))
            {
                // Each CommonModeDcOffset element is reshaped and renamed to VBiasSettings. Each
                // SetCommonModeDcOffsetStep element is renamed to SetVBiasStep.
                ConvertCommonModeDcSettings(doc, config, "VBiasSettings");
            }

            foreach (XmlElement config in doc.SelectNodes("//SetCommonModeDcOffsetStep"))
            {
                ConvertCommonModeDcSettings(doc, config, "SetVBiasStep");
            }
        }

        /// <summary>
        /// Converts one CommonModeDcOffset-shaped element to the VBias layout. It inserts Activate
        /// set to false before TrackCh1, drops Enable1, Enable2 and Vref, and appends Avdd1 and
        /// Avdd2 set to "1.0". Finally it renames the element itself to newName.
        /// </summary>
        static void ConvertCommonModeDcSettings(System.Xml.XmlDocument doc, XmlElement config, string newName)
        {
            // don't convert a settings that has already been converted once.
            if (config.SelectSingleNode("Activate") != null)
                return;

            var newNode = SchemaTransformerHelper.MakeSimpleElement(doc, "Activate", XmlProtectedDocument.BoolToXmlString(false));
            var oldNode = config.SelectSingleNode("TrackCh1");
            // If TrackCh1 is absent, XmlNode.InsertBefore with a null reference appends Activate
            // at the end instead.
            config.InsertBefore(newNode, oldNode);

            oldNode = config.SelectSingleNode("Enable1");
            config.RemoveChild(oldNode);

            oldNode = config.SelectSingleNode("Enable2");
            config.RemoveChild(oldNode);

            oldNode = config.SelectSingleNode("Vref");
            config.RemoveChild(oldNode);

            newNode = SchemaTransformerHelper.MakeSimpleElement(doc, "Avdd1", "1.0");
            config.AppendChild(newNode);

            newNode = SchemaTransformerHelper.MakeSimpleElement(doc, "Avdd2", "1.0");
            config.AppendChild(newNode);

            // Renaming happens last, after all child edits have been made on the element that was
            // passed in.
            SchemaTransformerHelper.RenameNode(config, newName, true);
        }

        // v1.6 to 1.7 update
        private static void ConvertFrom6To7(System.Xml.XmlDocument doc)
        {
            foreach (XmlElement config in doc.SelectNodes("//AnalogOutputConfiguration"))
            {
                // Channels 1 and 2 are handled independently, so one channel may carry NormalMode
                // while the other does not.
                RevertConfig(config, "1");
                RevertConfig(config, "2");
            }
        }

        /// <summary>
        /// Undoes the shape produced by UpdateConfig for one channel. It folds NormalModeN back
        /// into AnalogBalOutputConfigN and then removes NormalModeN. For example, config "Normal"
        /// with mode "SingleEnded" becomes config "SingleEnded".
        /// </summary>
        static void RevertConfig(XmlElement config, string id)
        {
            var normalMode = "NormalMode"+id;
            // Without a NormalMode element for this channel, there is nothing to fold back, and
            // AnalogBalOutputConfigN is left untouched.
            if (config.SelectSingleNode(normalMode) == null)
                return;

            var balOutputConfigId = "AnalogBalOutputConfig"+id;
            var balOutputConfig = config.SelectSingleNode(balOutputConfigId);
            var mode = config.SelectSingleNode(normalMode);

            // Contains is used rather than equality, so any value holding "Normal" and any mode
            // holding "Single" match. Otherwise the config value is kept and only the mode is
            // dropped.
            if (balOutputConfig.InnerText.Contains("Normal") && mode.InnerText.Contains("Single"))
            {
                balOutputConfig.InnerText = "SingleEnded";
            }

            config.RemoveChild(mode);
        }

        // v1.5 to 1.6 update
        private static void ConvertFrom5To6(System.Xml.XmlDocument doc)
        {
            foreach (XmlElement config in doc.SelectNodes("//AnalogOutputConfiguration"))
            {
                UpdateConfig(doc, config, "1");
                UpdateConfig(doc, config, "2");
            }
        }

        /// <summary>
        /// Splits one channel's balanced output setting into two elements: AnalogBalOutputConfigN
        /// and a new NormalModeN placed right after it. A value holding "Single" becomes the XML
        /// form of Normal with NormalModeN "SingleEnded". Any other value is kept as it is, with
        /// NormalModeN "Differential".
        /// </summary>
        static void UpdateConfig(System.Xml.XmlDocument doc, XmlElement config, string id)
        {
            var balOutputConfigId = "AnalogBalOutputConfig"+id;
            var modeId = "NormalMode"+id;
            var balOutputConfig = config.SelectSingleNode(balOutputConfigId);
            // Differential is the default mode; it is replaced below only when the current
            // configuration names a single-ended output.
            var mode = SchemaTransformerHelper.MakeSimpleElement(doc, modeId, "Differential");

            if (balOutputConfig.InnerText.Contains("Single"))
            {
                var type = XmlProtectedDocument.EnumToXmlString(AnalogBalancedOutputConfigurationType.Normal);
                var newNode = SchemaTransformerHelper.MakeSimpleElement(doc, balOutputConfigId, type);
                
                mode = SchemaTransformerHelper.MakeSimpleElement(doc, modeId, "SingleEnded");
                // The old element is replaced rather than edited, and NormalModeN must be inserted
                // after the new node, because the old one is no longer in the tree.
                config.ReplaceChild(newNode, balOutputConfig);
                config.InsertAfter(mode, newNode);
            }
            else
            {
                config.InsertAfter(mode, balOutputConfig);
            }
        }

        // v1.4 to 1.5 update
        private static void ConvertFrom4To5(System.Xml.XmlDocument doc)
        {
            // For each listed generator type, AnalogHighAccuracy is placed directly after
            // AnalogSineMode. An existing element is detached and reinserted with its value kept;
            // otherwise a new one defaulting to false is used.
            foreach (var configName in new[] { "SquarewaveGenerator", "DcLevelSweepGenerator", "SteppedLevelSweepGenerator", "DynamicRangeGenerator", "SteppedFrequencyGenerator" })
            {
                foreach (XmlElement config in doc.SelectNodes("//" + configName))
                {
                    var node = config.SelectSingleNode("AnalogHighAccuracy");
                    if (node != null)
                    {
                        config.RemoveChild(node);
                    }
                    else
                    {
                        node = SchemaTransformerHelper.MakeSimpleElement(doc, "AnalogHighAccuracy", XmlProtectedDocument.BoolToXmlString(false));
                    }

                    var newNode = config.SelectSingleNode("AnalogSineMode");
                    if (newNode != null)
                    {
                        config.InsertAfter(node, newNode);
                    }
                }
            }
        }

        // AnalogHighAccuracy did not exist prior to 1.4, so insert a default one after BurstSecondsInterval
        // for the DynamicRange, SteppedLevelSweep and DcLevelSweep generators.
        private static void ConvertFrom3To4(System.Xml.XmlDocument doc)
        {
            // One template element is built once and cloned for each insertion, because a single
            // XmlNode can have only one parent.
            XmlElement analogHighAccuracy = SchemaTransformerHelper.MakeSimpleElement(doc, "AnalogHighAccuracy", XmlProtectedDocument.BoolToXmlString(false));

            foreach (XmlElement config in doc.SelectNodes("//DynamicRangeGenerator"))
            {
                // If BurstSecondsInterval is missing, XmlNode.InsertAfter with a null reference
                // inserts the clone as the first child.
                var desiredLocation = config.SelectSingleNode("BurstSecondsInterval");
                config.InsertAfter(analogHighAccuracy.CloneNode(true), desiredLocation);
            }

            foreach (XmlElement config in doc.SelectNodes("//SteppedLevelSweepGenerator"))
            {
                var desiredLocation = config.SelectSingleNode("BurstSecondsInterval");
                config.InsertAfter(analogHighAccuracy.CloneNode(true), desiredLocation);
            }

            foreach (XmlElement config in doc.SelectNodes("//DcLevelSweepGenerator"))
            {
                var desiredLocation = config.SelectSingleNode("BurstSecondsInterval");
                config.InsertAfter(analogHighAccuracy.CloneNode(true), desiredLocation);
            }
        }

        // The IV bias enable was separated per channel: the XML element "Enable" is renamed to
        // "Enable1" and an "Enable2" element is added.
        private static void ConvertFrom2To3(System.Xml.XmlDocument doc)
        {
            // Each CommonModeDcOffset gets Enable1 in place of Enable, holding the same text.
            // Enable2 follows directly after it with the same value, so both channels start with
            // the old single setting.
            foreach (XmlElement config in doc.SelectNodes("//CommonModeDcOffset"))
            {
                // Separate IV Bias Enable Channel 1 and Channel 2.
                var oldNode = config.SelectSingleNode("Enable");
                var newNode = SchemaTransformerHelper.MakeSimpleElement(doc, "Enable1", oldNode.InnerText);
                var newNode2 = SchemaTransformerHelper.MakeSimpleElement(doc, "Enable2", newNode.InnerText);
                config.ReplaceChild(newNode, oldNode);
                config.InsertAfter(newNode2, newNode);
            }
        }

        /// <summary>
        /// Introduces per-channel output settings. It appends a CommonModeDcOffset block and an
        /// AnalogOutputConfiguration block to each SignalPathSetup and AnalogOutputMonitor, and
        /// adds AnalogHighAccuracy defaulting to false to sinusoidal and squarewave generators.
        /// </summary>
        static void ConvertFrom1To2(System.Xml.XmlDocument doc)
        {
            foreach (XmlElement config in doc.SelectNodes("//SignalPathSetup"))
            {
                // Generator to Analyzer setups
                config.AppendChild(MakeCommonModeDcOffset(doc, config));
                // Both Make methods run before the DeleteNode calls because
                // MakeAnalogOutputConfiguration reads the legacy AnalogUnbalOutputTerm,
                // AnalogBalOutputTerm and AnalogBalOutputConfiguration values from config.
                config.AppendChild(MakeAnalogOutputConfiguration(doc, config));

                DeleteNode(config, "AnalogUnbalOutputTerm");
                DeleteNode(config, "AnalogBalOutputTerm");
                DeleteNode(config, "AnalogBalOutputConfiguration");
            }

            foreach (XmlElement config in doc.SelectNodes("//AnalogOutputMonitor"))
            {
                // Monitor Level settigns
                config.AppendChild(MakeCommonModeDcOffset(doc, config));
                // AnalogOutputMonitor also gets AnalogHighAccuracy, but unlike SignalPathSetup it
                // keeps its AnalogBalOutputConfiguration element.
                config.AppendChild(MakeAnalogOutputConfiguration(doc, config));
                config.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AnalogHighAccuracy", XmlProtectedDocument.BoolToXmlString(false)));

                DeleteNode(config, "AnalogUnbalOutputTerm");
                DeleteNode(config, "AnalogBalOutputTerm");
            }

            foreach (XmlElement config in doc.SelectNodes("//SinusoidalGenerator"))
            {
                config.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AnalogHighAccuracy", XmlProtectedDocument.BoolToXmlString(false)));
            }

            foreach (XmlElement config in doc.SelectNodes("//SquarewaveGenerator"))
            {
                var node = config.SelectSingleNode("AnalogSineMode");
                var newNode = SchemaTransformerHelper.MakeSimpleElement(doc, "AnalogHighAccuracy", XmlProtectedDocument.BoolToXmlString(false));
                // Unlike the sinusoidal case, the new element is positioned right after
                // AnalogSineMode instead of appended at the end.
                config.InsertAfter(newNode, node);
            }
        }

        /// <summary>
        /// Removes only the first direct child matching name, and does nothing when no such child
        /// exists.
        /// </summary>
        public static void DeleteNode(XmlElement sps, string name)
        {
            XmlNode node = sps.SelectSingleNode(name);
            if (node != null)
            {
                sps.RemoveChild(node);
            }
        }

        /// <summary>
        /// Builds the default CommonModeDcOffset block named IvBias: enable off, channel 1 tracking
        /// on, volt display unit, zero offsets on both channels and Vref 5. Later steps rename
        /// Enable, Ch1Offset and Ch2Offset and drop Vref, so these element names must stay as they
        /// are.
        /// </summary>
        private static XmlElement MakeCommonModeDcOffset(System.Xml.XmlDocument doc, XmlElement sps)
        {
            XmlElement namedElement = SchemaTransformerHelper.MakeNamedElement(doc, "CommonModeDcOffset", "IvBias");

            namedElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Enable", XmlProtectedDocument.BoolToXmlString(false)));
            namedElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TrackCh1", XmlProtectedDocument.BoolToXmlString(true)));
            namedElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DisplayUnit", XmlProtectedDocument.EnumToXmlString(DalleVex.Core.Unit.V)));
            namedElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Ch1Offset", XmlProtectedDocument.DoubleToXmlString(0)));
            namedElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Ch2Offset", XmlProtectedDocument.DoubleToXmlString(0)));
            namedElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Vref", XmlProtectedDocument.DoubleToXmlString(5)));

            return namedElement;
        }

        /// <summary>
        /// Builds an AnalogOutputConfiguration whose channel 1 and channel 2 values both copy the
        /// single legacy value from sps, falling back to a default when that element is absent. For
        /// example, with no AnalogBalOutputTerm, both AnalogBalOutputTerm1 and AnalogBalOutputTerm2
        /// get the XML form of R150.
        /// </summary>
        public static XmlElement MakeAnalogOutputConfiguration(XmlDocument doc, XmlElement sps)
        {
            XmlElement namedElement = SchemaTransformerHelper.MakeNamedElement(doc, "AnalogOutputConfiguration", "AnalogOutputConfiguration");

            namedElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TrackCh1", XmlProtectedDocument.BoolToXmlString(true)));

            string type = XmlProtectedDocument.EnumToXmlString(AnalogUnbalancedSourceImpedance.R50);
            XmlNode thisNode = sps.SelectSingleNode("AnalogUnbalOutputTerm");
            if (thisNode != null)
            {
                // The legacy text is copied verbatim and is not checked against the enum values.
                type = thisNode.InnerText;
            }
            namedElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AnalogUnbalOutputTerm1", type));
            namedElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AnalogUnbalOutputTerm2", type));

            type = XmlProtectedDocument.EnumToXmlString(AnalogBalancedSourceImpedance.R150);
            thisNode = sps.SelectSingleNode("AnalogBalOutputTerm");
            if (thisNode != null)
            {
                type = thisNode.InnerText;
            }
            namedElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AnalogBalOutputTerm1", type));
            namedElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AnalogBalOutputTerm2", type));

            type = XmlProtectedDocument.EnumToXmlString(AnalogBalancedOutputConfigurationType.Normal);
            thisNode = sps.SelectSingleNode("AnalogBalOutputConfiguration");
            if (thisNode != null)
            {
                type = thisNode.InnerText;
            }
            // These AnalogBalOutputConfig elements are the ones that UpdateConfig and RevertConfig
            // later split on and fold back in.
            namedElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AnalogBalOutputConfig1", type));
            namedElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AnalogBalOutputConfig2", type));

            namedElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ChannelInvert1", XmlProtectedDocument.BoolToXmlString(false)));
            namedElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ChannelInvert2", XmlProtectedDocument.BoolToXmlString(false)));

            return namedElement;
        }
    }
}
