namespace DalleVex.API
{
    /// <summary>
    /// Represents a graph of the FFT magnitude.
    /// </summary>
    public interface IHarmonicXYGraph : IXYGraph, IXYGraphWithLimits, IBaseXYGraph, IXYGraphSettings, IGraph, ISequenceResultGraph, IDockableWindowBase, IXYGraphExport, IXYGraphDataImport
    {
        /// <summary>
        /// Get or set the number of harmonics.
        /// </summary> 
        int HarmonicNumber { get; set; }

        /// <summary>
        /// Gets the minimum number of harmonics.
        /// </summary> 
        int MinHarmonicNumber { get; }

        /// <summary>
        /// Gets the maximum number of harmonics.
        /// </summary> 
        int MaxHarmonicNumber { get; }

        /// <summary>
        /// Get or set the type of harmonic selection.
        /// </summary> 
        DistortionProductSelection HarmonicSelectionType { get; set; }

        /// <summary>
        /// Get or set a value indicating whether all harmonics should be measured including the fundamental.
        /// </summary> 
        bool AllHarmonics { get; set; }

		/// <summary>
		/// Here harmonics are addressed by int, while the meter uses DiscreteHarmonicIndex.
		/// </summary>
		bool GetHarmonicSelected(int harmonicIndex);

		/// <summary>
		/// Selects or clears a single harmonic; AllHarmonics is a separate property.
		/// </summary>
		void SetHarmonicSelected(int harmonicIndex, bool selected);
    }
}
