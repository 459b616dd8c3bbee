/*
 * For every ImpedanceChannelSettings element, builds one DriverChannelCollection that holds a
 * single DriverChannelSettings, fills it from the element's VdrvrChannel and VsenseChannel
 * children and from the ExternalResistance, AmplifierGainDisplayUnit and AmplifierGain elements on
 * its parent, and then deletes those five source elements. AddDriverCollection only reads text
 * values and returns a detached element. Apply attaches that element and then does the removals.
 * The new tree has to be built before the removals in each iteration, because GetInnerText reads
 * from the very nodes that are removed afterwards.
 */
using System.Xml;

namespace DalleVex.FenmeVio.UserModel.Schema.MajorTransforms
{
	/// <summary>
	/// About this schema transformer:
	///
	///		Moves the impedance channel and amplifier settings of each
	///		ImpedanceChannelSettings into a new DriverChannelCollection
	///		holding a single driver.
	/// </summary>
	internal static class AddDriversForImpedence
	{
        public static void Apply(XmlDocument doc)
        {
            foreach (XmlNode impChSet in GetImpedenceChannelSettings(doc))
            {
                // This must run before the RemoveChild calls below, because it copies text out of
                // the nodes those calls delete.
                var driverCollection = AddDriverCollection(doc, impChSet);
                // XmlNode.InsertAfter with a null reference node inserts at the start of the child
                // list, so without a TestConfiguration child the collection becomes the first
                // child.
                if (impChSet != null) impChSet.InsertAfter(driverCollection, impChSet.SelectSingleNode("TestConfiguration"));
                impChSet.RemoveChild(impChSet.SelectSingleNode("VdrvrChannel"));
                impChSet.RemoveChild(impChSet.SelectSingleNode("VsenseChannel"));
                // These three values sit on the parent of ImpedanceChannelSettings, not inside it,
                // so they are removed from the parent.
                impChSet.ParentNode.RemoveChild(impChSet.ParentNode.SelectSingleNode("ExternalResistance"));
                impChSet.ParentNode.RemoveChild(impChSet.ParentNode.SelectSingleNode("AmplifierGainDisplayUnit"));
                impChSet.ParentNode.RemoveChild(impChSet.ParentNode.SelectSingleNode("AmplifierGain"));
            }
        }

        private static XmlNodeList GetImpedenceChannelSettings(XmlDocument doc)
        {
            return doc.SelectNodes("//ImpedanceChannelSettings");
        }

        /// <summary>
        /// Builds DriverChannelCollection &gt; DriverChannelCollectionElements &gt;
        /// DriverChannelSettings with six children in a fixed order: DriverName, VdrvrChannel,
        /// VsenseChannel, ExternalResistance, AmplifierGainDisplayUnit, AmplifierGain.
        /// </summary>
        private static XmlElement AddDriverCollection(XmlDocument doc, XmlNode impChSet)
        {
            XmlElement driverChannelCollection = doc.CreateElement("DriverChannelCollection");
            driverChannelCollection.SetAttribute("Name", "DriverChannelCollection");

            XmlElement driverChannelCollectionElements = doc.CreateElement("DriverChannelCollectionElements");
            XmlElement driverChannelSettings = doc.CreateElement("DriverChannelSettings");
            driverChannelSettings.SetAttribute("Name", "DriverChannelSettings");

            XmlElement driverName = doc.CreateElement("DriverName");
            XmlElement vdrvrChannel = doc.CreateElement("VdrvrChannel");
            XmlElement vsenseChannel = doc.CreateElement("VsenseChannel");
            XmlElement externalResistance = doc.CreateElement("ExternalResistance");
            XmlElement amplifierGainDisplayUnit = doc.CreateElement("AmplifierGainDisplayUnit");
            XmlElement amplifierGain = doc.CreateElement("AmplifierGain");

            // There is only one driver, so it gets a constant name.
            driverName.InnerText = "Driver1";

            // Only text is carried over; any attributes on the source elements are lost.
            vdrvrChannel.InnerText = GetInnerText(impChSet, "VdrvrChannel");
            vsenseChannel.InnerText = GetInnerText(impChSet, "VsenseChannel");
            externalResistance.InnerText = GetInnerText(impChSet.ParentNode, "ExternalResistance");
            amplifierGainDisplayUnit.InnerText = GetInnerText(impChSet.ParentNode, "AmplifierGainDisplayUnit");
            amplifierGain.InnerText = GetInnerText(impChSet.ParentNode, "AmplifierGain");

            driverChannelSettings.AppendChild(driverName);
            driverChannelSettings.AppendChild(vdrvrChannel);
            driverChannelSettings.AppendChild(vsenseChannel);
            driverChannelSettings.AppendChild(externalResistance);
            driverChannelSettings.AppendChild(amplifierGainDisplayUnit);
            driverChannelSettings.AppendChild(amplifierGain);

            driverChannelCollectionElements.AppendChild(driverChannelSettings);
            driverChannelCollection.AppendChild(driverChannelCollectionElements);
            return driverChannelCollection;
        }

        /// <summary>
        /// Expects the named child to exist: when it is absent, SelectSingleNode returns null and
        /// reading InnerText throws NullReferenceException, which stops the transform.
        /// </summary>
        private static string GetInnerText(XmlNode valueOfInnerText, string node)
        {
            return valueOfInnerText.SelectSingleNode(node).InnerText;
        }
    }
}
