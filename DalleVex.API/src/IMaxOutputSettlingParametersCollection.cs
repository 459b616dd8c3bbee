namespace DalleVex.API
{
	/// <summary>
	/// A set of <see cref="ISettlingParameters" /> for an <see cref="IMaxOutputMeasurement" />.
	/// </summary>
	public interface IMaxOutputSettlingParametersCollection
	{
		/// <summary>
		/// Distortion measurement settling parameters.
		/// </summary>
		ISettlingParameters ThdN { get; }

		/// <summary>
		/// Level measurement settling parameters.
		/// </summary>
		ISettlingParameters Level { get; }

		/// <summary>
		/// Level with DC component included measurement settling parameters.
		/// </summary>
		ISettlingParameters RmsLevelAcPlusDc { get; }
	}
}
