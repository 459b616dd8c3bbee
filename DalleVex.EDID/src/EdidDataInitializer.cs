using System.ComponentModel;
using System.Reflection;

namespace DalleVex.EDID
{
    public static class EdidDataInitializer
    {
        /// <summary>
        /// Sets every writable property of the item that has a DefaultValue attribute to that value,
        /// through its setter, so the setter's checks and change notice run as for an edit.
        /// </summary>
        public static void SetPropertiesToDefaults(object item)
        {
            foreach (PropertyInfo property in item.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                var defaultValue = property.GetCustomAttribute<DefaultValueAttribute>();
                if (defaultValue != null && property.CanWrite)
                {
                    property.SetValue(item, defaultValue.Value);
                }
            }
        }
    }
}
