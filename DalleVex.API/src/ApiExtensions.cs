using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace DalleVex.API
{
    /// <summary>
    /// Extension methods for the Api
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static class ApiExtensions
    {
        /// <summary>
        /// Make an <see cref="APException"/> from the error code
        /// </summary>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static APException MakeException(this APError errorCode)
        {
            // The message comes from the resource text for the code. Constructing this also sets
            // APException.LastException.
            return new APException(ApiResourceService.GetString(errorCode), errorCode);
        }

        /// <summary>
        /// Make an <see cref="APException"/> from the error code and an Exception
        /// </summary>
        /// <param name="errorCode"></param>
        /// <param name="innerEx"></param>
        /// <param name="formatParams"></param>
        /// <returns></returns>
        public static APException MakeException(this APError errorCode, Exception innerEx, params object[] formatParams)
        {
            // formatParams fill the resource message's placeholders. innerEx is kept as
            // InnerException and may be null.
            return new APException(ApiResourceService.GetString(errorCode, formatParams), errorCode, innerEx);
        }

        private static readonly Dictionary<Type, Dictionary<Enum, string>> CanonicalNames = new Dictionary<Type, Dictionary<Enum, string>>();

        /// <summary>
        /// The name an enum value is declared under first: an alias (a later name for the same
        /// value) gives the name it stands for, so that its text is that name's; a value that no
        /// member has alone (flags combined) gives its ToString.
        /// </summary>
        public static string CanonicalName(this Enum value)
        {
            Dictionary<Enum, string> names;
            lock (CanonicalNames)
            {
                Type type = value.GetType();
                if (!CanonicalNames.TryGetValue(type, out names))
                {
                    names = new Dictionary<Enum, string>();
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Static))
                    {
                        var member = (Enum)field.GetValue(null);
                        if (!names.ContainsKey(member))
                            names.Add(member, field.Name);
                    }
                    CanonicalNames.Add(type, names);
                }
            }
            string name;
            return names.TryGetValue(value, out name) ? name : value.ToString();
        }
    }
}
