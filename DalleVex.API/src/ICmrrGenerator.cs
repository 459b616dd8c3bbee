namespace DalleVex.API
{
	/// <summary>
	/// Generator of the CMRR measurement.
	/// </summary>
	public interface ICmrrGenerator : IBatchSplitSineGenerator
	{
	}
}
