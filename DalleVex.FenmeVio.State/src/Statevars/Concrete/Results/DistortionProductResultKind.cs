using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>A distortion product (harmonic) level or ratio over a sweep: one harmonic, the sum of harmonics, or the harmonics the user picks (H2 to H20).</summary>
    public class DistortionProductResultKind : DataResultConfigKind
    {
        public DistortionProductResultKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            HarmonicNumber = Add(new IntKind("HarmonicNumber", 2, MinHarmonicNumber, MaxHarmonicNumber));
            Calculation = Add(new EnumKind<DistortionRatioCalculation>("Calculation", DistortionRatioCalculation.IEC));
            Normalize = Add(new BoolKind("Normalize"));
            HarmonicSelectionType = Add(new EnumKind<DistortionProductSelection>("HarmonicSelectionType", DistortionProductSelection.SingleHarmonic));
            AllHarmonics = Add(new BoolKind("AllHarmonics", true));
            SelectedHarmonics = Add(ResultValueKinds.BoolArray("SelectedHarmonics", MaxHarmonicNumber - MinHarmonicNumber + 1, true));
        }

        public const int MinHarmonicNumber = 2;

        public const int MaxHarmonicNumber = 20;

        /// <summary>The harmonic shown while one harmonic is.</summary>
        public IntKind HarmonicNumber { get; }

        /// <summary>Whether the result is a ratio, which can be normalized to the fundamental.</summary>
        public bool CanBeNormalized
        {
            get { return ThdXyResultKind.IsRatio(ResultType.DataAxis); }
        }

        public EnumKind<DistortionRatioCalculation> Calculation { get; }

        public BoolKind Normalize { get; }

        public EnumKind<DistortionProductSelection> HarmonicSelectionType { get; }

        /// <summary>Whether every harmonic is summed.</summary>
        public BoolKind AllHarmonics { get; }

        /// <summary>The harmonics picked, from H2 (entry 0) to H20.</summary>
        public CustomKind<bool[]> SelectedHarmonics { get; }
    }
}
