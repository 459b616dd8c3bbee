using System;
using System.Collections.Generic;
using System.Xml;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.Om.StatebaseServices.ConcreteKinds
{
    /// <summary>
    /// A node of the state tree. A kind has a name, which names its element in the project XML,
    /// and belongs to at most one collection kind.
    /// </summary>
    public abstract class Kind : IKind, IDisposable
    {
        protected Kind(string name)
        {
            if (string.IsNullOrEmpty(name))
                throw new ArgumentException("A kind needs a name.", nameof(name));
            Name = name;
        }

        public string Name { get; }

        /// <summary>The collection kind that holds this kind, or null for a root.</summary>
        public CollectionKind Parent { get; internal set; }

        /// <summary>The names from the root down to this kind, joined by dots.</summary>
        public string Path
        {
            get { return Parent == null ? Name : Parent.Path + "." + Name; }
        }

        public bool IsDisposed { get; private set; }

        /// <summary>Whether this kind is <paramref name="ancestor"/> or lies below it.</summary>
        public bool IsDescendant(Kind ancestor)
        {
            for (Kind k = this; k != null; k = k.Parent)
            {
                if (k == ancestor)
                    return true;
            }
            return false;
        }

        /// <summary>Writes this kind as a child element of <paramref name="parent"/>.</summary>
        public void SerializeToXml(XmlNode parent)
        {
            SerializeToXml(parent, new XmlProtectedDocument(DocumentOf(parent)));
        }

        /// <summary>
        /// Writes this kind as a child element of <paramref name="parent"/> in a project or file
        /// document; values that refer to the document's blob store (blob handles) write through it.
        /// </summary>
        public abstract void SerializeToXml(XmlNode parent, XmlProtectedDocument document);

        /// <summary>
        /// Reads this kind back from its own element, adding the changes that bring the state to
        /// what the XML holds. Elements the kind does not know are left alone; kinds the XML lacks
        /// keep their values.
        /// </summary>
        public abstract void DeserializeFromXml(XmlNode node, ICollection<StatebaseChange> changes);

        /// <summary>Adds to <paramref name="changes"/> the changes that would restore the current values.</summary>
        public abstract void CacheValues(ICollection<StatebaseChange> changes, Func<ScalarKind, bool> filter = null);

        public void Dispose()
        {
            if (IsDisposed)
                return;
            IsDisposed = true;
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        internal static XmlDocument DocumentOf(XmlNode node)
        {
            return node as XmlDocument ?? node.OwnerDocument;
        }
    }

    /// <summary>Called once a removal that was prepared with PrepareForRemove has been committed.</summary>
    public delegate void PostRemovedHandler();
}
