/*
 * Rewrites the serialized XML of a programmable serial record from the XML of an older serial
 * record. Each DSIO child element is either copied under a renamed PSIO element, translated as a
 * bit-clock edge or logic level, or ignored. After that, three combined passes run. They work out
 * frame duty cycle, channel and data-line counts, and frame shift from several DSIO elements
 * together. Only PSIO elements that already exist are changed, so the caller must supply XML
 * serialized from the target record.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace DalleVex.FenmeVio.UserModel.Serialization
{
    public static class SerialToPsioFileConverter
    {
        /// <summary>
        /// DSIO element names whose text is copied as-is into the PSIO element named by the value,
        /// so the text must already be a valid PSIO value.
        /// </summary>
        private static readonly Dictionary<string, string> DsioNameToPsioName = new Dictionary<string, string>
        {
            {"WordWidth", "WordWidth"},
            {"BitDepth", "BitDepth"},
            {"SampleRate", "SampleRate"},
            {"MckMultiplier", "MasterClockFrameClockRatio"},
            {"InvertMck", "MckInvert"},
            {"EnableOutputs", "EnableOutputs"},
            {"ConfigName", "ConfigName"},
            {"ClockDirection", "BitClockAndFrameDirection"},
            {"FckInverted", "FrameInvert"},
            {"MckSource", "MasterClockSource"},
            {"MckRate", "MasterClockRate"},
            {"Dither", "Dither"},
            {"MsbFirst", "IsMsbFirst"}
        };

        /// <summary>
        /// DSIO bit-clock edge elements and the PSIO elements they map to; their values are
        /// translated rather than copied.
        /// </summary>
        private static Dictionary<string, string> BitClkDsioNameToPsioName = new Dictionary<string, string>
        {
            {"BitClkSendEdge", "BitClockEdgeSyncOuts"},
            {"BitClkRcvEdge", "BitClockEdgeSyncIns"}
        };

        /// <summary>
        /// Does nothing when either node is null. The children are visited in document order.
        /// Justification, NumChannels and similar elements that appear in no table are skipped in
        /// the loop and handled by the combined passes afterwards.
        /// </summary>
        public static void ConvertDsioEnvelopeToPsio(XmlNode dsioNodes, XmlNode psioNodes)
        {
            if (dsioNodes != null && psioNodes != null)
            {
                foreach (XmlNode dsioNode in dsioNodes.ChildNodes)
                {
                    var name = dsioNode.Name;

                    if (DsioNameToPsioName.ContainsKey(name))
                    {
                        DirectMapDsioToPsioConversion(dsioNode, psioNodes);
                    }
                    else if (BitClkDsioNameToPsioName.ContainsKey(name))
                    {
                        DoEdgeSyncConversion(dsioNode, psioNodes);
                    }
                    else if (name.Equals("LogicLevel"))
                    {
                        DoLogicLevelConversion(dsioNode, psioNodes);
                    }
                }
                DoFrameDutyCycleConversion(dsioNodes, psioNodes);
                DoNumChannelsConversion(dsioNodes, psioNodes);
                DoFrameShiftConversion(dsioNodes, psioNodes);
            }
        }

        /// <summary>
        /// Adds up the bits the DSIO frame was shifted by. For example, right-justified with
        /// WordWidth 32 and BitDepth 24 gives 8; with FrameAlignAdvanceOneBit "true" it becomes 9.
        /// That writes ShiftCustom, FrameDelay 9 and Justification Custom. A total of 1 writes
        /// OneBitShift. A total of zero or less changes nothing. int.Parse throws on non-numeric
        /// widths.
        /// </summary>
        private static void DoFrameShiftConversion(XmlNode dsioNodes, XmlNode psioNodes)
        {
            var justification = dsioNodes.SelectSingleNode("Justification");
            var frameAlignAdvance = dsioNodes.SelectSingleNode("FrameAlignAdvanceOneBit");
            var bitDepth = dsioNodes.SelectSingleNode("BitDepth");
            var wordWidth = dsioNodes.SelectSingleNode("WordWidth");

            int shiftAmount = 0;
            if (justification != null && justification.InnerXml.Equals("RightJustified") && bitDepth != null && wordWidth != null)
            { // only need to convert {wordWidth - bitDepth} if it was right-justified
                shiftAmount = int.Parse(wordWidth.InnerXml) - int.Parse(bitDepth.InnerXml);
            }
            if (frameAlignAdvance != null && frameAlignAdvance.InnerXml.Equals("true"))
            { // add one more if it was advanced an additional bit
                shiftAmount++;
            }

            var psioFrameShift = psioNodes.SelectSingleNode("FrameShift");
            if (shiftAmount == 1)
            {
                if (psioFrameShift != null)
                {
                    psioFrameShift.InnerXml = "OneBitShift";
                }
            }
            else if (shiftAmount > 1)
            {
                var psioFrameDelay = psioNodes.SelectSingleNode("FrameDelay");
                if (psioFrameDelay != null && psioFrameShift != null)
                {
                    // FrameShift is only switched to custom when FrameDelay also exists, so the
                    // two elements are either written together or not at all.
                    psioFrameShift.InnerXml = "ShiftCustom";
                    psioFrameDelay.InnerXml = shiftAmount.ToString();
                }
            }

            var psioJustification = psioNodes.SelectSingleNode("Justification");
            if (shiftAmount > 0 && psioJustification != null)
            {// must be set to custom
                psioJustification.InnerXml = "Custom";
            }
        }

        /// <summary>
        /// NumDataLines and NumChannelsPerDataLine are both derived from the same channel count, so
        /// they stay consistent with each other.
        /// </summary>
        private static void DoNumChannelsConversion(XmlNode dsioNodes, XmlNode psioVars)
        {
            int numChannels = GetNumberOfChannels(dsioNodes);
            int numDataLines = GetNumDataLines(dsioNodes, numChannels);
            if (numDataLines == 0)
            {
                return;
            }

            // Set our two required parameters for multichannel support in PSIO
            var psioDataLines = psioVars.SelectSingleNode("NumDataLines");
            if (psioDataLines != null)
            {
                psioDataLines.InnerXml = numDataLines.ToString();
            }

            var psioChannelsPerDataLine = psioVars.SelectSingleNode("NumChannelsPerDataLine");
            if (psioChannelsPerDataLine != null)
            {
                // With 6 channels on 3 lines, this gives 2 channels per line. With 16 channels and
                // multiple lines, or when SingleDataLine is missing, numDataLines stays 0 and
                // neither PSIO element is written.
                psioChannelsPerDataLine.InnerXml = (numChannels / numDataLines).ToString();
            }
        }

        /// <summary>
        /// Any NumChannels text other than the six listed names keeps the default of 2.
        /// </summary>
        private static int GetNumberOfChannels(XmlNode dsioNodes)
        {
            int numChannels = 2; // default when the channel count is missing or unknown
            var dsioChannels = dsioNodes.SelectSingleNode("NumChannels");
            if (dsioChannels != null)
            {
                switch (dsioChannels.InnerXml)
                {
                    case "One":
                        numChannels = 1;
                        break;
                    case "Two":
                        numChannels = 2;
                        break;
                    case "Four":
                        numChannels = 4;
                        break;
                    case "Six":
                        numChannels = 6;
                        break;
                    case "Eight":
                        numChannels = 8;
                        break;
                    case "Sixteen":
                        numChannels = 16;
                        break;
                }
            }
            return numChannels;
        }

        private static int GetNumDataLines(XmlNode dsioNodes, int numChannels)
        {
            int numDataLines = 0;
            var dsioDataLines = dsioNodes.SelectSingleNode("SingleDataLine");
            if (dsioDataLines != null)
            {
                // Any SingleDataLine value other than "false" means one line. For example, "true"
                // with 8 channels gives 1 line carrying 8 channels.
                if (dsioDataLines.InnerXml.Equals("false"))
                {
                    // dsio has matching num data lines and num channels for these numChannel values
                    switch (numChannels)
                    {
                        case 1:
                        case 2: numDataLines = 1; break;
                        case 4: numDataLines = 2; break;
                        case 6: numDataLines = 3; break;
                        case 8: numDataLines = 4; break;
                    }
                }
                else
                {
                    numDataLines = 1;
                }
            }
            return numDataLines;
        }

        /// <summary>
        /// Only FckClockPulseWidth values listed here change FrameDutyCycle. OneSubframe with
        /// WordWidth 32 writes CustomFrameDutyCycle and FrameDutyCycleNumBits 32.
        /// </summary>
        private static void DoFrameDutyCycleConversion(XmlNode dsioNodes, XmlNode psioNodes)
        {
            var fckClockPulseWidth = dsioNodes.SelectSingleNode("FckClockPulseWidth");
            var wordWidth = dsioNodes.SelectSingleNode("WordWidth");
            var psioFrameDC = psioNodes.SelectSingleNode("FrameDutyCycle");
            if (fckClockPulseWidth != null && psioFrameDC != null)
            {
                if (fckClockPulseWidth.InnerXml.Equals("OneSubframe"))
                {
                    psioFrameDC.InnerXml = "CustomFrameDutyCycle";
                    // psioFrameDC is reused to point at the bit-count element. FrameDutyCycle has
                    // already been set to custom even if this element or WordWidth is missing.
                    psioFrameDC = psioNodes.SelectSingleNode("FrameDutyCycleNumBits");
                    if (wordWidth != null && psioFrameDC != null)
                    {
                        psioFrameDC.InnerXml = wordWidth.InnerXml;
                    }
                }
                else if (fckClockPulseWidth.InnerXml.Equals("OneBitClock"))
                {
                    psioFrameDC.InnerXml = "OneBitFrameDutyCycle";
                }
                else if (fckClockPulseWidth.InnerXml.Equals("FiftyPercentDutyCycle"))
                {
                    psioFrameDC.InnerXml = "FiftyPercentFrameDutyCycle";
                }
            }
        }
        /// <summary>
        /// Translates DSIO voltage names into PSIO names; any other value leaves Voltage unchanged.
        /// </summary>
        private static void DoLogicLevelConversion(XmlNode dsioNode, XmlNode psioNodes)
        {
            var psioVoltage = psioNodes.SelectSingleNode("Voltage");
            if (psioVoltage != null)
            {
                if (dsioNode.InnerXml.Equals("V1p8"))
                {
                    psioVoltage.InnerXml = "OnePointEight";
                }
                else if (dsioNode.InnerXml.Equals("V2p5"))
                {
                    psioVoltage.InnerXml = "TwoPointFive";
                }
                else if (dsioNode.InnerXml.Equals("V3p3"))
                {
                    psioVoltage.InnerXml = "ThreePointThree";
                }
            }
        }

        /// <summary>
        /// The DSIO node name picks the PSIO element through BitClkDsioNameToPsioName. Values other
        /// than RisingEdge and FallingEdge leave it unchanged.
        /// </summary>
        private static void DoEdgeSyncConversion(XmlNode dsioNode, XmlNode psioNodes)
        {
            string stateVarName = BitClkDsioNameToPsioName[dsioNode.Name];
            var psioNode = psioNodes.SelectSingleNode(stateVarName);
            if (psioNode != null)
            {
                if (dsioNode.InnerXml.Equals("RisingEdge"))
                {
                    psioNode.InnerXml = "Rising";
                }
                else if (dsioNode.InnerXml.Equals("FallingEdge"))
                {
                    psioNode.InnerXml = "Falling";
                }
            }
        }

        /// <summary>
        /// The PSIO element is renamed through DsioNameToPsioName, for example MckMultiplier to
        /// MasterClockFrameClockRatio. If it does not exist, the DSIO value is dropped.
        /// </summary>
        private static void DirectMapDsioToPsioConversion(XmlNode dsioNode, XmlNode psioNodes)
        {
            var name = DsioNameToPsioName[dsioNode.Name];
            var psioNode = psioNodes.SelectSingleNode(name);
            if (psioNode != null)
            {
                psioNode.InnerXml = dsioNode.InnerXml;
            }
        }
    }
}
