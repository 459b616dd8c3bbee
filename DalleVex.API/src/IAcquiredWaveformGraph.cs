namespace DalleVex.API
{
	/// <summary>
	/// Graph of the acquired waveform of a measurement.
	/// </summary>
	public interface IAcquiredWaveformGraph : ITimeDomainXYGraph, IWaveformDataGraph
	{
	}
}
