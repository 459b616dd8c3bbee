/*
 * Batch dynamic range measurement that takes noise weighting and lowpass and highpass filter
 * settings from its base interfaces, and exposes input ranges, generator, a result meter and
 * separate noise and signal settling sets.
 */
using System;
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IDynamicRangeMeasurement  : IBatchMeasurement, IMeasurement, IMeasurementBase, INoiseWeightingMeasurement, ILowpassFilterMeasurement, IHighpassFilterMeasurement
	{
	    
		IAnalogInputRanges AnalogInputRanges { get; }

		IDynamicRangeGenerator Generator { get; }
        
        /// <summary>
        /// These three flags are obsolete with error set to true, so any code that touches them
        /// fails to compile; each message names the weighting or filter-type property to use
        /// instead.
        /// </summary>
        [Obsolete("This property is obsolete.  Use NoiseWeighting property instead.", true)]
        [DalleVex.API.Attributes.ObsoleteInVersionAttribute( "4.1" )]
		bool NoiseWeightingEnabled { get; set; }

        [Obsolete("This property is obsolete.  Use LowpassFilterType property instead.", true)]
        [DalleVex.API.Attributes.ObsoleteInVersionAttribute( "4.1" )]
		bool LowpassFilterFrequencyEnabled { get; set; }

        [Obsolete("This property is obsolete.  Use HighpassFilterType property instead.", true)]
        [DalleVex.API.Attributes.ObsoleteInVersionAttribute( "4.1" )]
		bool HighpassFilterFrequencyEnabled { get; set; }

		IMeterGraph DynamicRange { get; }

		IDynamicRangeSettlingParametersCollection Settling { get; }

	}
}
