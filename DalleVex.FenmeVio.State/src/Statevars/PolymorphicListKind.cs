using System;
using System.Collections.Generic;
using System.Xml;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars
{
    /// <summary>
    /// A list whose items are of several classes derived from <typeparamref name="T"/> (steps,
    /// contexts). In the project XML each item is written under its own class's tag, and read back
    /// by making that class through <see cref="KindFactory"/>. An item of a class this version
    /// does not know is left out, and the conversion log says so.
    /// </summary>
    public class PolymorphicListKind<T> : ListKind<T>
        where T : Kind
    {
        public PolymorphicListKind(string name, Func<string, T> itemFactory = null)
            : base(name, itemFactory)
        {
        }

        /// <summary>The class of the items written under <paramref name="tag"/>, or null when there is none.</summary>
        protected virtual Type FindItemType(string tag)
        {
            return KindFactory.FindByTag(typeof(T), tag);
        }

        /// <summary>Makes a new item of the class written under <paramref name="tag"/>, or null when there is none.</summary>
        public T CreateByTag(string tag)
        {
            Type type = FindItemType(tag);
            return type == null ? null : KindFactory.Create<T>(type);
        }

        /// <summary>Inserts a copy of an item from clipboard text at <paramref name="index"/> (the end when negative) and returns it.</summary>
        public T InsertFromClipboardData(string data, int index)
        {
            T item = KindClipboard.FromClipboardData(data, CreateByTag);
            Insert(index < 0 || index > Length ? Length : index, item);
            return item;
        }

        protected override T CreateItem(XmlElement element)
        {
            Type type = FindItemType(element.Name);
            if (type == null)
                throw new XmlException(Name + " cannot hold an item of type " + element.Name + ".");
            return KindFactory.Create<T>(type);
        }

        public override void DeserializeFromXml(XmlNode node, ICollection<StatebaseChange> changes)
        {
            XmlNode items = node.SelectSingleNode(ItemsElementName);
            var unknown = new List<XmlElement>();
            if (items != null)
            {
                foreach (XmlNode item in items.ChildNodes)
                {
                    if (item is XmlElement element && FindItemType(element.Name) == null)
                        unknown.Add(element);
                }
            }
            if (unknown.Count > 0)
            {
                node = node.CloneNode(true);
                XmlNode clonedItems = node.SelectSingleNode(ItemsElementName);
                foreach (XmlElement element in unknown)
                {
                    OmManager.Instance?.ReportConversionMessage(
                        "\"" + element.GetAttribute(NameAttribute) + "\" (" + element.Name + ") is not known and was left out of " + Name + ".");
                    foreach (XmlNode candidate in clonedItems.ChildNodes)
                    {
                        if (candidate is XmlElement e && e.Name == element.Name && e.OuterXml == element.OuterXml)
                        {
                            clonedItems.RemoveChild(candidate);
                            break;
                        }
                    }
                }
            }
            base.DeserializeFromXml(node, changes);
        }
    }
}
