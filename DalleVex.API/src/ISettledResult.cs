using DalleVex.API.Attributes;

namespace DalleVex.API
{
	/// <summary>
	/// An interface which represents a settled result.
	/// </summary>
    public interface ISettledResult
    {
        /// <summary>Gets the input selection.</summary>
        TelviRixInputSelection Input { get; }

        /// <summary>The type of meter.</summary>        
		SettlingMeterType MeterType { get; }

        /// <summary>
        /// Returns <code>true</code> if any of the individual channel meters were timed out,
        /// <code>false</code> if no channels timed out.
        /// </summary>
        bool AnyTimedOut { get; }

        /// <summary>
        /// Returns <code>true</code> if the specified channel was timed out, <code>false</code> otherwise.
        /// </summary>
        /// <param name="ch">The 1-based channel to check.</param>
        bool TimedOutOnChannel(int ch);

		/// <summary>Gets the settled values for each channel in an array.</summary>
		/// <param name="unit">The unit of the measurement.</param>
		double[] GetValues(string unit);
    }
}
