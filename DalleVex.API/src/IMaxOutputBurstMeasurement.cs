using DalleVex.API.Attributes;
using System;

namespace DalleVex.API
{
	/// <summary>
	/// Contains settings used to drive a maximum output burst measurement on an <see cref="IApplication"/>.
	/// </summary>
	/// <seealso cref="IMeasurement" />
	public interface IMaxOutputBurstMeasurement : IMaxOutputBase, IBatchMeasurement, IMeasurement, INoiseWeightingMeasurement, ILowpassFilterMeasurement
	{
		/// <summary>
		/// Analog generator driven to maximum output.
		/// </summary>
		IBurstGenerator Generator { get; }

        /// <summary>
        /// Enables or disables the application of a highpass filter. Do not use this parameter with FFT analyzer because optimal highpass filter frequency is automatically selected.
        /// </summary>
        [Obsolete("This property is obsolete.", true)]
        [ObsoleteInVersion("4.1")]
        bool HighpassFilterFrequencyEnabled { get; set; }

        /// <summary>
        /// Highpass filter cutoff frequency  Obsolete
        /// </summary>
        [Obsolete("This property is obsolete.", true)]
		[ObsoleteInVersion("5.0.3")]
		IDoubleSetting HighpassFilterFrequency { get; }

        /// <summary>
        /// Type of highpass filter to apply to measured data. Obsolete
        /// </summary>
        [Obsolete("This property is obsolete.", true)]
		[ObsoleteInVersion("5.0.3")]
		MeasurementHighpassFilterType HighpassFilterType { get; set; }
	}
}
