using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Common;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel.Results
{
    /// <summary>
    /// Implements base class for result of Teds tabular result kind
    /// </summary>
    class TedsTabularResult : TabularDataResult, ITedsTabularResult
    {
        /// <summary>
        /// Kept alongside the base-class copy so the Warnings list can be read directly for the
        /// pass/fail check.
        /// </summary>
        TedsResultKind _result;

        public TedsTabularResult(TedsResultKind result, ResultParameters resultParameters)
            : base(resultParameters, result, HelpContextId.TedsData)
        {
            _result = result;
        }

        /// <summary>
        /// Determines if all computed limit checks (if any) where passed. Returns true if so else false
        /// is at least one limit check did not pass.
        /// </summary>
        public override bool PassedLimitChecks
        {
            get
            {
                // Any warning at all counts as a failed limit check; an empty warnings list is the
                // only passing case.
                if (_result.Warnings.Count() > 0) return false;
                return true;
            }
        }

        /// <summary>
        /// Returns array of TEDS property names from tabular result
        /// </summary>
        public string[] GetProperties => InvokeServices.DoInvoke(new InvokeServices.MethodInvoke<string[]>(
            delegate
            {

                // The data is re-fetched on every call, so the names always reflect the current
                // result; column 0 holds the property name.
                object[,] dataArr = GetData();
                List<string> vals = new List<string>();
                for (int rowIndex = 0; rowIndex < RowCount; rowIndex++)
                {
                    // A null cell in column 0 would throw here, since ToString is called without a
                    // null check.
                    vals.Add(dataArr[rowIndex, 0].ToString());
                }
                return vals.ToArray();

            }));

        /// <summary>
        /// Returns the TEDS value associated with the string property name
        /// </summary>
        /// <param name="property"></param>
        /// <returns></returns>
        public string GetValue(string property) => InvokeServices.DoInvoke(new InvokeServices.MethodInvoke<string>(
            delegate
            {

                object[,] dataArr = GetData();
                for (int rowIndex = 0; rowIndex < RowCount; rowIndex++)
                {
                    // The match is exact and case-sensitive against the cell object, so a cell
                    // that is not a string never matches. The first matching row wins when names
                    // repeat.
                    if (property.Equals(dataArr[rowIndex, 0]))
                    {
                        return dataArr[rowIndex, 1].ToString();
                    }
                }

                // An unknown property name yields an empty string rather than an error, so callers
                // cannot tell it apart from a property whose value is empty.
                string returnStr = "";

                return returnStr;

            }));

        /// <summary>
        /// Returns the TEDS value of the associated row index
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public string GetValue(int row) => InvokeServices.DoInvoke(new InvokeServices.MethodInvoke<string>(
            delegate
            {

                object[,] dataArr = GetData();

                // The row is validated against RowCount before indexing, so a row of -1 or
                // RowCount is rejected here instead of reaching the array.
                UserModelUtils.CheckRange(row, RowCount);

                return dataArr[row, 1].ToString();

            }));
    }

    /// <summary>
    /// Implements base class for time domain measurement result (an acquired waveform's graph too, and a chirp's plain impulse response's)
    /// </summary>
    class TimeDomainMeasurementResult : AppendedGraphResult, ITimeDomainXYGraph, IAcquiredWaveformGraph, IImpulseResponseGraph
    {
        private BoolSetting _interpolatedSetting;

        internal TimeDomainMeasurementResult(ResultParameters resultParameters, DataResultConfigKind config)
            : base(resultParameters, config)
        {
            _interpolatedSetting = new BoolSetting(
                config.InterpolationOn,
                Properties.UserModelResources.On,
                Properties.UserModelResources.Off,
                false);

            // Registering the setting as a parameter makes the interpolation state appear both in
            // the user interface and in generated reports.
            AddParameter(ReportLabel.InterpolationOn, _interpolatedSetting, ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report);
        }

        /// <summary>
        /// Gets or sets value which determines if linear interpolation of returned trace data points is used
        /// </summary>
        public override bool InterpolationOn
        {
            get => _interpolatedSetting.Value;
            set => _interpolatedSetting.Value = value;
        }

        /// <summary>
        /// Determines if disabling of "InterpolationOn" is supported
        /// </summary>
        public override bool InterpolationSettingActive => true;

        /// <summary>
        /// Overrides base class and disposes of managed resource being used by this instance
        /// </summary>
        /// <param name="disposing">true if user call else false</param>
        protected override void Dispose(bool disposing)
        {
            // The null check and reset let Dispose run more than once without disposing the
            // setting twice.
            if (_interpolatedSetting != null) _interpolatedSetting.Dispose();
            _interpolatedSetting = null;
            base.Dispose(disposing);
        }
    }
}
