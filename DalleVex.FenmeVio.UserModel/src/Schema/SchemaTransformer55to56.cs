/*
 * Upgrades a project document in place. In every SignalPath, the known children of
 * ContextCollection are moved to the front in orderedMeasurements order. The position of the
 * Visible='true' child is then written to CurrentIndex, and the Visible attributes are dropped.
 * The top-level SignalPathListElements list gets the same index step.
 */
using System.Collections.Generic;
using System.Xml;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel.Schema
{
	internal static class SchemaTransformer55to56
	{
		internal static void ConvertFrom55to56(XmlDocument doc)
		{
			foreach (XmlElement signalPath in doc.SelectNodes("//SignalPath"))
			{
				var collection = signalPath.SelectSingleNode("ContextCollection");
				SortContextCollection(collection);
				var currentIndexNode = collection.SelectSingleNode("CurrentIndex");
				SetCurrentIndex(collection, currentIndexNode);
			}
			// Here CurrentIndex is a sibling of the list, while inside a ContextCollection it is a
			// child of the collection.
			SetCurrentIndex(doc.SelectSingleNode("//SignalPaths/SignalPathListElements"), doc.SelectSingleNode("//SignalPaths/CurrentIndex"));
		}

		private static void SetCurrentIndex(XmlNode listElement, XmlNode currentIndexNode)
		{
			// Only the first Visible='true' child counts. If there is none, CurrentIndex keeps its
			// old text, but the Visible attributes are still stripped.
			var visibleNode = listElement.SelectSingleNode("node()[@Visible='true']");
			if (visibleNode != null)
			{
				int index = 0;
				// The index is the node's position among the GetNonEmptyChildNodes results, so the
				// third such node writes "2".
				foreach (XmlNode taskNode in listElement.GetNonEmptyChildNodes())
				{
					if (taskNode == visibleNode)
					{
						currentIndexNode.InnerText = index.ToString();
						break;
					}
					index++;
				}
			}
			StripVisibleAttributes(listElement.GetNonEmptyChildNodes());
		}

		private static void StripVisibleAttributes(IEnumerable<XmlNode> nodes)
		{
			foreach (XmlNode node in nodes)
			{
				var attrib = node.Attributes["Visible"];
				if (attrib != null)
				{
					node.Attributes.Remove(attrib);
				}
			}
		}

		private static void SortContextCollection(XmlNode collection)
		{
			// Each found name is reinserted right after the previously moved one, and only the
			// first match per name moves. Unlisted children keep their relative order after the
			// listed ones. For example, [Chirp, X, LevelMeasurement] becomes [LevelMeasurement,
			// Chirp, X].
			XmlNode lastMovedNode = null;
			foreach (string name in orderedMeasurements)
			{
				var movedNode = collection.SelectSingleNode(name);
				if (movedNode != null)
				{
					collection.RemoveChild(movedNode);
					if (lastMovedNode != null)
					{
						collection.InsertAfter(movedNode, lastMovedNode);
					}
					else
					{
						collection.PrependChild(movedNode);
					}
					lastMovedNode = movedNode;
				}
			}
		}

		internal static readonly string[] orderedMeasurements = new[]
		{
			"SignalPathSetup",
			"ReferenceLevels",
			"LevelMeasurement",
			"DistortionMeasurement",
			"FrequencyResponseMeasurement",
			"SnrMeasurement",
			"SinglePointCrosstalk",
			"ExternalCrosstalk",
			"SinglePointPhaseMeasurement",
			"DcMeasurement",
			"Chirp",
			"SteppedFrequencySweep",
			"LevelAndDistortionVsAmplSweep",
			"DfdMeasurement",
			"ModDistMeasurement",
			"Smpte",
			"ScopeFft",
			"MeasurementRecorder",
			"Multitone",
			"MOLSweep",
			"MaxOutput",
			"MaxOutputBurst",
			"CmrrMeasurement",
			"CmrrIecMeasurement",
		};
	}
}
