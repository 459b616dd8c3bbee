/*
 * Frequency measurement with input ranges, a generator, one meter graph for the reading and its
 * own settling parameters.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IFrequencyMeasurement  : IMeasurement, IMeasurementBase
	{
		IAnalogInputRanges AnalogInputRanges { get; }

		IFrequencyGenerator Generator { get; }

		IMeterGraph Frequency { get; }

		IFrequencySettlingParametersCollection Settling { get; }

	}
}
