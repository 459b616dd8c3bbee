namespace DalleVex.API
{
	/// <summary>
	/// Graph of an impulse response with a time window.
	/// </summary>
	public interface IImpulseResponseWithWindowGraph : ITimeDomainWithWindowXYGraph, IWaveformDataGraph
	{
	}
}
