using DalleVex.API.Attributes;
using System;

namespace DalleVex.API
{
	/// <summary>
	/// Contains settings used to run an level followed by level and gain measurement on an <see cref="IApplication"/>.
	/// </summary>
	public interface ILevelAndGainMeasurement : IMeasurement, ILowpassFilterMeasurement
	{
		/// <summary>
		/// Analog input ranges used for the measurement.
		/// </summary>
		IAnalogInputRanges AnalogInputRanges { get; }

		/// <summary>
		/// Gets a representation of one signal generator in the analog instrument.
		/// </summary>
		ILevelAndGainGenerator Generator { get; }

		/// <summary>
		/// Enables or disables the application of a lowpass filter. Obsolete. Use LowpassFilterType property.
		/// </summary>
		[ObsoleteInVersion("4.0")]
		[Obsolete("This property is obsolete.  Use LowpassFilterType property instead.", true)]
		bool LowpassFilterFrequencyEnabled { get; set; }

		/// <summary>
		/// Settling parameters for the level followed by level and gain measurement.
		/// </summary>
		ILevelAndGainSettlingParametersCollection Settling { get; }

		/// <summary>
		/// Level measurement result.
		/// </summary>
		IMeterGraph Level { get; }

		/// <summary>
		/// Level with DC component included result.
		/// </summary>
		IMeterGraph RmsLevelAcPlusDc { get; }

		/// <summary>
		/// Gain measurement result.
		/// </summary>
		IMeterGraph Gain { get; }

		/// <summary>
		/// Peak level measurement result.
		/// </summary>
		IMeterGraph PeakLevel { get; }

		/// <summary>
		/// Average jitter level measurement result.
		/// </summary>
		IMeterGraph AverageJitterLevel { get; }
	}
}
