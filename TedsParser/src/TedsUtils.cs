using System;
using System.IO;
using TedsParser.Properties;

namespace TedsParser
{
    public static class TedsUtils
    {
        /// <summary>
        /// Name of the serial number entry, as BasicTeds lists it.
        /// </summary>
        public static string TedsSerialNumber => Resources.TedsSerialNumber;

        /// <summary>
        /// Name of the sensitivity entry of a transducer template.
        /// </summary>
        public const string TedsSensitivity = "Sensitivity";

        /// <summary>
        /// Name of the reference frequency entry of a transducer template.
        /// </summary>
        public const string TedsRefFreq = "Reference Frequency";

        /// <summary>
        /// The folder holding manid.xdl and the family code files (0xNN.fdl); it ships as TEDS
        /// beside this assembly (where it was loaded from, also when it runs from a shadow copy).
        /// </summary>
        public static string GetTedsFolder()
        {
            var folder = Path.GetDirectoryName(new Uri(typeof(TedsUtils).Assembly.CodeBase).LocalPath);
            return Path.Combine(folder, "TEDS");
        }

        /// <summary>
        /// Looks up a name in a two-column name/value table (as GetTabularData gives it) and
        /// returns the value of the first row with that name, or an empty string.
        /// </summary>
        public static string FindValue(object[,] tabularData, string name)
        {
            for (var i = 0; i < tabularData.GetLength(0); i++)
            {
                if (string.CompareOrdinal(tabularData[i, 0]?.ToString(), name) == 0)
                {
                    return tabularData[i, 1]?.ToString() ?? string.Empty;
                }
            }
            return string.Empty;
        }
    }
}
