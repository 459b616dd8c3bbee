using System;

namespace DalleVex.API
{
	///	<summary>
	///	The Single Data Point MeterResult is a single data value based on a single X-Axis XY Value defined by the EquationBuilder XY Ranges object.  This could be based on a Meter result or on an XY Result.
	///	</summary>
	public interface ISpecifySingleDataPointResult : IDerivedResult, IMeterGraph
	{
		///	<summary>
		///	Gets/Sets the XY X-Value to extract the Y-Value from the "Source Data Set" to use for the single meter value.
		///	</summary>
		double XValue { set; get; }

		///	<summary>
		///	Sets/Gets whether the Cursor data should be extracted from a DataSet or TraceSet.
		///	</summary>
		MeterDataSetType DataSetType { set; get; }

		///	<summary>
		///	Sets/Gets the specific indexed Source data set; that is, DataSet or TraceSet, to use for the statistical calculations. 
		///	</summary>
		int SourceDataSet { set; get; }

		///	<summary>
		///	Sets/Gets the source data set type.
		///	</summary>
		SourceDataType SourceDataSetType { set; get; }
	}
}
