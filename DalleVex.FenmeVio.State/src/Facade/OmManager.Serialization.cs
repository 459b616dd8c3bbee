using System;
using System.Collections.Generic;
using System.Xml;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Facade
{
    public sealed partial class OmManager
    {
        /// <summary>The element of the project file's OmEnvelope that holds the state tree.</summary>
        public const string StatebaseEnvelopeElement = "StateBaseEnvelope";

        /// <summary>Takes a message about something the reading of a file changed or left out.</summary>
        public delegate void ProjectConversionLogMessageHandler(string message);

        /// <summary>Tells of what reading a file changed or left out (e.g. a step of a type this version does not know).</summary>
        public event ProjectConversionLogMessageHandler ProjectConversionLogMessage;

        /// <summary>Hands a message on to the listeners of <see cref="ProjectConversionLogMessage"/>.</summary>
        public void ReportConversionMessage(string message)
        {
            ProjectConversionLogMessage?.Invoke(message);
        }

        /// <summary>
        /// Writes the project's state tree into <paramref name="node"/> (the project file's
        /// OmEnvelope), inside a StateBaseEnvelope element. Values that refer to blobs write through
        /// <paramref name="document"/>.
        /// </summary>
        public void SerializeToXml(XmlNode node, XmlProtectedDocument document)
        {
            XmlElement envelope = document.CreateElement(StatebaseEnvelopeElement);
            node.AppendChild(envelope);
            Statebase.SerializeToXml(envelope, document);
        }

        /// <summary>
        /// Reads <paramref name="record"/> back from the element that <paramref name="node"/> (an
        /// envelope) holds for it, and commits what it read as one transaction. Kinds the XML lacks
        /// keep their values.
        /// </summary>
        /// <param name="fileVersion">The version the file was written in; the file's own transform has already brought it to the latest form.</param>
        public void DeserializeFromXml(XmlNode node, int fileVersion, CollectionKind record)
        {
            if (node == null)
                throw new ArgumentNullException(nameof(node));
            XmlElement element = FindRecordElement(node, record);
            if (element == null)
                throw new XmlException(node.Name + " holds no " + record.XmlTag + " element.");
            var changes = new List<StatebaseChange>();
            record.DeserializeFromXml(element, changes);
            CommitMultipleChanges(changes);
            if (record == Statebase)
                ShowActiveMeasurementOfProject();
        }

        private static XmlElement FindRecordElement(XmlNode node, CollectionKind record)
        {
            XmlElement byTag = null;
            foreach (XmlNode child in node.ChildNodes)
            {
                if (!(child is XmlElement element) || element.Name != record.XmlTag)
                    continue;
                if (element.GetAttribute(CollectionKind.NameAttribute) == record.Name)
                    return element;
                if (byTag == null)
                    byTag = element;
            }
            return byTag;
        }
    }
}
