using System;
using System.ComponentModel;
using System.Globalization;

namespace DalleVex.Core
{
    /// <summary>
    /// Shows the values of an enum by their display text from ResourceService (in property grids and
    /// lists) and reads such a text, or a member name, back into the value.
    /// </summary>
    public class ResourceEnumTypeConverter : EnumConverter
    {
        public ResourceEnumTypeConverter(Type type) : base(type)
        {
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // A value that no member holds is shown as its number by the base converter.
            if (destinationType == typeof(string) && value is Enum key && Enum.IsDefined(EnumType, key))
            {
                return ResourceService.GetString(key);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string text)
            {
                foreach (Enum key in Enum.GetValues(EnumType))
                {
                    if (ResourceService.GetString(key) == text)
                    {
                        return key;
                    }
                }
            }
            return base.ConvertFrom(context, culture, value);
        }
    }
}
