/*
 * Trace information that also reports which distortion harmonic the trace belongs to.
 */
namespace DalleVex.API
{
    public interface IHarmonicTraceInfo : ITraceInfo
    {
        DistortionHarmonicIndex Harmonic { get; }
    }
}
