using System;
using System.Xml;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars
{
    /// <summary>
    /// A list whose items are of several classes derived from <typeparamref name="T"/> (steps,
    /// contexts). In the project XML each item is written under its own class's tag, and read back
    /// by making that class through <see cref="KindFactory"/>.
    /// </summary>
    public class PolymorphicListKind<T> : ListKind<T>
        where T : Kind
    {
        public PolymorphicListKind(string name, Func<string, T> itemFactory = null)
            : base(name, itemFactory)
        {
        }

        protected override T CreateItem(XmlElement element)
        {
            Type type = KindFactory.FindByTag(typeof(T), element.Name);
            if (type == null)
                throw new XmlException(Name + " cannot hold an item of type " + element.Name + ".");
            return KindFactory.Create<T>(type);
        }
    }
}
