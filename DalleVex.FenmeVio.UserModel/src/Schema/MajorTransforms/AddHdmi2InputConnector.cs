/*
 * Inserts a new Hdmi2Input element directly after every Hdmi2Output element anywhere in the
 * document, one per match. Each new element has a Name attribute and a single DisableCecForwarding
 * child set to the XML form of false.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel.Schema.MajorTransforms
{
    /// <summary>
    /// About this schema transformer:
    ///
    /// AP Sys version: 4.0 Int8 (MajorSchemaVersion.Version_4_1_Int8)
    ///		This transformer handles adding an Hdmi2Input element next to Hdmi2Outputs (wherever they happen to be)
    /// </summary>
    internal static class AddHdmi2InputConnector
    {
        public static void Apply(XmlDocument doc)
        {
            foreach (var element in GetHdmiOutputNode(doc))
            {
                var newElement = CreateHdmi2Element(doc);
                // The null-conditional skips an element that has no parent, so no insert is made
                // for it.
                element.ParentNode?.InsertAfter(newElement, element);
            }
        }

        private static IEnumerable<XmlElement> GetHdmiOutputNode(XmlDocument doc)
        {
            // Falls back to an empty sequence, so the loop simply runs zero times when there is no
            // match.
            return doc.SelectNodes("//Hdmi2Output")?.Cast<XmlElement>() ?? Enumerable.Empty<XmlElement>();
        }

        /// <summary>
        /// A fresh element is made on each call because a node can occupy only one place in the
        /// tree; reusing one instance would just move it.
        /// </summary>
        private static XmlElement CreateHdmi2Element(XmlDocument doc)
        {
            var hdmi2Input = doc.CreateElement("Hdmi2Input");
            hdmi2Input.SetAttribute("Name", "Hdmi2Input");
            var disableHdmiCecForwardingElement = doc.CreateElement("DisableCecForwarding");
            disableHdmiCecForwardingElement.InnerText = XmlProtectedDocument.BoolToXmlString(false);
            hdmi2Input.AppendChild(disableHdmiCecForwardingElement);
            return hdmi2Input;
        }
    }
}
