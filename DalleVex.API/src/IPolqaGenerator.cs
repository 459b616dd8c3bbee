namespace DalleVex.API
{
	/// <summary>
	/// Generator of the POLQA measurement; it plays the reference speech waveform.
	/// </summary>
	public interface IPolqaGenerator : IArbitraryGenerator
	{
	}
}
