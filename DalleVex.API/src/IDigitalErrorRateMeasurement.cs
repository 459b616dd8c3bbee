/*
 * Batch measurement of digital error rate with a settable duration, its own generator, meters for
 * average rate and total errors, and XY graphs of instantaneous rate and cumulative errors.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IDigitalErrorRateMeasurement  : IBatchMeasurementWithAppend, IBatchMeasurement, IMeasurement, IMeasurementBase
	{
		IDoubleSetting Duration { get; }

		IMeterGraph AverageErrorRate { get; }

		IXYGraph InstantaneousErrorRate { get; }

		IMeterGraph TotalErrors { get; }

		IXYGraph CumulativeErrors { get; }

		IDigitalErrorRateGenerator Generator { get; }

	}
}
