using System;
using System.ComponentModel;
using System.Linq;

namespace DalleVex.EDID
{
    /// <summary>
    /// Expands an EDID item in the property grid with its properties in EdidPropertyOrder order;
    /// properties without an order come last, by name.
    /// </summary>
    public class EdidSortedExpandableObjectConverter : ExpandableObjectConverter
    {
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            PropertyDescriptorCollection properties = base.GetProperties(context, value, attributes);
            string[] order = properties.Cast<PropertyDescriptor>()
                .OrderBy(p => (p.Attributes[typeof(EdidPropertyOrderAttribute)] as EdidPropertyOrderAttribute)?.Order ?? int.MaxValue)
                .ThenBy(p => p.Name, StringComparer.Ordinal)
                .Select(p => p.Name)
                .ToArray();
            return properties.Sort(order);
        }
    }
}
