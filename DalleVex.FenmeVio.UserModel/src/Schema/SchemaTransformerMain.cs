/*
 * Upgrades a project file's XML one schema version at a time, for majors 4999 up to the current
 * schema version. TransformMajorVersion reads the major version from the ProjectFileState and runs
 * the matching case, which edits projectFileState.XmlDoc in place through the private helpers
 * below. Conversion notices go back through the transformWarningDel delegate. Many steps depend on
 * elements that an earlier case creates: 5010 splits the flag that 5008 adds, and 5064 splits the
 * group that 5063 adds. The cases therefore only fit together when applied in ascending version
 * order. Sub-schema transformers are registered with the base class in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Schema.MajorTransforms;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.State.Facade;
using static DalleVex.FenmeVio.State.Facade.OmManager;

namespace DalleVex.FenmeVio.UserModel.Schema
{
    internal class SchemaTransformerMain : SchemaTransformerWithSubSchemas
    {
        /// <summary>
        /// XPath queries for the three measurement kinds whose filter settings
        /// SetHpFilterDefaultFromSPS (version 5036) points at the signal path.
        /// </summary>
        private string[] measurementList = { "//AcousticResponse", "//Chirp", "//LoudspeakerTest" };

        /// <summary>
        /// The same three measurement queries plus //ImpedanceThieleSmall.
        /// MeasurementFiltersDefault (5052) matches that last entry by string equality and handles
        /// it in its own branch.
        /// </summary>
        private string[] unifiedChirpList = new string[] { "//AcousticResponse", "//Chirp", "//LoudspeakerTest", "//ImpedanceThieleSmall" };

        /// <summary>
        /// Child element names that UncicastAndCodecs (5063) deletes from each BluetoothLE node.
        /// XML names are case-sensitive, so each entry removes only a child spelled exactly this
        /// way.
        /// </summary>
        static string[] Bt5Codecs = {
            "aptX_rx",
            "aptXHd_rx",
            "aptXLoss_rx",
            "aac_rx",
            "aptX_tx",
            "aptXHd_tx",
            "aptXLite_tx",
            "aptXLite_Rx"
        };

        /// <summary>
        /// Impedance settings that RenameImpAnalSettings (5051) moves, in this order, into a new
        /// nested ImpedanceAnalysisSettings element. They are appended one by one, so this order
        /// becomes the child order, and names with no matching child are skipped.
        /// </summary>
        static string[] ImpVariableNames = {
                "ExternalResistance",
                "TsMode",
                "AddedMassDisplayUnit",
                "AddedMass",
                "KnownVolumeDisplayUnit",
                "KnownVolume",
                "SpeakerDiameterDisplayUnit",
                "SpeakerDiameter",
                "DriverModel",
                "AmplifierGainDisplayUnit",
                "AmplifierGain",
                "ReType",
                "Dcr",
                "AmplifierCorrectionCurveSettings",
                "AmplifierCorrectionGraph",
                "CalcTsPars",
                "FitWindowUnit",
                "FitRangeType",
                "FitMinFreq",
                "FitMaxFreq",
                "ImpedanceChannelSettings"
            };

        /// <summary>
        /// Settings that ConvertLoudspeakerSettings (5049) regroups, in this order, directly after
        /// FastSweepTimeDistribution. The list is a subset of ImpVariableNames; the Thiele-Small
        /// mode, mass, volume, diameter, ReType and Dcr entries are left out.
        /// </summary>
        static string[] LptVariableNames = {
                "ExternalResistance",
                "DriverModel",
                "AmplifierGainDisplayUnit",
                "AmplifierGain",
                "AmplifierCorrectionCurveSettings",
                "AmplifierCorrectionGraph",
                "CalcTsPars",
                "FitWindowUnit",
                "FitRangeType",
                "FitMinFreq",
                "FitMaxFreq",
                "ImpedanceChannelSettings"
            };

        /// <summary>
        /// Registers eight sub-schema transformers with the base class in this order. How and when
        /// they run is decided by the base class and by the transformer types themselves.
        /// </summary>
        public SchemaTransformerMain()
        {
            AddSubSchemaTransformer(new SchemaTransformer_Measurands());
            AddSubSchemaTransformer(new SchemaTransformer_SysCheck());
            AddSubSchemaTransformer(new SchemaTransformer_Dev_7_0());
            AddSubSchemaTransformer(new SchemaTransformer_BatchSweep());
            AddSubSchemaTransformer(new SchemaTransformer_Int7());
            AddSubSchemaTransformer(new SchemaTransformer_Int6());
            AddSubSchemaTransformer(new SchemaTransformer_517());
            AddSubSchemaTransformer(new SchemaTransformer_DualDomain());
        }

        /// <summary>
        /// Lowest version handled, matching the first case in the switch below.
        /// </summary>
        public override int MinVer => 4999;

        /// <summary>
        /// The upper bound follows the user model's current schema version, so it moves whenever
        /// that version changes without any edit here.
        /// </summary>
        public override int MaxVer => UserModel.Instance.CurrentSchemaVersion;

        /// <summary>
        /// Applies the single conversion step for projectFileState.Version.Major. The
        /// alreadyConverted parameter is not read in this method.
        /// </summary>
        protected override void TransformMajorVersion(ProjectFileState projectFileState, IList<int> alreadyConverted,
            ProjectConversionLogMessageHandler transformWarningDel)
        {
            var xmlDoc = projectFileState.XmlDoc;
            // Majors with no case, such as 5017, 5019, 5020, 5022 to 5026, 5043, 5048 and 5055,
            // fall through without changing the document. Majors above 5073 do the same.
            switch (projectFileState.Version.Major)
            {
                // Gives each LevelTrigger that lacks one an OutputDomain derived from its
                // measurement's signal path. GetActiveOutputDomain throws for a connector it does
                // not know, which aborts this step.
                case 4999:
                    foreach (XmlElement element in xmlDoc.SelectNodes("//LevelTrigger"))
                    {
                        if (element.SelectSingleNode("OutputDomain") == null)
                        {
                            element.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "OutputDomain",
                                GetActiveOutputDomain(element)));
                        }
                    }
                    break;
                // Renames the OutputDomain just ensured by the 4999 step to InputDomain on every
                // LevelTrigger.
                case 5000:
                    foreach (XmlElement element in xmlDoc.SelectNodes("//LevelTrigger"))
                    {
                        SchemaTransformerHelper.RenameNode(element.SelectSingleNode("OutputDomain"), "InputDomain", false);
                    }
                    break;
                // Moves AnalogOutputRanges out of each ATAOutputSettings so it becomes that
                // element's next sibling. The existing ranges are kept only when the sibling
                // OutputConnector text starts with "Transducer"; otherwise they are dropped and
                // default ranges from CreateRangeNode are inserted in their place.
                case 5001:
                    foreach (XmlElement transducerElement in xmlDoc.SelectNodes("//ATAOutputSettings"))
                    {
                        var amplitudeNode = transducerElement.SelectSingleNode("AnalogOutputRanges");
                        // Assumes AnalogOutputRanges is present under every ATAOutputSettings, and
                        // that OutputConnector is a sibling under the same parent.
                        transducerElement.RemoveChild(amplitudeNode);
                        
                        var connectorNode = transducerElement.ParentNode.SelectSingleNode("OutputConnector");
                        if (connectorNode.InnerText.StartsWith("Transducer"))
                            transducerElement.ParentNode.InsertAfter(amplitudeNode, transducerElement);
                        else
                            transducerElement.ParentNode.InsertAfter(CreateRangeNode(xmlDoc, connectorNode), transducerElement);
                    }

                    // The loop variable is untyped, so each match is cast with as. Every selected
                    // node is assumed to be an element.
                    foreach (var transducerElement in xmlDoc.SelectNodes("//AutoSaveReportFileFormat"))
                    {
                        XmlElement element = transducerElement as XmlElement;
                        if (element.InnerText == "Xls")
                        {
                            //Replace with Xlsx
                            element.InnerText = "Xlsx";
                            // The warning is raised once per converted element, so a project with
                            // several Xls report settings logs it several times.
                            transformWarningDel(UserModelResources.SchemaConversionWarning_XlsObsolete);
                        }
                    }

                    break;
                case 5002:
                    // Versions 5002 to 5004 rebuild ASIO scaling in three steps. Profile-level
                    // factors are added first, then the output factor is pushed into every mapped
                    // output channel, and finally a single profile-level factor is recreated from
                    // the first output channel.
                    AddAsioScalingSettings(xmlDoc);
                    break;
                case 5003:
                    AddAsioScalingToMappedChannels(xmlDoc);
                    break;
                case 5004:
                    CreateSingleAsioAnalogScalingFactor(xmlDoc);
                    break;
                case 5005:
                    // Creates MultiChPdmInputSettings. Versions 5009 and 5014 later insert
                    // EnableClkOutputs after its OverSamplingRatio and ChannelCount after that
                    // EnableClkOutputs, so all three steps rely on this layout.
                    CreatePDM16Settings(xmlDoc);
                    break;
                case 5006:
                    ReplaceAsioDemoDevice(xmlDoc, transformWarningDel);
                    break;
                case 5007:
                    SavingAsioDitherOutputSetting(xmlDoc);
                    break;
                case 5008:
                    // Versions 5008, 5010 and 5011 form one chain. IgnoreLatencies is added here,
                    // split into input and output flags next, and then turned into per-profile
                    // latency settings before the flags are removed.
                    AddAsioIgnoreLatencies(xmlDoc);
                    break;
                case 5009:
                    SavingPdm16ClkOutputs(xmlDoc);
                    break;
                case 5010:
                    DivideIgnoreLatencyInOut(xmlDoc);
                    break;
                case 5011:
                    MoveLatencySettingsToProfile(xmlDoc);
                    break;
                case 5012:
                    // Adds ModuleSelection only to SetVddOutput steps in the sequencer list. The
                    // 5015 step adds it wherever SetVddOutput still lacks it.
                    AddModuleSelectionToVddOutput(xmlDoc);
                    break;
                case 5013:
                    AddPdm16Monitor(xmlDoc);
                    break;
                case 5014:
                    AddChanellCountToPdm16(xmlDoc);
                    break;
                case 5015:
                    UpdateSetVddStep(xmlDoc);
                    break;
                case 5016:
                    // HighpassEnabled is added here from the filter type. The 5018 step then warns
                    // for enabled bursts and removes it together with the other highpass settings.
                    UpdateMaxOutputHpFilter(xmlDoc);
                    break;
                case 5018:
                    RemoveMaxOutputHpFilter(xmlDoc, transformWarningDel);
                    break;
                case 5021:
                    ConvertIecImdSweep(xmlDoc);
                    break;
                case 5027:
                    RenameMeasurePressureToAcoustic(xmlDoc);
                    // The calibrator level fixup is a separate transform applied right after the
                    // Pressure-to-Acoustic rename in the same step.
                    FixupCalibratorLevel.Apply(xmlDoc);
                    break;
                case 5028:
                    AddThdNResults(xmlDoc);
                    break;
                case 5029:
                    // RemoveSameAsGraph also runs again at 5037. There, AddPointCountForExport
                    // depends on no GraphPointsSameAsGraph value being left.
                    RemoveSameAsGraph(xmlDoc, transformWarningDel);
                    break;
                case 5030:
                    FixupAnalogScalingFactorsSqrt2.Apply(xmlDoc);
                    break;
                case 5031:
                    AddAutoDelayCompensation(xmlDoc);
                    break;
                case 5032:
                    // The only step that also needs the ProjectFileState itself, because the
                    // docked flag of each result is looked up there by GUID.
                    AddDockStateToResults(xmlDoc, projectFileState);
                    break;
                case 5033:
                    AddShowFilmstripProjectSetting(xmlDoc);
                    break;
                case 5034:
                    AddWindowTypeToSoneTrac(xmlDoc);
                    break;
                case 5035:
                    AddPrePostMaskSoneTrac(xmlDoc);
                    break;
                case 5036:
                    SetHpFilterDefaultFromSPS(xmlDoc);
                    break;
                case 5037:
                    RemoveSameAsGraph(xmlDoc, transformWarningDel);
                    AddPointCountForExport(xmlDoc);
                    break;
                case 5038:
                    AddHdmi2OutputConnector.Apply(xmlDoc);
                    break;
                case 5039:
                    AddHdmi2InputConnector.Apply(xmlDoc);
                    break;
                case 5040:
                    // Moves the ShowFilmstrip setting that the 5033 step added.
                    MoveSelectorVisibleVariable(xmlDoc);
                    break;
                case 5041:
                    // The HDMI 2 input steps at 5041, 5042 and 5044 add SinkEdidType and
                    // CustomEdid, remove every remaining ArcOnlyMode, and then remove SinkEdidType
                    // and CustomEdid again.
                    AddSinkEdidType(xmlDoc);
                    break;
                case 5042:
                    RemoveArcOnlyMode(xmlDoc);
                    break;
                case 5044:
                    RemoveSinkEdidType(xmlDoc);
                    break;
                case 5045:
                    AddSteppedLevelNoiseResults(xmlDoc);
                    break;
                case 5046:
                    AddSteppedFrequencyNoiseResults(xmlDoc);
                    break;
                case 5047:
                    // The loudspeaker steps at 5049, 5050 and 5051 run in sequence. Settings are
                    // regrouped first, then LoudspeakerTestSettings and
                    // ImpedanceThieleSmallSettings are renamed to ImpedanceAnalysisSettings, and
                    // then those elements become ChirpBaseSettings with a nested impedance group.
                    AddLoopCount(xmlDoc);
                    break;
                case 5049:
                    ConvertLoudspeakerSettings(xmlDoc);
                    break;
                case 5050:
                    RenameLPT_ITS_Settings(xmlDoc);
                    break;
                case 5051:
                    RenameImpAnalSettings(xmlDoc);
                    break;
                case 5052:
                    MeasurementFiltersDefault(xmlDoc);
                    break;
                case 5053:
                    AddDriversForImpedence.Apply(xmlDoc);
                    break;
                case 5054:
                    RenameTabularLimits(xmlDoc);
                    break;
                case 5056:
                    AddAvergeToSignalAcquisition(xmlDoc);
                    break;
                case 5057:
                    // The 5057 and 5058 steps insert the same trigger block, one into measurement
                    // recorder settings and one into time sweep settings.
                    AddedMrTriggerType(xmlDoc);
                    break;
                case 5058:
                    AddedBMRecorderTrigger(xmlDoc);
                    break;
                case 5059:
                    RemovePSIOSyncEdge(xmlDoc);
                    break;
                case 5060:
                    DoublePSIORxInSPS(xmlDoc);
                    break;
                case 5061:
                    // Versions 5061 to 5073 reshape Bluetooth settings in sequence. BluetoothLE
                    // loses legacy and codec fields, gains broadcast and unicast groups, and is
                    // split into BluetoothLeOutput, BluetoothLeInput and one shared Bluetooth5
                    // node. Further Bluetooth5 and broadcast fields follow, and each step reads
                    // the layout left by the one before.
                    RemoveBT5Legacy(xmlDoc);
                    break;
                case 5062:
                    RefactorBt5Settings(xmlDoc);
                    break;
                case 5063:
                    UncicastAndCodecs(xmlDoc);
                    break;
                case 5064:
                    MoveBluetooth5State(xmlDoc);
                    break;
                case 5065:
                    RenameBluetooth5Variables(xmlDoc);
                    break;
                case 5066:
                    Bt5PairAddressVars(xmlDoc);
                    break;
                case 5067:
                    RemoveBt5Filter(xmlDoc);
                    break;
                case 5068:
                    RemoveBt5SSP(xmlDoc);
                    break;
                case 5069:
                    AddActiveBleprofile(xmlDoc);
                    break;
                case 5070:
                    AddDefaultVolume(xmlDoc);
                    break;
                case 5071:
                    MoveBtProfileSettings(xmlDoc);
                    break;
                case 5072:
                    AddPairingStategy(xmlDoc);
                    break;
                case 5073:
                    AddEncryptedSetting(xmlDoc);
                    break;

            }
        }

        /// <summary>
        /// Replaces EnablePrivate with its inverse, PublicBroadcast, in the same position, and adds
        /// Encrypted right after it. Encrypted is true only when the broadcast was private and
        /// BroadcastCode has text. For example, EnablePrivate true with an empty code gives
        /// PublicBroadcast false and Encrypted false.
        /// </summary>
        private void AddEncryptedSetting(XmlDocument doc)
        {
            foreach (XmlNode node in doc.SelectNodes("//BluetoothLeBroadcast"))
            {
                // EnablePrivate and BroadcastCode are used without null checks, so every
                // BluetoothLeBroadcast must carry both.
                var priv = node.SelectSingleNode("EnablePrivate");
                var isPrivate = XmlProtectedDocument.ParseBool(priv.InnerText);
                
                var xml = SchemaTransformerHelper.MakeSimpleElement(doc, "PublicBroadcast", XmlProtectedDocument.BoolToXmlString(!isPrivate));
                node.ReplaceChild(xml, priv);

                var key = node.SelectSingleNode("BroadcastCode");
                var encrypted = isPrivate && !string.IsNullOrEmpty(key.InnerText);

                var xml2 = SchemaTransformerHelper.MakeSimpleElement(doc, "Encrypted", XmlProtectedDocument.BoolToXmlString(encrypted));
                node.InsertAfter(xml2, xml);
            }
        }

        /// <summary>
        /// Appends PairingStrategy set to LE as the last child of every Bluetooth5 element.
        /// </summary>
        private void AddPairingStategy(XmlDocument doc)
        {
            foreach (XmlNode node in doc.SelectNodes("//Bluetooth5"))
            {
                var xml = SchemaTransformerHelper.MakeSimpleElement(doc, "PairingStrategy", "LE");
                node.AppendChild(xml);
            }
        }

        /// <summary>
        /// Lifts the broadcast, unicast music and unicast voice groups out of each
        /// BluetoothLeOutput so they become its following siblings. InsertAfter on a node already
        /// in the tree detaches it from its old place first.
        /// </summary>
        private void MoveBtProfileSettings(XmlDocument doc)
        {
            foreach (XmlNode node in doc.SelectNodes("//BluetoothLeOutput"))
            {
                var parent = node.ParentNode; // SPS

                //unicast music and voice
                var uv = node.SelectSingleNode("BluetoothLeUnicastVoice");
                // Each group is inserted directly after the output node, so the last one inserted
                // ends up first. Voice, then music, then broadcast gives the order
                // BluetoothLeOutput, BluetoothLeBroadcast, BluetoothLeUnicastMusic,
                // BluetoothLeUnicastVoice.
                parent.InsertAfter(uv, node);
                var um = node.SelectSingleNode("BluetoothLeUnicastMusic");
                parent.InsertAfter(um, node);

                var br = node.SelectSingleNode("BluetoothLeBroadcast");
                parent.InsertAfter(br, node);
            }
        }

        /// <summary>
        /// Adds DefaultVolume 127 and SetDefaultVolume false right after BluetoothLeUnicastVoice.
        /// This runs one version before 5071 moves that group out of the output element.
        /// </summary>
        private void AddDefaultVolume(XmlDocument doc)
        {
            foreach (XmlNode node in doc.SelectNodes("//BluetoothLeOutput"))
            {
                var uv = node.SelectSingleNode("BluetoothLeUnicastVoice");
                // Both inserts use uv as the reference, so the one added second sits nearest it.
                // The result reads BluetoothLeUnicastVoice, DefaultVolume, SetDefaultVolume.
                node.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "SetDefaultVolume", "false"), uv);
                node.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "DefaultVolume", "127"), uv);
            }
        }

        /// <summary>
        /// Ensures each SignalPathSetup has a BluetoothLeOutput and a BluetoothLeInput, then adds
        /// ActiveBleProfile None right after the input. A created output already holds default
        /// broadcast, unicast music and unicast voice groups in the layout the 5070 and 5071 steps
        /// expect.
        /// </summary>
        private void AddActiveBleprofile(XmlDocument doc)
        {
            foreach (XmlNode node in doc.SelectNodes("//SignalPathSetup"))
            {
                var output = node.SelectSingleNode("BluetoothLeOutput");
                if (output == null)
                {
                    var hdmi = node.SelectSingleNode("HdmiInput");
                    output = SchemaTransformerHelper.MakeNamedElement(doc, "BluetoothLeOutput", "BluetoothLeOutput");
                    AddBroadcastSettings(doc, output);
                    AddUnicastMusicSettings(doc, output);
                    AddUnicastVoiceSettings(doc, output);
                    // When no HdmiInput exists, InsertBefore with a null reference node appends
                    // the output at the end.
                    node.InsertBefore(output, hdmi);
                }

                var input = node.SelectSingleNode("BluetoothLeInput");
                if (input == null)
                {
                    
                    input = SchemaTransformerHelper.MakeNamedElement(doc, "BluetoothLeInput", "BluetoothLeInput");
                    // A newly made input is placed directly after the output, which may be the one
                    // found or the one just created.
                    node.InsertAfter(input, output);
                }

                node.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "ActiveBleProfile", "None"), input);
            }
        }

        /// <summary>
        /// Builds the default unicast voice group with the same sample rate and frame duration
        /// values that UncicastAndCodecs writes for voice.
        /// </summary>
        private void AddUnicastVoiceSettings(XmlDocument doc, XmlNode output)
        {
            var xml = SchemaTransformerHelper.MakeNamedElement(doc, "BluetoothLeUnicastVoice", "BluetoothLeUnicastVoice");
            
            xml.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SampleRate", "SampleFreq32"));
            xml.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "FrameDuration", "Frame10_0"));
            
            output.AppendChild(xml);
        }

        /// <summary>
        /// Builds the default unicast music group already in its post-5065 shape. The value that
        /// 5063 stored as AudioQualityMusic appears here directly as LatencyProfile.
        /// </summary>
        private void AddUnicastMusicSettings(XmlDocument doc, XmlNode outputNode)
        {
            var xml = SchemaTransformerHelper.MakeNamedElement(doc, "BluetoothLeUnicastMusic", "BluetoothLeUnicastMusic");
            
            xml.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SampleRate", "SampleFreq48"));
            xml.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "FrameDuration", "Frame10_0"));
            xml.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "LatencyProfile", "HighReliability"));
            
            outputNode.AppendChild(xml);
        }

        /// <summary>
        /// Builds a default broadcast group with EnablePrivate false and an empty BroadcastCode,
        /// the two fields AddEncryptedSetting reads at version 5073. Numbers are written through
        /// IntToXmlString.
        /// </summary>
        private void AddBroadcastSettings(XmlDocument doc, XmlNode outputNode)
        {
            var broadcast = SchemaTransformerHelper.MakeNamedElement(doc, "BluetoothLeBroadcast", "BluetoothLeBroadcast");
            broadcast.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "EnablePrivate", XmlProtectedDocument.BoolToXmlString(false)));
            broadcast.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "BroadcastCode", string.Empty));
            broadcast.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Id", 
                XmlProtectedDocument.IntToXmlString(0x223344)));
            broadcast.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SampleRate", "SampleFreq48"));
            broadcast.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "FrameDuration", "Frame10_0"));
            broadcast.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AudioQuality", "Standard"));
            broadcast.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "LatencyProfile", "HighReliability"));
            broadcast.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ProcessDelay", 
                XmlProtectedDocument.IntToXmlString(40000)));
            broadcast.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Channels", "Stereo"));
            broadcast.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Subgroup", XmlProtectedDocument.IntToXmlString(1)));
            
            outputNode.AppendChild(broadcast);
        }

        /// <summary>
        /// Deletes SspCaps from each Bluetooth5 node, including a default node created by
        /// MoveBluetooth5State.
        /// </summary>
        private void RemoveBt5SSP(XmlDocument doc)
        {
            foreach (XmlElement node in doc.SelectNodes("//Bluetooth5"))
            {
                SchemaTransformerHelper.DeleteNodes(node, new[]{"SspCaps"});
            }
        }

        /// <summary>
        /// Deletes the inquiry filter mode and class filter. AddressFilterValue is not in the list
        /// and stays.
        /// </summary>
        private void RemoveBt5Filter(XmlDocument doc)
        {
            foreach (XmlElement node in doc.SelectNodes("//Bluetooth5"))
            {
                SchemaTransformerHelper.DeleteNodes(node, new[] { "FilterInquiry", "ClassFilterValue"});
            }
        }

        /// <summary>
        /// Replaces SspDetectCsip with an empty PairMacAddress appended as the last child of each
        /// Bluetooth5.
        /// </summary>
        private static void Bt5PairAddressVars(XmlDocument doc)
        {
            foreach (XmlNode node in doc.SelectNodes("//Bluetooth5"))
            {
                SchemaTransformerHelper.DeleteNodes(node, new[]{"SspDetectCsip"});
                node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "PairMacAddress", string.Empty));
            }
        }

        /// <summary>
        /// Under each BluetoothLeOutput, renames broadcast QosConfiguration and unicast music
        /// AudioQuality, both to LatencyProfile. This runs while those groups are still nested,
        /// before the 5071 step moves them out.
        /// </summary>
        private static void RenameBluetooth5Variables(XmlDocument doc)
        {
            foreach (var xmlNode in doc.SelectNodes("//BluetoothLeOutput"))
            {
                var broadcast = ((XmlNode) xmlNode).SelectSingleNode("BluetoothLeBroadcast/QosConfiguration");
                SchemaTransformerHelper.RenameNode(broadcast, "LatencyProfile", false);

                var music = ((XmlNode) xmlNode).SelectSingleNode("BluetoothLeUnicastMusic/AudioQuality");
                SchemaTransformerHelper.RenameNode(music, "LatencyProfile", false);
            }
        }

        /// <summary>
        /// Splits each legacy BluetoothLE node into BluetoothLeOutput and an empty BluetoothLeInput
        /// at its position, then removes the BluetoothLE node. The settings that are left over
        /// become one Bluetooth5 node placed after Bluetooth under the Fenmevio root.
        /// </summary>
        private static void MoveBluetooth5State(XmlDocument doc)
        {
            // Both lookups return only the first match. The single Bluetooth5 node is placed under
            // that root and after that Bluetooth element.
            var root = doc.SelectSingleNode("//Fenmevio");
            var bluetooth = doc.SelectSingleNode("//Bluetooth");
            XmlElement bt5Node = null;

            // Only the first BluetoothLE supplies the settings copied into Bluetooth5. The
            // leftover settings of any later BluetoothLE are dropped when that node is removed.
            foreach (XmlNode node in doc.SelectNodes("//BluetoothLE"))
            {
                var output = SchemaTransformerHelper.MakeNamedElement(doc, "BluetoothLeOutput", "BluetoothLeOutput");

                var broadcast = node.SelectSingleNode("BluetoothLeBroadcast");
                // RemoveChild returns the detached broadcast group, which is then appended to the
                // new output element.
                output.AppendChild(node.RemoveChild(broadcast));

                var unicast = node.SelectSingleNode("BluetoothLeUnicast");
                node.RemoveChild(unicast);
                // The unicast group is detached first; SplitUnicast then regroups its children
                // under the output element.
                SplitUnicast(doc, unicast, output);

                // ScanUni is deleted before the copy below, so it is not carried into Bluetooth5.
                SchemaTransformerHelper.DeleteNodes(node, new []{"ScanUni"});
                if (bt5Node == null)
                {
                    bt5Node = SchemaTransformerHelper.MakeNamedElement(doc, "Bluetooth5", "Bluetooth5");
                    // At this point InnerXml holds only what remains after broadcast, unicast and
                    // ScanUni were taken out.
                    bt5Node.InnerXml = node.InnerXml;
                }

                // Both elements are inserted directly after the BluetoothLE node, so the output
                // added second comes first. Removing the old node then leaves BluetoothLeOutput
                // followed by BluetoothLeInput in its place.
                node.ParentNode.InsertAfter(SchemaTransformerHelper.MakeNamedElement(doc, "BluetoothLeInput", "BluetoothLeInput"), node);
                node.ParentNode.InsertAfter(output, node);
                node.ParentNode.RemoveChild(node);
            }

            // With no BluetoothLE in the document, Bluetooth5 is built from fixed defaults
            // instead. Later steps delete several of these fields again.
            if (bt5Node == null)
            {
                bt5Node = SchemaTransformerHelper.MakeNamedElement(doc, "Bluetooth5", "Bluetooth5");
                bt5Node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SspCaps", "JustWorks"));
                bt5Node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SspDetectCsip", XmlProtectedDocument.BoolToXmlString(true)));
                bt5Node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ClassOfDevice", "200400"));
                bt5Node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "InquiryTimeout", XmlProtectedDocument.IntToXmlString(5)));
                bt5Node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "GetUnknownDevicesNames", XmlProtectedDocument.BoolToXmlString(true)));
                bt5Node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "FilterInquiry", "None"));
                bt5Node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AddressFilterValue", string.Empty));
                bt5Node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ClassFilterValue", string.Empty));
            }

            root.InsertAfter(bt5Node, bluetooth);
        }

        /// <summary>
        /// Moves the Music-suffixed and Voice-suffixed children of the legacy unicast group into
        /// separate music and voice elements, renaming each to its unsuffixed name.
        /// AudioQualityMusic becomes AudioQuality here, which the 5065 step then renames to
        /// LatencyProfile.
        /// </summary>
        private static void SplitUnicast(XmlDocument doc, XmlNode unicast, XmlElement parent)
        {
            var music = SchemaTransformerHelper.MakeNamedElement(doc, "BluetoothLeUnicastMusic", "BluetoothLeUnicastMusic");
            
            var sampleRate = unicast.SelectSingleNode("SampleRateMusic");
            music.AppendChild(SchemaTransformerHelper.RenameNode(sampleRate, "SampleRate", false));
            
            var duration = unicast.SelectSingleNode("FrameDurationMusic");
            music.AppendChild(SchemaTransformerHelper.RenameNode(duration, "FrameDuration", false));
            
            var quality = unicast.SelectSingleNode("AudioQualityMusic");
            music.AppendChild(SchemaTransformerHelper.RenameNode(quality, "AudioQuality", false));
            
            parent.AppendChild(music);

            var voice = SchemaTransformerHelper.MakeNamedElement(doc, "BluetoothLeUnicastVoice", "BluetoothLeUnicastVoice");
            
            var sampleRate2 = unicast.SelectSingleNode("SampleRateVoice");
            voice.AppendChild(SchemaTransformerHelper.RenameNode(sampleRate2, "SampleRate", false));
            
            var duration2 = unicast.SelectSingleNode("FrameDurationVoice");
            voice.AppendChild(SchemaTransformerHelper.RenameNode(duration2, "FrameDuration", false));

            parent.AppendChild(voice);
        }

        /// <summary>
        /// Deletes the codec fields and appends a BluetoothLeUnicast group whose five suffixed
        /// defaults are later split by SplitUnicast.
        /// </summary>
        private static void UncicastAndCodecs(XmlDocument doc)
        {
            foreach(XmlNode node in doc.SelectNodes("//BluetoothLE"))
            {
                SchemaTransformerHelper.DeleteNodes(node, Bt5Codecs);

                var uc = node.AppendChild(SchemaTransformerHelper.MakeNamedElement(doc, "BluetoothLeUnicast", "BluetoothLeUnicast"));
                uc.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SampleRateMusic", "SampleFreq48"));
                uc.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "FrameDurationMusic", "Frame10_0"));
                uc.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AudioQualityMusic", "HighReliability"));
                uc.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SampleRateVoice", "SampleFreq32"));
                uc.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "FrameDurationVoice", "Frame10_0"));
            }
        }

        /// <summary>
        /// Appends a broadcast settings element parsed from a resource to each BluetoothLE. UsePin,
        /// Pin and Id are copied into it from the legacy fields when both the legacy and the
        /// template child exist. The legacy fields are removed either way, and BroadcastCap and the
        /// device collection are dropped without copying.
        /// </summary>
        private void RefactorBt5Settings(XmlDocument doc)
        {
            foreach (XmlNode node in doc.SelectNodes("//BluetoothLE"))
            {
                var usePin = node.SelectSingleNode("BroadcastUsePin");
                var pin = node.SelectSingleNode("BroadcastPin");
                var id = node.SelectSingleNode("BroadcastId");
                var cap = node.SelectSingleNode("BroadcastCap");
                var devices = node.SelectSingleNode("BluetoothLeDeviceCollection");

                if (devices != null)
                    node.RemoveChild(devices);

                // AppendChild returns the appended node, so b is the element now in the tree and
                // edits to its children land in the document.
                var b = node.AppendChild(SchemaTransformerHelper.CreateNodeFromXmlResource(doc, UserModelResources.Bluetooth5BroadcastSettings));
                
                var u = b.SelectSingleNode("UsePin");
                if (usePin != null)
                {
                    if (u != null)
                        u.InnerText = usePin.InnerText;
                    node.RemoveChild(usePin);
                }

                var p = b.SelectSingleNode("Pin");
                if (pin != null)
                {
                    if (p != null)
                        p.InnerText = pin.InnerText;
                    node.RemoveChild(pin);
                }

                var i = b.SelectSingleNode("Id");
                if (id != null)
                {
                    if (i != null)
                        i.InnerText = id.InnerText;
                    node.RemoveChild(id);
                }

                if (cap != null)
                    node.RemoveChild(cap);
            }
        }

        /// <summary>
        /// Deletes five legacy fields from each BluetoothLE ahead of the broadcast refactor at
        /// 5062.
        /// </summary>
        private static void RemoveBT5Legacy(XmlDocument doc)
        {
            foreach (XmlNode node in doc.SelectNodes("//BluetoothLE"))
            {
                SchemaTransformerHelper.DeleteNodes(node, new[] { "ScanTimeout", "EnableAtNotify", "EnableWideBand", "EnableRinging", "AgHfpVersion"});
            }
        }

        /// <summary>
        /// Makes each SignalPathSetup hold two PsioRx settings elements told apart by their Name
        /// attribute. The existing one, or one created from a resource before HdmiInput, becomes
        /// PsioRxNormal, and a copy placed right after it becomes PsioRxSavedState.
        /// </summary>
        private static void DoublePSIORxInSPS(XmlDocument doc)
        {
            foreach (XmlElement node in doc.SelectNodes("//SignalPathSetup"))
            {
                var hdmi = node.SelectSingleNode("HdmiInput");
                var rxNode = node.SelectSingleNode("PsioRx");
                if (rxNode == null)
                {
                    rxNode = SchemaTransformerHelper.CreateNodeFromXmlResource(doc, UserModelResources.PsioRxElement);
                    node.InsertBefore(rxNode, hdmi);
                }

                // The node is treated as an element so its Name attribute can be set.
                var n = rxNode as XmlElement;
                var ss = SchemaTransformerHelper.CopyElement(n, doc, null);

                // modify name attributes
                n.SetAttribute("Name", "PsioRxNormal");
                ss.SetAttribute("Name", "PsioRxSavedState");

                // add to SPS
                node.InsertAfter(ss, n);
            }
        }

        /// <summary>
        /// The inner query begins with //, so it is evaluated against the whole document rather
        /// than under this PsioTx. Every SyncEdge in the document goes on the first pass, and only
        /// when at least one PsioTx exists.
        /// </summary>
        private static void RemovePSIOSyncEdge(XmlDocument doc)
        {
            foreach (XmlElement node in doc.SelectNodes("//PsioTx"))
            {
                foreach (XmlElement sync in node.SelectNodes("//SyncEdge"))
                {
                    sync.ParentNode?.RemoveChild(sync);
                }
            };
        }

        /// <summary>
        /// Adds Averages set to 1 before ResultsCollection, then renames each
        /// TriggeredAcquisitionSettings to SignalAcquisitionSettings.
        /// </summary>
        private static void AddAvergeToSignalAcquisition(XmlDocument doc)
        {
            foreach (XmlNode node in doc.SelectNodes("//TriggeredAcquisitionSettings"))
            {
                var result = node.SelectSingleNode("ResultsCollection");
                node.InsertBefore(SchemaTransformerHelper.MakeSimpleElement(doc, "Averages",
                    XmlProtectedDocument.IntToXmlString(1)), result);
                SchemaTransformerHelper.RenameNode(node, "SignalAcquisitionSettings", false);
            }
        }

        /// <summary>
        /// Inserts trigger settings before ResultsCollection in each MeasurementRecorderSettings.
        /// ResultsCollection is looked up again for every insert, so the block keeps its order:
        /// TriggerType FreeRun, LevelTrigger, TriggerChannel, TriggerInput, TriggerTimeout 30. The
        /// LevelTrigger already uses InputDomain, the name the 5000 step gives.
        /// </summary>
        private static void AddedMrTriggerType(XmlDocument doc)
        {
            foreach (XmlElement node in doc.SelectNodes("//MeasurementRecorderSettings"))
            {
                node?.InsertBefore(SchemaTransformerHelper.MakeSimpleElement(doc, "TriggerType", "FreeRun"), node.SelectSingleNode("ResultsCollection"));
                // InsertBefore returns the inserted element, which then receives the level trigger
                // defaults.
                var levelNode = node?.InsertBefore(SchemaTransformerHelper.MakeNamedElement(doc, "LevelTrigger", "LevelTrigger"), node.SelectSingleNode("ResultsCollection"));
                levelNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TriggerLevelDisplayUnit", "InstantaneousVolts"));
                levelNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TriggerLevel", XmlProtectedDocument.DoubleToXmlString(0.01)));
                levelNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "InputDomain", "Analog"));
                levelNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "LevelSlope", "Positive"));
                node?.InsertBefore(SchemaTransformerHelper.MakeSimpleElement(doc, "TriggerChannel", "0"), node.SelectSingleNode("ResultsCollection"));
                node?.InsertBefore(SchemaTransformerHelper.MakeSimpleElement(doc, "TriggerInput", "0"), node.SelectSingleNode("ResultsCollection"));
                node?.InsertBefore(SchemaTransformerHelper.MakeSimpleElement(doc, "TriggerTimeout", "30"), node.SelectSingleNode("ResultsCollection"));
            }
        }

        /// <summary>
        /// Within each ThieleSmallResult, renames every TabularResultLimit to ThieleSmallLimit and
        /// removes Enabled. The collection itself is renamed ThieleSmallLimitCollection with the
        /// flag set to true, unlike most renames here. TabularResultLimits and its Enabled child
        /// must both exist.
        /// </summary>
        private static void RenameTabularLimits(XmlDocument doc)
        {
            foreach (XmlNode xmlNode in doc.SelectNodes("//ThieleSmallResult"))
            {
                var collection = ((XmlNode)xmlNode).SelectSingleNode("TabularResultLimits");
                foreach (XmlNode limit in collection.SelectNodes("TabularResultLimit"))
                    SchemaTransformerHelper.RenameNode(limit, "ThieleSmallLimit", false);

                var enable = collection.SelectSingleNode("Enabled");
                collection.RemoveChild(enable);

                SchemaTransformerHelper.RenameNode(collection, "ThieleSmallLimitCollection", true);
            }
        }

        /// <summary>
        /// Turns each ImpedanceAnalysisSettings, which the 5050 step created by renaming, into a
        /// ChirpBaseSettings named FullAnalysisChirpSettings. Its impedance-specific children are
        /// gathered into a new ImpedanceAnalysisSettings element inserted before ResultsCollection.
        /// </summary>
        private void RenameImpAnalSettings(XmlDocument doc)
        {
            foreach (XmlNode xmlNode in doc.SelectNodes("//ImpedanceAnalysisSettings"))
            {
                var node = SchemaTransformerHelper.RenameNodeAndAttribute((XmlElement) xmlNode,
                    "ChirpBaseSettings", "FullAnalysisChirpSettings");

                var resultNode = node.SelectSingleNode("ResultsCollection");

                var impNode = SchemaTransformerHelper.MakeNamedElement(doc, "ImpedanceAnalysisSettings", "ImpedanceAnalysisSettings");

                foreach (var name in ImpVariableNames)
                {
                    // Only direct children are matched. AppendChild moves a found node out of its
                    // old place.
                    var n = node.SelectSingleNode(name);
                    if (n != null)
                        impNode.AppendChild(n);
                }

                node.InsertBefore(impNode, resultNode);
            }
        }

        /// <summary>
        /// Both legacy setting element names become ImpedanceAnalysisSettings, the name the 5051
        /// step then selects.
        /// </summary>
        private void RenameLPT_ITS_Settings(XmlDocument doc)
        {
            foreach (var xmlNode in doc.SelectNodes("//LoudspeakerTestSettings"))
                SchemaTransformerHelper.RenameNode((XmlElement) xmlNode, "ImpedanceAnalysisSettings", true);

            foreach (var xmlNode in doc.SelectNodes("//ImpedanceThieleSmallSettings"))
                SchemaTransformerHelper.RenameNode((XmlElement) xmlNode, "ImpedanceAnalysisSettings", true);
        }

        /// <summary>
        /// Ensures each LoudspeakerTestSettings has FastSweepTimeDistribution, creating defaults
        /// before ResultsCollection if needed. The LptVariableNames children are then moved so they
        /// sit directly after it.
        /// </summary>
        private void ConvertLoudspeakerSettings(XmlDocument doc)
        {
            foreach (XmlElement xmlNode in doc.SelectNodes("//LoudspeakerTestSettings"))
            {
                XmlNode lastNode = xmlNode.SelectSingleNode("FastSweepTimeDistribution");

                if (lastNode == null)
                {
                    XmlElement fsNode = SchemaTransformerHelper.MakeNamedElement(doc, "FastSweepTimeDistribution", "FastSweepTimeDistribution");
                    fsNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TransitionMinCycles", XmlProtectedDocument.DoubleToXmlString(0.25)));
                    fsNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DiscardMinCycles", XmlProtectedDocument.DoubleToXmlString(0.5)));
                    fsNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "MeasurementMinCycles", XmlProtectedDocument.IntToXmlString(5)));
                    fsNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TransitionMinSeconds", XmlProtectedDocument.DoubleToXmlString(0.01)));
                    fsNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DiscardMinSeconds", XmlProtectedDocument.DoubleToXmlString(0.01)));
                    fsNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "MeasurementMinSeconds", XmlProtectedDocument.DoubleToXmlString(0.01)));

                    var result = xmlNode.SelectSingleNode("ResultsCollection");
                    xmlNode.InsertBefore(fsNode, result);
                    lastNode = fsNode;
                }

                // lastNode advances after each move, so the moved nodes become contiguous in array
                // order. For example, with only DriverModel and FitMinFreq present, the result is
                // FastSweepTimeDistribution, DriverModel, FitMinFreq.
                foreach (var name in LptVariableNames)
                {
                    var n = xmlNode.SelectSingleNode(name);
                    if (n != null)
                    {
                        xmlNode.InsertAfter(n, lastNode);
                        lastNode = n;
                    }
                }
            }
        }

        /// <summary>
        /// Removes SinkEdidType and CustomEdid from each Hdmi2Input if present; absent children are
        /// skipped.
        /// </summary>
        private void RemoveSinkEdidType(XmlDocument doc)
        {
            foreach (XmlElement xmlNode in doc.SelectNodes("//Hdmi2Input"))
            {
                var type = xmlNode.SelectSingleNode("SinkEdidType");
                if (type != null)
                    xmlNode.RemoveChild(type);

                var custom = xmlNode.SelectSingleNode("CustomEdid");
                if (custom != null)
                    xmlNode.RemoveChild(custom);
            }
        }

        /// <summary>
        /// Removes every ArcOnlyMode anywhere in the document, not just under Hdmi2Input.
        /// </summary>
        private void RemoveArcOnlyMode(XmlDocument doc)
        {
            foreach (XmlElement xmlNode in doc.SelectNodes("//ArcOnlyMode"))
            {
                xmlNode.ParentNode?.RemoveChild(xmlNode);
            }
        }

        /// <summary>
        /// Replaces ArcOnlyMode on each Hdmi2Input with SinkEdidType Default and a CustomEdid
        /// element. CustomEdid holds the default EDID bytes, serialized through an
        /// XmlProtectedDocument wrapper around the same document.
        /// </summary>
        private void AddSinkEdidType(XmlDocument doc)
        {
            foreach (XmlElement xmlNode in doc.SelectNodes("//Hdmi2Input"))
            {
                var arc = xmlNode.SelectSingleNode("ArcOnlyMode");
                if (arc != null)
                    xmlNode.RemoveChild(arc);

                xmlNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "SinkEdidType", "Default"));
                var protectedDoc = new XmlProtectedDocument(doc, null);
                var data = SerializerHelper.SerializeByteArray(HdmiInputKind.DefaultTelviRixEDID, protectedDoc);
                var custom = doc.CreateElement("CustomEdid");
                custom.AppendChild(data);
                xmlNode.AppendChild(custom);
            }
        }

        /// <summary>
        /// Moves ShowFilmstrip ahead of SignalPaths in the Fenmevio state. Both nodes must exist,
        /// since RemoveChild on null throws.
        /// </summary>
        private void MoveSelectorVisibleVariable(XmlDocument doc)
        {
            // The path is fixed and SelectSingleNode returns the first match, so only one Fenmevio
            // state element is changed.
            var state = doc.SelectSingleNode("//OmEnvelope/StateBaseEnvelope/Fenmevio");

            var filmstrip = state.SelectSingleNode("ShowFilmstrip");
            var spsNode = state.SelectSingleNode("SignalPaths");
            state.RemoveChild(filmstrip);
            state.InsertBefore(filmstrip, spsNode);
        }

        /// <summary>
        /// Adds an explicit point count after each NumberOfGraphPoints and DataSpecNumberOfPoints.
        /// A value such as GraphPoints400 becomes mode NumberOfPoints with count 400, made by
        /// stripping the GraphPoints prefix. NumberOfPoints and GraphPointsAllPoints keep their
        /// mode and get the default count of 1200.
        /// </summary>
        private void AddPointCountForExport(XmlDocument doc)
        {
            var pointCount = XmlProtectedDocument.IntToXmlString(1200);
             
            var xmlNodes = doc.SelectNodes("//NumberOfGraphPoints");
            foreach (XmlNode node in xmlNodes)
            {
                var c = pointCount;
                // This relies on RemoveSameAsGraph having run earlier in the same step. Otherwise
                // GraphPointsSameAsGraph would yield the count text SameAsGraph.
                if (node.InnerText != "NumberOfPoints" && node.InnerText != "GraphPointsAllPoints")
                {
                    c = node.InnerText.Replace("GraphPoints", "");
                    node.InnerText = "NumberOfPoints";
                }

                node.ParentNode.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "PointCount", c), node);
            }
            
            var ddNodes = doc.SelectNodes("//DataSpecNumberOfPoints");
            foreach (XmlNode node in ddNodes)
            {
                var c = pointCount;
                if (node.InnerText != "NumberOfPoints" && node.InnerText != "GraphPointsAllPoints")
                {
                    c = node.InnerText.Replace("GraphPoints", "");
                    node.InnerText = "NumberOfPoints";
                }

                node.ParentNode.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "DataSpecPointCount", c), node);
            }
        }

        /// <summary>
        /// For each measurement in measurementList, an existing HighpassFilterType is set to
        /// SignalPath. When it is missing, five filter settings are inserted after SelectorVisible
        /// instead.
        /// </summary>
        private void SetHpFilterDefaultFromSPS(XmlDocument doc)
        {
            foreach (var path in measurementList)
            {
                foreach (XmlElement node in doc.SelectNodes(path))
                {
                    var hpFilterType = node.SelectSingleNode("HighpassFilterType");
                    if(hpFilterType != null)
                        hpFilterType.InnerText = "SignalPath";
                    else
                    {
                        var selector = node.SelectSingleNode("SelectorVisible");
                        // Each insert goes directly after SelectorVisible, so the final order is
                        // the reverse of the code: LowpassFilterType, LowpassCornerFreq 2000,
                        // WeightingFilter, HighpassFilterType, HighpassFilterFreq 20.
                        node.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "HighpassFilterFreq", XmlProtectedDocument.DoubleToXmlString(20)), selector);
                        node.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "HighpassFilterType", "SignalPath"), selector);
                        node.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "WeightingFilter", "SignalPath"), selector);
                        node.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "LowpassCornerFreq", XmlProtectedDocument.DoubleToXmlString(2000)), selector);
                        node.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "LowpassFilterType", "SignalPath"), selector);
                    }
                }
            }
        }

        /// <summary>
        /// Appends PreMask and PostMask defaults to each SoneTrac rub and buzz result, after the
        /// window settings added at 5034.
        /// </summary>
        private void AddPrePostMaskSoneTrac(XmlDocument doc)
        {
            foreach (XmlElement node in doc.SelectNodes("//SoneTracRubAndBuzzResult"))
            {
                node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "PreMask", XmlProtectedDocument.DoubleToXmlString(0.01)));
                node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "PostMask", XmlProtectedDocument.DoubleToXmlString(0.001)));
            }
        }

        /// <summary>
        /// Appends window type Hanning plus FadeIn and Fraction defaults to each SoneTrac rub and
        /// buzz result.
        /// </summary>
        private void AddWindowTypeToSoneTrac(XmlDocument doc)
        {
            foreach (XmlElement node in doc.SelectNodes("//SoneTracRubAndBuzzResult"))
            {
                node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "WindowType", "Hanning"));
                node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "FadeIn", XmlProtectedDocument.DoubleToXmlString(0.0025)));
                node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Fraction", XmlProtectedDocument.DoubleToXmlString(0.005)));
            }
        }

        /// <summary>
        /// Places ShowFilmstrip true right after each SaveData. The 5040 step then moves the one in
        /// the Fenmevio state ahead of SignalPaths.
        /// </summary>
        private void AddShowFilmstripProjectSetting(XmlDocument doc)
        {
            foreach (XmlElement node in doc.SelectNodes("//SaveData"))
            {
                node.ParentNode.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "ShowFilmstrip", XmlProtectedDocument.BoolToXmlString(true)), node);
            }
        }

        /// <summary>
        /// For every result under a ResultsListElements, looks up its docked state in
        /// ProjectFileState by the GUID attribute and inserts IsDocked after ResultType. Each child
        /// is treated as an element that carries a GUID attribute.
        /// </summary>
        private void AddDockStateToResults(XmlDocument doc, ProjectFileState state)
        {
            foreach (XmlElement element in doc.SelectNodes("//ResultsCollection/ResultsListElements"))
            {
                foreach (XmlElement resultNode in element.ChildNodes)
                {
                    var g = resultNode.Attributes["GUID"].Value;
                    bool isDocked = state.GetResultDocked(g);

                    var resultTypeNode = resultNode.SelectSingleNode("ResultType");
                    resultNode.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "IsDocked", XmlProtectedDocument.BoolToXmlString(isDocked)), resultTypeNode);
                }
            }
        }

        /// <summary>
        /// Appends UseAutoDelayCompensation true to every ChirpAcquisition.
        /// </summary>
        private void AddAutoDelayCompensation(XmlDocument xmlDoc)
        {
            foreach (XmlElement node in xmlDoc.SelectNodes("//ChirpAcquisition"))
            {
                node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "UseAutoDelayCompensation", XmlProtectedDocument.BoolToXmlString(true)));
            }
        }

        /// <summary>
        /// Replaces GraphPointsSameAsGraph with NumberOfPoints in both point-count settings. The
        /// warning is sent at most once, after all nodes are processed, no matter how many were
        /// changed.
        /// </summary>
        private void RemoveSameAsGraph(XmlDocument doc, ProjectConversionLogMessageHandler transformWarningDel)
        {
            var nodeNames = new[] {"NumberOfGraphPoints", "DataSpecNumberOfPoints"};
            var warning = string.Empty;
            foreach (var nodeName in nodeNames)
            {
                var nodes = doc.SelectNodes("//" + nodeName);
                foreach (XmlNode node in nodes)
                {
                    if (node.InnerText.Equals("GraphPointsSameAsGraph"))
                    {
                        node.InnerText = "NumberOfPoints";
                        warning = ResourceService.GetString(ResourceString.DataSpecPointCountChange);
                    }
                }
            }

            if (!string.IsNullOrEmpty(warning))
                transformWarningDel(warning);
        }

        /// <summary>
        /// Adds noise level and noise ratio result types to the optional results of stepped level
        /// sweeps. ContainsResult checks first, so a list that already has them is left as is.
        /// </summary>
        private void AddSteppedLevelNoiseResults(XmlDocument xmlDoc)
        {
            var xPath = "//SteppedLevelSweepSettings[@Name='SteppedLevelSweepSettings']" +
                          "/ResultsCollection/ResultTypeList[@Name='OptionalResults']";
            foreach (XmlElement element in xmlDoc.SelectNodes(xPath))
            {
                if (!ContainsResult(element, "NoiseLevelVsGeneratorLevel"))
                    element.AppendChild(CreateResultTypeElement(xmlDoc,
                        "NoiseLevelVsGeneratorLevel", "Noise Level", "GeneratorLevel", "NoiseLevel", false,
                        "Xy"));
                if (!ContainsResult(element, "NoiseRatioVsGeneratorLevel"))
                    element.AppendChild(CreateResultTypeElement(xmlDoc,
                        "NoiseRatioVsGeneratorLevel", "Noise Ratio", "GeneratorLevel", "NoiseRatio", false,
                        "Xy"));
            }
        }

        /// <summary>
        /// Same as the stepped level version, but for stepped frequency sweeps, with Frequency as
        /// the X axis.
        /// </summary>
        private void AddSteppedFrequencyNoiseResults(XmlDocument xmlDoc)
        {
            var xPath = "//SteppedFrequencySweepSettings[@Name='SteppedFrequencySweepSettings']" +
                          "/ResultsCollection/ResultTypeList[@Name='OptionalResults']";
            foreach (XmlElement element in xmlDoc.SelectNodes(xPath))
            {
                if (!ContainsResult(element, "NoiseLevelVsFrequency"))
                    element.AppendChild(CreateResultTypeElement(xmlDoc,
                        "NoiseLevelVsFrequency", "Noise Level", "Frequency", "NoiseLevel", false, "Xy"));
                if (!ContainsResult(element, "NoiseRatioVsFrequency"))
                    element.AppendChild(CreateResultTypeElement(xmlDoc,
                        "NoiseRatioVsFrequency", "Noise Ratio", "Frequency", "NoiseRatio", false, "Xy"));
            }
        }

        /// <summary>
        /// Adds RepeatWfmCount 1 right after each LoopWfm.
        /// </summary>
        private void AddLoopCount(XmlDocument xmlDoc)
        {
            foreach (XmlElement node in xmlDoc.SelectNodes("//LoopWfm"))
            {
                node.ParentNode.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "RepeatWfmCount", "1"), node);
            }
        }

        /// <summary>
        /// Adds THD+N level and ratio result types to five lists: the primary results of three
        /// measurement types and the optional results of two named chirp settings. A type already
        /// present by internal name is not added again.
        /// </summary>
        private void AddThdNResults(XmlDocument xmlDoc)
        {
            var xPaths = new[]
            {
                "//AcousticResponse/ChirpBaseSettings/ResultsCollection/ResultTypeList[@Name='PrimaryResults']",
                        "//Chirp/ChirpBaseSettings/ResultsCollection/ResultTypeList[@Name='PrimaryResults']",
                        "//LoudspeakerTest/LoudspeakerTestSettings/ResultsCollection/ResultTypeList[@Name='PrimaryResults']",
                        "//ChirpBaseSettings[@Name='FullAnalysisChirpSettings']" +
                        "/ResultsCollection/ResultTypeList[@Name='OptionalResults']",
                        "//ChirpBaseSettings[@Name='AcousticResponseSettings']" +
                        "/ResultsCollection/ResultTypeList[@Name='OptionalResults']"
            };
            foreach (var xPath in xPaths)
            {
                foreach (XmlElement element in xmlDoc.SelectNodes(xPath))
                {
                    if (!ContainsResult(element, "ThdNLevelVsFrequency"))
                        element.AppendChild(CreateResultTypeElement(xmlDoc,
                            "ThdNLevelVsFrequency", "THD+N Level", "Frequency", "ThdNLevel", false, "Xy"));
                    if (!ContainsResult(element, "ThdNRatioVsFrequency"))
                        element.AppendChild(CreateResultTypeElement(xmlDoc,
                            "ThdNRatioVsFrequency", "THD+N Ratio", "Frequency", "ThdNRatio", false, "Xy"));
                }
            }
        }

        /// <summary>
        /// Compares each ResultType's InternalName to resultType with an exact, case-sensitive
        /// invariant comparison. Every ResultType must carry InternalName.
        /// </summary>
        private static bool ContainsResult(XmlElement resultTypeList, string resultType)
        {
            foreach (XmlElement element in resultTypeList.SelectNodes("ResultType"))
            {
                if (String.Compare(element.SelectSingleNode("InternalName").InnerText, resultType,
                        StringComparison.InvariantCulture) == 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Builds a ResultType element with its children in a fixed order. Id is always 1, and
        /// IsDerived is written through the ToXmlString extension.
        /// </summary>
        private static XmlElement CreateResultTypeElement(XmlDocument xmlDoc, string internalName,
            string displayString, string xAxis, string dataAxis, bool isDerived, string displayType)
        {
            XmlElement element = xmlDoc.CreateElement("ResultType");
            element.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "Id", "1"));
            element.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "InternalName", internalName));
            element.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "DisplayString", displayString));
            element.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "XAxis", xAxis));
            element.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "DataAxis", dataAxis));
            element.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "IsDerived", isDerived.ToXmlString()));
            element.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "DisplayType", displayType));
            return element;
        }

        private void RenameMeasurePressureToAcoustic(XmlDocument doc)
        {
            foreach (XmlElement element in doc.SelectNodes(
                "//SignalPathInputConnectorSettings/Measure"))
            {
                // The comparison ignores case, so pressure or PRESSURE also becomes Acoustic.
                if (element.InnerText.Equals("Pressure", StringComparison.CurrentCultureIgnoreCase))
                    element.InnerText = "Acoustic";
            }
        }

        /// <summary>
        /// Points the DataAxis of every result type whose internal name is exactly
        /// DifferenceFrequencyDistortionIec to the ratio axis. It then deletes Settling from every
        /// IEC 60118 IMD frequency sweep, using the DeleteNodes overload that takes the document
        /// and XPath queries.
        /// </summary>
        private void ConvertIecImdSweep(XmlDocument doc)
        {
            var typeNodes = doc.SelectNodes("//ResultType/InternalName[text()='DifferenceFrequencyDistortionIec']");
            foreach (XmlElement node in typeNodes)
            {
                node.ParentNode.SelectSingleNode("DataAxis").InnerText = "DifferenceFrequencyDistortionRatio";
            }

            SchemaTransformerHelper.DeleteNodes(doc, new[]{"//Iec60118ImdFrequencySweepMeasurement/Settling"});
        }

        /// <summary>
        /// Warns for each max output burst whose highpass was enabled, then removes
        /// HighpassEnabled, HighpassFilterFreq and HighpassFilterType. All three are used without
        /// null checks.
        /// </summary>
        private static void RemoveMaxOutputHpFilter(XmlDocument doc, ProjectConversionLogMessageHandler transformWarningDel)
        {
            foreach (XmlElement node in doc.SelectNodes("//MaxOutputBurst"))
            {
                if (XmlProtectedDocument.ParseBool(node.SelectSingleNode("HighpassEnabled").InnerText))
                {
                    transformWarningDel
                        .Invoke("Highpass filter has been removed from " + ResourceService.ToResourceString(MeasurementType.MaxOutputBurst));
                }

                node.RemoveChild(node.SelectSingleNode("HighpassEnabled"));
                node.RemoveChild(node.SelectSingleNode("HighpassFilterFreq"));
                node.RemoveChild(node.SelectSingleNode("HighpassFilterType"));
            }
        }

        /// <summary>
        /// HighpassEnabled is true whenever the filter type is anything other than SignalPath. For
        /// example, SignalPath gives false.
        /// </summary>
        private static void UpdateMaxOutputHpFilter(XmlDocument doc)
        {
            foreach (XmlElement node in doc.SelectNodes("//MaxOutputBurst"))
            {
                bool hpEnabled = node.SelectSingleNode("HighpassFilterType").InnerText != "SignalPath";
                node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "HighpassEnabled", XmlProtectedDocument.BoolToXmlString(hpEnabled)));
            }
        }

        /// <summary>
        /// Gives ModuleSelection PDM to any SetVddOutput still without one after the 5012 step.
        /// </summary>
        private void UpdateSetVddStep(XmlDocument doc)
        {
            foreach (XmlElement node in doc.SelectNodes("//SetVddOutput"))
            {
                if (node.SelectSingleNode("ModuleSelection") == null)
                    node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ModuleSelection", "PDM"));
            }
        }

        /// <summary>
        /// Inserts ChannelCount 16 after EnableClkOutputs from the 5009 step. Signal paths without
        /// PDM settings are skipped through the null-conditional calls.
        /// </summary>
        private void AddChanellCountToPdm16(XmlDocument doc)
        {
            foreach (var file in doc.SelectNodes("//Fenmevio//SignalPathSetup"))
            {
                XmlNode pdm =(file as XmlElement)?.SelectSingleNode("MultiChPdmInputSettings");

                pdm?.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "ChannelCount", XmlProtectedDocument.IntToXmlString(16)),
                    pdm.SelectSingleNode("EnableClkOutputs"));
            }
        }

        /// <summary>
        /// Appends a PdmMonitor16 group with default Vdd and receive bit clock settings to every
        /// Fenmevio element.
        /// </summary>
        private void AddPdm16Monitor(XmlDocument doc)
        {
            foreach (var file in  doc.SelectNodes("//Fenmevio"))
            {
                var monitor = (file as XmlElement)?.AppendChild(SchemaTransformerHelper.MakeNamedElement(doc, "PdmMonitor16", "PdmMonitor16"));
                monitor?.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "VddUnit", "InstantaneousVolts"));
                monitor?.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "VddLevel", XmlProtectedDocument.DoubleToXmlString(3.3)));
                monitor?.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "VddOn", XmlProtectedDocument.BoolToXmlString(false)));
                monitor?.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "RxBitClkRateDisplayUnit", "Hertz"));
                monitor?.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "RxBitClkRate", XmlProtectedDocument.DoubleToXmlString(48000)));
                monitor?.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "RxBitClkOn", XmlProtectedDocument.BoolToXmlString(false)));
            }
        }

        /// <summary>
        /// Turns the two ignore flags into per-profile settings, inverting them. When
        /// IgnoreInputLatency is false, InputLatencyAuto is true and InputLatency is copied from
        /// the profile's AsioDevice. When it is true, InputLatencyAuto is false and InputLatency is
        /// written as zero. Output works the same way.
        /// </summary>
        private void MoveLatencySettingsToProfile(XmlDocument doc)
        {
            foreach (XmlElement file in doc.SelectNodes("//AsioSettings"))
            {
                var inNode = file.SelectSingleNode("IgnoreInputLatency");
                var inElement = !XmlProtectedDocument.ParseBool(inNode?.InnerText);
                var outNode = file.SelectSingleNode("IgnoreOutputLatency");
                var outElement = !XmlProtectedDocument.ParseBool(outNode?.InnerText);
                var zeroElement = XmlProtectedDocument.IntToXmlString(0);
                
                // The flags are dropped from AsioSettings before the profiles are edited, so after
                // this step the latency settings exist only per profile.
                file.RemoveChild(inNode);
                file.RemoveChild(outNode);

                // The // steps in the path match AsioProfile at any depth under Profiles, itself
                // under AsioProfiles.
                foreach (XmlElement profile in file.SelectNodes("AsioProfiles//Profiles//AsioProfile"))
                {
                    var dev = profile.SelectSingleNode("AsioDevice");
                    var inLatency = inElement ? dev.SelectSingleNode("InputLatency").InnerText : zeroElement;
                    var outLatency = outElement ? dev.SelectSingleNode("OutputLatency").InnerText : zeroElement;

                    profile.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "InputLatencyAuto", XmlProtectedDocument.BoolToXmlString(inElement)));
                    profile.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "InputLatency", inLatency));
                    profile.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "OutputLatencyAuto", XmlProtectedDocument.BoolToXmlString(outElement)));
                    profile.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "OutputLatency", outLatency));
                }
            }
        }
        
        /// <summary>
        /// Only SetVddOutput steps directly under sequencer step list elements are changed, and
        /// ModuleSelection goes right after VddOn.
        /// </summary>
        private void AddModuleSelectionToVddOutput(XmlDocument doc)
        {
            foreach (var file in doc.SelectNodes("//Fenmevio//Sequencer//SequenceSteps//SequenceStepListElements"))
            {
                XmlNode vddOut = (file as XmlElement)?.SelectSingleNode("SetVddOutput");

                vddOut?.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "ModuleSelection", "PDM"),
                    vddOut.SelectSingleNode("VddOn"));
            }
        }

        /// <summary>
        /// Splits IgnoreLatencies into input and output flags that both take its value. When the
        /// flag is missing, both get false.
        /// </summary>
        private void DivideIgnoreLatencyInOut(XmlDocument doc)
        {
            foreach (XmlElement file in doc.SelectNodes("//AsioSettings"))
            {
                var value = file.SelectSingleNode("IgnoreLatencies");
                var ignoreLatencies = XmlProtectedDocument.BoolToXmlString(false);
                if (value != null )
                {
                    ignoreLatencies = value.InnerText;
                    file.RemoveChild(value);
                }

                file.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "IgnoreInputLatency", ignoreLatencies));
                file.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "IgnoreOutputLatency", ignoreLatencies));
            }
        }

        /// <summary>
        /// Inserts EnableClkOutputs false after OverSamplingRatio in each PDM settings element.
        /// Signal paths without one are skipped.
        /// </summary>
        private void SavingPdm16ClkOutputs(XmlDocument doc)
        {
            foreach (var file in doc.SelectNodes("//Fenmevio//SignalPathSetup"))
            {
                XmlNode pdm = (file as XmlElement)?.SelectSingleNode("MultiChPdmInputSettings");
                pdm?.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "EnableClkOutputs", XmlProtectedDocument.BoolToXmlString(false)),
                    pdm.SelectSingleNode("OverSamplingRatio"));
            }
        }

        /// <summary>
        /// Appends IgnoreLatencies false to each AsioSettings; the 5010 step later splits it.
        /// </summary>
        private void AddAsioIgnoreLatencies(XmlDocument doc)
        {
            foreach (var file in doc.SelectNodes("//AsioSettings"))
            {
                (file as XmlElement)?.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "IgnoreLatencies", XmlProtectedDocument.BoolToXmlString(false)));
            }

        }

        /// <summary>
        /// Copies DigitalOutputDither into a new DitherOutput under AsioSettings and leaves the
        /// original in place. Both elements must exist in every SignalPathSetup.
        /// </summary>
        private void SavingAsioDitherOutputSetting(XmlDocument doc)
        {
            foreach (var file in  doc.SelectNodes("//SignalPathSetup"))
            {
                var dither = (file as XmlElement)?.SelectSingleNode("DigitalOutputDither");
                var asio = (file as XmlElement)?.SelectSingleNode("AsioSettings");

                asio.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DitherOutput", dither.InnerText));
            }
        }

        /// <summary>
        /// Replaces each ASIO profile whose driver GUID equals the fixed value with a loopback
        /// profile parsed from a resource. The warning is raised only if the replaced profile is
        /// the one CurrentIndex selects.
        /// </summary>
        private void ReplaceAsioDemoDevice(XmlDocument doc, ProjectConversionLogMessageHandler transformWarningDel)
        {
            foreach (XmlElement doma in doc.SelectNodes("//AsioSettings/AsioProfiles"))
            {
                var index = XmlProtectedDocument.ParseInt(doma.SelectSingleNode("CurrentIndex").InnerText);
                var ch = doma.SelectSingleNode("Profiles");
                // i counts every AsioProfile, replaced or not, and ReplaceChild keeps the
                // position. For example, CurrentIndex 2 with a match in the third profile raises
                // the warning.
                var i = 0;

                foreach (XmlElement profile in ch.SelectNodes("AsioProfile"))
                {
                    var dev = profile.SelectSingleNode("AsioDriver/Guid");
                    if (dev != null && dev.InnerText.CompareTo("f18908e8-f313-40ff-952d-c7f1c0151c0e") == 0)
                    {
                        var node = SchemaTransformerHelper.CreateNodeFromXmlResource(doc,
                            UserModelResources.AsioLoopbackProfileSchema);
                        ch.ReplaceChild(node, profile);

                        if (i == index)
                            transformWarningDel(UserModelResources.SchemaWarning_AsioDemoDeviceReplaced);
                    }

                    i++;
                }
            }
        }
        
        /// <summary>
        /// Appends a MultiChPdmInputSettings group with default PDM input settings to each
        /// SignalPathSetup. A non-element match gives a null cont, which only the first append
        /// guards against.
        /// </summary>
        private void CreatePDM16Settings(XmlDocument doc)
        {
            foreach (var file in doc.SelectNodes("//Fenmevio//SignalPathSetup"))
            {
                var cont = (file as XmlElement)?.AppendChild(SchemaTransformerHelper.MakeNamedElement(doc, "MultiChPdmInputSettings", 
                                                                                 "MultiChPdmInputSettings"));
                cont.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ClockDir", "Out"));
                cont.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DecimatedRateDisplayUnit", "Hertz"));
                cont.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "PowerOn", XmlProtectedDocument.BoolToXmlString(false)));
                cont.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DecimatedRate", XmlProtectedDocument.DoubleToXmlString(48000)));
                cont.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "MultiChPdmLogicLevelUnit", "InstantaneousVolts"));
                cont.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "MultiChPdmLogicLevel", XmlProtectedDocument.DoubleToXmlString(3.3)));
                // The DC voltage unit and level are read back from the logic-level elements just
                // appended, so they start equal to them.
                cont.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "MultiChPdmDcVoltageUnit", cont.SelectSingleNode("MultiChPdmLogicLevelUnit").InnerText));
                cont.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "MultiChPdmDcVoltage", cont.SelectSingleNode("MultiChPdmLogicLevel").InnerText));
                cont.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "MultiChPdmVoltageLimit", XmlExtensions.ToXmlString(false)));
                // MultiChPdmVoltageLimit is the last child here, so OverSamplingRatio ends up last
                // as well.
                cont.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "OverSamplingRatio", "X64"),
                    cont.SelectSingleNode("MultiChPdmVoltageLimit"));
            }
        }

        /// <summary>
        /// Recreates the profile-level AnalogOutputScalingFactor from the ScalingFactor of the
        /// first output channel map, which the 5003 step gave to every channel, placing it after
        /// its display unit. Each profile must have at least one mapped output channel.
        /// </summary>
        private void CreateSingleAsioAnalogScalingFactor(XmlDocument doc)
        {
            foreach (XmlElement file in doc.SelectNodes("//AsioProfile"))
            {
                var cont = file.SelectSingleNode("AsioMappedChannelArray[@Name='MappedOutputChannels']")
                    .ChildNodes[0].SelectSingleNode("ScalingFactor");

                file.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "AnalogOutputScalingFactor", cont.InnerText),
                    file.SelectSingleNode("AnalogOutputScalingFactorDisplayUnit"));
            }

            // For every recording whose enclosing measurement context uses an ASIO input
            // connector, compared without regard to case, an audio type not starting with Linear
            // is forced to LinearPcmMono. A value that already starts with Linear is kept.
            foreach (var xmlNode in doc.SelectNodes("//AudioTypeToRecord"))
            {
                if (string.Compare(((XmlNode)xmlNode).SelectSingleNode("ancestor::MeasurementContextCollectionElements/SignalPathSetup")
                    .SelectSingleNode("InputConnector").InnerText, "ASIO", StringComparison.InvariantCultureIgnoreCase) == 0
                    && !((XmlNode)xmlNode).InnerText.StartsWith("Linear"))
                    ((XmlNode) xmlNode).InnerText = "LinearPcmMono";
            }
        }

        /// <summary>
        /// Moves the output scaling unit after SampleRate and adds an input unit after it. Each
        /// input channel map then gets ScalingFactor 1, each output map copies the old
        /// profile-level factor, and that factor is removed.
        /// </summary>
        private void AddAsioScalingToMappedChannels(XmlDocument doc)
        {
            foreach (XmlElement file in doc.SelectNodes("//AsioProfile"))
            {
                var rate = file.SelectSingleNode("SampleRate");
                var out1 = file.SelectSingleNode("AnalogOutputScalingFactorDisplayUnit");

                if (out1 != null)
                {
                    file.InsertAfter(out1, rate);
                    file.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "AnalogInputScalingFactorDisplayUnit", "FsPerVolts"), out1);
                }

                var out2 = file.SelectSingleNode("AnalogOutputScalingFactor");
                if (out2 != null)
                {
                    foreach (XmlElement channel in file.SelectNodes("AsioMappedChannelArray"))
                    {
                        // The continue means an array whose Name contains both Input and Output is
                        // handled as input only.
                        if (channel.GetAttribute("Name").Contains("Input"))
                        {
                            foreach (var ch in channel.SelectNodes("AsioChannelMap"))
                                ((XmlElement)ch).AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ScalingFactor", XmlProtectedDocument.DoubleToXmlString(1)));
                            
                            continue;
                        }
                        if (channel.GetAttribute("Name").Contains("Output"))
                        {
                            foreach (var ch in channel.SelectNodes("AsioChannelMap"))
                                ((XmlElement) ch).AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "ScalingFactor", out2.InnerText));
                            
                        }
                    }

                    file.RemoveChild(out2);
                }
            }
        }

        /// <summary>
        /// Appends digital scaling modes and a profile-level analog output factor of 1.0 to each
        /// ASIO profile. The 5003 step then distributes that factor across the output channels.
        /// </summary>
        private static void AddAsioScalingSettings(XmlDocument doc)
        {
            foreach (XmlElement file in doc.SelectNodes("//AsioProfile"))
            {
                file.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "OutputScalingMode", "Digital"));
                file.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AnalogOutputScalingFactorDisplayUnit", "VoltsPerFs"));
                file.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AnalogOutputScalingFactor", "1.0"));
                file.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "InputScalingMode", "Digital"));
            }
        }

        /// <summary>
        /// Builds default AnalogOutputRanges for a connector. Unknown connectors keep 13.33 in
        /// AnalogOutputVoltsRms, AnalogBalanced doubles it, and Speaker and TeleCoil switch the
        /// unit as well, so Speaker gives 5.7 PaRms.
        /// </summary>
        private XmlNode CreateRangeNode(XmlDocument doc, XmlNode connector)
        {
            var value = "13.33";
            var unit = "AnalogOutputVoltsRms";
            switch (connector.InnerText)
            {
                case "AnalogBalanced":
                    value = "26.66";
                    break;

                case "Speaker":
                    value = "5.7";
                    unit = "PaRms";
                    break;

                case "TeleCoil":
                    value = "110e-3";
                    unit = "Amperes";
                    break;
            }

            var return1 = SchemaTransformerHelper.MakeNamedElement(doc, "AnalogOutputRanges", "AnalogOutputRanges");
            return1.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "DisplayUnit", unit));
            return1.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TrackFirst", "true"));

            var range = SchemaTransformerHelper.MakeNamedElement(doc, "RangeArray", "Range");
            // Writes sixteen identical range entries, named _0_ through _15_.
            for (var i = 0; i < 16; i++)
                range.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "_" + i + "_", value));

            return1.AppendChild(range);
            
            return1.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "AutoRange", "true"));

            return return1;
        }

        /// <summary>
        /// Finds the SignalPathSetup of the enclosing measurement context and maps it to a domain
        /// name. The connector read is InputConnector. A missing context or connector gives null,
        /// which falls to the default branch and throws ArgumentOutOfRangeException.
        /// </summary>
        private static string GetActiveOutputDomain(XmlElement el)
        {
            var spNode = el.SelectSingleNode("ancestor::MeasurementContextCollectionElements")?.SelectSingleNode("SignalPathSetup");

            //First check if AcousticOutputs switch is set
            if (XmlProtectedDocument.ParseBool(spNode?.SelectSingleNode("AcousticOutputs")?.InnerText))
                return "Acoustic";

            //If not, use the connector to determine the domain
            var outputConnector = spNode?.SelectSingleNode("InputConnector")?.InnerText;
            switch (outputConnector)
            {
                case "AnalogUnbalanced":
                case "AnalogBalanced":
                case "SpeakerVoltage":
                case "MicBiasVoltage":
                case "BatteryVoltage":
                case "Analog":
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

                case "Microphone":
                case "TransducerInterface":
                    return "Acoustic";

                case "BatteryCurrent":
                case "TelecoilCurrent":
                    return "Current";
                
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// For ImpedanceThieleSmall measurements, inserts the filter settings after SelectorVisible
        /// in reverse code order, as SetHpFilterDefaultFromSPS does. HighpassFilterType is included
        /// only when the sweep type is missing or LogChirp.
        /// </summary>
        private void MeasurementFiltersDefault(XmlDocument doc)
        {
            foreach (var path in unifiedChirpList)
            {
                foreach (XmlElement node in doc.SelectNodes(path))
                {
                    if (path == "//ImpedanceThieleSmall")
                    {
                        var selector = node.SelectSingleNode("SelectorVisible");

                        node.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "HighpassFilterFreq", XmlProtectedDocument.DoubleToXmlString(20)), selector);
                        var sweepNode = node.SelectSingleNode("ChirpBaseSettings/SweepType");
                        if (sweepNode == null || sweepNode.InnerText == "LogChirp")
                            node.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "HighpassFilterType", "SignalPath"), selector);
                        node.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "WeightingFilter", "SignalPath"), selector);
                        node.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "LowpassCornerFreq", XmlProtectedDocument.DoubleToXmlString(2000)), selector);
                        node.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(doc, "LowpassFilterType", "SignalPath"), selector);
                    }
                    else
                    {
                        // For the other three measurement kinds, an existing HighpassFilterType is
                        // set to SignalPath when the sweep type is missing or LogChirp.
                        var sweepNode = node.SelectSingleNode("ChirpBaseSettings/SweepType");
                        var hpFilterType = node.SelectSingleNode("HighpassFilterType");
                        if (sweepNode == null || sweepNode.InnerText == "LogChirp")
                        {
                            if (hpFilterType == null)
                                hpFilterType = SchemaTransformerHelper.MakeSimpleElement(doc, "HighPassFilterType", "SignalPath");

                            else
                                hpFilterType.InnerText = "SignalPath";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Inserts the same trigger block as AddedMrTriggerType before ResultsCollection in each
        /// TimeSweepSettings, except that the input setting is named TriggerInputIndex.
        /// </summary>
        private static void AddedBMRecorderTrigger(XmlDocument doc)
        {
            foreach (XmlElement node in doc.SelectNodes("//TimeSweepSettings"))
            {
                node?.InsertBefore(SchemaTransformerHelper.MakeSimpleElement(doc, "TriggerType", "FreeRun"), node.SelectSingleNode("ResultsCollection"));
                var levelNode = node?.InsertBefore(SchemaTransformerHelper.MakeNamedElement(doc, "LevelTrigger", "LevelTrigger"), node.SelectSingleNode("ResultsCollection"));
                levelNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TriggerLevelDisplayUnit", "InstantaneousVolts"));
                levelNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "TriggerLevel", XmlProtectedDocument.DoubleToXmlString(0.01)));
                levelNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "InputDomain", "Analog"));
                levelNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "LevelSlope", "Positive"));
                node?.InsertBefore(SchemaTransformerHelper.MakeSimpleElement(doc, "TriggerChannel", "0"), node.SelectSingleNode("ResultsCollection"));
                node?.InsertBefore(SchemaTransformerHelper.MakeSimpleElement(doc, "TriggerInputIndex", "0"), node.SelectSingleNode("ResultsCollection"));
                node?.InsertBefore(SchemaTransformerHelper.MakeSimpleElement(doc, "TriggerTimeout", "30"), node.SelectSingleNode("ResultsCollection"));
            }

        }
    }
}
