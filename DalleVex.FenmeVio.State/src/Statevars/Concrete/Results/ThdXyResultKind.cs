using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>A THD ratio over a sweep: calculated after IEC or IEEE, and normalized where the ratio allows it.</summary>
    public class ThdXyResultKind : DataResultConfigKind
    {
        public ThdXyResultKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            Calculation = Add(new EnumKind<DistortionRatioCalculation>("Calculation", DistortionRatioCalculation.IEC));
            Normalize = Add(new BoolKind("Normalize"));
        }

        /// <summary>Whether the ratio is calculated after IEC or IEEE: a ratio of distortion to the signal.</summary>
        public bool IsIecIeee
        {
            get { return IsRatio(ResultType.DataAxis); }
        }

        /// <summary>Whether the ratio can be normalized to the level of the fundamental.</summary>
        public virtual bool CanBeNormalized
        {
            get { return IsRatio(ResultType.DataAxis); }
        }

        public EnumKind<DistortionRatioCalculation> Calculation { get; }

        public BoolKind Normalize { get; }

        /// <summary>Whether a data axis shows a ratio (rather than a level).</summary>
        internal static bool IsRatio(AxisDataType axis)
        {
            switch (axis)
            {
                case AxisDataType.ThdRatio:
                case AxisDataType.ThdNRatio:
                case AxisDataType.DistortionProductRatio:
                case AxisDataType.HarmonicSumRatio:
                case AxisDataType.TdPlusNRatio:
                case AxisDataType.HOHD:
                    return true;
                default:
                    return false;
            }
        }
    }
}
