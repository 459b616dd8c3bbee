namespace DalleVex.API
{
	///	<summary>
	///	Statistics meter result derived from level and distortion meters.
	///	</summary>
	public interface IStatisticsMeterFromLevelAndDistortionResult : IDerivedResult, IMeterGraph, IDerivedMeterFromLevelAndDistortionSettings
	{
		///	<summary>
		///	Sets/Gets the statistics function used to calculate the meter value.
		///	</summary>
		MeterStatisticsFunctionType Function { set; get; }

		///	<summary>
		///	Sets/Gets whether the data should be extracted from a DataSet or TraceSet.
		///	</summary>
		MeterDataSetType DataSetType { set; get; }

		///	<summary>
		///	Sets/Gets the specific indexed Source data set to use for the statistical calculations.
		///	</summary>
		int SourceDataSet { set; get; }

		///	<summary>
		///	Sets/Gets the source data set type.
		///	</summary>
		SourceDataType SourceDataSetType { set; get; }
	}
}
