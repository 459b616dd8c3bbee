/*
 * Upgrades a project's XML document one schema step at a time across major versions 371 to 395,
 * editing it in place. TransformVersion reads the document's current major version and runs the
 * one private ConvertFromXToY step that turns version X into X+1. Each step finds nodes by XPath,
 * then appends, inserts, renames, moves, replaces or deletes elements through
 * SchemaTransformerHelper, XmlProtectedDocument and embedded resource templates. Later steps
 * depend on elements that earlier steps add, so a file must pass through the steps in ascending
 * order. Only the 374-to-375 step reports anything back, through the warning delegate.
 */
#region Using Directives

using static DalleVex.FenmeVio.State.Facade.OmManager;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using HdmiArcPhysicalLayerMode = DalleVex.API.ArcPhysicalLayerMode;

#endregion Using Directives

namespace DalleVex.FenmeVio.UserModel.Schema
{
    /// <summary>
    /// Holds no instance state: every conversion is static and works only on the XmlDocument passed
    /// to it.
    /// </summary>
    internal class SchemaTransformer_Version_2_8 : SchemaTransformerBase
    {
        #region Constructors

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// Lowest major version this transformer accepts; the switch in TransformVersion has a case
        /// for every major version from this value through MaxVer.
        /// </summary>
        public override int MinVer { get { return 371; } }

        /// <summary>
        /// Highest major version handled; version 395 is still converted, to 396, by
        /// ConvertFrom395To396.
        /// </summary>
        public override int MaxVer { get { return 395; } }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Runs a single step per call, chosen by state.Version.Major, and edits state.XmlDoc in
        /// place. A major version outside 371 to 395 matches no case and leaves the document
        /// unchanged. Only the 374 step uses transformWarningDel.
        /// </summary>
        public override void TransformVersion(ProjectFileState state, IList<int> alreadyConverted, ProjectConversionLogMessageHandler transformWarningDel)
        {
            XmlDocument document = state.XmlDoc;
            switch (state.Version.Major)
            {
                case 371:
                    ConvertFrom371To372(document);
                    break;
                case 372:
                    ConvertFrom372To373(document);
                    break;
                case 373:
                    ConvertFrom373To374(document);
                    break;
                case 374:
                    ConvertFrom374To375(document, transformWarningDel);
                    break;
                case 375:
                    ConvertFrom375To376(document);
                    break;
                case 376:
                    ConvertFrom376To377(document);
                    break;
                case 377:
                    ConvertFrom377To378(document);
                    break;
                case 378:
                    ConvertFrom378To379(document);
                    break;

                case 379:
                    ConvertFrom379To380(document);
                    break;
                case 380:
                    ConvertFrom380To381(document);
                    break;
                case 381:
                    ConvertFrom381To382(document);
                    break;
                case 382:
                case 383:
                    // 2.8 -- there is no format change for these
                    break;
                case 384:
                    ConvertFrom384To385(document);
                    break;

                case 385:
                    ConvertFrom385To386(document);
                    break;

                case 386:
                    ConvertFrom386To387(document);
                    break;

                case 387:
                    ConvertFrom387To388(document);
                    break;

                case 388:
                    ConvertFrom388To389(document);
                    break;

                case 389:
                    ConvertFrom389To390(document);
                    break;

                case 390:
                    ConvertFrom390To391(document);
                    break;

                case 391:
                    ConvertFrom391To392(document);
                    break;

                case 392:
                    ConvertFrom392To393(document);
                    break;

                case 393:
                    ConvertFrom393To394(document);
                    break;

                case 394:
                    ConvertFrom394To395(document);
                    break;
                case 395:
                    ConvertFrom395To396(document);
                    break;
            }
        }

        /// <summary>
        /// Add Command element to all HSP steps
        /// </summary>
        /// <param name="doc"></param>
        private static void ConvertFrom395To396(XmlDocument doc)
        {
            // Every HspHsStep element anywhere in the document gets a new last child, Command,
            // with the text "Button".
            var hspSteps = doc.SelectNodes("//HspHsStep");
            foreach (XmlNode hspStepNode in hspSteps)
            {
                const string elementName = "Command";
                string textValue = "Button";
                hspStepNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, elementName, textValue));
            }
        }

        /// <summary>
        /// Add port physical layer settings to Hdmi input and output ports
        /// </summary>
        /// <param name="doc"></param>
        private static void ConvertFrom394To395(XmlDocument doc)
        {
            // Each HdmiInput gets one element, ArcInputPhysicalLayerMode, set to the name of the
            // CommonMode enum value.
            var hdmi_inputs = doc.SelectNodes("//HdmiInput");
            foreach (XmlNode inputNode in hdmi_inputs)
            {
                const string elementName = "ArcInputPhysicalLayerMode";
                string textValue = HdmiArcPhysicalLayerMode.CommonMode.ToString();
                inputNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, elementName, textValue));
            }

            // Each HdmiOutput gets four elements appended in this order: the physical layer mode,
            // the transmitter negotiation, the EDID type and the custom EDID bytes.
            var hdmi_outputs = doc.SelectNodes("//HdmiOutput");
            foreach (XmlNode outputNode in hdmi_outputs)
            {
                {
                    string elementName = "ArcOutputPhysicalLayerMode";
                    string textValue = HdmiArcPhysicalLayerMode.CommonMode.ToString();
                    outputNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, elementName, textValue));
                }
                {
                    string elementName = "ArcOutputTransmitterNegotiation";
                    string textValue = "Negotiated";
                    outputNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, elementName, textValue));
                }
                {
                    string elementName = "ArcOutputEdidType";
                    string textValue = "Default";
                    outputNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, elementName, textValue));
                }
                {
                    // The custom EDID element wraps the default ARC EDID byte array, serialized by
                    // SerializerHelper through an XmlProtectedDocument built over this same
                    // document, so the created nodes can be appended here.
                    XmlElement elmHdmiModel = doc.CreateElement("CustomArcOutputEdid");
                    var xmlProtectedDocument = new XmlProtectedDocument(doc, null);
                    elmHdmiModel.AppendChild(SerializerHelper.SerializeByteArray(HdmiOutputKind.DefaultArcEDID, xmlProtectedDocument));
                    outputNode.AppendChild(elmHdmiModel);
                }
            }
        }

        /// <summary>
        /// Change some node names
        /// </summary>
        /// <param name="doc"></param>
        private static void ConvertFrom393To394(XmlDocument doc)
        {
            // Only the exact values A2dpSourceHfpGateway and A2dpSourceHspGateway are changed. For
            // example, "A2dpSourceHfpGateway" becomes "A2dpSourceHfpGatewayAvrcp"; any other
            // profile text is left as it is.
            var bluetooths = doc.SelectNodes("//Bluetooth/Profiles");
            foreach (XmlNode bluetoothNode in bluetooths)
            {
                if (bluetoothNode.InnerText == "A2dpSourceHfpGateway" || bluetoothNode.InnerText == "A2dpSourceHspGateway")
                    bluetoothNode.InnerText += "Avrcp";
            }
        }

        /// <summary>
        /// Add OutputFileBitDepth element where needed
        /// </summary>
        /// <param name="doc"></param>
        private static void ConvertFrom392To393(XmlDocument doc)
        {
            //nodes which need this element goes here
            var childNode = doc.SelectNodes("//MeasurementRecorder");
            foreach (XmlNode parentNode in childNode)
            {
                const string elementName = "OutputFileBitDepth";
                // The element text is the enum member's name, BitDepth24, not a number.
                string textValue = MeasurementRecorderBitDepthType.BitDepth24.ToString();
                parentNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, elementName, textValue));
            }
        }

        /// <summary>
        /// Add Codec element where needed
        /// </summary>
        /// <param name="doc"></param>
        private static void ConvertFrom391To392(XmlDocument doc)
        {
            //nodes which need this element goes here
            XmlNodeList childNode = doc.SelectNodes("//ConnectBluetoothDeviceStep");
            // Adds the codec to each Bluetooth connect step. The 384-to-385 step adds an element
            // of the same name under Bluetooth nodes, not under steps.
            foreach (XmlNode parentNode in childNode)
            {
                const string elementName = "A2dpCodec";
                A2DPCodec textValue = A2DPCodec.SBC;
                parentNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, elementName, textValue.ToString()));
            }
        }

        /// <summary>
        /// Add Offset and OffsetDisplayUnit elements where needed
        /// </summary>
        /// <param name="doc"></param>
        private static void ConvertFrom390To391(XmlDocument doc)
        {
            // sweepNodes and displayUnits are parallel arrays matched by index: DigitalSweepParams
            // gets InstantaneousD and AnalogSweepParams gets InstantaneousVolts.
            string[] sweepNodes = { "DigitalSweepParams", "AnalogSweepParams" };
            string[] displayUnits = { "InstantaneousD", "InstantaneousVolts" };
            for (int nodeIndex = 0; nodeIndex < sweepNodes.Length; nodeIndex++)
            {
                // Selects LevelSweepParams elements by their Name attribute, so sweep parameter
                // blocks with other names are not changed.
                string fullNodePath = string.Format("//LevelSweepParams[@Name='{0}']", sweepNodes[nodeIndex]);
                var sweepParams = doc.SelectNodes(fullNodePath);

                foreach (XmlNode node in sweepParams)
                {
                    // OffsetDisplayUnit is appended before Offset, so the two always appear in
                    // that order at the end of each matched node.
                    node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "OffsetDisplayUnit", displayUnits[nodeIndex]));
                    node.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Offset", "0.0"));
                }
            }
        }

        /// <summary>
        /// Add AnalogInputBandwidth element where needed
        /// </summary>
        /// <param name="doc"></param>
        private static void ConvertFrom389To390(XmlDocument doc)
        {
            //nodes which need this element goes here
            XmlNodeList childNode = doc.SelectNodes("//MeasurementRecorder");
            foreach (XmlNode parentNode in childNode)
            {
                const string elementName = "AnalogInputBandwidth";
                // Every MeasurementRecorder gets the TrackSetup member name of the acquired-data
                // bandwidth enum as its default.
                string textValue = BasicMeasurementContext.AcquiredDataAnalogInputBandwidth.TrackSetup.ToString();
                parentNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, elementName, textValue));
            }
        }

        /// <summary>
        /// Add AutoAnswerCalls and remove ConnectionType elements where needed
        /// </summary>
        /// <param name="doc"></param>
        private static void ConvertFrom388To389(XmlDocument doc)
        {
            //nodes which need this element goes here
            XmlNodeList childNode = doc.SelectNodes("//Bluetooth");
            foreach (XmlNode parentNode in childNode)
            {
                const string elementName = "AutoAnswerCalls";
                // Appends AutoAnswerCalls to each Bluetooth node first, then deletes every
                // ConnectionType child of Bluetooth in one pass. The two edits touch different
                // elements, so their order does not change the result.
                string textValue = true.ToXmlString();
                parentNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, elementName, textValue));
            }
            SchemaTransformerHelper.DeleteNodes(doc, new[] { "//Bluetooth/ConnectionType" });
        }

        /// <summary>
        /// Change single element to element array for SinadMeasurement
        /// </summary>
        /// <param name="doc"></param>
        private static void ConvertFrom387To388(XmlDocument doc)
        {
            // A separate document is loaded from the SinadSquareGen resource so that its root
            // element can serve as a template. CopyElement is then called once per match, so each
            // replacement is a distinct node owned by doc.
            var doc2 = new XmlDocument();
            doc2.LoadXml(Properties.UserModelResources.SchemaSinadSquareGen);
            XmlNodeList sqGens = doc.SelectNodes("//SinadMeasurement/SinadGenerator");
            foreach (XmlNode sqGen in sqGens)
            {
                // Replaces the entire SinadGenerator, including the children that the 385-to-386
                // step moved into it, with the resource template's content.
                sqGen.ParentNode.ReplaceChild(SchemaTransformerHelper.CopyElement(doc2.DocumentElement, doc), sqGen);
            }
        }

        /// <summary>
        /// XPaths of the amplitude nodes that receive an offset array in ConvertFrom386To387. The
        /// entry at each index pairs with the entry at the same index in amplUnit, so the two
        /// arrays must keep the same length and order.
        /// </summary>
        private static readonly string[] amplName = {
        "//Ampl[@Name='AnalogAmpl']",
        "//Ampl[@Name='DigitalAmpl']",
        "//AmplEq[@Name='AnalogAmpl']",
        "//AmplEq[@Name='DigitalAmpl']",
        "//ConstantValuesArray",
        };

        /// <summary>
        /// Display unit for each path in amplName, matched by index. For example, index 1,
        /// DigitalAmpl, gets InstantaneousD, and ConstantValuesArray at index 4 also gets
        /// InstantaneousD.
        /// </summary>
        private static readonly string[] amplUnit = {
        "InstantaneousVolts",
        "InstantaneousD",
        "InstantaneousVolts",
        "InstantaneousD",
        "InstantaneousD",
        };

        /// <summary>
        /// For each matched node, appends OffsetDisplayUnit and then an OffsetArray named "Offset"
        /// with eight children, _0_ through _7_, each holding "0.0".
        /// </summary>
        private static void ConvertFrom386To387(XmlDocument doc)
        {
            for (int nodeArrayIndex = 0; nodeArrayIndex < amplName.Length; nodeArrayIndex++)
            {
                string fullNodePath = amplName[nodeArrayIndex];
                XmlNodeList sqGens = doc.SelectNodes(fullNodePath);
                foreach (XmlNode sqGen in sqGens)
                {
                    const string offsetArrayName = "OffsetArray";
                    const string textValue = "Offset";

                    string offsetDisplayUnit = amplUnit[nodeArrayIndex];
                    XmlElement offsetArrayElement = SchemaTransformerHelper.MakeNamedElement(doc, offsetArrayName, textValue);
                    // The loop runs for channelIndex 0 to 7, so the element names are _0_, _1_, up
                    // to _7_.
                    for (int channelIndex = 0; channelIndex < 8; channelIndex++)
                    {
                        offsetArrayElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc,
                            string.Format("_{0}_", channelIndex),
                            "0.0"));
                    }
                    sqGen.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "OffsetDisplayUnit",
                            offsetDisplayUnit));
                    sqGen.AppendChild(offsetArrayElement);
                }
            }

        }

        /// <summary>
        /// Child XPaths, relative to each SquarewaveGenerator, whose nodes are carried into the new
        /// SinadGenerator. Children of the old node that are not listed here are dropped when it is
        /// replaced.
        /// </summary>
        private static readonly string[] SquareNodes = {
        "Ampl[@Name='AnalogAmpl']",
        "Ampl[@Name='DigitalAmpl']",
        "ChannelsEnabled",
        "FrequencyDisplayUnit",
        "Frequency",
        "ArbWfmSettings",
        };

        /// <summary>
        /// Builds a new SinadGenerator for each SquarewaveGenerator under a SinadMeasurement, moves
        /// the listed children into it, adds SinadGeneratorType "Freq_400Hz", and puts it where the
        /// old node was.
        /// </summary>
        private static void ConvertFrom385To386(XmlDocument doc)
        {
            XmlNodeList sqGens = doc.SelectNodes("//SinadMeasurement/SquarewaveGenerator");
            foreach (XmlNode sqGen in sqGens)
            {
                // just replace SquarewaveGenerator with SinadGenerator -- full version of SquareWaveGenerator will be set appropriately by TelviRix
                const string newNodeName = "SinadGenerator";
                const string textValue = "SinadGenerator";
                XmlElement newNode = SchemaTransformerHelper.MakeNamedElement(doc, newNodeName, textValue);

                // this list of Square Node names is a subset of Square nodes that really exist. Values could be lost here.
                //  but as scheme convert is made for updating only (not case of opening old file in the new version) it is ok.

                foreach (string name in SquareNodes)
                {
                    // SelectSingleNode returns only the first match, and a missing child is
                    // skipped. Appending a node that belongs to the same document detaches it from
                    // sqGen, so each listed child is moved rather than duplicated.
                    XmlNode node = sqGen.SelectSingleNode(name);
                    if (null != node)
                        newNode.AppendChild(node);
                }

                newNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc,
                    "SinadGeneratorType",
                    "Freq_400Hz"));

                // replace SquarewaveGenerator with full SinadGenerator node
                sqGen.ParentNode.ReplaceChild(newNode, sqGen);
            }
        }

        private static void ConvertFrom384To385(XmlDocument doc)
        {
            //nodes which need this element goes here
            XmlNodeList childNode = doc.SelectNodes("//Bluetooth");
            foreach (XmlNode parentNode in childNode)
            {
                // Each Bluetooth node gets an A2dpCodec element set to "SBC".
                const string elementName = "A2dpCodec";
                const string textValue = "SBC";
                parentNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, elementName, textValue));
            }
        }

        private static void ConvertFrom381To382(XmlDocument doc)
        {
            //nodes which need this element goes here
            XmlNodeList childNode = doc.SelectNodes("//Bluetooth");
            foreach (XmlNode parentNode in childNode)
            {
                const string elementName = "DcCoupled";
                // The text comes from the ToXmlString extension for false, matching how the other
                // boolean elements in this class are written.
                string textValue = false.ToXmlString();
                parentNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, elementName, textValue));
            }
        }

        private static void ConvertFrom380To381(XmlDocument doc)
        {
            // Removes every AcceptPairRequests child of Bluetooth nodes and adds nothing in its
            // place.
            const string nodePath = "//Bluetooth/AcceptPairRequests";

            // remove nodes
            SchemaTransformerHelper.DeleteNodes(doc, new[] { nodePath });
        }

        /// <summary>
        /// Adds OpenScoDelay 1.5 and CloseScoDelay 0.5 to each SequenceProperties, and Delay 1.5 to
        /// each A2dpSinkStep and HfpHfStep. Doubles are written through DoubleToXmlString so their
        /// text format matches the rest of the document.
        /// </summary>
        private static void ConvertFrom379To380(XmlDocument doc)
        {
            //nodes which need this element goes here
            var parentNodes = doc.SelectNodes("//SequenceProperties");
            foreach (XmlNode parentNode in parentNodes)
            {
                const string elementNameOpenScoDelay = "OpenScoDelay";
                double textValueOpenScoDelay = 1.5;
                parentNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, elementNameOpenScoDelay, XmlProtectedDocument.DoubleToXmlString(textValueOpenScoDelay)));

                const string elementNameCloseScoDelay = "CloseScoDelay";
                double textValueCloseScoDelay = 0.5;
                parentNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, elementNameCloseScoDelay, XmlProtectedDocument.DoubleToXmlString(textValueCloseScoDelay)));
            }

            var childNode = doc.SelectNodes("//A2dpSinkStep");
            foreach (XmlNode parentNode in childNode)
            {
                const string elementNameDelay = "Delay";
                double textValueDelay = 1.5;
                parentNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, elementNameDelay, XmlProtectedDocument.DoubleToXmlString(textValueDelay)));
            }

            childNode = doc.SelectNodes("//HfpHfStep");
            foreach (XmlNode parentNode in childNode)
            {
                const string elementNameDelay = "Delay";
                double textValueDelay = 1.5;
                parentNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, elementNameDelay, XmlProtectedDocument.DoubleToXmlString(textValueDelay)));
            }
        }

        /// <summary>
        /// Create a global Bluetooth node, add new Siganl path settings
        /// </summary>
        /// <param name="doc"></param>
        private static void ConvertFrom378To379(XmlDocument doc)
        {
            // A single global Bluetooth node goes under Fenmevio. This requires the Fenmevio element
            // to be present.
            XmlNode telvirixNode = doc.SelectSingleNode("//Fenmevio");
            // The global Bluetooth node is built from the Schema_BT_Global resource and appended
            // as the last child of the first Fenmevio element.
            XmlNode newNode = SchemaTransformerHelper.CreateNodeFromXmlResource(doc, Properties.UserModelResources.Schema_BT_Global);

            telvirixNode.AppendChild(newNode);

            // Each SignalPathSetup gets DeviceDelayDisplayUnit "Seconds", DeviceDelay 0 and
            // AlwaysChooseNewBluetoothDevice true, appended in that order.
            var parentNodes = doc.SelectNodes("//SignalPathSetup");
            foreach (XmlNode parentNode in parentNodes)
            {
                {
                    const string elementName = "DeviceDelayDisplayUnit";
                    string textValue = "Seconds";
                    parentNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, elementName, textValue));
                }
                {
                    const string elementName = "DeviceDelay";
                    double textValue = 0d;
                    parentNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, elementName, XmlProtectedDocument.DoubleToXmlString(textValue)));
                }
                {
                    const string elementName = "AlwaysChooseNewBluetoothDevice";
                    bool textValue = true;
                    parentNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, elementName, textValue.ToXmlString()));
                }
            }

            //Add a BrandNewMultitone node right after each EnableSRC node
            var enableSrcNodes = doc.SelectNodes("//EnableSRC");
            // EnableSRC elements exist from the 373-to-374 step, so files taken through the
            // earlier steps receive BrandNewMultitone as the next sibling of each one, not at the
            // end of the parent.
            foreach (XmlNode srcNode in enableSrcNodes)
            {
                const string elementName = "BrandNewMultitone";
                const string elementValue = "false";
                var multitoneNode = SchemaTransformerHelper.MakeSimpleElement(doc, elementName, elementValue);
                srcNode.ParentNode.InsertAfter(multitoneNode, srcNode);
            }
        }

        private static void ConvertFrom378To600(XmlDocument doc)
        {
            var hdmi_inputs = doc.SelectNodes("//HdmiInput");
            foreach (XmlNode inputNode in hdmi_inputs)
            {
                const string elementName = "ArcInputPhysicalLayerMode";
                string textValue = HdmiArcPhysicalLayerMode.CommonMode.ToString();
                inputNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, elementName, textValue));
            }

            var hdmi_outputs = doc.SelectNodes("//HdmiOutput");
            foreach (XmlNode outputNode in hdmi_outputs)
            {
                {
                    const string elementName = "ArcOutputPhysicalLayerMode";
                    string textValue = HdmiArcPhysicalLayerMode.CommonMode.ToString();
                    outputNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, elementName, textValue));
                }
                {
                    const string elementName = "ArcOutputTransmitterNegotiation";
                    string textValue = "Negotiate";
                    outputNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, elementName, textValue));
                }
                {
                    const string elementName = "ArcOutputEdidType";
                    string textValue = "Default";
                    outputNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, elementName, textValue));
                }
                {
                    XmlElement elmHdmiModel = doc.CreateElement("CustomArcOutputEdid");
                    var xmlProtectedDocument = new XmlProtectedDocument(doc, null);
                    elmHdmiModel.AppendChild(SerializerHelper.SerializeByteArray(HdmiOutputKind.DefaultArcEDID, xmlProtectedDocument));
                    outputNode.AppendChild(elmHdmiModel);
                }
            }
        }

        /// <summary>
        /// Inserts a new square-wave generator node, built from a resource, just before every
        /// DelayTime inside a DcMeasurement, as a sibling of DelayTime.
        /// </summary>
        private static void ConvertFrom377To378(XmlDocument doc)
        {
            XmlNodeList parentNodes = doc.SelectNodes("//DcMeasurement/DelayTime");
            foreach (XmlNode parentNode in parentNodes)
            {
                // A new node is created for each match, so no two DcMeasurements share one
                // inserted instance.
                XmlNode SquareWaveGenerator = SchemaTransformerHelper.CreateNodeFromXmlResource(doc, UserModelResources.Schema_SquareWaveGenerator_DcLevel_378);
                parentNode.ParentNode.InsertBefore(SquareWaveGenerator, parentNode);
            }
        }

        private static void ConvertFrom376To377(XmlDocument document)
        {
            // Each ScopeFft gets four elements in this order: AveragingType Power,
            // AcquisitionLengthSamples, AcquisitionLengthType "Auto" and AcquisitionLengthSeconds
            // "1.0".
            foreach (XmlElement fftNode in document.SelectNodes("//ScopeFft"))
            {
                //Add AveragingType element
                fftNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(document, "AveragingType", AveragingType.Power.ToString()));

                //Add AcquisitionLengthSamples element
                FFTLength fftLengthEnum;
                // If FftLength does not parse, the enum keeps its default value and the count
                // written below is that value's length in samples.
                Enum.TryParse(fftNode.SelectSingleNode("FftLength").InnerText, true, out fftLengthEnum);
                // The sample count comes from the FftLength child, parsed without regard to case.
                // A ScopeFft with no FftLength child makes InnerText throw on a null node, so that
                // child must be present.
                fftNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(document, "AcquisitionLengthSamples", fftLengthEnum.LengthInSamples().ToString()));

                //Add AcquisitionLengthType element
                fftNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(document, "AcquisitionLengthType", "Auto"));

                //Add AcquisitionLengthSeconds element
                fftNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(document, "AcquisitionLengthSeconds", "1.0"));
            }
        }

        /// <summary>
        /// Adds ClockDirection after each SerialTxVars MckOff, and three elements after each
        /// SerialTxVars Dither.
        /// </summary>
        private static void ConvertFrom375To376(XmlDocument document)
        {
            //Add ClockDirection element
            foreach (XmlElement element in document.SelectNodes("//SerialTxVars/MckOff"))
            {
                // ClockDirection holds the Out member name and is placed directly after MckOff,
                // not at the end of SerialTxVars.
                element.ParentNode.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(document, "ClockDirection", SerialTxVars.ClockDirectionEnum.Out.ToString()), element);
            }

            //Add FixedRate Element
            foreach (XmlElement element in document.SelectNodes("//SerialTxVars/Dither"))
            {
                // The three Dither loops each insert directly after Dither, so each later insert
                // lands ahead of the earlier ones. The final order is Dither, ScaleFreqBy,
                // FixedRateDisplayUnit, FixedRate.
                element.ParentNode.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(document, "FixedRate", "48000.0"), element);
            }

            //Add FixedRateDisplayUnit Element
            foreach (XmlElement element in document.SelectNodes("//SerialTxVars/Dither"))
            {
                element.ParentNode.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(document, "FixedRateDisplayUnit", "Hertz"), element);
            }

            //Add ScaleFreqBy Element
            foreach (XmlElement element in document.SelectNodes("//SerialTxVars/Dither"))
            {
                element.ParentNode.InsertAfter(SchemaTransformerHelper.MakeSimpleElement(document, "ScaleFreqBy", SerialTxVars.ScaleFrequencyByEnum.MeasuredRate.ToString()), element);
            }

        }

        /// <summary>
        /// Merges the per-step auxiliary control settings of Prompt, Input and PassFail steps, and
        /// those of SequenceProperties, into single sequence-level pairs. The pairs are OkPass,
        /// CancelAbort, Retry and FailIgnore, each an Enabled flag followed by an AuxControl. After
        /// that, every old flag and control that the path arrays match is deleted.
        /// </summary>
        private static void ConvertFrom374To375(XmlDocument document, ProjectConversionLogMessageHandler transformWarningDel)
        {
            //Xml that the new Enable elements can be in
            string[] enabledPaths =
            {
                "//SequenceProperties/AuxControlForPassFailEnabled",
                "//PassFailMeasurement/AuxControlInputForPassEnabled",
                "//PromptStep/AuxControlInputForOKEnabled",
                "//InputStep/AuxControlInputForOKEnabled"
            };

            //Aux Controls corresponding to the enabled nodes
            string[] auxControlPaths =
            {
                "//SequenceProperties/AuxControl[@Name='AuxControlForPassFail']",
                "//PassFailMeasurement/AuxControl[@Name='AuxControlInputForPass']",
                "//PromptStep/AuxControl[@Name='AuxControlInputForOK']",
                "//InputStep/AuxControl[@Name='AuxControlInputForOK']"
            };

            //Xml that the new Enable elements can be in
            string[] enabled2Paths =
            {
                "//PassFailMeasurement/AuxControlInputForCancelEnabled",
                "//PromptStep/AuxControlInputForCancelEnabled",
                "//InputStep/AuxControlInputForCancelEnabled"
            };

            //Aux Controls corresponding to the enabled nodes
            string[] auxControl2Paths =
            {
                "//PassFailMeasurement/AuxControl[@Name='AuxControlInputForCancel']",
                "//PromptStep//AuxControl[@Name='AuxControlInputForCancel']",
                "//InputStep//AuxControl[@Name='AuxControlInputForCancel']"
            };


            //Xml that the new Enable elements can be in
            string[] enabled3Paths =
            {
                "//PassFailMeasurement/AuxControlInputForFailEnabled",
            };

            //Aux Controls corresponding to the enabled nodes
            string[] auxControl3Paths =
            {
                "//PassFailMeasurement/AuxControl[@Name='AuxControlInputForFail']",
            };

            //SequenceProperties node
            XmlNode sequenceProperties = document.SelectSingleNode("//SequenceProperties");

            //Convert the elements under the given group of nodes
            if (ConvertAuxControlSettings(document, sequenceProperties, enabledPaths, auxControlPaths, "AuxControlForOkPassEnabled", "AuxControlForOkPass"))
            {
                // A warning is raised only when the group had at least one enabled old control,
                // meaning an existing setting was carried over into the sequence-level pair.
                transformWarningDel(string.Format(UserModelResources.SchemaWarning_AuxControlConverted, UserModelResources.SchemaWarning_OkPass));
            }
            // Called after the OkPass group, so the CancelAbort pair is appended after the OkPass
            // pair in SequenceProperties.
            if (ConvertAuxControlSettings(document, sequenceProperties, enabled2Paths, auxControl2Paths, "AuxControlForCancelAbortEnabled", "AuxControlForCancelAbort"))
            {
                transformWarningDel(string.Format(UserModelResources.SchemaWarning_AuxControlConverted, UserModelResources.SchemaWarning_CancelAbort));
            }


            //No retry in old model so no conversion, make default node
            sequenceProperties.AppendChild(SchemaTransformerHelper.MakeSimpleElement(document, "AuxControlForRetryEnabled", false.ToXmlString()));
            // The Retry pair is appended between CancelAbort and FailIgnore, so the final child
            // order is OkPass, CancelAbort, Retry, FailIgnore, each flag first.
            sequenceProperties.AppendChild(SchemaTransformerHelper.MakeAuxControlElement(document, "AuxControlForRetry", false));

            // The fail group has a single source, the PassFailMeasurement fail control.
            if (ConvertAuxControlSettings(document, sequenceProperties, enabled3Paths, auxControl3Paths, "AuxControlForFailIgnoreEnabled", "AuxControlForFailIgnore"))
            {
                transformWarningDel(string.Format(UserModelResources.SchemaWarning_AuxControlConverted, UserModelResources.SchemaWarning_Fail));
            }

            //Remove AuxControlForPassFailEnabled and AuxControlForPassFail
            SchemaTransformerHelper.DeleteNodes(sequenceProperties, new[] { "AuxControlForPassFailEnabled" });
            // The removal paths are relative to sequenceProperties. The new controls already carry
            // their new Name values, so they do not match these paths or the old-name paths below.
            SchemaTransformerHelper.DeleteNodes(sequenceProperties, new[] { "AuxControl[@Name='AuxControlForPassFail']" });

            //Remove the old enable nodes
            SchemaTransformerHelper.DeleteNodes(sequenceProperties,
                enabledPaths
                .Concat(auxControlPaths)
                .Concat(enabled2Paths)
                .Concat(auxControl2Paths)
                .Concat(enabled3Paths)
                .Concat(auxControl3Paths)
                .ToArray());
        }

        /// <summary>
        /// Appends one Enabled flag and one AuxControl, named enabledNodeName and auxNodeName, to
        /// sequenceProperties, and returns whether any matched enabled flag parsed as true. The
        /// n-th node from enabledPaths[i] is assumed to pair with the n-th node from auxPaths[i] in
        /// document order, so both arrays must have the same length and order.
        /// </summary>
        private static bool ConvertAuxControlSettings(
            XmlDocument document,
            XmlNode sequenceProperties,
            string[] enabledPaths,
            string[] auxPaths,
            string enabledNodeName,
            string auxNodeName)
        {
            // Stays null unless an enabled flag is found. After the loop it tells whether a
            // control was carried over or a default one must be built.
            XmlNode auxControl = null;

            //Go through each set of enabled Aux Control
            for (int tabIndex = 0; tabIndex < enabledPaths.Length; tabIndex++)
            {
                //Get the set of enabled and AuxControl nodes of the same type
                string enabledPath = enabledPaths[tabIndex];
                // The break below leaves only the inner loop. Within one path the first enabled
                // node in document order wins, but a later path with an enabled node replaces the
                // control found on an earlier path.
                var enabledNodes = document.SelectNodes(enabledPath);

                //Go through the Enabled nodes to find out that item (measurement, input, or prompt) has the aux control enabled
                for (int nodeIndex = 0; nodeIndex < enabledNodes.Count; nodeIndex++)
                {
                    //If enabled, we have the correct nodes
                    if (XmlProtectedDocument.ParseBool(enabledNodes[nodeIndex].InnerText))
                    {
                        //Grab the aux control
                        auxControl = SchemaTransformerHelper.CopyElement(document.SelectNodes(auxPaths[tabIndex])[nodeIndex]);
                        // Renames the returned element's Name attribute to the new sequence-level
                        // name before it is appended to SequenceProperties.
                        auxControl.Attributes["Name"].InnerText = auxNodeName;
                        break;
                    }
                }
            }

            // For example, if one PromptStep has AuxControlInputForOKEnabled true, the OkPass
            // group finds it, this is true, the copied control is appended, and the caller logs a
            // warning.
            bool isEnabled = auxControl != null;

            //Save the enabled node
            sequenceProperties.AppendChild(SchemaTransformerHelper.MakeSimpleElement(document, enabledNodeName, isEnabled.ToXmlString()));

            //Save the aux control if it doesn't already exist
            if (auxControl == null)
            {
                // With no enabled source, a default control is built by MakeAuxControlElement with
                // false, so the pair is still always written.
                auxControl = SchemaTransformerHelper.MakeAuxControlElement(document, auxNodeName, false);
            }
            sequenceProperties.AppendChild(auxControl);

            return isEnabled;
        }

        /// <summary>
        /// Adds EnableSRC, Weighting wt_None and Lowpass bw_none to each Multitone. EnableSRC's
        /// value is worked out from the signal path connectors of the same measurement.
        /// </summary>
        private static void ConvertFrom373To374(XmlDocument document)
        {
            foreach (XmlElement element in document.SelectNodes("//Multitone"))
            {
                // The connector paths climb two levels from Multitone to reach the sibling
                // MeasurementContextCollectionElements. All three nodes must exist, because their
                // InnerText is read without a null check.
                XmlNode OutputConnector = element.SelectSingleNode("../../MeasurementContextCollectionElements/SignalPathSetup/OutputConnector");
                XmlNode InputConnector = element.SelectSingleNode("../../MeasurementContextCollectionElements/SignalPathSetup/InputConnector");
                XmlNode GenMon = element.SelectSingleNode("../../MeasurementContextCollectionElements/SignalPathSetup/GenMon");

                // hasBluetooth and noneOutput are read before the GenMon substitution below, so
                // they always reflect the real input and output connectors.
                bool hasBluetooth = OutputConnector.InnerText == "Bluetooth" || InputConnector.InnerText == "Bluetooth";
                bool noneOutput = OutputConnector.InnerText == "None";

                //If this is a Gen Mon setup, treat it like a digital out
                if (GenMon.InnerText == "true")
                {
                    // After this assignment, the digital check below tests the output connector's
                    // text in place of the input connector's.
                    InputConnector = OutputConnector;
                }

                //Get the new node
                bool hasDigitalConnector =
                    InputConnector.InnerText == InputConnectorType.DigitalUnbalanced.ToString() ||
                    InputConnector.InnerText == InputConnectorType.DigitalBalanced.ToString() ||
                    InputConnector.InnerText == InputConnectorType.DigitalOptical.ToString() ||
                    InputConnector.InnerText == InputConnectorType.DigitalHdmi.ToString() ||
                    InputConnector.InnerText == InputConnectorType.HdmiArc.ToString() ||
                    InputConnector.InnerText == InputConnectorType.Bluetooth.ToString() ||
                    InputConnector.InnerText == InputConnectorType.DigitalSerial.ToString() ||
                    InputConnector.InnerText == InputConnectorType.DigitalFile.ToString();

                //Check if this will need an sample rate converter
                bool isAnalogOut =
                    OutputConnector.InnerText == InputConnectorType.AnalogBalanced.ToString() ||
                    OutputConnector.InnerText == InputConnectorType.AnalogUnbalanced.ToString() ||
                    OutputConnector.InnerText == InputConnectorType.None.ToString();

                //set the node
                bool isEnabled = MultitoneContext.SrcDefault(hasBluetooth, noneOutput, hasDigitalConnector, !isAnalogOut, false);
                // The flag comes from MultitoneContext.SrcDefault, given the four
                // connector-derived flags and a final false.
                element.AppendChild(SchemaTransformerHelper.MakeSimpleElement(document, "EnableSRC", isEnabled.ToXmlString()));

                //Add weighting logic node
                element.AppendChild(SchemaTransformerHelper.MakeSimpleElement(document, "Weighting", SignalPathWeightingFilterType.wt_None.ToString()));

                //Add lowpass node
                element.AppendChild(SchemaTransformerHelper.MakeSimpleElement(document, "Lowpass", "bw_none"));

            }
        }

        private static void ConvertFrom372To373(XmlDocument document)
        {
            // Every MOLSweep gets RegulationChannel_Level with the text "-1".
            foreach (XmlElement element in document.SelectNodes("//MOLSweep"))
            {
                element.AppendChild(SchemaTransformerHelper.MakeSimpleElement(document, "RegulationChannel_Level", "-1"));
            }
        }

        /// <summary>
        /// Reorders four children of each PromptStep, and brings each InputStep's message and
        /// controls into the same layout as PromptStep.
        /// </summary>
        private static void ConvertFrom371To372(XmlDocument document)
        {
            //Change Prompt Step
            foreach (XmlElement promptNode in document.SelectNodes("//PromptStep"))
            {
                //Find the nodes to reorder
                XmlNode imageNode = promptNode.SelectSingleNode("ImageHandle");
                // Both ImageHandle and AuxControlInputForOKEnabled must exist, and the latter must
                // have at least three following siblings, or the loop dereferences null.
                XmlNode auxNode = promptNode.SelectSingleNode("AuxControlInputForOKEnabled");

                //Move AuxControlInputForOKEnabled to before the ImageHandle
                for (int childIndex = 0; childIndex < 4; childIndex++)
                {
                    // The next sibling is saved before the move, because InsertAfter changes
                    // auxNode's NextSibling. Trace with children ImageHandle, X, A, B, C, D, where
                    // A is AuxControlInputForOKEnabled: the result is ImageHandle, A, B, C, D, X.
                    XmlNode tmpNode = auxNode.NextSibling;
                    promptNode.InsertAfter(auxNode, imageNode);
                    imageNode = auxNode;
                    auxNode = tmpNode;
                }
            }

            //Change Input Step
            foreach (XmlElement inputNode in document.SelectNodes("//InputStep"))
            {
                XmlNode messageNode;
                messageNode = inputNode.SelectSingleNode("Message");
                // The plain message text is replaced by its RTF form from GetTextAsRtf, called
                // with both flags false.
                messageNode.InnerText = UserModelServices.GetTextAsRtf(messageNode.InnerText, false, false);
                // ImageHandle is written with an empty Null child element, so an image field is
                // present but holds no image.
                XmlNode imageNode = document.CreateElement("ImageHandle");
                imageNode.AppendChild(document.CreateElement("Null"));
                inputNode.AppendChild(imageNode);
                // These OK and Cancel flag and control pairs are the InputStep nodes that the
                // 374-to-375 step later reads and folds into SequenceProperties.
                inputNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(document, "AuxControlInputForOKEnabled", false.ToXmlString()));
                inputNode.AppendChild(SchemaTransformerHelper.MakeAuxControlElement(document, "AuxControlInputForOK", false));
                inputNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(document, "AuxControlInputForCancelEnabled", false.ToXmlString()));
                inputNode.AppendChild(SchemaTransformerHelper.MakeAuxControlElement(document, "AuxControlInputForCancel", false));
                inputNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(document, "AskForUserInput", true.ToXmlString()));
                // PassLabel and FailLabel are created with empty text.
                inputNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(document, "PassLabel", ""));
                inputNode.AppendChild(SchemaTransformerHelper.MakeSimpleElement(document, "FailLabel", ""));
            }
        }

        #endregion Public Methods
    }
}
