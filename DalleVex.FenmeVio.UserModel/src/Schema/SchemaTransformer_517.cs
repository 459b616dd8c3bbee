/*
 * Upgrades a project's XML document to the "517" sub-schema one minor step at a time.
 * TransformVersion reads the minor version from the ProjectFileState and runs the matching edit on
 * its shared XmlDocument. Minor 0 adds microphone-input and amplifier settings under each
 * SignalPathSetup and drops the electroacoustic in/out settings. Minor 1 fills GlobalVmax
 * defaults, and minor 2 strips AnalogInputRanges from two settings contexts. NeedConversion and
 * GetMinProjectFileVersion both rest on the one version constant 5019.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;

namespace DalleVex.FenmeVio.UserModel.Schema
{
    internal class SchemaTransformer_517 : SubSchemaTransformerBase
    {
        /// <summary>
        /// Serves both as the minimum project file version reported for every sub-schema version
        /// and as the highest main schema version that still needs this conversion.
        /// </summary>
        private const int ProjectIntegrationSchemaVersion = 5019;
        public override string ConfigName { get { return "517"; } }
        public override int MinVer { get { return 0; } }
        public override int MaxVer { get { return 3; } }

        public override int GetMinProjectFileVersion(int subSchemaVersion)
        {
            return ProjectIntegrationSchemaVersion;
        }

        public override bool NeedConversion(int mainSchemaVersion)
        {
            // The comparison is inclusive: a main schema version of 5019 still converts, while
            // 5020 does not.
            return mainSchemaVersion <= SchemaTransformer_517.ProjectIntegrationSchemaVersion;
        }

        public override void TransformVersion(ProjectFileState projectFileState, IList<int> alreadyConverted, OmManager.ProjectConversionLogMessageHandler transformWarningDel)
        {
            // Only minors 0, 1 and 2 have steps; any other minor value leaves the document
            // untouched.
            switch (projectFileState.Version.Minor)
            {
                case 0: Create517Settings(projectFileState.XmlDoc); break;
                case 1: CreateGlobalVmaxSettings(projectFileState.XmlDoc); break;
                case 2: RemoveVoltageSenseRange(projectFileState.XmlDoc); break;
            }
        }

        /// <summary>
        /// The leading "//" makes each XPath match these elements at any depth in the document.
        /// </summary>
        private string[] VoltageSenseContext = new[] { "//ImpedanceThieleSmallSettings", "//LoudspeakerTestSettings" };

        private void RemoveVoltageSenseRange(XmlDocument xmlDoc)
        {
            // removing AnalogInputRanges node from certain nodes
            foreach (string context in VoltageSenseContext)
            {
                foreach (XmlElement lspTestSettingNode in xmlDoc.SelectNodes(context))
                {
                    // Only a direct child named AnalogInputRanges is looked up, and only its first
                    // match is removed from each settings node.
                    var inputRangeNode = lspTestSettingNode.SelectSingleNode("AnalogInputRanges");
                    if (inputRangeNode != null) { lspTestSettingNode.RemoveChild(inputRangeNode); }
                }
            }
        }

        private void CreateGlobalVmaxSettings(XmlDocument xmlDoc)
        {
            foreach (XmlElement globalVmaxNode in xmlDoc.SelectNodes("//Fenmevio/GlobalVmax"))
            {
                if (globalVmaxNode.SelectSingleNode("PowerAmpVmaxEnabled") != null) return;
                // Four defaults are appended in this order: both enable flags false, a power-amp
                // limit of "17.00" and a headphone limit of "9.00", stored as text.
                globalVmaxNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "PowerAmpVmaxEnabled", false.ToXmlString()));
                globalVmaxNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "PowerAmpVmax", "17.00"));
                globalVmaxNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "HeadPhoneVmaxEnabled", false.ToXmlString()));
                globalVmaxNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "HeadPhoneVmax", "9.00"));
            }
        }

        private void Create517Settings(XmlDocument xmlDoc)
        {
            // add MicInputSettings, AmpSettings to SignalPathSetup and remove Electroacoustic In/Out Settings
            foreach (XmlElement node in xmlDoc.SelectNodes("//SignalPathSetup"))
            {
                // Skipping setups that already have MicInputSettings keeps a repeated run from
                // adding a second set of mic and amplifier elements.
                if (node.SelectSingleNode("MicInputSettings") != null) continue; // nothing to do, node found
                XmlElement inputSetting = SchemaTransformerHelper.MakeNamedElement(xmlDoc, "MicInputSettings", "MicInputSettings");
                // Builds two channels of settings with suffixes _1 and _2, grouped per channel, so
                // i = 1 yields ConnectorType_1 through MicPower_1 before any _2 element.
                for (int i = 1; i <= 2; i++)
                {
                    inputSetting.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, $"ConnectorType_{i}", "Unbalanced"));
                    inputSetting.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, $"CcpLevel_{i}", "Ccp4mA"));
                    inputSetting.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, $"BalPower_{i}", "None"));
                    inputSetting.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, $"UnbalPower_{i}", "None"));
                    inputSetting.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, $"Dcv_{i}", "0.1"));
                    inputSetting.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, $"InputCoupling_{i}", "DC"));
                    inputSetting.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, $"MicPower_{i}", false.ToXmlString()));
                }
                node.AppendChild(inputSetting);
                // AmplifierSettings is appended after MicInputSettings, so both become the last
                // children of the setup, in that order.
                XmlElement ampSetting = SchemaTransformerHelper.MakeNamedElement(xmlDoc, "AmplifierSettings", "AmplifierSettings");
                ampSetting.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "SpeakerConnection", "SpeakOnA"));
                ampSetting.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "HeadphoneChannels", "Both"));
                ampSetting.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "ImpedanceChannel", "Left"));
                node.AppendChild(ampSetting);
            }
            // These deletions run over the whole document whether or not any SignalPathSetup was
            // skipped above.
            SchemaTransformerHelper.DeleteNodes(xmlDoc, new[] { "//ElectroAcousticOutputSettings" });
            SchemaTransformerHelper.DeleteNodes(xmlDoc, new[] { "//ElectroAcousticInputSettings" });
        }
    }
}
