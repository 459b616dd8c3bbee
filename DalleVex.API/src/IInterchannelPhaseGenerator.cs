namespace DalleVex.API
{
	/// <summary>
	/// Generator of the interchannel phase measurement.
	/// </summary>
	public interface IInterchannelPhaseGenerator : ISplitSineWithArbGenerator
	{
	}
}
