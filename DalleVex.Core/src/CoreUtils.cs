using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;

namespace DalleVex.Core
{
    /// <summary>Small helpers shared by the program's parts.</summary>
    public static class CoreUtils
    {
        /// <summary>The text of an empty Guid, which marks "no result".</summary>
        public static readonly string EMPTYGUID = Guid.Empty.ToString();

        /// <summary>Turns core errors into the application's exceptions; as they are when not set.</summary>
        public static Func<CoreException, Exception> ConvertException { get; set; }

        internal static Exception Convert(CoreException exception) => ConvertException?.Invoke(exception) ?? exception;

        /// <summary>A condition that always holds, for settings that are always active.</summary>
        public static bool AlwaysTrue() => true;

        public static T[] ToArray<T>(T value, int length) => Enumerable.Repeat(value, length).ToArray();

        public static double ClipDouble(this double value, double min, double max) => Math.Max(min, Math.Min(max, value));

        public static bool IsNanOrInfinity(this double value) => double.IsNaN(value) || double.IsInfinity(value);

        public static bool NotNanOrInfinity(double value) => !IsNanOrInfinity(value);

        /// <summary>The index of the first element equal to value, or -1.</summary>
        public static int IndexOf<T>(this T[] values, T value) => Array.IndexOf(values, value);

        /// <summary>Whether every value is NaN (true for none).</summary>
        public static bool IsAllNan(this double[] values) => values.All(double.IsNaN);

        /// <summary>Whether an enum member or other member is marked [Obsolete]; false for null.</summary>
        public static bool IsObsolete(this MemberInfo member) => member != null && member.IsDefined(typeof(ObsoleteAttribute), false);

        /// <summary>The member of T named prefix followed by the index, e.g. ("InputChannel", 2) gives InputChannel2.</summary>
        public static T GetIndexedEnum<T>(string prefix, int index) where T : struct =>
            (T)Enum.Parse(typeof(T), prefix + index.ToString(CultureInfo.InvariantCulture));

        /// <summary>The bytes as hex digit pairs, "0A1B", or with prependBackslashX as "\x0A\x1B".</summary>
        public static string ByteArrayToHexString(byte[] bytes, int offset, int count, bool prependBackslashX)
        {
            var sb = new StringBuilder(count * (prependBackslashX ? 4 : 2));
            for (int i = offset; i < offset + count; i++)
            {
                if (prependBackslashX)
                {
                    sb.Append(@"\x");
                }
                sb.Append(bytes[i].ToString("X2", CultureInfo.InvariantCulture));
            }
            return sb.ToString();
        }

        public static bool ByteArraysEqual(byte[] a, byte[] b) => AreArraysEqual(a, b);

        /// <summary>Equal items in the same order; two nulls are equal.</summary>
        public static bool AreArraysEqual<T>(T[] a, T[] b) => a == null ? b == null : b != null && a.SequenceEqual(b);

        public static int IndexOf<T>(IEnumerable<T> items, T item) =>
            items.Select((x, i) => new { x, i }).FirstOrDefault(p => EqualityComparer<T>.Default.Equals(p.x, item))?.i ?? -1;

        public static bool Contains<T>(IEnumerable<T> items, T item) => items != null && items.Contains(item);

        /// <summary>The items whose key is nearest to the value (several when they tie); none for no items.</summary>
        public static IEnumerable<T> Closest<T>(IEnumerable<T> items, Func<T, double> key, double value)
        {
            var list = items.ToList();
            if (list.Count == 0)
            {
                return list;
            }
            double best = list.Min(x => Math.Abs(key(x) - value));
            return list.Where(x => Math.Abs(key(x) - value) == best).ToList();
        }

        /// <summary>The value in binary, at least four digits: 5 gives "0101".</summary>
        public static string GetBinaryString(int value) => System.Convert.ToString(value, 2).PadLeft(4, '0');

        /// <summary>
        /// The indexes 0..count-1 that pass the test, as runs: "1, 3{sep}7, 9" where a run of
        /// several indexes is written first{sep}last.
        /// </summary>
        public static string FormatRangeString(Func<int, bool> isIncluded, int count, Func<int, string> toText, string rangeSeparator)
        {
            var runs = new List<string>();
            int start = -1;
            for (int i = 0; i <= count; i++)
            {
                bool included = i < count && isIncluded(i);
                if (included && start < 0)
                {
                    start = i;
                }
                else if (!included && start >= 0)
                {
                    runs.Add(start == i - 1 ? toText(start) : toText(start) + rangeSeparator + toText(i - 1));
                    start = -1;
                }
            }
            return string.Join(", ", runs);
        }

        /// <summary>The indexes whose flag is set, as runs (see above).</summary>
        public static string FormatRangeString(bool[] included, Func<int, string> toText, string rangeSeparator)
        {
            return FormatRangeString(i => included[i], included.Length, toText, rangeSeparator);
        }

        /// <summary>The selected channels, numbered from 1, as runs: "1-3, 5".</summary>
        public static string FormatChannelRangeString(bool[] channels)
        {
            return channels == null ? string.Empty : FormatRangeString(i => channels[i], channels.Length, i => (i + 1).ToString(CultureInfo.CurrentCulture), "-");
        }

        /// <summary>
        /// A name that the test says is free: the text with 1, 2, ... in place of {0} when it has
        /// one, else the text itself, then the text followed by 2, 3, ...
        /// </summary>
        public static string GenerateUniqueName(string format, Func<string, bool> isTaken)
        {
            bool numbered = format.Contains("{0}");
            for (int i = 1; ; i++)
            {
                string name = numbered ? string.Format(CultureInfo.CurrentCulture, format, i)
                    : i == 1 ? format : format + " " + i.ToString(CultureInfo.CurrentCulture);
                if (!isTaken(name))
                {
                    return name;
                }
            }
        }

        /// <summary>The text cut to at most maxLength characters by an ellipsis in its middle.</summary>
        public static string CenterEllipse(string text, int maxLength)
        {
            const string ellipsis = "...";
            if (text == null || text.Length <= maxLength)
            {
                return text;
            }
            if (maxLength <= ellipsis.Length)
            {
                return text.Substring(0, maxLength);
            }
            int keep = maxLength - ellipsis.Length;
            int head = (keep + 1) / 2;
            return text.Substring(0, head) + ellipsis + text.Substring(text.Length - (keep - head));
        }

        /// <summary>A CSV field: quoted, with quotes doubled, when it holds the separator, a quote or a line break.</summary>
        public static string MakeLegalCsvField(string field, string separator)
        {
            field = field ?? string.Empty;
            if (field.Contains(separator) || field.IndexOfAny(new[] { '"', '\r', '\n' }) >= 0)
            {
                return "\"" + field.Replace("\"", "\"\"") + "\"";
            }
            return field;
        }

        /// <summary>The first row of the values as a CSV line of at least columns fields.</summary>
        public static string MakeLegalCsvRow(object[,] values, string separator, int columns)
        {
            int count = values == null ? 0 : values.GetLength(1);
            var fields = new List<string>();
            for (int c = 0; c < Math.Max(count, columns); c++)
            {
                object value = c < count && values.GetLength(0) > 0 ? values[0, c] : null;
                fields.Add(MakeLegalCsvField(System.Convert.ToString(value, CultureInfo.CurrentCulture), separator));
            }
            return string.Join(separator, fields);
        }

        /// <summary>Appends the exception's type and message, then those of its inner exceptions, and its stack.</summary>
        public static void FormatException(Exception exception, StringBuilder sb)
        {
            for (Exception e = exception; e != null; e = e.InnerException)
            {
                sb.AppendLine(e.GetType().FullName + ": " + e.Message);
            }
            if (exception?.StackTrace != null)
            {
                sb.AppendLine(exception.StackTrace);
            }
        }
    }
}
