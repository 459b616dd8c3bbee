/*
 * A batch measurement that records metadata over SweepTime and shows it in one MetadataGraph.
 */
namespace DalleVex.API
{
    public interface IMetadataRecorderMeasurement : IBatchMeasurement
    {
        IMetadataRecorderGenerator Generator { get; }
        IDoubleSetting SweepTime { get; }
        IMetadataGraph MetadataGraph { get; }
    }
}
