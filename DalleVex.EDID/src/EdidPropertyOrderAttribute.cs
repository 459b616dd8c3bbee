using System;

namespace DalleVex.EDID
{
    /// <summary>
    /// The place of a property among its siblings in the EDID editor; EdidSortedExpandableObjectConverter
    /// lists properties by it, lowest first.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class EdidPropertyOrderAttribute : Attribute
    {
        public EdidPropertyOrderAttribute(int order)
        {
            Order = order;
        }

        public int Order { get; }
    }
}
