using DalleVex.API.Attributes;

namespace DalleVex.API
{
	/// <summary>
	/// A set of <see cref="ISettlingParameters" /> for an <see cref="IJitterFrequencySweepMeasurement" />.
	/// </summary>
	public interface IJitterFrequencySweepSettlingParametersCollection
	{
		/// <summary>
		/// Gets the settling parameters.
		/// </summary>
		ISettlingParameters Level { get; }

		/// <summary>
		/// Gets the settling parameters.
		/// </summary>
		ISettlingParameters ThdN { get; }

		/// <summary>
		/// Gets the settling parameters.
		/// </summary>
		ISettlingParameters Phase { get; }

	}
}
