using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DalleVex.Core;

namespace DalleVex.Om.StatebaseServices.ConcreteKinds
{
    /// <summary>
    /// A kind made of other kinds: a settings group, a measurement context, a step. Its children
    /// are added once, when the kind is built. In the project XML it is an element named by
    /// <see cref="XmlTag"/> with a Name attribute, holding one element per child.
    /// </summary>
    public abstract class CollectionKind : Kind
    {
        public const string NameAttribute = "Name";

        private readonly List<Kind> _children = new List<Kind>();

        protected CollectionKind(string name)
            : base(name)
        {
        }

        /// <summary>The kinds this kind is made of, in the order they were added.</summary>
        public IReadOnlyList<Kind> Children
        {
            get { return _children; }
        }

        /// <summary>The element name of this kind in the project XML: the class name without "Kind".</summary>
        public virtual string XmlTag
        {
            get
            {
                string tag = GetType().Name;
                int tick = tag.IndexOf('`');
                if (tick >= 0)
                    tag = tag.Substring(0, tick);
                return tag.Length > 4 && tag.EndsWith("Kind", StringComparison.Ordinal) ? tag.Substring(0, tag.Length - 4) : tag;
            }
        }

        /// <summary>Adds a child kind to this kind and returns it.</summary>
        protected TKind Add<TKind>(TKind child)
            where TKind : Kind
        {
            if (child.Parent != null)
                throw new InvalidOperationException(child.Name + " already belongs to " + child.Parent.Name + ".");
            if (_children.Any(c => c.Name == child.Name))
                throw new ArgumentException(Name + " already has a kind named " + child.Name + ".");
            child.Parent = this;
            _children.Add(child);
            return child;
        }

        /// <summary>The child of the given name, or null.</summary>
        public Kind GetChild(string name)
        {
            return _children.FirstOrDefault(c => c.Name == name);
        }

        /// <summary>Every scalar kind at or below this kind.</summary>
        public IEnumerable<ScalarKind> ScalarDescendants
        {
            get
            {
                foreach (Kind child in ChildKinds)
                {
                    if (child is ScalarKind scalar)
                        yield return scalar;
                    else if (child is CollectionKind collection)
                    {
                        foreach (ScalarKind s in collection.ScalarDescendants)
                            yield return s;
                    }
                }
            }
        }

        /// <summary>The kinds below this one that are written, cached and read back.</summary>
        protected virtual IEnumerable<Kind> ChildKinds
        {
            get { return _children; }
        }

        /// <summary>
        /// Adds to <paramref name="changes"/> one change per scalar kind below this kind (those that
        /// pass <paramref name="filter"/>) that would set it back to its current value. Committing
        /// them later restores the values; <see cref="AnyChanges"/> tells whether that would change
        /// anything.
        /// </summary>
        public override void CacheValues(ICollection<StatebaseChange> changes, Func<ScalarKind, bool> filter = null)
        {
            foreach (Kind child in ChildKinds)
                child.CacheValues(changes, filter);
        }

        /// <summary>Whether any of the cached changes differs from the state now.</summary>
        public bool AnyChanges(IEnumerable<StatebaseChange> changes)
        {
            return changes.Any(c => c != null && c.DiffersFromState);
        }

        /// <summary>The changes that set every scalar kind below this kind back to its default.</summary>
        public IEnumerable<StatebaseChange> MakeResetChanges()
        {
            return ScalarDescendants.Select(s => s.MakeResetChange()).ToList();
        }

        public override void SerializeToXml(XmlNode parent, XmlProtectedDocument document)
        {
            XmlElement element = DocumentOf(parent).CreateElement(XmlTag);
            element.SetAttribute(NameAttribute, Name);
            parent.AppendChild(element);
            WriteContent(element, document);
        }

        /// <summary>Writes the children into the kind's own element.</summary>
        protected virtual void WriteContent(XmlElement element, XmlProtectedDocument document)
        {
            foreach (Kind child in ChildKinds)
                child.SerializeToXml(element, document);
        }

        public override void DeserializeFromXml(XmlNode node, ICollection<StatebaseChange> changes)
        {
            foreach (Kind child in ChildKinds)
            {
                XmlNode childNode = FindChildNode(node, child);
                if (childNode != null)
                    child.DeserializeFromXml(childNode, changes);
            }
        }

        /// <summary>The element under <paramref name="node"/> that a child kind was written to.</summary>
        protected static XmlNode FindChildNode(XmlNode node, Kind child)
        {
            foreach (XmlNode candidate in node.ChildNodes)
            {
                if (!(candidate is XmlElement element))
                    continue;
                if (child is CollectionKind collection)
                {
                    if (element.GetAttribute(NameAttribute) == child.Name && (element.Name == collection.XmlTag || element.Name == child.Name))
                        return element;
                }
                else if (element.Name == child.Name)
                {
                    return element;
                }
            }
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Kind child in _children)
                    child.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
