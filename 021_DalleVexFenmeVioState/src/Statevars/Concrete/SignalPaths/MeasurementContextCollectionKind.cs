using System;
using System.Linq;
using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The measurements of a signal path, in sequence order. Each is written to the project XML
    /// under its context class's element and read back through that class.
    /// </summary>
    public class MeasurementContextCollectionKind : PolymorphicListKind<MeasurementContextKind>
    {
        public MeasurementContextCollectionKind()
            : base("Contexts")
        {
            ActiveMeasurementIndex = Add(new IntKind("ActiveMeasurementIndex", 0, 0));
        }

        /// <summary>The position of the measurement last shown in this signal path.</summary>
        public IntKind ActiveMeasurementIndex { get; }

        public int Count
        {
            get { return Length; }
        }

        public override string ItemsElementName
        {
            get { return "MeasurementContextCollectionElements"; }
        }

        /// <summary>Makes a new context of a measurement type, with its defaults; it is not added.</summary>
        public MeasurementContextKind Create(MeasurementType type)
        {
            Type contextClass = ContextClassOf(type);
            if (contextClass == null)
                throw new ArgumentException("There is no measurement of type " + type + ".", nameof(type));
            return KindFactory.Create<MeasurementContextKind>(contextClass);
        }

        /// <summary>A context is written under its measurement type's name.</summary>
        protected override Type FindItemType(string tag)
        {
            return Enum.TryParse(tag, false, out MeasurementType type) ? ContextClassOf(type) : null;
        }

        private static Type ContextClassOf(MeasurementType type)
        {
            return KindFactory.ConcreteTypesOf(typeof(MeasurementContextKind))
                .FirstOrDefault(t => Attribute.IsDefined(t, typeof(MeasurementContextAttribute), false)
                                     && MeasurementContextKind.ContextTypeOf(t) == type);
        }

        /// <summary>
        /// Moves <paramref name="item"/> next to <paramref name="target"/>: before it or after it.
        /// </summary>
        public void Move(MeasurementContextKind item, MeasurementContextKind target, bool before)
        {
            int from = IndexOf(item);
            int to = IndexOf(target);
            if (from < 0 || to < 0)
                throw new ArgumentException("Both measurements must belong to " + Name + ".");
            if (!before)
                to++;
            if (from < to)
                to--;
            Move(item, to);
        }
    }
}
