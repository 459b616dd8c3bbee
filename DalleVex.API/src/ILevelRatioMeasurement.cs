using DalleVex.API.Attributes;

namespace DalleVex.API
{
	/// <summary>
	/// Contains settings used to run a level ratio measurement on an <see cref="IApplication"/>.
	/// </summary>
	public interface ILevelRatioMeasurement :IMeasurement
	{
		/// <summary>
		/// Output amplitude ratio graph.
		/// </summary>
		IMeterGraph Ratio { get; }

		/// <summary>
		/// Utilized reference channel for the measurement.
		/// </summary>
		InputChannelIndex ReferenceChannel { get; set; }

		/// <summary>
		/// Settling parameters for the measurement.
		/// </summary>
		ILevelRatioSettlingParametersCollection Settling { get; }

		/// <summary>
		/// Generator used to drive the level ratio measurement.
		/// </summary>
		ILevelRatioGenerator Generator { get; }

	}
}
