/*
 * An arbitrary generator with an on switch and a selectable NoiseShape.
 */
namespace DalleVex.API
{
    public interface INoiseGenerator : IArbitraryGenerator
    {
        NoiseShape NoiseShape { get; set; }
        bool On { get; set; }
    }
}
