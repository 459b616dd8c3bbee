/*
 * Presents the Thiele-Small values of each driver from the result kind as a grid. It rebuilds the
 * driver list from the kind's DriverData and Limits on every access. Parameter lookups by driver
 * index go through that list, and limit reads and writes go straight to the kind's per-parameter
 * limit settings. Changing a limit value raises the base class's limits-changed notification
 * through handlers hooked in the constructor and unhooked on dispose. Typed limit text is cleaned
 * and parsed before it is stored. The table, its column labels, the pass/fail checks and the
 * export all draw on the same DriverData projection.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Data;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Results
{
    /// <summary>
    /// The Thiele-Small parameters of a loudspeaker's drivers as a table: a row for each
    /// parameter, its symbol, then a column for each driver, then the parameter's lower and upper
    /// limit. A driver's value outside a limit fails the result.
    /// </summary>
    public class ThieleSmallResult : AppendedGraphResultBase, IThieleSmallResult
    {
        /// <summary>The parameters the table shows, in this order.</summary>
        private static readonly ThieleSmallParameter[] Parameters =
        {
            ThieleSmallParameter.Fs, ThieleSmallParameter.Qes, ThieleSmallParameter.Qms, ThieleSmallParameter.Qts,
            ThieleSmallParameter.Vas, ThieleSmallParameter.Cms, ThieleSmallParameter.Mms, ThieleSmallParameter.Rms,
            ThieleSmallParameter.Re, ThieleSmallParameter.Res, ThieleSmallParameter.Le, ThieleSmallParameter.Sd,
            ThieleSmallParameter.Bl, ThieleSmallParameter.Le_Fs, ThieleSmallParameter.Le_Qes, ThieleSmallParameter.Lm,
            ThieleSmallParameter.Lm_Fs, ThieleSmallParameter.Lm_Qts, ThieleSmallParameter.Rm, ThieleSmallParameter.Xmax,
        };

        /// <summary>
        /// The configuration read on every access; no driver data or limits are cached in this
        /// class.
        /// </summary>
        private readonly ThieleSmallResultKind _kind;

        public ThieleSmallResult(ResultParameters resultParameters, ThieleSmallResultKind kind)
            : base(resultParameters, kind)
        {
            _kind = kind;
            // Only the parameters in the table's list that have a limit entry are hooked. Dispose
            // walks the same selection, so the two loops must stay alike or handlers are left
            // attached.
            foreach (ThieleSmallLimitKind limit in Parameters.Select(p => kind.Limits[p]).Where(l => l != null))
            {
                limit.LowerLimit.ValueChanged += OnLimitValueChanged;
                limit.UpperLimit.ValueChanged += OnLimitValueChanged;
            }
        }

        public override HelpContextId HelpId => HelpContextId.ThieleSmallDataTableResult;

        /// <summary>The limits are the parameters' own, not curves.</summary>
        public override GraphLimit LowerLimitInternal => null;

        public override GraphLimit UpperLimitInternal => null;

        private void OnLimitValueChanged(object sender, EventArgs e)
        {
            OnLimitsChanged(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unhooks exactly the set the constructor hooked, and only on an explicit dispose.
                foreach (ThieleSmallLimitKind limit in Parameters.Select(p => _kind.Limits[p]).Where(l => l != null))
                {
                    limit.LowerLimit.ValueChanged -= OnLimitValueChanged;
                    limit.UpperLimit.ValueChanged -= OnLimitValueChanged;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>The values of each driver with the limits of each parameter.</summary>
        public List<ThieleSmallDriverData> DriverData => InvokeServices.DoInvoke(() =>
            (_kind.DriverData.Value ?? new ThieleSmallMetaData[0]).Select(d => new ThieleSmallDriverData(Parameters, d, _kind.Limits)).ToList());

        /// <summary>
        /// All over the drivers gives true when there is no driver data, so a result that has not
        /// been run yet passes.
        /// </summary>
        public override bool PassedLimitChecks => DriverData.All(d => d.DriverPassedLimits);

        /// <summary>Parameter, the drivers' names, lower limit, upper limit.</summary>
        public override string[] ColumnLabels
        {
            get
            {
                // The label order has to match the GetGridData columns: parameter, one per driver,
                // then lower and upper limit. That makes drivers + 3 labels.
                var labels = new List<string> { UserModelResources.ColumnHeader_Parameter };
                labels.AddRange(DriverData.Select(d => d.Name));
                labels.Add(UserModelResources.ColumnHeader_LowerLimit);
                labels.Add(UserModelResources.ColumnHeader_UpperLimit);
                return labels.ToArray();
            }
        }

        /// <summary>
        /// A row for each parameter: its datum under the symbol, each driver's and the limit
        /// columns (a parameter without a driver's value still shows its limits).
        /// </summary>
        public override object[,] GetGridData(int row = 0, int rowCount = -1, VerticalAxis verticalAxis = VerticalAxis.Left)
        {
            List<ThieleSmallDriverData> drivers = DriverData;
            // The row window is clamped to the parameter list. With 20 parameters and row 18,
            // rowCount -1 gives 2 rows and rowCount 5 also gives 2. Row 25 gives 0 rows.
            int count = rowCount < 0 ? Math.Max(0, Parameters.Length - row) : Math.Min(rowCount, Math.Max(0, Parameters.Length - row));
            var values = new object[count, drivers.Count + 3];
            for (int r = 0; r < count; r++)
            {
                ThieleSmallParameter parameter = Parameters[row + r];
                // The limits datum comes from the first driver. With no drivers, a datum with a
                // NaN value and the configured limits is built, so every parameter row still shows
                // its limits. A parameter with no limit entry would make GetLowerLimit throw here.
                ThieleSmallDatum limits = drivers.Count > 0 ? drivers[0][parameter] : new ThieleSmallDatum(parameter, double.NaN, GetLowerLimit(parameter), GetUpperLimit(parameter), true, true);
                values[r, 0] = limits;
                for (int d = 0; d < drivers.Count; d++)
                    values[r, d + 1] = drivers[d][parameter];
                // The same datum object fills the symbol column and both limit columns. The cells
                // hold the whole datum, not separate numbers.
                values[r, drivers.Count + 1] = limits;
                values[r, drivers.Count + 2] = limits;
            }
            return values;
        }

        /// <summary>
        /// Sets a limit from the text typed in the table: empty or "----" clears it; a text that is
        /// not a number leaves it as it was. The table shows the limit anew either way.
        /// </summary>
        public void SetLimitValue(ThieleSmallParameter parameter, bool upper, string text)
        {
            // Surrounding spaces and a trailing unit text are removed by ordinal match. If the
            // unit text were "Hz", " 12.5 Hz" would become "12.5".
            string value = (text ?? string.Empty).Trim();
            string unit = parameter.FullUnitText();
            if (unit.Length > 0 && value.EndsWith(unit, StringComparison.Ordinal))
                value = value.Substring(0, value.Length - unit.Length).Trim();
            // Text equal to how a NaN value is displayed clears the limit to NaN, the same as
            // empty text. Numbers are parsed in the current culture, so the decimal separator
            // follows the user's locale.
            if (value.Length == 0 || value == parameter.ValueToString(double.NaN))
                SetLimit(parameter, upper, double.NaN);
            else if (double.TryParse(value, NumberStyles.Float, CultureInfo.CurrentCulture, out double limit))
                SetLimit(parameter, upper, limit);
            // Raised even when parsing failed, so the grid reloads and an invalid entry reverts to
            // the stored limit.
            OnDataValueChanged();
        }

        /// <summary>Writes the table to a text file: a column for each driver with its values, and the limits.</summary>
        public void ExportData(string fileName)
        {
            InvokeServices.DoInvoke(() =>
            {
                using (var spread = new FakeSpreadsheet())
                {
                    // The sheet is built in memory from the name and the current driver data. It
                    // is disposed once the export is written.
                    spread.Sheets.Add(DataExportHelper.PopulateSheet(Name, DriverData));
                    DataExportHelper.ExportSpreadsheet(spread, fileName, false, false, null);
                }
            });
        }

        private ThieleSmallLimitKind Limit(ThieleSmallParameter parameter)
        {
            // A parameter without a limit entry raises an InvalidArgument API error. This applies
            // to every limit getter and setter.
            return _kind.Limits[parameter] ?? throw ApiExtensions.MakeException(APError.InvalidArgument);
        }

        private void SetLimit(ThieleSmallParameter parameter, bool upper, double limit)
        {
            InvokeServices.DoInvoke(() =>
            {
                ThieleSmallLimitKind kind = Limit(parameter);
                (upper ? kind.UpperLimit : kind.LowerLimit).Value = limit;
            });
        }

        private ThieleSmallDriverData Driver(int driverIndex)
        {
            List<ThieleSmallDriverData> drivers = DriverData;
            // Valid indices run from 0 to Count - 1 of the freshly built driver list.
            UserModelUtils.CheckRange(driverIndex, 0, drivers.Count - 1);
            return drivers[driverIndex];
        }

        /// <summary>
        /// The overloads without a driver index read driver 0.
        /// </summary>
        public double GetValue(ThieleSmallParameter parameter) => GetValue(0, parameter);

        public double GetValue(int driverIndex, ThieleSmallParameter parameter) => Driver(driverIndex).GetValue(parameter);

        /// <summary>
        /// One value per driver, in driver order. The array is empty when there is no driver data.
        /// </summary>
        public double[] GetValues(ThieleSmallParameter parameter) => DriverData.Select(d => d.GetValue(parameter)).ToArray();

        public string GetText(ThieleSmallParameter parameter, bool withUnitString) => GetText(0, parameter, withUnitString);

        public string GetText(int driverIndex, ThieleSmallParameter parameter, bool withUnitString) => Text(parameter, GetValue(driverIndex, parameter), withUnitString);

        public string[] GetTextValues(ThieleSmallParameter parameter, bool withUnitString) => GetValues(parameter).Select(v => Text(parameter, v, withUnitString)).ToArray();

        private static string Text(ThieleSmallParameter parameter, double value, bool withUnitString)
        {
            // Either the value with its unit appended, or the bare value text that the limit
            // editor also recognises.
            return withUnitString ? parameter.TextWithUnit(value) : parameter.ValueToString(value);
        }

        public double GetLowerLimit(ThieleSmallParameter parameter) => InvokeServices.DoInvoke(() => Limit(parameter).LowerLimit.Value);

        public void SetLowerLimit(ThieleSmallParameter parameter, double limit) => SetLimit(parameter, false, limit);

        public double GetUpperLimit(ThieleSmallParameter parameter) => InvokeServices.DoInvoke(() => Limit(parameter).UpperLimit.Value);

        public void SetUpperLimit(ThieleSmallParameter parameter, double limit) => SetLimit(parameter, true, limit);

        /// <summary>
        /// True only if every driver passes, and also true when there are no drivers.
        /// </summary>
        public bool PassedLowerLimit(ThieleSmallParameter parameter) => DriverData.All(d => d.PassedLower(parameter));

        /// <summary>
        /// The index is range-checked by Driver before the single driver is tested.
        /// </summary>
        public bool PassedLowerLimit(int driverIndex, ThieleSmallParameter parameter) => Driver(driverIndex).PassedLower(parameter);

        public bool PassedUpperLimit(ThieleSmallParameter parameter) => DriverData.All(d => d.PassedUpper(parameter));

        public bool PassedUpperLimit(int driverIndex, ThieleSmallParameter parameter) => Driver(driverIndex).PassedUpper(parameter);
    }
}
