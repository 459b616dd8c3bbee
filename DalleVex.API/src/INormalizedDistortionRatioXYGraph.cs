/*
 * An XY graph of distortion ratio with a normalized flag and a choice of calculation.
 */
namespace DalleVex.API
{
    public interface INormalizedDistortionRatioXYGraph: IXYGraph
    {
        bool Normalized { get; set; }
        DistortionRatioCalculation Calculation { get; set; }
    }
}
