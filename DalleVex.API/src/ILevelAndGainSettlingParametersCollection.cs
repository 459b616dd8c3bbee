namespace DalleVex.API
{
	/// <summary>
	/// A set of <see cref="ISettlingParameters" /> for an <see cref="ILevelAndGainMeasurement" />.
	/// </summary>
	public interface ILevelAndGainSettlingParametersCollection
	{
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
