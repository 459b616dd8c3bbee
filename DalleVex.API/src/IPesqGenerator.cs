namespace DalleVex.API
{
	/// <summary>
	/// Generator of the PESQ measurement; it plays the reference speech waveform.
	/// </summary>
	public interface IPesqGenerator : IArbitraryGenerator
	{
	}
}
