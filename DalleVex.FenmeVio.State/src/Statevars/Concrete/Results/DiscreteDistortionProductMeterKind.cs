using System.Linq;
using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>A meter of the distortion products H2 to H10: every one of them, or those picked (<see cref="SelectedHarmonics"/>).</summary>
    public class DiscreteDistortionProductMeterKind : MeterKind
    {
        /// <summary>The harmonics H2 to H10 in order: entry 0 is H2.</summary>
        public static readonly DiscreteHarmonicIndex[] DiscreteHarmonics =
        {
            DiscreteHarmonicIndex.H2, DiscreteHarmonicIndex.H3, DiscreteHarmonicIndex.H4, DiscreteHarmonicIndex.H5, DiscreteHarmonicIndex.H6,
            DiscreteHarmonicIndex.H7, DiscreteHarmonicIndex.H8, DiscreteHarmonicIndex.H9, DiscreteHarmonicIndex.H10,
        };

        public DiscreteDistortionProductMeterKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            AllHarmonics = Add(new BoolKind("AllHarmonics", true));
            SelectedHarmonics = Add(new EnumKind<DiscreteHarmonicIndex>("SelectedHarmonics", GetAllHarmonics()));
        }

        /// <summary>Whether every harmonic is shown.</summary>
        public BoolKind AllHarmonics { get; }

        /// <summary>The harmonics picked, as flags.</summary>
        public EnumKind<DiscreteHarmonicIndex> SelectedHarmonics { get; }

        /// <summary>Every harmonic from H2 to H10.</summary>
        public static DiscreteHarmonicIndex GetAllHarmonics()
        {
            return DiscreteHarmonics.Aggregate(DiscreteHarmonicIndex.None, (all, h) => all | h);
        }
    }
}
