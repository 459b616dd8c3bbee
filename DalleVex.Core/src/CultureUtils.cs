using System.Collections.Generic;
using System.Globalization;

namespace DalleVex.Core
{
    /// <summary>Reads numbers from files written under another culture.</summary>
    public static class CultureUtils
    {
        /// <summary>The cultures a file is tried with, in order: the user's, then the invariant one.</summary>
        public static IEnumerable<CultureInfo> Cultures
        {
            get
            {
                yield return CultureInfo.CurrentCulture;
                if (CultureInfo.CurrentUICulture.Name != CultureInfo.CurrentCulture.Name)
                {
                    yield return CultureInfo.CurrentUICulture;
                }
                if (CultureInfo.CurrentCulture.Name != CultureInfo.InvariantCulture.Name)
                {
                    yield return CultureInfo.InvariantCulture;
                }
            }
        }

        /// <summary>
        /// The number style for a culture: floats with exponents, and thousands separators only
        /// where they cannot be mistaken for the list separator.
        /// </summary>
        public static NumberStyles DetermineStyle(CultureInfo culture)
        {
            NumberStyles style = NumberStyles.Float;
            if (culture.NumberFormat.NumberGroupSeparator != culture.TextInfo.ListSeparator)
            {
                style |= NumberStyles.AllowThousands;
            }
            return style;
        }

        public static double ConvertToDouble(string text, NumberStyles style, CultureInfo culture) => double.Parse(text.Trim(), style, culture);

        public static bool ConvertToDouble(string text, NumberStyles style, CultureInfo culture, out double value) =>
            double.TryParse(text?.Trim(), style, culture, out value);

        public static string GetListSeparator(CultureInfo culture) => culture.TextInfo.ListSeparator;
    }
}
