using DalleVex.API.Attributes;
namespace DalleVex.API
{
	/// <summary>
	/// Provides ability to control a lowpass filter for <see cref="IMeasurement"/>. 
	/// </summary>
	public interface ILowpassFilterMeasurement
	{
        /// <summary>
        /// Gets the LowpassFilterFrequency setting.
        /// </summary>
		IDoubleSetting LowpassFilterFrequency { get; }

        /// <summary>
        /// Gets or sets the MeasurementLowpassFilterType.
        /// </summary>
        MeasurementLowpassFilterType LowpassFilterType { get; set; }
	}

}
