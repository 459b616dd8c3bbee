namespace DalleVex.API
{
	/// <summary>
	/// Generator of the CMRR (IEC) measurement.
	/// </summary>
	public interface ICmrrIecGenerator : IBatchSplitSineGenerator
	{
	}
}
