namespace DalleVex.API
{
	/// <summary>
	/// Generator of the metadata recorder measurement.
	/// </summary>
	public interface IMetadataRecorderGenerator : IBatchSineWithArbGenerator
	{
	}
}
