using System;
using System.Collections.Generic;
using System.Reflection;
using DalleVex.Om.StatebaseServices;
using RegisterCustomProcessingLibrary;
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
            return Create(type, null);
        }

        /// <summary>
        /// Makes a new context of a measurement type, with its defaults; it is not added. A custom
        /// measurement's context class takes the plug-in it comes from in its constructor.
        /// </summary>
        public MeasurementContextKind Create(MeasurementType type, CustomMeasurementInfo customMeasurement)
        {
            Type contextClass = ContextClassOf(type);
            if (contextClass == null)
                throw new ArgumentException("There is no measurement of type " + type + ".", nameof(type));
            if (customMeasurement != null)
            {
                ConstructorInfo ctor = contextClass.GetConstructor(new[] { typeof(CustomMeasurementInfo) })
                    ?? throw new ArgumentException(contextClass.Name + " is not made from a custom measurement.", nameof(customMeasurement));
                return (MeasurementContextKind)ctor.Invoke(new object[] { customMeasurement });
            }
            MeasurementContextKind context = KindFactory.Create<MeasurementContextKind>(contextClass);
            context.AddProducedResults();
            return context;
        }

        /// <summary>
        /// Makes the measurements and inserts them at <paramref name="insertPos"/> in one
        /// transaction (listeners hear of them together). A measurement whose name differs from its
        /// type's gets that name.
        /// </summary>
        public void AddRange(IEnumerable<AddMeasurementParams> measurements, int insertPos)
        {
            var changes = new List<StatebaseChange>();
            int index = insertPos < 0 || insertPos > Length ? Length : insertPos;
            foreach (AddMeasurementParams measurement in measurements)
            {
                MeasurementContextKind context = Create(measurement.Type, measurement.CustomMeasurement);
                if (!string.IsNullOrEmpty(measurement.Name) && measurement.Name != context.Name.Value)
                    ChangeBatch.Commit(new ScalarChange(context.Name, measurement.Name));
                changes.Add(MakeInsertChange(index++, context));
            }
            ChangeBatch.Commit(changes);
        }

        /// <summary>Appends a copy of a measurement from clipboard text and returns it.</summary>
        public MeasurementContextKind AddContextFromClipboardData(string data)
        {
            return InsertContextFromClipboardData(data, Length);
        }

        /// <summary>
        /// Inserts a copy of a measurement from clipboard text at <paramref name="index"/> (the end
        /// when out of range) and returns it. A signal path has one setup: a copied setup is refused.
        /// </summary>
        public MeasurementContextKind InsertContextFromClipboardData(string data, int index)
        {
            MeasurementContextKind context = KindClipboard.FromClipboardData(data, CreatePasted);
            Insert(index < 0 || index > Length ? Length : index, context);
            return context;
        }

        /// <summary>A context is written under its measurement type's name.</summary>
        protected override Type FindItemType(string tag)
        {
            return Enum.TryParse(tag, false, out MeasurementType type) ? ContextClassOf(type) : null;
        }

        /// <summary>A custom measurement is read back through the plug-in of the class it keeps.</summary>
        protected override MeasurementContextKind CreateItem(System.Xml.XmlElement element)
        {
            if (element.Name != MeasurementType.Custom.ToString())
                return base.CreateItem(element);
            string measurementClass = element.SelectSingleNode("MeasurementClass")?.InnerText;
            CustomMeasurementInfo customMeasurement = CustomMeasurementContext.FindCustomMeasurement(measurementClass)
                ?? throw new System.Xml.XmlException("The custom measurement " + measurementClass + " is in no plug-in of the CustomProcessing folder.");
            return new CustomMeasurementContext(customMeasurement);
        }

        /// <summary>Makes the context a pasted copy is read into; the setup cannot be pasted into a path that has one.</summary>
        private MeasurementContextKind CreatePasted(string tag)
        {
            MeasurementContextKind context = CreateByTag(tag);
            return context is SignalPathSetupContext && Items.OfType<SignalPathSetupContext>().Any() ? null : context;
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
