/*
 * Inserts a new Hdmi2Output element directly after every HdmiOutput element anywhere in the
 * document. Each new element carries default VideoResolution, FrameRate and ColorDepth children,
 * written as enum member names. If AddHdmi2InputConnector runs after this transformer, it matches
 * these new Hdmi2Output elements.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DalleVex.API;

namespace DalleVex.FenmeVio.UserModel.Schema.MajorTransforms
{
    /// <summary>
    /// About this schema transformer:
    ///
    /// AP Sys version: 4.0 Int8 (MajorSchemaVersion.Version_4_1_Int8)
    ///		This transformer handles adding an Hdmi2Output element next to HdmiOutputs
    /// </summary>
    internal static class AddHdmi2OutputConnector
    {
        public static void Apply(XmlDocument doc)
        {
            foreach (var element in GetHdmiOutputNode(doc))
            {
                var newElement = CreateHdmi2Element(doc);
                // Placing the new element right after its source keeps each HdmiOutput and its
                // Hdmi2Output adjacent.
                element.ParentNode?.InsertAfter(newElement, element);
            }
        }

        private static IEnumerable<XmlElement> GetHdmiOutputNode(XmlDocument doc)
        {
            return doc.SelectNodes("//HdmiOutput")?.Cast<XmlElement>() ?? Enumerable.Empty<XmlElement>();
        }

        private static XmlElement CreateHdmi2Element(XmlDocument doc)
        {
            XmlElement hdmi2Output = doc.CreateElement("Hdmi2Output");
            hdmi2Output.SetAttribute("Name", "Hdmi2Output");

            XmlElement videoResolution = doc.CreateElement("VideoResolution");
            XmlElement frameRate = doc.CreateElement("FrameRate");
            XmlElement colorDepth = doc.CreateElement("ColorDepth");

            // Enum ToString writes the member name, for example "Resolution1080p", so the file
            // stores names rather than numbers.
            videoResolution.InnerText = HdmiVideoResolution.Resolution1080p.ToString();
            frameRate.InnerText = HdmiFrameRate.Hz60p.ToString();
            colorDepth.InnerText = HdmiColorDepth.Cd8.ToString();

            hdmi2Output.AppendChild(videoResolution);
            hdmi2Output.AppendChild(frameRate);
            hdmi2Output.AppendChild(colorDepth);
            return hdmi2Output;
        }
    }
}
