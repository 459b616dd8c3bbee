/*
 * Gives the POLQA and MOS meters of POLQA measurements their own meter class; it adds nothing and
 * passes the result type and input index on to MeterKind.
 */
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>A POLQA score meter.</summary>
    public class PolqaMeterKind : MeterKind
    {
        public PolqaMeterKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
        }
    }
}
