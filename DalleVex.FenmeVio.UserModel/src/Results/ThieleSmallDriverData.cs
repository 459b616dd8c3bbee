using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using System;
using System.Linq;
using System.ComponentModel;
using System.Collections.Generic;

namespace DalleVex.FenmeVio.UserModel.Results
{
    /// <summary>
    /// Object providing value and warning/error for a thiele small parameter reported from TelviRix measurment
    /// </summary>
    public class ThieleSmallDatum : IDataErrorInfo
    {
        /// <summary>
        /// The parameter that this Datum represents
        /// </summary>
        public ThieleSmallParameter Parameter { get; }
        /// <summary>
        /// A text description of the Parameter
        /// <example> Parameter = F0. Description = "F0. Damped Resonance Frequency").</example>
        /// </summary>
        public string Description { get; }

        #region Constructors
        /// <param name="param">The thiele small parameter that this datum represents</param>
        public ThieleSmallDatum(ThieleSmallParameter param)
            : this(param, double.NaN, double.NaN, double.NaN, true, true)
        {
        }
        /// <param name="param">The thiele small parameter that this datum represents</param>
        /// <param name="val">The value of the datum</param>
        /// <param name="lowerlimit">The lower limit for the parameter. Call with double.NaN if no limits set</param>
        /// <param name="upperlimit">The upper limit for the parameter. Call with double.NaN if no limits set</param>
        /// <param name="passedLower">True if the value is above the lower limit</param>
        /// <param name="passedUpper">True if the value is below the upper limit</param>
        public ThieleSmallDatum(ThieleSmallParameter param, double val, double lowerlimit, double upperlimit, bool passedLower, bool passedUpper)
        {
            Parameter = param;
            // Display texts are computed once here; the extension methods throw
            // ArgumentOutOfRangeException for a parameter they do not list, so construction fails
            // for it.
            Name = param.MainText();
            NameSubscript = param.SubscriptText();
            Unit = param.UnitText();
            UnitSuperscript = param.UnitSuperscriptText();
            Description = ResourceService.GetString(param);
            Value = val;
            LowerLimit = lowerlimit;
            UpperLimit = upperlimit;
            PassedLower = passedLower;
            PassedUpper = passedUpper;
            // Must run after PassedLower and PassedUpper are set, since it reads them.
            ComputeError();
        }
        #endregion

        /// <summary>
        /// Formatted string representation of this ThieleSmallDatum
        /// <example> Bl: Primary Driver Force Factor</example>
        /// </summary>
        public override string ToString()
        {
            return Description;
        }
        /// <summary>
        /// The value of the parameter.
        /// </summary>
        public double Value { get; }
        /// <summary>
        /// The unit abbreviation in text. No superscripts.
        /// </summary>
        /// <example> For  force factor, Unit = "Tm"</example>
        public string Unit { get; }
        /// <summary>
        /// The unit superscript
        /// </summary>
        /// <example> For  force factor, UnitSuperscript = "" </example>
        /// <example> For  Xmax, UnitSuperscript = "2" </example>
        public string UnitSuperscript { get; }


        #region Limits

        /// <summary>
        /// Returns the lower limit for the parameter. If no limit is set, returns double.NaN
        /// </summary>
        public double LowerLimit { get; }
        /// <summary>
        /// Returns the lower limit as a string.
        /// Example: ThieleSmallParameter.Qms lower limit ... LowerLimitText = "15.2"
        /// If no limit was set, will return "----"
        /// </summary>
        public string LowerLimitText => Parameter.ValueToString(LowerLimit);
        /// <summary>
        /// Returns true is the the value is above the lower limit
        /// </summary>
        public bool PassedLower { get; }
        /// <summary>
        /// Returns true if both the lower and upper limit are not nan
        /// </summary>
        public bool LimitsEnabled => !double.IsNaN(LowerLimit) && !double.IsNaN(UpperLimit);

        /// <summary>
        /// Returns the upper limit for the parameter. If no limit is set, returns double.NaN
        /// </summary>
        public double UpperLimit { get; }
        /// <summary>
        /// Returns the upper limit as a string.
        /// Example: ThieleSmallParameter.Qms Upperer limit ... UpperLimitText = "36.82"
        /// If no limit was set, will return "----"
        /// </summary>
        public string UpperLimitText => Parameter.ValueToString(UpperLimit);
        /// <summary>
        /// Returns true is the the value is below the upper limit
        /// </summary>
        public bool PassedUpper { get; }

        #endregion

        /// <summary>
        /// The primary name of the parameter.
        /// </summary>
        /// <example>
        /// Bl : Name == "Bl"
        /// Fs : Name == "F"
        /// Cms : Name == "C"
        /// </example>
        public string Name { get; }
        /// <summary>
        /// Gets the subscript (or empty string) of the parameter
        /// </summary>
        /// <example>
        /// Bl: NameSubscript == ""
        /// Fs: NameSubscript == "S"
        /// Mms: NameSubscript == "MS"
        /// </example>
        public string NameSubscript { get; }
        /// <summary>
        /// Returns the error message of this datum.
        /// </summary>
        /// <param name="columnName">this parameter is ignored</param>
        /// <returns>Error</returns>
        public string this[string columnName] => Error;


        /// <summary>
        /// Error stays null when both limits pass. When both fail, the lower-limit message is set
        /// last and wins.
        /// </summary>
        private void ComputeError()
        {
            if (!PassedUpper)
            {
                Error = UserModelResources.FailedUpperLimit;
            }
            if (!PassedLower)
            {
                Error = UserModelResources.FailedLowerLimit;
            }
        }
        /// <summary>
        /// Error message if this datum failed its limit test
        /// </summary>
        public string Error { get; private set; }

        /// <summary>
        /// The value as a string, without units.
        /// <example> If value is  Fd is 116.51,  ValueText == "116.51"</example>
        /// </summary>
        public string ValueText => Parameter.ValueToString(Value);
        /// <summary>
        /// The value as a string, with units.
        /// <example> If value is  Fd is 116.51,  TextWithUnit == "116.51 Hz"</example>
        /// </summary>
        public string TextWithUnit => Parameter.TextWithUnit(Value);
        /// <summary>
        /// The unit
        /// </summary>
        /// <example>
        /// for Qms, UnitText = "" 
        /// for Xmax, UnitText = "cm(2)"
        /// </example>
        public string UnitText => Parameter.FullUnitText();
        /// <summary>
        /// Text for the parameter, optionally with units
        /// <example> If value is  Fd is 116.51 and withunits==true,  Text(true) == "116.51 Hz"</example>
        /// <example> If value is  Fd is 116.51 and withunits==false, Text(false) == "116.51"</example>
        /// </summary>
        /// <param name="withUnit">if false, will not include the unit string in the Text</param>
        /// <returns></returns>
        public string Text(bool withUnit)
        {
            // Without units this is the value alone, e.g. "116.51"; with units "116.51 Hz".
            if (!withUnit) return ValueText;
            return TextWithUnit;
        }
        /// <summary>
        /// Returns the text based on the column index
        /// </summary>
        /// <param name="columnIndex">
        /// 0 => returns the text based on the Name of the parameter
        /// 1 => Text(false)
        /// 2 => LowerLimit
        /// 3 => UpperLimit
        /// </param>
        public string GetText(int columnIndex)
        {
            // Column order matches Name, value, lower limit, upper limit; any other index throws.
            switch (columnIndex)
            {
                case 0:
                    // E.g. Mms gives "M" + "MS" = "MMS".
                    return Name + NameSubscript;
                case 1:
                    return ValueText;
                case 2:
                    return LowerLimitText;
                case 3:
                    return UpperLimitText;

                default:
                    throw new ArgumentException("Out of Range");
            }
        }
    }

    /// <summary>
    /// Container for the TelviRix data that is presented in the Thiele Small study.  Keys are ``ThieleSmallParameter'', values are ``ThieleSmallDatum''
    /// </summary>
    public class ThieleSmallDriverData : Dictionary<ThieleSmallParameter, ThieleSmallDatum>
    {
        /// <summary>
        /// Gets the user-provided name of this Driver Data
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// constructs a ThieleSmallDriverData from a set of parameters and measured data
        /// </summary>
        /// <param name="tsparams">the set of parameters to use to drive the limits checking</param>
        /// <param name="metadata">the measured data from a thiele small test (note: a dictionary)</param>
        /// <param name="limits">the limits for the specified set of test parameters</param>
        public ThieleSmallDriverData(ThieleSmallParameter[] tsparams, ThieleSmallMetaData metadata, ThieleSmallLimitCollectionKind limits)
        {
            // The dictionary holds exactly one datum per entry of tsparams; a duplicate in
            // tsparams makes Add throw.
            Name = metadata.Name;
            foreach (ThieleSmallParameter param in tsparams)
            {
                double value;
                // create and add a new datum.
                if (metadata.TryGetValue(param, out value))
                {
                    // see if we have a limits
                    ThieleSmallLimitKind limit = limits[param];
                    // No limit entry means NaN limits with both checks passing, so the parameter
                    // never fails.
                    if (limit != null)
                    {
                        // The pass flags come from the limit object, not from comparing value to
                        // the stored limits here.
                        Add(param, new ThieleSmallDatum(param, value, limit.LowerLimit.Value, limit.UpperLimit.Value, limit.ComputePassedLower(value), limit.ComputePassedUpper(value)));
                    }
                    else
                    {
                        Add(param, new ThieleSmallDatum(param, value, double.NaN, double.NaN, true, true));
                    }
                }
                else
                {
                    // A parameter with no measured value gets NaN value and limits and counts as
                    // passing, but makes HasData false.
                    Add(param, new ThieleSmallDatum(param));
                }
            }
        }

        /// <summary>
        /// Does this drivers data pass the upper limits.
        /// </summary>
        public bool DriverPassedUpper => Values.All(d => d.PassedUpper);
        /// <summary>
        /// Does the paramater The upper limit.
        /// </summary>
        /// <param name="param">the parameter.</param>
        /// <returns>True if passes</returns>
        public bool PassedUpper(ThieleSmallParameter param)
        {
            // A parameter not in the dictionary gives an empty datum, which always passes.
            return GetDatum(param).PassedUpper;
        }

        /// <summary>
        /// Does this drivers data pass the lower limits.
        /// </summary>
        public bool DriverPassedLower => Values.All(d => d.PassedLower);
        /// <summary>
        /// Does the paramater The lower limit.
        /// </summary>
        /// <param name="param">the parameter.</param>
        /// <returns>True if passes</returns>
        public bool PassedLower(ThieleSmallParameter param)
        {
            return GetDatum(param).PassedLower;
        }

        /// <summary>
        /// Does the test data pass the requisite limits.
        /// </summary>
        public bool DriverPassedLimits => DriverPassedUpper && DriverPassedLower;

        /// <summary>
        /// Gets the value for a specific test
        /// </summary>
        /// <param name="param">Specifies which item with which to retrive</param>
        /// <returns></returns>
        public double GetValue(ThieleSmallParameter param)
        {
            // Returns NaN for a parameter not in the dictionary.
            return GetDatum(param).Value;
        }
        /// <summary>
        /// For a specific parameter, does the value pass the provided limits?
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public bool PassedLimits(ThieleSmallParameter param)
        {
            var datum = GetDatum(param);
            return datum.PassedLower && datum.PassedUpper;
        }

        /// <summary>
        /// Do all data entries have limits
        /// </summary>
        public bool LimitsEnabled => this.All(d => d.Value.LimitsEnabled);
        /// <summary>
        /// Does this driver data have Data?
        /// </summary>
        public bool HasData => Values.All(d => !double.IsNaN(d.Value));

        /// <summary>
        /// Returns the datum related to the parameter provide. If there is no datum related to this parameter, an EMPTY datum is returned.
        /// </summary>
        public ThieleSmallDatum GetDatum(ThieleSmallParameter param)
        {
            // The empty datum is not added, so repeated calls build a new one each time and the
            // dictionary stays unchanged.
            ThieleSmallDatum res;
            if (!TryGetValue(param, out res))
            {
                res = new ThieleSmallDatum(param);
            }
            return res;
        }
    }
}
