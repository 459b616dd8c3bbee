/*
 * Adds one setting to the derived meter base: an enum child, DisplayType, choosing how the
 * distribution is shown. The meter uses input index 0 unless it is given another.
 */
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>A derived meter: how the readings of its source are distributed.</summary>
    public class DataDistributionResultKind : DerivedMeterKindBase
    {
        public DataDistributionResultKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            DisplayType = Add(new EnumKind<DataDistributionType>("DisplayType"));
        }

        public EnumKind<DataDistributionType> DisplayType { get; }
    }
}
