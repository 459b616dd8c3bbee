/*
 * Derived meter result that shows a mean and a deviation for each channel. The constructor wraps
 * the config's DisplayType in an enum setting and registers it as a parameter, which is also what
 * DistributionType reads and writes. Grid rows hold the channel name, the mean text and the
 * deviation text, and GetReadingValues appends the deviation array after the base reading arrays.
 * Deviation values are extra value slot 0 of GetValues(), read through InvokeServices. Report
 * output adds an XY graph entry to the section.
 */
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Core;
using ReportLabels = DalleVex.FenmeVio.Reports.ReportLabel;
using DalleVex.Common;

namespace DalleVex.FenmeVio.UserModel.Results
{
	/// <summary>
	/// Used to return Data Distribution result configuration properties to the user.
	/// </summary>
	internal class DataDistributionResult : DerivedMeterResultBase, IDataDistributionResult
	{
		private DataDistributionResultKind _config;

		internal EnumSetting<DataDistributionType> DistribTypeSetting { get; private set; }

		/// <summary>
		/// Constructor for the class.
		/// </summary>
		/// <param name="resultParameters">Core result configuration parameters</param>
		/// <param name="resultConfig">config object representing the derived result configuration settings</param>
		public DataDistributionResult(ResultParameters resultParameters, DataDistributionResultKind resultConfig) : base(resultParameters, resultConfig)
		{
			_config = resultConfig;
			DistribTypeSetting = new EnumSetting<DataDistributionType>(resultConfig.DisplayType);
			//Add the parameter to the dynamic list. This list is used for reports and to display parameters in the user interface.
			AddParameter(ReportLabels.DisplayType, DistribTypeSetting);
		}

		#region properties for defining whether the result has data or not
		
		/// <summary>
		/// True only when the config has a data selector; the check is the shared static helper
		/// from the base class.
		/// </summary>
		public override bool HasDataProperties { get { return ConfigHasDataProperties(_config); } }
		#endregion

		protected override void Dispose(bool disposing)
		{
			// The setting is released before the base is disposed and before the config reference
			// is cleared.
			DistribTypeSetting.Dispose();
			DistribTypeSetting = null;

			_config = null;
			base.Dispose(disposing);
		}

		#region GridData implementation
		/// <summary>
		/// The grid gets the channel name as its first column and these two headers after it.
		/// </summary>
		public override IEnumerable<string> ReadingColumnNames
		{
			get
			{
				yield return UserModelResources.ColumnHeader_Mean;
				yield return string.Format("{0} (±)", UserModelResources.ColumnHeader_Deviation);
			}
		}

		/// <summary>
		/// The row, rowcount and vertAxis arguments are not used; every channel gets a row.
		/// Example: two channels give a 2×3 array in which row 1 holds channel 1's name, mean text
		/// and deviation text.
		/// </summary>
		public override object[,] GetGridData(int row = 0, int rowcount = -1, VerticalAxis vertAxis = VerticalAxis.Default)
		{
            var values = GetText();
            var extras = GetDeviationText();

			var ret = new object[values.Length, 3];
			for (var q = 0; q < values.Length; q++)
			{
				ret[q, 0] = GraphChannels[q];
				ret[q, 1] = values[q];
                ret[q, 2] = extras[q];
			}
			return ret;
		}

		public override IEnumerable<double[]> GetReadingValues(string unitStr)
		{
            // The base arrays keep their order and the deviation array is added last, so callers
            // find it at the final index.
            var retval = new List<double[]>(base.GetReadingValues(unitStr));
            retval.Add(GetDeviation());
			return retval;
		}
		#endregion

		#region Report functions
		public override bool IncludeReportImage { get { return true; } }
		
		public override ReportSection.Result SerializeReportSummary(ReportSection section, ISequenceResult sequenceResult, LimitEvalType limitEval)
        {
			// The entry is added to the section before it is returned, so callers get the same
			// object that the section holds.
			var reportResult = new ReportSection.XYGraphResult(ResultID, Name, ViewType, ResultKind.FieldName, ResultKind.FieldNameIndex, limitEval, GetMeasuredTime());
			section.AddResult(reportResult);
			return reportResult;
        }
		#endregion

        #region Specific Implementation
        /// <summary>
        /// Uses the result's current Unit.
        /// </summary>
        public double[] GetDeviation() { return InvokeServices.DoInvoke(() => GetDeviation(Unit)); }
        /// <summary>
        /// When Data is null it returns NaN for each channel; example: no data and four channels
        /// give [NaN, NaN, NaN, NaN].
        /// </summary>
        public double[] GetDeviation(string unit) { return InvokeServices.DoInvoke(() =>  Data != null ? GetValues().GetExtraValues(0, unit) : CoreUtils.ToArray(double.NaN, ChannelCount)); }

        public string[] GetDeviationText() { return InvokeServices.DoInvoke(() => GetDeviationText(Unit)); }
        /// <summary>
        /// The text version reads the same extra value slot 0, formatted with the two true flags
        /// passed on.
        /// </summary>
        public string[] GetDeviationText(string unit) {  return InvokeServices.DoInvoke(() => GetValues().GetExtraValuesText(0, unit, true, true));}
        public DataDistributionType DistributionType
        {
            get { return DistribTypeSetting.Value; }
            set { DistribTypeSetting.Value = value; }
        }

        #endregion
    }
}
