/*
 * Measurement with input ranges, its own generator, a ratio meter, a bar graph of distortion
 * product ratios, settling parameters and a settable mode.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IDimImdMeasurement  : IMeasurement, IMeasurementBase
	{
		IAnalogInputRanges AnalogInputRanges { get; }

		IDimImdGenerator Generator { get; }

		IMeterGraph DimRatio { get; }

		IVerticalBarGraph DistortionProductRatio { get; }

		IDimSettlingParametersCollection Settling { get; }

		DimMode MeasurementMode { get; set; }

	}
}
