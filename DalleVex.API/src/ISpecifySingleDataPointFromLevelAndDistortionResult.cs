using System;

namespace DalleVex.API
{
	///	<summary>
	///	The Specify Single Data Point from Level and Distortion MeterResult is a single data value based on a single X-Axis XY Value defined by the EquationBuilder XY Ranges object. It has average meters for Level and Distortion.
	///	</summary>
	public interface ISpecifySingleDataPointFromLevelAndDistortionResult : IDerivedResult, IMeterGraph, IDerivedMeterFromLevelAndDistortionSettings
	{
		///	<summary>
		///	Gets/Sets the XY X-Value to determine the Meter Result value; that is the XY Y-Value to use for the single meter value.
		///	</summary>
		double XValue { set; get; }
	}
}
