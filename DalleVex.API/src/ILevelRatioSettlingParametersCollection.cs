namespace DalleVex.API
{
	/// <summary>
	/// A set of <see cref="ISettlingParameters" /> for an <see cref="ILevelRatioMeasurement" />.
	/// </summary>
	public interface ILevelRatioSettlingParametersCollection
	{
		/// <summary>
		/// Gets the settling parameters.
		/// </summary>
		ISettlingParameters LevelRatio { get; }

	}
}
