using DalleVex.API;
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace DalleVex.FenmeVio.UserModel.Results
{
    /// <summary>
    /// Text, unit and format lookups for each Thiele/Small parameter. Parameters not listed in a
    /// switch throw ArgumentOutOfRangeException.
    /// </summary>
    public static class ThieleSmallExtensions
    {
        /// <summary>
        ///  Returns the Extended Thiele Small parameter "Main Text"
        /// <example> <code>Bl.MainText() == "Bl"</code> </example>
        /// <example> <code>Qms.MainText() == "Q"</code> </example>
        /// </summary>
        /// <param name="parameter">the Thiele Small parameter</param>
        /// <returns> A string containing the "Main Text" for the given parameter</returns>
        public static string MainText(this ThieleSmallParameter parameter)
        {
            // Several parameters share a main letter and differ only by subscript, e.g. Qms, Qes
            // and Qts are all "Q".
            switch (parameter)
            {
                case ThieleSmallParameter.Bl: return "Bl";
                case ThieleSmallParameter.Cms: return "C";
                case ThieleSmallParameter.Fs: return "F";
                case ThieleSmallParameter.Le:
                case ThieleSmallParameter.Lm: return "L";
                case ThieleSmallParameter.Mms: return "M";
                case ThieleSmallParameter.Qms:
                case ThieleSmallParameter.Qes:
                case ThieleSmallParameter.Qts: return "Q";
                case ThieleSmallParameter.Rms:
                case ThieleSmallParameter.Res:
                case ThieleSmallParameter.Rm:
                case ThieleSmallParameter.Re: return "R";
                case ThieleSmallParameter.Le_Fs:
                case ThieleSmallParameter.Lm_Fs: return "E";
                case ThieleSmallParameter.Le_Qes:
                case ThieleSmallParameter.Lm_Qts: return "K";
                case ThieleSmallParameter.Xmax: return "S";
                case ThieleSmallParameter.Vas: return "V";
                case ThieleSmallParameter.Sd: return "η";
                default: throw new ArgumentOutOfRangeException("parameter");
            }
        }

        /// <summary>
        /// Returns the subscript for a parameter.
        /// <example>
        /// <code>Bl.SubscriptText() == ""</code>
        /// <code>Fs.SubscriptText() == "S"</code>
        /// <code>Mms.SubscriptText() == "MS"</code>
        /// </example>
        /// </summary>
        public static string SubscriptText(this ThieleSmallParameter parameter)
        {
            // Must stay in step with MainText: FullText joins the two, e.g. "Q" + "TS" = "QTS".
            switch (parameter)
            {
                case ThieleSmallParameter.Bl:
                    return "";
                case ThieleSmallParameter.Fs:
                    return "S";
                case ThieleSmallParameter.Re:
                case ThieleSmallParameter.Le:
                    return "E";
                case ThieleSmallParameter.Vas:
                    return "AS";
                case ThieleSmallParameter.Mms:
                case ThieleSmallParameter.Cms:
                case ThieleSmallParameter.Rms:
                case ThieleSmallParameter.Qms:
                    return "MS";
                case ThieleSmallParameter.Qes:
                case ThieleSmallParameter.Res:
                    return "ES";
                case ThieleSmallParameter.Qts:
                    return "TS";
                case ThieleSmallParameter.Xmax:
                    return "D";
                case ThieleSmallParameter.Sd:
                    return "0";
                case ThieleSmallParameter.Rm:
                case ThieleSmallParameter.Lm:
                    return "2";
                case ThieleSmallParameter.Le_Fs:
                case ThieleSmallParameter.Le_Qes:
                    return "rm";
                case ThieleSmallParameter.Lm_Fs:
                case ThieleSmallParameter.Lm_Qts:
                    return "xm";
                default: throw new ArgumentOutOfRangeException("parameter");
            }
        }

        /// <summary>
        /// Gets the units for the thiele small parameter
        /// </summary>
        /// <param name="thieleSmallParameter"></param>
        /// <returns></returns>
        public static string UnitText(this ThieleSmallParameter thieleSmallParameter)
        {
            // Dimensionless parameters return an empty unit, so TextWithUnit ends with a trailing
            // space for them.
            switch (thieleSmallParameter)
            {
                case ThieleSmallParameter.Bl:
                    return "Tm";
                case ThieleSmallParameter.Cms:
                    return "mm/N";
                case ThieleSmallParameter.Fs:
                    return "Hz";
                case ThieleSmallParameter.Le:
                case ThieleSmallParameter.Lm:
                    return "mH";
                case ThieleSmallParameter.Mms:
                    return "g";
                case ThieleSmallParameter.Qes:
                case ThieleSmallParameter.Qms:
                case ThieleSmallParameter.Qts:
                case ThieleSmallParameter.Le_Fs:
                case ThieleSmallParameter.Le_Qes:
                case ThieleSmallParameter.Lm_Fs:
                case ThieleSmallParameter.Lm_Qts:
                    return "";
                case ThieleSmallParameter.Sd:
                    return "%";
                case ThieleSmallParameter.Re:
                case ThieleSmallParameter.Res:
                case ThieleSmallParameter.Rm:
                    return "Ω";
                case ThieleSmallParameter.Rms:
                    return "Ns/m";
                case ThieleSmallParameter.Xmax:
                    return "cm";
                case ThieleSmallParameter.Vas:
                    return "l";
                default: throw new ArgumentOutOfRangeException("thieleSmallParameter");
            }
        }

        /// <summary>
        /// Gets the unit superscript for the thiele small parameter
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static string UnitSuperscriptText(this ThieleSmallParameter param)
        {
            // Only Xmax has a superscript; FullUnitText and TextWithUnit turn it into "cm(2)".
            return param == ThieleSmallParameter.Xmax ? "2" : "";
        }

        /// <summary>
        /// Gets the format string for the values
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static string NumberFormat(this ThieleSmallParameter param)
        {
            // Fixed-point format with Precision decimals, e.g. 2 gives "F2", so 116.514 prints
            // "116.51".
            return String.Format("F{0}", param.Precision());
        }
        /// <summary>
        /// Gets the number of significant digits for this parameter
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static int Precision(this ThieleSmallParameter param)
        {
            // The four ratio parameters use 4 decimals; all others use 2.
            switch (param)
            {
                case ThieleSmallParameter.Lm_Qts:
                case ThieleSmallParameter.Lm_Fs:
                case ThieleSmallParameter.Le_Qes:
                case ThieleSmallParameter.Le_Fs:
                    return 4;
                default:
                    return 2;
            }

        }
        /// <summary>
        /// Converts the value to a string using the format from ThieleSmallParameter.NumberFormat()
        /// </summary>
        /// <param name="param"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public static string ValueToString(this ThieleSmallParameter param, double val)
        {
            // NaN stands for no value or no limit and prints as "----" rather than "NaN".
            if (double.IsNaN(val)) return "----";
            // Uses the current culture, so the decimal separator can differ between machines.
            return val.ToString(param.NumberFormat());
        }
        /// <summary>
        /// Converts the value to a string using the format from ThieleSmallParameter.NumberFormat() and adds the unit string
        /// </summary>
        /// <param name="param"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public static string TextWithUnit(this ThieleSmallParameter param, double val)
        {
            string unit = param.UnitText();
            string superscript = param.UnitSuperscriptText();
            string value = param.ValueToString(val);
            if (!String.IsNullOrEmpty(superscript))
            {
                // E.g. Xmax 12.3 gives "12.30 cm(2)".
                return value + " " + unit + "(" + superscript + ")";
            }
            else
            {
                return value + " " + unit;
            }
        }
        /// <summary>
        /// Returns the full unit string, including the superscript (if any)
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static string FullUnitText(this ThieleSmallParameter param)
        {
            string unit = param.UnitText();
            string superscript = param.UnitSuperscriptText();
            if (string.IsNullOrEmpty(superscript))
            {
                return unit;
            }
            else
            {
                return unit + "(" + superscript + ")";
            }
        }

        /// <summary>
        /// Returns the full text represntation, {MainText}{SubScript}
        /// <example>
        /// Bl.FullText() == "Bl"
        /// Fs.FullText() == "FS"
        /// Qms.FullText() == "QMS"
        /// </example>
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static string FullText(this ThieleSmallParameter param)
        {
            // E.g. Bl gives "Bl" + "" = "Bl", Fs gives "F" + "S" = "FS".
            return param.MainText() + param.SubscriptText();
        }
    }
}
