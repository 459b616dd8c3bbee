using System;
using System.Globalization;

namespace DalleVex.Core
{
    /// <summary>
    /// A parsed number format. Format texts are a letter and a digit count: "S3" writes three
    /// decimals after an SI prefix, "F2" two fixed decimals, "E3" an exponent with three decimals.
    /// A leading "+/" writes the sign of positive numbers too. A time format holds a TimeSpan
    /// format string.
    /// </summary>
    public class SIFormatStringRecord
    {
        public SIFormatStringRecord(string format, FormatType type)
        {
            Format = format;
            Type = type;
        }

        public SIFormatStringRecord(FormatType type, int digits, bool showSign)
        {
            Type = type;
            Digits = digits;
            ShowSign = showSign;
            Format = (showSign ? "+/" : string.Empty) + Letter(type) + digits.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>The format text (for Time, the TimeSpan format string).</summary>
        public string Format { get; }

        public FormatType Type { get; }

        /// <summary>The number of decimals written.</summary>
        public int Digits { get; }

        /// <summary>Whether positive numbers are written with a "+".</summary>
        public bool ShowSign { get; }

        public static SIFormatStringRecord ParseFormatString(string formatText)
        {
            string text = (formatText ?? string.Empty).Trim();
            bool showSign = false;
            if (text.StartsWith("+/", StringComparison.Ordinal))
            {
                showSign = true;
                text = text.Substring(2);
            }
            if (text.Length == 0)
            {
                return new SIFormatStringRecord(FormatType.SI, 3, showSign);
            }
            FormatType type;
            switch (char.ToUpperInvariant(text[0]))
            {
                case 'S':
                    type = FormatType.SI;
                    break;
                case 'F':
                    type = FormatType.Fixed;
                    break;
                case 'E':
                    type = FormatType.Exponential;
                    break;
                case 'T':
                    return new SIFormatStringRecord(text.Substring(1), FormatType.Time);
                default:
                    throw new FormatException("Unknown number format: " + formatText);
            }
            int digits = 3;
            if (text.Length > 1 && !int.TryParse(text.Substring(1), NumberStyles.None, CultureInfo.InvariantCulture, out digits))
            {
                throw new FormatException("Unknown number format: " + formatText);
            }
            return new SIFormatStringRecord(type, digits, showSign);
        }

        /// <summary>The same format with another number of decimals.</summary>
        public SIFormatStringRecord WithDigits(int digits) =>
            Type == FormatType.Time ? this : new SIFormatStringRecord(Type, digits, ShowSign);

        private static char Letter(FormatType type)
        {
            switch (type)
            {
                case FormatType.Fixed:
                    return 'F';
                case FormatType.Exponential:
                    return 'E';
                case FormatType.Time:
                    return 'T';
                default:
                    return 'S';
            }
        }

        public override string ToString() => Type == FormatType.Time ? "T" + Format : Format;
    }
}
