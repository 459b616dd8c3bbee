using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>An impedance curve, shown as measured or with the fitted driver model.</summary>
    public class ImpedanceResultKind : DataResultConfigKind
    {
        public ImpedanceResultKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            Display = Add(new EnumKind<ThieleSmallPlottedDataType>("Display", ThieleSmallPlottedDataType.Processed));
        }

        /// <summary>Which curve the graph shows.</summary>
        public EnumKind<ThieleSmallPlottedDataType> Display { get; }
    }
}
