using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using DalleVex.API;

namespace DalleVex.Core
{
    /// <summary>
    /// Gets the display text of enum values. The text of Type.Member is the resource named
    /// "Type.Member" in the string tables of the assembly that declares the type; a value with no
    /// text shows its member name.
    /// </summary>
    public static class ResourceService
    {
        private static readonly Dictionary<Assembly, ResourceManager[]> Managers = new Dictionary<Assembly, ResourceManager[]>();

        public static string GetString(Enum key)
        {
            return Lookup(key, string.Empty) ?? string.Intern(key.CanonicalName());
        }

        /// <summary>The text with its {0}... placeholders filled from args.</summary>
        public static string GetString(Enum key, params object[] args)
        {
            string text = GetString(key);
            return args == null || args.Length == 0 ? text : string.Format(CultureInfo.CurrentCulture, text, args);
        }

        /// <summary>
        /// Gets the text stored under the key's name with a suffix, e.g. "Codec.SBC" with "_Tip"
        /// reads "Codec.SBC_Tip"; null when there is none.
        /// </summary>
        public static string GetStringWithModifier(object key, string modifier)
        {
            return key == null ? null : Lookup(key, modifier);
        }

        public static string ToResourceString(this Enum key) => GetString(key);

        public static string ToResourceString(this Enum key, params object[] args) => GetString(key, args);

        private static string Lookup(object key, string modifier)
        {
            Type type = key.GetType();
            string name = type.Name + "." + ((key as Enum)?.CanonicalName() ?? key.ToString()) + modifier;
            foreach (ResourceManager manager in GetManagers(type.Assembly))
            {
                string value = manager.GetString(name, CultureInfo.CurrentUICulture);
                if (value != null)
                {
                    return string.Intern(value);
                }
            }
            return null;
        }

        private static ResourceManager[] GetManagers(Assembly assembly)
        {
            lock (Managers)
            {
                ResourceManager[] managers;
                if (!Managers.TryGetValue(assembly, out managers))
                {
                    const string suffix = ".resources";
                    managers = assembly.GetManifestResourceNames()
                        .Where(n => n.EndsWith(suffix, StringComparison.Ordinal))
                        .Select(n => new ResourceManager(n.Substring(0, n.Length - suffix.Length), assembly))
                        .ToArray();
                    Managers.Add(assembly, managers);
                }
                return managers;
            }
        }
    }

    public static class ResourceEnumExtensions
    {
        /// <summary>The display text of an enum value (see <see cref="ResourceService.GetString(Enum)"/>), as reports and settings show it.</summary>
        public static string GetString(this Enum key) => ResourceService.GetString(key);
    }
}
