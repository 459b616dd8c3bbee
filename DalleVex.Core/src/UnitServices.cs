using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;

namespace DalleVex.Core
{
    /// <summary>
    /// Formats, parses and converts values with units. A conversion between units of one quantity
    /// goes through the quantity's linear value (volts, FS, ratio, Hz, seconds, ...); relative
    /// units (dBr, dBm, W, dBSPL, digital dBr) read their references from an IReferencedValues,
    /// which may be null when none is at hand. Plain units (None, Auto, ...) pass values through.
    /// </summary>
    public static class UnitServices
    {
        /// <summary>The first value given to a unit added with AddCustomEntry.</summary>
        private const int FirstCustomUnit = 1000;
        private const string CustomUnitElement = "CustomUnit";
        private const string CustomValueAttribute = "Value";

        private static readonly object CustomLock = new object();
        private static readonly Dictionary<Unit, UnitDefinition> CustomUnits = new Dictionary<Unit, UnitDefinition>();

        #region Unit information

        public static string GetUnitString(this Unit unit) => Definition(unit).Text;

        public static Unit GetBaseUnit(this Unit unit) => Definition(unit).BaseUnit;

        /// <summary>The number format of the unit, e.g. "S3" (see SIFormatStringRecord).</summary>
        public static string GetFormatText(this Unit unit) => Definition(unit).FormatText;

        /// <summary>The units a value of this unit may be shown in.</summary>
        public static IList<Unit> GetUnitFamily(this Unit unit)
        {
            Unit[] family;
            UnitDefinition definition = Definition(unit);
            return UnitTable.Families.TryGetValue(definition.BaseUnit, out family) ? family.ToArray() : new[] { definition.Unit };
        }

        /// <summary>The family without the units that are relative to a reference.</summary>
        public static IList<Unit> GetUnitFamilyWithoutRefUnits(this Unit unit) =>
            GetUnitFamily(unit).Where(u => Definition(u).Reference == null).ToArray();

        public static string[] GetUnitFamilyStrings(this Unit unit) => GetUnitFamily(unit).Select(GetUnitString).ToArray();

        /// <summary>
        /// Whether values convert between the two units; with includeRefUnits false, a unit relative
        /// to a reference only matches itself.
        /// </summary>
        /// <summary>Whether values convert between the unit and a unit named by its text (as imported data names its units).</summary>
        public static bool IsInSameFamily(this Unit unit, string other)
        {
            return AllDefinitions().Any(d => d.Text == (other ?? string.Empty) && IsInSameFamily(unit, d.Unit));
        }

        public static bool IsInSameFamily(this Unit unit, Unit other, bool includeRefUnits = true)
        {
            if (unit == other)
            {
                return true;
            }
            UnitDefinition a = Definition(unit), b = Definition(other);
            if (!includeRefUnits && (a.Reference != null || b.Reference != null))
            {
                return false;
            }
            return a.Quantity != null && a.Quantity == b.Quantity;
        }

        public static bool IsDb(this Unit unit) => Definition(unit).IsDb;

        public static bool IsNegativeAllowed(this Unit unit) => Definition(unit).NegativeAllowed;

        public static bool LogScalingAllowed(this Unit unit) => Definition(unit).LogAllowed;

        public static bool CanUseCursors(this Unit unit) => Definition(unit).CursorsAllowed;

        public static bool IsExponentialNotation(this Unit unit) => SIFormatStringRecord.ParseFormatString(GetFormatText(unit)).Type == FormatType.Exponential;

        /// <summary>Axis labels may shrink to fit, except exponents, which are drawn as superscripts.</summary>
        public static bool IsFontScalingAllowed(this Unit unit) => !IsExponentialNotation(unit);

        /// <summary>Whether the text names a unit, with or without an SI prefix.</summary>
        public static bool IsUnitString(string text)
        {
            int scale;
            return !string.IsNullOrEmpty(text) && FindUnit(text.Trim(), null, out scale) != null;
        }

        #endregion

        #region Unit lookup and custom units

        /// <summary>
        /// The unit written exactly as the text. Where several units share the text, the one in the
        /// family of unitHint wins. Text that names no unit throws when throwException is set, and
        /// otherwise gives unitHint.
        /// </summary>
        public static Unit GetUnitFromStringExact(this string text, Unit unitHint = Unit.None, bool throwException = false)
        {
            UnitDefinition found = AllDefinitions()
                .Where(d => d.Text == (text ?? string.Empty))
                .OrderBy(d => Preference(d, unitHint))
                .FirstOrDefault();
            if (found != null)
            {
                return found.Unit;
            }
            if (throwException)
            {
                throw CoreUtils.Convert(CoreError.InvalidUnitName.MakeException(text));
            }
            return unitHint;
        }

        /// <summary>
        /// Finds the unit of an imported column heading, exactly or else ignoring case; in the
        /// "Output" context units relative to an input reference are left out. Unknown when none.
        /// </summary>
        public static Unit LookupUnit(string text, string context)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return Unit.None;
            }
            text = text.Trim();
            bool output = string.Equals(context, "Output", StringComparison.OrdinalIgnoreCase);
            var candidates = AllDefinitions().Where(d => !d.IsPlain || CustomUnits.ContainsKey(d.Unit)).Where(d => !(output && d.IsInputReferenced)).ToList();
            UnitDefinition found = candidates.FirstOrDefault(d => d.Text == text)
                                   ?? candidates.FirstOrDefault(d => string.Equals(d.Text, text, StringComparison.OrdinalIgnoreCase));
            return found?.Unit ?? Unit.Unknown;
        }

        /// <summary>
        /// Adds a unit for text that names none (from imported data) and returns it; text already
        /// added gives the same unit. It converts to no other unit.
        /// </summary>
        public static Unit AddCustomEntry(string text)
        {
            lock (CustomLock)
            {
                UnitDefinition existing = CustomUnits.Values.FirstOrDefault(d => d.Text == text);
                if (existing != null)
                {
                    return existing.Unit;
                }
                Unit unit = (Unit)(FirstCustomUnit + CustomUnits.Count);
                while (CustomUnits.ContainsKey(unit))
                {
                    unit++;
                }
                AddCustom(unit, text);
                return unit;
            }
        }

        /// <summary>Writes the custom units under the node, to be read back by DeserializeFromXml.</summary>
        public static void SerializeToXml(XmlNode node, XmlProtectedDocument doc)
        {
            lock (CustomLock)
            {
                foreach (UnitDefinition definition in CustomUnits.Values.OrderBy(d => d.Unit))
                {
                    XmlElement element = doc.CreateElement(CustomUnitElement);
                    element.SetAttribute(CustomValueAttribute, ((int)definition.Unit).ToString(CultureInfo.InvariantCulture));
                    element.InnerText = definition.Text;
                    node.AppendChild(element);
                }
            }
        }

        /// <summary>Replaces the custom units with those stored under the node (none when it is null).</summary>
        public static void DeserializeFromXml(XmlNode node)
        {
            lock (CustomLock)
            {
                CustomUnits.Clear();
                if (node == null)
                {
                    return;
                }
                foreach (XmlElement element in node.SelectNodes(CustomUnitElement).OfType<XmlElement>())
                {
                    int value;
                    if (int.TryParse(element.GetAttribute(CustomValueAttribute), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) && value >= FirstCustomUnit)
                    {
                        AddCustom((Unit)value, element.InnerText);
                    }
                }
            }
        }

        #endregion

        #region Conversion

        /// <summary>Converts a value between two units of one quantity.</summary>
        public static double ConvertTo(this IReferencedValues refs, double value, Unit fromUnit, Unit toUnit)
        {
            if (fromUnit == toUnit || double.IsNaN(value))
            {
                return value;
            }
            UnitDefinition from = Definition(fromUnit), to = Definition(toUnit);
            if (from.IsPlain || to.IsPlain)
            {
                return value;
            }
            if (from.Quantity != to.Quantity)
            {
                throw CoreUtils.Convert(CoreError.UnitsAreIncompatible.MakeException(from.Text, to.Text));
            }
            refs = refs ?? ReferencedValues.Empty;
            return to.FromLinear(refs, from.ToLinear(refs, value));
        }

        /// <summary>Converts values; the same array comes back when there is nothing to convert.</summary>
        public static double[] ConvertTo(this IReferencedValues refs, double[] values, Unit fromUnit, Unit toUnit)
        {
            if (values == null || fromUnit == toUnit)
            {
                return values;
            }
            return GetNewDoubleArray(refs, values, fromUnit, toUnit);
        }

        /// <summary>Converts values into a new array.</summary>
        public static double[] GetNewDoubleArray(this IReferencedValues refs, double[] values, Unit fromUnit, Unit toUnit)
        {
            return values?.Select(v => ConvertTo(refs, v, fromUnit, toUnit)).ToArray();
        }

        /// <summary>Converts a value between units that need no reference.</summary>
        public static double ConvertTo(this double value, Unit fromUnit, Unit toUnit) => ConvertTo(ReferencedValues.Empty, value, fromUnit, toUnit);

        public static double GetDouble(this IReferencedValues refs, double value, Unit fromUnit, Unit toUnit) => ConvertTo(refs, value, fromUnit, toUnit);

        public static double ConvertToBase(this IReferencedValues refs, double value, Unit unit) => ConvertTo(refs, value, unit, GetBaseUnit(unit));

        public static double[] ConvertToBase(this IReferencedValues refs, double[] values, Unit unit) => ConvertTo(refs, values, unit, GetBaseUnit(unit));

        /// <summary>
        /// Moves values by an offset in dB: added to values in a dB unit, a gain for values in a
        /// linear unit (a power unit takes 10 log rules).
        /// </summary>
        public static double[] Offset(double[] values, Unit unit, double offsetDb)
        {
            if (values == null)
            {
                return null;
            }
            if (IsDb(unit))
            {
                return values.Select(v => v + offsetDb).ToArray();
            }
            double factor = Math.Pow(10, offsetDb / (GetBaseUnit(unit) == Unit.Volts && unit == Unit.W ? 10 : 20));
            return values.Select(v => v * factor).ToArray();
        }

        #endregion

        #region Formatting

        /// <summary>
        /// Writes a value held in fromUnit as text in toUnit, with the unit, e.g. "1.500 kHz". A
        /// precision of -1 takes the unit's own number of decimals.
        /// </summary>
        public static string GetString(this IReferencedValues refs, double value, Unit fromUnit = Unit.None, Unit toUnit = Unit.None, int precision = -1)
        {
            return Format(ConvertTo(refs, value, fromUnit, toUnit), toUnit, precision, true);
        }

        /// <summary>A mean and its standard deviation, both already in the unit: "1.000 V ± 10.00 mV".</summary>
        public static string GetString(double mean, double standardDeviation, Unit unit)
        {
            return Format(mean, unit, -1, true) + " ± " + Format(standardDeviation, unit, -1, true);
        }

        /// <summary>
        /// As GetString, followed for a relative unit by the reference it is computed from, e.g.
        /// "-6.021 dBrA (re 1.000 V)".
        /// </summary>
        public static string GetStringWithRefInfoIfAny(this IReferencedValues refs, double value, Unit fromUnit, Unit toUnit, int precision = -1)
        {
            string text = GetString(refs, value, fromUnit, toUnit, precision);
            UnitDefinition to = Definition(toUnit);
            double reference;
            Unit referenceUnit;
            if (to.Reference == null || refs == null || !refs.TryGetReference(to.Reference.Value, out reference, out referenceUnit))
            {
                return text;
            }
            Unit shownIn = to.ReferenceUnit == Unit.None ? referenceUnit : to.ReferenceUnit;
            return text + " (re " + GetString(refs, reference, referenceUnit, shownIn) + ")";
        }

        /// <summary>The value in the unit with no unit text.</summary>
        public static string GetStringWithoutUnit(this IReferencedValues refs, double value, Unit unit) =>
            GetStringWithoutUnit(refs, value, unit, unit);

        public static string GetStringWithoutUnit(this IReferencedValues refs, double value, Unit fromUnit, Unit toUnit, int precision = -1)
        {
            return Format(ConvertTo(refs, value, fromUnit, toUnit), toUnit, precision, false);
        }

        /// <summary>The value with no unit text, in a format text such as "S4" (see SIFormatStringRecord).</summary>
        public static string GetStringWithoutUnit(this IReferencedValues refs, double value, Unit fromUnit, Unit toUnit, string formatText)
        {
            return Format(ConvertTo(refs, value, fromUnit, toUnit), toUnit, SIFormatStringRecord.ParseFormatString(formatText), -1, false);
        }

        /// <summary>
        /// The value with no unit text; when shortest is set, with no trailing zero decimals
        /// ("48 k" rather than "48.000 k").
        /// </summary>
        public static string GetStringWithoutUnit(this IReferencedValues refs, double value, Unit fromUnit, Unit toUnit, bool shortest)
        {
            double converted = ConvertTo(refs, value, fromUnit, toUnit);
            if (!shortest)
            {
                return Format(converted, toUnit, -1, false);
            }
            SIFormatStringRecord format = FormatOf(toUnit);
            int scale = format.Type == FormatType.SI ? PrefixedDouble.GetScale(converted, format.Digits) : 0;
            int decimals = format.Type == FormatType.Time ? -1 : new PseudoBaseTenFloat(converted, 15).DecimalsAt(scale);
            return Format(converted, toUnit, format, decimals < 0 ? -1 : Math.Min(decimals, format.Digits), false);
        }

        /// <summary>
        /// An axis label: the exact decimal value with as many decimals as it needs (returned in
        /// digits), with no unit text.
        /// </summary>
        public static string GetStringWithoutUnit(this IReferencedValues refs, PseudoBaseTenFloat value, Unit unit, out int digits)
        {
            SIFormatStringRecord format = FormatOf(unit);
            int scale = format.Type == FormatType.SI ? PrefixedDouble.GetScale(value.Value, format.Digits) : 0;
            digits = format.Type == FormatType.Exponential || format.Type == FormatType.Time ? format.Digits : value.DecimalsAt(scale);
            return Format(value.Value, unit, format, digits, false);
        }

        /// <summary>
        /// A spread (a difference of values) in another unit: linear units scale it, and a spread in
        /// dB stays the same number of dB.
        /// </summary>
        public static string GetDeviationString(this IReferencedValues refs, double value, Unit fromUnit, Unit toUnit, bool includeUnit, int precision = -1)
        {
            UnitDefinition from = Definition(fromUnit), to = Definition(toUnit);
            double converted;
            if (from.IsDb && to.IsDb || from.IsPlain || to.IsPlain)
            {
                converted = value;
            }
            else if (!from.IsDb && !to.IsDb && from.Reference == null && to.Reference == null)
            {
                converted = ConvertTo(refs, value, fromUnit, toUnit);
            }
            else
            {
                // A linear spread shown in dB is the level ratio of one spread to the unit level.
                converted = ConvertTo(refs, Math.Abs(value), fromUnit, toUnit);
            }
            return Format(converted, toUnit, precision, includeUnit);
        }

        #endregion

        #region Parsing

        /// <summary>
        /// Reads text such as "1.5 kHz", "-3 dBV", "2m" or "01:02:03" and returns the value in
        /// unit. A unit written in the text is returned in displayUnit; text with no unit is read in
        /// displayUnit (in unit when displayUnit is no unit), and displayUnit is left as it was.
        /// Text holding only a unit keeps previousValue. "----" is NaN.
        /// </summary>
        public static double GetDouble(this IReferencedValues refs, string text, Unit unit, double previousValue, ref Unit displayUnit)
        {
            Unit written;
            double value = Parse(refs, text, unit, previousValue, displayUnit, out written);
            if (written != Unit.Reserved)
            {
                displayUnit = written;
            }
            return value;
        }

        /// <summary>As the ref form; usedUnit is the unit the text was read in.</summary>
        public static double GetDouble(this ReferencedValues refs, string text, Unit unit, double previousValue, out Unit usedUnit)
        {
            Unit written;
            double value = Parse(refs, text, unit, previousValue, unit, out written);
            usedUnit = written == Unit.Reserved ? unit : written;
            return value;
        }

        private static double Parse(IReferencedValues refs, string text, Unit unit, double previousValue, Unit displayUnit, out Unit written)
        {
            written = Unit.Reserved;
            string trimmed = (text ?? string.Empty).Trim();
            if (trimmed.Length == 0)
            {
                throw CoreUtils.Convert(CoreError.InvalidFormat.MakeException(text));
            }
            if (trimmed == PrefixedDouble.NotANumberText || string.Equals(trimmed, "NaN", StringComparison.OrdinalIgnoreCase))
            {
                return double.NaN;
            }
            Unit readIn = Definition(displayUnit).IsPlain ? unit : displayUnit;

            // A time of day: hh:mm:ss.
            if (trimmed.IndexOf(':') >= 0)
            {
                bool negative = trimmed.StartsWith(NumberFormatInfo.CurrentInfo.NegativeSign, StringComparison.Ordinal);
                TimeSpan span;
                if (!TimeSpan.TryParse(negative ? trimmed.Substring(1) : trimmed, CultureInfo.CurrentCulture, out span))
                {
                    throw CoreUtils.Convert(CoreError.InvalidFormat.MakeException(text));
                }
                double seconds = negative ? -span.TotalSeconds : span.TotalSeconds;
                return ConvertTo(refs, seconds, Definition(readIn).Quantity == "Time" ? readIn : Unit.Seconds, unit);
            }

            Match match = NumberPattern().Match(trimmed);
            string number = match.Success ? match.Groups["number"].Value : string.Empty;
            string unitText = match.Success ? match.Groups["unit"].Value.Trim() : trimmed;

            double value = double.NaN;
            if (number.Length > 0)
            {
                value = double.Parse(number, NumberStyles.Float, CultureInfo.CurrentCulture);
            }
            else if (unitText.StartsWith("-", StringComparison.Ordinal) && unitText.Substring(1).Trim() == "Inf" || unitText == "-∞")
            {
                return double.NegativeInfinity;
            }
            else if (unitText == "Inf" || unitText == "∞")
            {
                return double.PositiveInfinity;
            }

            int scale = 0;
            if (unitText.Length > 0)
            {
                UnitDefinition found = FindUnit(unitText, readIn, out scale);
                if (found == null)
                {
                    int? prefixOnly = PrefixedDouble.GetPrefixScale(unitText);
                    if (prefixOnly == null || number.Length == 0)
                    {
                        throw CoreUtils.Convert(CoreError.InvalidUnit.MakeException(unitText));
                    }
                    scale = prefixOnly.Value;
                }
                else
                {
                    readIn = found.Unit;
                    written = found.Unit;
                }
            }
            if (number.Length == 0)
            {
                if (written == Unit.Reserved || double.IsNaN(previousValue))
                {
                    throw CoreUtils.Convert(CoreError.InvalidFormat.MakeException(text));
                }
                return previousValue;
            }
            return ConvertTo(refs, value * Math.Pow(10, scale), readIn, unit);
        }

        private static Regex NumberPattern()
        {
            string separator = Regex.Escape(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
            return new Regex(@"^(?<number>[+-]?(?:\d+(?:" + separator + @"\d*)?|" + separator + @"\d+)(?:[eE][+-]?\d+)?)?\s*(?<unit>.*)$");
        }

        /// <summary>
        /// The unit a unit text names, possibly after an SI prefix (scale is the prefix's power of
        /// ten). Units of the hint's family come first, then units of its quantity.
        /// </summary>
        private static UnitDefinition FindUnit(string unitText, Unit? hint, out int scale)
        {
            scale = 0;
            var levels = AllDefinitions().Where(d => d.Text.Length > 0)
                .GroupBy(d => hint == null ? 0 : Preference(d, hint.Value)).OrderBy(g => g.Key);
            // At each level of preference an exact text wins over a prefixed one, so "kHz" read for
            // a value in Hz is 1000 Hz, and read for a value in volts is the unit kHz.
            foreach (var level in levels)
            {
                UnitDefinition exact = level.FirstOrDefault(d => d.Text == unitText);
                if (exact != null)
                {
                    return exact;
                }
                foreach (UnitDefinition d in level)
                {
                    if (unitText.Length > d.Text.Length && unitText.EndsWith(d.Text, StringComparison.Ordinal)
                        && SIFormatStringRecord.ParseFormatString(d.FormatText).Type == FormatType.SI)
                    {
                        int? prefix = PrefixedDouble.GetPrefixScale(unitText.Substring(0, unitText.Length - d.Text.Length));
                        if (prefix != null)
                        {
                            scale = prefix.Value;
                            return d;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>0 for the hint itself, 1 for its family, 2 for its quantity, 3 otherwise.</summary>
        private static int Preference(UnitDefinition d, Unit hint)
        {
            if (d.Unit == hint)
            {
                return 0;
            }
            if (GetUnitFamily(hint).Contains(d.Unit))
            {
                return 1;
            }
            return d.Quantity != null && d.Quantity == Definition(hint).Quantity ? 2 : 3;
        }

        #endregion

        private static string Format(double value, Unit unit, int precision, bool withUnit) =>
            Format(value, unit, FormatOf(unit), precision, withUnit);

        private static string Format(double value, Unit unit, SIFormatStringRecord format, int precision, bool withUnit)
        {
            int scale;
            string number = PrefixedDouble.FormatNumber(value, format, precision, out scale);
            string prefix = PrefixedDouble.GetPrefix(scale);
            string text = withUnit && !double.IsNaN(value) && format.Type != FormatType.Time ? GetUnitString(unit) : string.Empty;
            string suffix = prefix + text;
            return suffix.Length == 0 ? number : number + " " + suffix;
        }

        private static SIFormatStringRecord FormatOf(Unit unit) => SIFormatStringRecord.ParseFormatString(GetFormatText(unit));

        private static UnitDefinition Definition(Unit unit)
        {
            UnitDefinition definition;
            if (UnitTable.ByUnit.TryGetValue(unit, out definition))
            {
                return definition;
            }
            lock (CustomLock)
            {
                if (CustomUnits.TryGetValue(unit, out definition))
                {
                    return definition;
                }
            }
            throw CoreUtils.Convert(CoreError.InvalidUnit.MakeException((int)unit));
        }

        private static IEnumerable<UnitDefinition> AllDefinitions()
        {
            lock (CustomLock)
            {
                return UnitTable.All.Concat(CustomUnits.Values).ToList();
            }
        }

        private static void AddCustom(Unit unit, string text)
        {
            CustomUnits[unit] = new UnitDefinition(unit, text, unit, "Custom:" + text, "S3", (r, v) => v, (r, l) => l)
            {
                NegativeAllowed = true,
                LogAllowed = true
            };
        }
    }
}
