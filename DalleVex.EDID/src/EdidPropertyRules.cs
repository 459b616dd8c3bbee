/*
 * Checks text and numbers entered for EDID fields and records the outcome on the rules object
 * itself. Each check returns a bool. A failure writes one APException to Error, replacing any
 * earlier one, while a value that still fits but is outside the standard adds an entry to the
 * warning list and passes. Warnings pile up across calls until ClearWarnings, and Error stays set
 * until ClearErrors, so a caller reads both after a check and clears them before the next batch.
 * The overloads that take text parse it first and then hand it to the numeric forms.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DalleVex.API;

namespace DalleVex.EDID
{
    /// <summary>
    /// The checks that EDID values go through when they are read or edited. A value that cannot be
    /// stored fails its check and leaves its error in Error; a value the field can hold but the
    /// standard does not allow passes with a warning.
    /// </summary>
    public class EdidPropertyRules : IEdidValidator
    {
        private readonly List<EdidValidationWarning> warnings = new List<EdidValidationWarning>();

        /// <summary>
        /// Holds only the latest failure; a check that passes leaves an earlier error in place.
        /// </summary>
        public APException Error { get; private set; }

        public IEnumerable<EdidValidationWarning> Warnings => warnings;

        public void AddWarning(EdidValidationWarning ex) => warnings.Add(ex);

        public bool HasWarnings() => warnings.Count > 0;

        public void ClearWarnings() => warnings.Clear();

        public void ClearErrors() => Error = null;

        private bool Fail(string message, params object[] args)
        {
            // Formats with the current culture and tags the error as a value error. Returning
            // false lets a check end with an or-clause that records and reports the failure in one
            // step.
            Error = new APException(string.Format(CultureInfo.CurrentCulture, message, args), APError.ValueError);
            return false;
        }

        public bool ValidateString(string strVal, int minLength, int maxLength)
        {
            // Printable ASCII runs from 0x20 (space) to 0x7E (tilde), so a tab or any non-ASCII
            // letter fails. A null string fails too and shows as blank in the message.
            if (strVal == null || strVal.Length < minLength || strVal.Length > maxLength || strVal.Any(c => c < 0x20 || c > 0x7E))
            {
                return Fail("'{0}' must be {1} to {2} printable ASCII characters.", strVal, minLength, maxLength);
            }
            return true;
        }

        public bool ValidateAlphaString(string strVal, int minLength, int maxLength)
        {
            // The length check runs first and short-circuits, so All never sees a null string.
            // Only capitals pass: "ABC" passes, "AbC" fails.
            return ValidateString(strVal, minLength, maxLength) &&
                (strVal.All(c => c >= 'A' && c <= 'Z') || Fail("'{0}' may hold only the letters A to Z.", strVal));
        }

        public bool ValidateHexString(string strVal, int minLength, int maxLength)
        {
            // Uri.IsHexDigit accepts both letter cases, so "1f" and "1F" pass, while a "0x" prefix
            // fails.
            return ValidateString(strVal, minLength, maxLength) &&
                (strVal.All(Uri.IsHexDigit) || Fail("'{0}' may hold only hex digits.", strVal));
        }

        public bool ValidatePhysicalAddressString(string strValue)
        {
            try
            {
                // The constructor does the parsing. Only its FormatException becomes a failure;
                // other exceptions reach the caller. A null address is parsed as an empty string.
                new HdmiPhysicalAddress(strValue ?? string.Empty);
                return true;
            }
            catch (FormatException)
            {
                return Fail("'{0}' is not a physical address of the form a.b.c.d.", strValue);
            }
        }

        public bool ValidateMinMaxInt(int val, int minLegal, int maxLegal)
        {
            return ValidateMinMaxInt(val, minLegal, maxLegal, minLegal, maxLegal);
        }

        public bool ValidateMinMaxInt(string val, int minLegal, int maxLegal)
        {
            return ValidateMinMaxInt(val, minLegal, maxLegal, minLegal, maxLegal);
        }

        public bool ValidateMinMaxInt(int val, int minLegal, int maxLegal, int absMin, int absMax)
        {
            // Values outside the absolute bounds cannot be stored and fail. Values inside them but
            // outside the legal bounds pass with a warning. With legal 1 to 3 and absolute 0 to
            // 255, 4 passes with a warning and 256 fails.
            if (val < absMin || val > absMax)
            {
                return Fail("{0} is outside the range {1} to {2}.", val, absMin, absMax);
            }
            if (val < minLegal || val > maxLegal)
            {
                AddWarning(new EdidValidationWarning(val.ToString(CultureInfo.CurrentCulture),
                    string.Format(CultureInfo.CurrentCulture, "{0} is outside the range {1} to {2} that the standard allows.", val, minLegal, maxLegal)));
            }
            return true;
        }

        public bool ValidateMinMaxInt(string val, int minLegal, int maxLegal, int absMin, int absMax)
        {
            int intVal;
            // Parses with the current culture. NumberStyles.Integer allows surrounding whitespace
            // and a leading sign but no decimal point, so " 7" passes and "7.0" fails.
            if (!int.TryParse(val, NumberStyles.Integer, CultureInfo.CurrentCulture, out intVal))
            {
                return Fail("'{0}' is not a whole number.", val);
            }
            return ValidateMinMaxInt(intVal, minLegal, maxLegal, absMin, absMax);
        }

        public bool ValidateMinMaxDouble(ref string val, double min, double max, string numberFormat)
        {
            return ValidateMinMaxDouble(ref val, min, max, min, max, numberFormat);
        }

        public bool ValidateMinMaxDouble(ref string val, double min, double max)
        {
            return ValidateMinMaxDouble(ref val, min, max, min, max, null);
        }

        public bool ValidateMinMaxDouble(ref string val, double minLegal, double maxLegal, double absMin, double absMax)
        {
            return ValidateMinMaxDouble(ref val, minLegal, maxLegal, absMin, absMax, null);
        }

        /// <summary>
        /// With a number format, a value that passes is handed back written in that format.
        /// </summary>
        public bool ValidateMinMaxDouble(ref string val, double minLegal, double maxLegal, double absMin, double absMax, string numberFormat)
        {
            double dVal;
            // NumberStyles.Float takes a decimal point and an exponent in the current culture, but
            // no thousands separator.
            if (!double.TryParse(val, NumberStyles.Float, CultureInfo.CurrentCulture, out dVal))
            {
                return Fail("'{0}' is not a number.", val);
            }
            if (dVal < absMin || dVal > absMax)
            {
                return Fail("{0} is outside the range {1} to {2}.", val, absMin, absMax);
            }
            if (dVal < minLegal || dVal > maxLegal)
            {
                AddWarning(new EdidValidationWarning(val,
                    string.Format(CultureInfo.CurrentCulture, "{0} is outside the range {1} to {2} that the standard allows.", val, minLegal, maxLegal)));
            }
            if (numberFormat != null)
            {
                // Reformatting happens only after both range checks, so a failed value keeps the
                // text as entered. With the format "0.00", "2.5" comes back as "2.50".
                val = dVal.ToString(numberFormat, CultureInfo.CurrentCulture);
            }
            return true;
        }

        public bool ValidateIsValidEnum(int val, Type enumType)
        {
            // Only named values pass, so a number with no member of its own fails.
            return Enum.IsDefined(enumType, val) || Fail("{0} is not a value of {1}.", val, enumType.Name);
        }

        /// <summary>
        /// A block whose bytes do not add up to a multiple of 256 gives a warning: it is still read,
        /// and written back with a correct checksum.
        /// </summary>
        public bool ValidateChecksum(byte[] blockData, byte blockIndex)
        {
            // Sums the bytes as ints, so the total cannot overflow: bytes totalling 0x300 pass and
            // 0x301 warns. Returns false without touching Error, so a caller that reads Error
            // after a false finds no failure from this check.
            if (blockData.Sum(b => b) % 256 != 0)
            {
                AddWarning(new EdidValidationWarning(string.Format(CultureInfo.CurrentCulture, "Block {0} checksum", blockIndex),
                    string.Format(CultureInfo.CurrentCulture, "The checksum of block {0} is wrong; it is corrected when the EDID is written.", blockIndex)));
                return false;
            }
            return true;
        }

        public bool ValidateDivisibeBy(int value, int divisor)
        {
            // Works for negatives as well: -16 is a multiple of 8.
            return value % divisor == 0 || Fail("{0} is not a multiple of {1}.", value, divisor);
        }
    }
}
