/*
 * A derived meter result with an offset setting and a read-only offset type.
 */
namespace DalleVex.API
{
    public interface IOffsetMeterResult : IMeterGraph, IDerivedResult
    {
        IDoubleSetting Offset { get; }
        OffsetResultType OffsetType { get; }

    }
}
