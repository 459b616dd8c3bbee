using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace DalleVex.Core
{
    /// <summary>
    /// Expands an enumerable value in a property grid into one read-only child per item, in order.
    /// A child is labelled "n. name", the name being the item's ItemName property where it has one,
    /// else its text.
    /// </summary>
    public class EnumerableCollectionConverter : ExpandableObjectConverter
    {
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            var properties = new List<PropertyDescriptor>();
            if (value is IEnumerable items)
            {
                int index = 0;
                foreach (object item in items)
                {
                    properties.Add(new ItemDescriptor(value.GetType(), item, index++));
                }
            }
            return new PropertyDescriptorCollection(properties.ToArray());
        }

        private class ItemDescriptor : PropertyDescriptor
        {
            private readonly Type componentType;
            private readonly object item;
            private readonly string displayName;

            public ItemDescriptor(Type componentType, object item, int index)
                : base("Item" + index, null)
            {
                this.componentType = componentType;
                this.item = item;
                string name = TypeDescriptor.GetProperties(item)["ItemName"]?.GetValue(item) as string;
                displayName = string.Format("{0}. {1}", index + 1, string.IsNullOrEmpty(name) ? item : name);
            }

            public override string DisplayName => displayName;

            public override Type ComponentType => componentType;

            public override bool IsReadOnly => true;

            public override Type PropertyType => item.GetType();

            public override bool CanResetValue(object component) => false;

            public override object GetValue(object component) => item;

            // The items are edited through their own properties; a child itself is never replaced.
            public override void ResetValue(object component) => throw new NotSupportedException();

            public override void SetValue(object component, object value) => throw new NotSupportedException();

            public override bool ShouldSerializeValue(object component) => false;
        }
    }
}
