/*
 * An XY graph of normalized distortion ratio that adds a settable range of harmonic numbers, while
 * restating the whole graph, limit, export and import interface chain it inherits.
 */
namespace DalleVex.API
{
    public interface IHighOrderHarmonicDistortionXyGraph : INormalizedDistortionRatioXYGraph,
                                                          IXYGraph,
                                                          IXYGraphWithLimits,
                                                          IBaseXYGraph,
                                                          IXYGraphSettings,
                                                          IGraph,
                                                          ISequenceResultGraph,
                                                          IDockableWindowBase,
                                                          IXYGraphExport,
                                                          IXYGraphDataImport
    {
        /// <summary>
        /// Unlike IHarmonicXYGraph, whose minimum and maximum harmonic numbers are read-only, both
        /// bounds can be set here.
        /// </summary>
        int MinHarmonicNumber { get; set; }
        int MaxHarmonicNumber { get; set; }
    }
}
