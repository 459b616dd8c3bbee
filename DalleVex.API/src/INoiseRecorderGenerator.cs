/*
 * Generator for the noise recorder: an arbitrary generator with an on switch and a NoiseShape.
 */
namespace DalleVex.API
{
    public interface INoiseRecorderGenerator: IArbitraryGenerator
    {
        bool On { get; set; }
        NoiseShape NoiseShape { get; set; }
    }
}
