using System.ComponentModel;
using DalleVex.API.Attributes;

namespace DalleVex.API
{
	/// <summary>
	/// An interface which represents the value-based settling step for each meter type.
	/// </summary>
	public interface ISettlingParametersExCollection
	{
		/// <summary>Gets the input selection.</summary>
		TelviRixInputSelection Input { get; }

		/// <summary>Sets whether or not this step is enabled.</summary>
        bool Enabled { get; set; }

        /// <summary>Sets whether to track first or individual channels.</summary>
        bool TrackFirst { get; set; }

		/// <summary>Resets all meters' settings to default.</summary>
		void ResetToDefaults();

		/// <summary>Sets the timeout that will determine if a meter has timed out and is enabled.</summary>
		double ReadingTimeout { get; set; }

		/// <summary>Gets an interface which represents the settling parameters collection for a specific settling meter type.</summary>
		/// <param name="index">The index of the meter type.</param>
		[Description("Gets an interface which represents the settling parameters collection for a specific settling meter type.")]
		ISettlingParametersExChannelCollection this[int index] { get; }

		/// <summary>Gets an interface which represents the settling parameters collection for a specific settling meter type.</summary>
		[Description("Gets an interface which represents the settling parameters collection for a specific settling meter type.")]
		ISettlingParametersExChannelCollection this[SettlingMeterType meterType] { get; }

		/// <summary>
		/// The number of corresponding enum values, i.e. limits from enum 0 to Count-1
		/// </summary>
		[Description("The number of corresponding enum values, i.e. limits from enum 0 to Count-1.")]
		int Count { get; }

    }
}
