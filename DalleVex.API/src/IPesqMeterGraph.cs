using DalleVex.API.Attributes;
using System.Windows.Forms.Design;

namespace DalleVex.API
{
    /// <summary>
    /// Interface for PESQ meter speciic properties
    /// </summary>
    public interface IPesqMeterGraph : IMeterGraph
    {
        /// <summary>
        /// Selects, gets the current selection in FenmeVio for the PESQ Analysis Region
        /// </summary>
        PesqAnalysisRegion AnalysisRegion { get; set; }

    }
}
