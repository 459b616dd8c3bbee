using DalleVex.API.Attributes;
using System;

namespace DalleVex.API
{
	/// <summary>
	/// Contains settings used to drive a maximum output measurement on an <see cref="IApplication"/>.
	/// </summary>
	/// <seealso cref="IMeasurement" />
	public interface IMaxOutputMeasurement : IMaxOutputBase, INoiseWeightingMeasurement, ILowpassFilterMeasurement, IHighpassFilterMeasurement
	{
		/// <summary>
		/// Enables or disables the application of a highpass filter. Obsolete.
		/// </summary>
        [ObsoleteInVersion("4.1")]
        [Obsolete("This property is obsolete.  Use HighpassFilterType property instead.", true)]
		bool HighpassFilterFrequencyEnabled { get; set; }

		/// <summary>
		/// Generator used to drive the maximum output measurement.
		/// </summary>
		IMaxOutputGenerator Generator { get; }


		/// <summary>
		/// Settling parameters for the measurement.
		/// </summary>
		IMaxOutputSettlingParametersCollection Settling { get; }
	}
}
