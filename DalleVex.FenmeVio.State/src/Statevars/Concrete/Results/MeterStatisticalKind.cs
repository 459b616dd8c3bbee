/*
 * Extends the derived meter kind with one more setting, Function, an enumerated choice of
 * statistic that starts as the arithmetic mean; the constructor creates it, passes it through Add
 * and keeps it in a getter-only property.
 */
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>A derived meter: a statistic (minimum, mean, ...) over readings of its source.</summary>
    public class MeterStatisticalKind : DerivedMeterKindBase
    {
        public MeterStatisticalKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            Function = Add(new EnumKind<MeterStatisticsFunctionType>("Function", MeterStatisticsFunctionType.ArithmeticMean));
        }

        public EnumKind<MeterStatisticsFunctionType> Function { get; }
    }
}
