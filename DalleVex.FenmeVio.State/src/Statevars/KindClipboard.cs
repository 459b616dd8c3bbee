using System;
using System.Collections.Generic;
using System.Xml;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars
{
    /// <summary>
    /// Copies of kinds (a signal path, a measurement, a step) as text for the clipboard: the
    /// kind's XML element as the project file has it, inside a Clipboard element.
    /// </summary>
    public static class KindClipboard
    {
        private const string RootElement = "Clipboard";

        /// <summary>The kind as clipboard text.</summary>
        public static string ToClipboardData(Kind kind)
        {
            var document = new XmlDocument();
            XmlElement root = document.CreateElement(RootElement);
            document.AppendChild(root);
            kind.SerializeToXml(root, new XmlProtectedDocument(document));
            return document.OuterXml;
        }

        /// <summary>
        /// Makes a new kind from clipboard text: <paramref name="create"/> makes the kind for the
        /// copied element's name (null when it cannot hold it), which then takes the copied values.
        /// </summary>
        public static T FromClipboardData<T>(string data, Func<string, T> create)
            where T : Kind
        {
            if (string.IsNullOrEmpty(data))
                throw new ArgumentException("The clipboard holds nothing to paste.", nameof(data));
            var document = new XmlDocument();
            document.LoadXml(data);
            XmlElement element = document.DocumentElement?.FirstChild as XmlElement;
            if (document.DocumentElement?.Name != RootElement || element == null)
                throw new XmlException("The clipboard holds no copied item.");
            T kind = create(element.Name) ?? throw new XmlException("A " + element.Name + " cannot be pasted here.");
            var changes = new List<StatebaseChange>();
            kind.DeserializeFromXml(element, changes);
            ChangeBatch.Commit(changes);
            return kind;
        }
    }
}
