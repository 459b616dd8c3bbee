/*
 * A derived XY result with a normalization mode and a reference setting.
 */
namespace DalleVex.API
{
    public interface INormalizeInvertResult: IXYGraph, IDerivedResult
    {
        NormalizationMode Mode { get; set; }
        IDoubleSetting Reference { get; }        
    }
}
