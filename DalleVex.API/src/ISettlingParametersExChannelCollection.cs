using DalleVex.API.Attributes;

namespace DalleVex.API
{
	/// <summary>
	/// An interface which represents the settling parameters for all of the channels
	/// for a specific meter type.
	/// </summary>
	public interface ISettlingParametersExChannelCollection
	{
		/// <summary>Gets the input selection.</summary>
		TelviRixInputSelection Input { get; }

		/// <summary>Gets the type of meter.</summary>
		SettlingMeterType MeterType { get; }

		/// <summary>Gets the number of SettlingParametersEx meters in the collection.</summary>
		int Count { get; }

		/// <summary>Gets an interface which represents the SettlingParametersEx meter at the specified 1-based index.</summary>
		/// <param name="ch">The index of the settlingParametersEx meter to retrieve.</param>
		ISettlingParametersEx this[int ch] { get; }

		/// <summary>Gets an interface which represents the SettlingParametersEx meter at the specified 1-based index.</summary>
		/// <param name="ch">The index of the settlingParametersEx meter to retrieve.</param>
		ISettlingParametersEx this[InputChannelIndex ch] { get; }
		
		/// <summary>Resets all contained settling parameters to their default values.</summary>
		void ResetToDefaults();
	}
}
