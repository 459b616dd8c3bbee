/*
 * Re-declares the indexer and Add with new, so they return IMeterDataFromXyTrace and hide the base
 * members.
 */
namespace DalleVex.API
{
    public interface IMeterDataFromXyTraceCollection : IDerivedDataTraceCollection
    {
        new IMeterDataFromXyTrace this[int index] { get; } 
        new IMeterDataFromXyTrace Add();
    }
}
