/*
 * An enum-valued kind that also exposes its value as a plain Enum, so code that does not know T
 * can read and set it. XML holds the value's name and is read back ignoring case and surrounding
 * spaces.
 */
using System;
using DalleVex.Om.Common;

namespace DalleVex.Om.StatebaseServices.ConcreteKinds
{
    /// <summary>An enum kind. It is written to XML by the value's name.</summary>
    public class EnumKind<T> : ScalarKind<T>, IEnumKind_ReadWrite<T>, IGenericEnumKind_ReadWrite
        where T : struct
    {
        public EnumKind(string name, T defaultValue = default(T))
            : base(name, defaultValue)
        {
            // The compiler only limits T to a struct, so the enum check is made here, when the
            // kind is constructed.
            if (!typeof(T).IsEnum)
                throw new ArgumentException(typeof(T).Name + " is not an enum type.");
        }

        public Type EnumType
        {
            get { return typeof(T); }
        }

        Enum IGenericEnumKind_ReadWrite.Value
        {
            get { return (Enum)(object)Value; }
            set { Value = ConvertTo(value); }
        }

        protected internal override string ToXmlText()
        {
            return Value.ToString();
        }

        protected internal override object FromXmlText(string text)
        {
            return Enum.Parse(typeof(T), text.Trim(), true);
        }
    }
}
