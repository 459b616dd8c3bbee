namespace DalleVex.API
{
	/// <summary>
	/// A set of <see cref="ISettlingParameters" /> for an <see cref="IInterchannelPhaseMeasurement" />.
	/// </summary>
	public interface IInterchannelPhaseSettlingParametersCollection
	{
		/// <summary>
		/// Interchannel phase measurement settling parameters.
		/// </summary>
		ISettlingParameters Phase { get; }
	}
}
