using System.Collections.Generic;
using System.Linq;
using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>What derived results and statistics a measurement's results allow.</summary>
    public abstract partial class MeasurementContextKind
    {
        /// <summary>
        /// The kinds of derived result that can be computed from <paramref name="source"/>: with
        /// <paramref name="sameDisplayOnly"/>, those shown the way the source is shown (a meter from a
        /// meter, XY from XY); else every derived kind.
        /// </summary>
        public IEnumerable<MeasurementResultType> GetAvailableDerivedResults(Results.ResultKindBase source, bool sameDisplayOnly)
        {
            return MeasurementResultType.Elements.Where(t => t.IsDerived && (!sameDisplayOnly || t.DisplayType == source.ResultType.DisplayType));
        }

        /// <summary>Whether a geometric (logarithmic) mean can be taken of the values of a result: they are never negative (magnitudes and ratios, kept in linear units).</summary>
        public static bool CanCalculateGeometricMean(MeasurementResultType viewType)
        {
            return !HasSignedValues(viewType);
        }

        /// <summary>Whether the RMS of the values of a result means something: they are magnitudes, not signed readings.</summary>
        public static bool CanCalculateRms(MeasurementResultType viewType)
        {
            return !HasSignedValues(viewType);
        }

        private static bool HasSignedValues(MeasurementResultType viewType)
        {
            switch (viewType.DataAxis)
            {
                case AxisDataType.Phase:
                case AxisDataType.ImpedancePhase:
                case AxisDataType.FrfPhase:
                case AxisDataType.GeneratorOffset:
                case AxisDataType.DcLevel:
                case AxisDataType.InstantaneousLevel:
                case AxisDataType.InstantaneousOutputLevel:
                    return true;
                default:
                    return false;
            }
        }
    }
}
