/*
 * Stepped sweep form of the DIM measurement: sweep generator, settling parameters and mode, with
 * the ratio graphed against level and against measured level.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IDimLevelSweepMeasurement  : ISteppedSweepMeasurement, IBatchMeasurementWithAppend, IBatchMeasurement, IMeasurement, IMeasurementBase
	{
		ISteppedDimSweepGenerator Generator { get; }

		IDimSettlingParametersCollection Settling { get; }

		DimMode MeasurementMode { get; set; }

		IXYGraph DimRatioVsLevel { get; }

		IXYGraph DimRatioVsMeasuredLevel { get; }

	}
}
