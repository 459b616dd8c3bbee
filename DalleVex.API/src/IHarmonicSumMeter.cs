/*
 * A meter graph with an all-harmonics switch and per-harmonic selection read and written by
 * DiscreteHarmonicIndex.
 */
namespace DalleVex.API
{
    public interface IHarmonicSumMeter : IMeterGraph, IGraph, ISequenceResultGraph, IDockableWindowBase
    {
        bool AllHarmonics { get; set; }

        bool GetHarmonicSelected(DiscreteHarmonicIndex harmonicIndex);

		void SetHarmonicSelected(DiscreteHarmonicIndex harmonicIndex, bool selected);
    }
}
