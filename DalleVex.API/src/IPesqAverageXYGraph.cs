/*
 * An XY graph of PESQ averages with a settable analysis region.
 */
namespace DalleVex.API
{
    public interface IPesqAverageXYGraph : IXYGraph
    {
        PesqAnalysisRegion AnalysisRegion { get;set;}
    }
}
