/*
 * Continuous-sweep batch measurement with XY graphs for level, gain and relative level, a
 * deviation meter graph, and nested sweep settings.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IFrequencyResponseMeasurement  : IContinuousSweepMeasurementWithAdditionalAcqTimeBase, IContinuousSweepMeasurementBase, IBatchMeasurementWithAppend, IBatchMeasurement, IMeasurement, IMeasurementBase
	{
		IXYGraph Level { get; }
        
		IXYGraph Gain { get; }

		IRelativeLevelXYGraph RelativeLevel { get; }

		IDeviationMeterGraph Deviation { get; }
        
		INestedSweepSettings NestedSweep { get; }
        
	}
}
