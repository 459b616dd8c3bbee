/*
 * Upgrades the XML of a project file's multi-channel input EQ section, one minor schema version
 * per call to TransformVersion. Version 0 replaces each SignalPathSetup's single input EQ and its
 * per-channel enable flags with an InputEqArray of 16 InputEq entries. Disabled channels in that
 * array are filled through MakeEmptyEqChannel and CreateEmptyListOfDouble. Versions 2 and 3 delete
 * elements that are no longer stored, and version 6 moves each InputEqArray to the end of its
 * parent. The other overrides return fixed values: the minor version range, a configuration name,
 * a minimum project file version and a main schema version limit.
 */
using System;
using System.Collections.Generic;
using DalleVex.FenmeVio.UserModelServices;
using static DalleVex.FenmeVio.State.Facade.OmManager;
using System.Xml;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel.Schema
{
    internal class SchemaTransformer_MultiChannelEq : SubSchemaTransformerBase
    {
        /// <summary>
        /// Minor versions 0 to 7 are declared, but only 0, 2, 3 and 6 change the document; 1, 4, 5,
        /// 7 and any other value leave it as it is.
        /// </summary>
        public override int MinVer { get { return 0; } }
        public override int MaxVer { get { return 7; } }

        public override void TransformVersion(ProjectFileState projectFileState, IList<int> alreadyConverted, ProjectConversionLogMessageHandler transformWarningDel)
        {
            XmlDocument xmlDoc = projectFileState.XmlDoc;
            // The minor version selects exactly one step per call; no case runs on into a later
            // step's work.
            int ver = projectFileState.Version.Minor;
            switch (ver)
            {
                case 0:
                    {
                        // Each SignalPathSetup must have InputConnector, InputEqEnabledOnChannel,
                        // InputEqHandle and InputEqTable children, and GenMon when the connector
                        // is analog; a missing one leaves a null node and throws.
                        foreach (XmlElement signalPathElement in xmlDoc.SelectNodes("//SignalPathSetup"))
                        {
                            XmlElement eqArrayElement = SchemaTransformerHelper.MakeNamedElement(xmlDoc, "InputEqArray", "InputEqArray");
                            XmlNode inputConn = signalPathElement.SelectSingleNode("InputConnector");
                            // numChannels only bounds the TrackFirst check below; the array itself
                            // always gets 16 entries.
                            int numChannels = 16; // Default non Analog input connector
                            if (inputConn.InnerText.StartsWith("Analog") && !XmlProtectedDocument.ParseBool(signalPathElement.SelectSingleNode("GenMon").InnerText))
                            {
                                // The number active generator channels
                                numChannels = XmlProtectedDocument.ParseInt(signalPathElement.SelectSingleNode("NumAnalogInputChannels").InnerText);
                            }
                            // Flags past the last listed Bool stay false, so those channels get an
                            // empty EQ; more than 16 Bool entries would index past the array.
                            bool[] enabled = new bool[16];
                            int ch = 0;
                            XmlNode enabledNode = signalPathElement.SelectSingleNode("InputEqEnabledOnChannel");
                            bool firstOnly = true;
                            foreach (XmlNode nd in enabledNode.SelectNodes("ArrayOfBool/Bool"))
                                enabled[ch++] = XmlProtectedDocument.ParseBool(nd.InnerText);

                            // TrackFirst is true only if every channel below numChannels is
                            // enabled; e.g. with 4 channels and flags true, true, false, true, the
                            // loop stops at channel 2 and writes false.
                            for (ch = 0; ch < numChannels && firstOnly; ch++)
                            {
                                // If all preceding channels was eq's, then firstOnly
                                if (!enabled[ch])
                                    firstOnly = false;
                            }
                            eqArrayElement.AppendChild(SchemaTransformerHelper.MakeSimpleElement(xmlDoc, "TrackFirst", firstOnly.ToXmlString()));

                            // The first eq will contain values for the other eq's
                            XmlNode inputEqHandle = signalPathElement.SelectSingleNode("InputEqHandle");
                            XmlNode inputEqTable = signalPathElement.SelectSingleNode("InputEqTable");
                            XmlElement dummy = SchemaTransformerHelper.MakeNamedElement(xmlDoc, "InputEq", "InputEq");
                            // The handle and table are moved into this template, which is never
                            // added to the document; only its copies end up in the array.
                            dummy.AppendChild(SchemaTransformerHelper.RenameNode(inputEqHandle, "EqHandle", false));
                            dummy.AppendChild(SchemaTransformerHelper.RenameNode(inputEqTable, "EqTable", false));
                            for (int i = 0; i < 16; i++)
                            {
                                if (enabled[i])
                                {
                                    // Each enabled channel gets its own copy, with "_" and the
                                    // channel index appended to the template's Name, so channel 3
                                    // gets the suffix "_3".
                                    XmlElement copy = SchemaTransformerHelper.CopyElement(dummy);
                                    copy.SetAttribute("Name", string.Format("{0}_{1}", copy.GetAttribute("Name"), i));
                                    eqArrayElement.AppendChild(copy);
                                }
                                else
                                {
                                    // Disabled channels still occupy their slot, keeping the array
                                    // at 16 entries indexed by channel.
                                    eqArrayElement.AppendChild(MakeEmptyEqChannel(xmlDoc, i));
                                }
                            }
                            // Only the second EqGraph child is used; appending a node that is
                            // already in the tree detaches it from SignalPathSetup instead of
                            // copying it.
                            eqArrayElement.AppendChild(signalPathElement.SelectNodes("EqGraph")[1]);

                            signalPathElement.AppendChild(eqArrayElement);
                            // The enable flags are dropped because the array now records them by
                            // which entries hold copied EQ data.
                            signalPathElement.RemoveChild(enabledNode);
                        }
                    }
                    // Jumping to case 1 reaches only its break, so version 0 does nothing further.
                    goto case 1;
                case 1: // TelviRix 5.2+ etc
                    break;

                // ****** TelviRix 5.1 -> 5.2 *************
                case 2:
                    // EqTableType::TransitSlower|TransitFaster can no longer be serailized => therefore EqTable is removed.
                    SchemaTransformerHelper.DeleteNodes(xmlDoc, "//EqTraceConfig/EqTable");
                    // EqTable is removed at four paths, including the EqTable inside the InputEq
                    // entries that version 0 creates.
                    SchemaTransformerHelper.DeleteNodes(xmlDoc, "//SignalPathSetup/OutputEqTable");
                    SchemaTransformerHelper.DeleteNodes(xmlDoc, "//InputEq/EqTable");
                    SchemaTransformerHelper.DeleteNodes(xmlDoc, "//JitterSettings/EqTable");
                    break;
                // ****** TelviRix 5.1 -> 5.2 *************

                // ****** TelviRix 5.2 -> 5.3 *************
                case 3:
                    // EqTraceConfig::Invert  is no longer be serailized => therefore Invert is removed.
                    SchemaTransformerHelper.DeleteNodes(xmlDoc, "//EqTraceConfig/Invert");
                    break;
                // ****** TelviRix 5.2 -> 5.3 *************


                case 4:
                    break;
                case 5:
                    break;
                case 6:
                    {
                        List<XmlElement> eqArrayList = new List<XmlElement>();
                        // The matches are copied into a list before the tree changes, so removing
                        // and re-appending nodes does not disturb iteration over the XPath result.
                        foreach (XmlElement eqArrayElement in xmlDoc.SelectNodes("//SignalPathSetup/InputEqArray"))
                        {
                            eqArrayList.Add(eqArrayElement);
                        }
                        foreach (XmlElement eqArrayElement in eqArrayList)
                        {
                            XmlNode signalPathElement = eqArrayElement.ParentNode;
                            // Removing and then appending makes InputEqArray the last child of its
                            // SignalPathSetup; the other children keep their order.
                            signalPathElement.RemoveChild(eqArrayElement);
                            signalPathElement.AppendChild(eqArrayElement);
                        }
                    }
                    break;

            }
        }

        /// <summary>
        /// Builds a placeholder InputEq named after the channel, with a Null handle and an EqTable
        /// whose data segment holds no values.
        /// </summary>
        private static XmlElement MakeEmptyEqChannel(XmlDocument doc, int ch)
        {
            XmlElement inputEqEl = SchemaTransformerHelper.MakeNamedElement(doc, "InputEq", string.Format("InputEq_{0}", ch));
            XmlElement eqHandle = doc.CreateElement("EqHandle");
            eqHandle.AppendChild(doc.CreateElement("Null"));
            inputEqEl.AppendChild(eqHandle);
            XmlElement eqTabel = doc.CreateElement("EqTable");
            XmlElement datasegment = doc.CreateElement("DataSegment");
            datasegment.AppendChild(CreateEmptyListOfDouble(doc, "XValues"));
            datasegment.AppendChild(CreateEmptyListOfDouble(doc, "YValues"));
            XmlElement minMaxX = doc.CreateElement("MinMaxX");
            // Minimum is INF and Maximum is -INF, so the X and Y ranges cover nothing, matching
            // the empty value lists.
            minMaxX.SetAttribute("Minimum", "INF");
            minMaxX.SetAttribute("Maximum", "-INF");
            minMaxX.SetAttribute("PositiveMinimum", "INF");
            datasegment.AppendChild(minMaxX);
            XmlElement minMaxY = doc.CreateElement("MinMaxY");
            minMaxY.SetAttribute("Minimum", "INF");
            minMaxY.SetAttribute("Maximum", "-INF");
            minMaxY.SetAttribute("PositiveMinimum", "INF");
            datasegment.AppendChild(minMaxY);
            datasegment.AppendChild(CreateEmptyListOfDouble(doc, "StartDropout"));
            datasegment.AppendChild(CreateEmptyListOfDouble(doc, "EndDropout"));
            eqTabel.AppendChild(datasegment);
            inputEqEl.AppendChild(eqTabel);
            return inputEqEl;
        }

        /// <summary>
        /// Wraps a ListOfDouble with arraySize 0 in an element of the given name, e.g. XValues.
        /// </summary>
        private static XmlElement CreateEmptyListOfDouble(XmlDocument doc, string elementName)
        {
            XmlElement listOfDouble = doc.CreateElement(elementName);
            XmlElement e = doc.CreateElement("ListOfDouble");
            e.SetAttribute("arraySize", "0");
            listOfDouble.AppendChild(e);
            return listOfDouble;
        }


        public override int GetMinProjectFileVersion(int subSchemaVersion)
        {
            // Returns 4912 whatever subSchemaVersion is passed.
            return 4912;
        }

        public override bool NeedConversion(int mainSchemaVersion)
        {
            // Conversion is reported up to and including main schema version 4921: 4921 gives
            // true, 4922 gives false.
            return mainSchemaVersion <= 4921;
        }

        public override string ConfigName
        {
            get { return "MultiChannelEq"; }
        }
    }
}
