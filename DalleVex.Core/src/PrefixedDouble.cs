using System;
using System.Globalization;

namespace DalleVex.Core
{
    /// <summary>
    /// Writes and reads numbers with SI prefixes ("1.500 k", "20 m").
    /// </summary>
    public static class PrefixedDouble
    {
        /// <summary>The text written for a value that is not a number.</summary>
        public const string NotANumberText = "----";

        private static readonly string[] Prefixes = { "p", "n", "µ", "m", "", "k", "M", "G", "T" };
        private const int FirstPrefixExponent = -12;

        /// <summary>Writes the value in the format, with a space before a prefix.</summary>
        public static string ToString(double value, SIFormatStringRecord format)
        {
            int scale;
            string number = FormatNumber(value, format, -1, out scale);
            string prefix = GetPrefix(scale);
            return prefix.Length == 0 ? number : number + " " + prefix;
        }

        /// <summary>
        /// Writes the number part; scale is the power of ten whose SI prefix belongs after it
        /// (0 for none). A decimals value of -1 takes the format's own.
        /// </summary>
        internal static string FormatNumber(double value, SIFormatStringRecord format, int decimals, out int scale)
        {
            scale = 0;
            if (double.IsNaN(value))
            {
                return NotANumberText;
            }
            if (double.IsInfinity(value))
            {
                return value > 0 ? "Inf" : "-Inf";
            }
            if (format == null)
            {
                format = new SIFormatStringRecord(FormatType.SI, 3, false);
            }
            int digits = decimals >= 0 ? decimals : format.Digits;
            NumberFormatInfo nfi = NumberFormatInfo.CurrentInfo;
            string text;
            switch (format.Type)
            {
                case FormatType.Time:
                    TimeSpan span = TimeSpan.FromSeconds(Math.Abs(value));
                    string f = string.IsNullOrEmpty(format.Format) ? "c" : format.Format;
                    text = span.ToString(f, CultureInfo.CurrentCulture);
                    return value < 0 ? nfi.NegativeSign + text : text;
                case FormatType.Exponential:
                    text = value.ToString("0." + new string('0', digits) + "E+00", nfi);
                    break;
                case FormatType.SI:
                    scale = GetScale(value, digits);
                    text = (value / Math.Pow(10, scale)).ToString("F" + digits, nfi);
                    break;
                default:
                    text = value.ToString("F" + digits, nfi);
                    break;
            }
            if (format.ShowSign && value > 0)
            {
                text = nfi.PositiveSign + text;
            }
            return text;
        }

        /// <summary>
        /// The power of ten (a multiple of 3) whose prefix shows the value with one to three
        /// digits before the decimal point after rounding to the given decimals.
        /// </summary>
        internal static int GetScale(double value, int decimals)
        {
            if (value == 0)
            {
                return 0;
            }
            double abs = Math.Abs(value);
            int scale = (int)Math.Floor(Math.Log10(abs) / 3) * 3;
            scale = Math.Max(FirstPrefixExponent, Math.Min(FirstPrefixExponent + 3 * (Prefixes.Length - 1), scale));
            // 999.9996 written with 3 decimals rounds to 1000.000: the next prefix shows it as 1.000.
            if (Math.Round(abs / Math.Pow(10, scale), decimals) >= 1000 && scale < FirstPrefixExponent + 3 * (Prefixes.Length - 1))
            {
                scale += 3;
            }
            return scale;
        }

        internal static string GetPrefix(int scale)
        {
            int index = (scale - FirstPrefixExponent) / 3;
            return index >= 0 && index < Prefixes.Length ? Prefixes[index] : string.Empty;
        }

        /// <summary>The power of ten of a prefix, or null when the text is not one.</summary>
        internal static int? GetPrefixScale(string prefix)
        {
            if (prefix == "u" || prefix == "μ")
            {
                prefix = "µ";
            }
            for (int i = 0; i < Prefixes.Length; i++)
            {
                if (Prefixes[i].Length > 0 && Prefixes[i] == prefix)
                {
                    return FirstPrefixExponent + 3 * i;
                }
            }
            return null;
        }
    }
}
