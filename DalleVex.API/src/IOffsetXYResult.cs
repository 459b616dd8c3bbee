/*
 * A derived XY result with an offset setting and a read-only offset type.
 */
namespace DalleVex.API
{
    public interface IOffsetXYResult : IXYGraph, IDerivedResult
    {
        IDoubleSetting Offset { get; }
        OffsetResultType OffsetType { get; }   
    }
}
