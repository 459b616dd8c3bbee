/*
 * Describes a distortion product result by name and source, with a harmonic range and per-harmonic
 * selection; CommitHarmonicSelection takes the all-harmonics flag and the array of selected flags
 * together in one call.
 */
using System.Runtime.CompilerServices;

using DalleVex.Common;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel.Results

{
    public interface IDistortionProductResult
    {
        string Name { get; }
        string SourceName { get; }
        bool AllHarmonics { get; }
        int MinHarmonicNumber { get; }
        int MaxHarmonicNumber { get; }
        bool GetHarmonicSelected(int harmonicIndex);
        void CommitHarmonicSelection(bool allHarmonics, bool[] selectedHarmonics);
    }
}
