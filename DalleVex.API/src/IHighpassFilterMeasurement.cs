namespace DalleVex.API
{
    /// <summary>
	/// Represents the input highpass filter.
	/// </summary>
	public interface IHighpassFilterMeasurement
    {
        /// <summary>
        /// Gets the highpass filter frequency.
        /// </summary>
        IDoubleSetting HighpassFilterFrequency { get; }

        /// <summary>
        /// Get or set the highpass filter type.
        /// </summary>
        MeasurementHighpassFilterType HighpassFilterType { get; set; }
    }
}
