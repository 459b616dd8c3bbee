/*
 * Gives the FileMos result of a POLQA average measurement a class of its own; the constructor only
 * passes the result type and input index on to the base.
 */
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>The POLQA scores of a sequence of runs.</summary>
    public class PolqaAverageResultKind : DataResultConfigKind
    {
        public PolqaAverageResultKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
        }
    }
}
