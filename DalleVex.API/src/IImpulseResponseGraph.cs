namespace DalleVex.API
{
	/// <summary>
	/// Graph of an impulse response.
	/// </summary>
	public interface IImpulseResponseGraph : ITimeDomainXYGraph, IWaveformDataGraph
	{
	}
}
