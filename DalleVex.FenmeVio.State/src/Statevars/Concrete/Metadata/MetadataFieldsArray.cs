using System;
using System.Xml;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The sixteen metadata fields a metadata log records, one per graph channel (Field0 to
    /// Field15), as the project file holds them under MetadataFieldsArray.
    /// </summary>
    [KindTag("MetadataFieldsArray")]
    public class MetadataFieldsArray : ContainerKind, IArrayLookupKindK<int, MetadataFieldKind>
    {
        public const int FieldCount = 16;

        private readonly MetadataFieldKind[] _fields = new MetadataFieldKind[FieldCount];

        public MetadataFieldsArray()
            : base("MetadataFields")
        {
            for (int i = 0; i < FieldCount; i++)
                _fields[i] = Add(new MetadataFieldKind("Field" + i));
        }

        public int Length
        {
            get { return _fields.Length; }
        }

        public MetadataFieldKind this[int index]
        {
            get { return _fields[index]; }
        }
    }

    /// <summary>
    /// One recorded metadata field: the field (a member of an enum such as MetadataField), or null
    /// for an empty slot. Its element holds the member's name with the enum's type and assembly.
    /// </summary>
    [KindTag("MetadataField")]
    public class MetadataFieldKind : ContainerKind
    {
        private const string TypeAttribute = "TypeAndAssembly";

        public MetadataFieldKind(string name = "Field0")
            : base(name)
        {
            Field = Add(new CustomKind<Enum>("FieldName")
            {
                Writer = (element, value) =>
                {
                    if (value == null)
                        return;
                    element.SetAttribute(TypeAttribute, value.GetType().FullName + ", " + value.GetType().Assembly.GetName().Name);
                    element.InnerText = value.ToString();
                },
                Reader = ReadField,
            });
        }

        /// <summary>The recorded field, or null.</summary>
        public CustomKind<Enum> Field { get; }

        private static Enum ReadField(XmlElement element)
        {
            Type type = Type.GetType(element.GetAttribute(TypeAttribute), false);
            if (type == null || !type.IsEnum || string.IsNullOrEmpty(element.InnerText) || !Enum.IsDefined(type, element.InnerText))
                return null;
            return (Enum)Enum.Parse(type, element.InnerText);
        }
    }
}
