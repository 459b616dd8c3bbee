/*
 * Exposes AppendedGraphResult through the IPolqaAverageXYGraph interface, adding no state or
 * behaviour of its own beyond a constructor that only forwards its arguments.
 */
using System.Diagnostics.CodeAnalysis;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModelServices;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    internal class PolqaAverageXYResult : AppendedGraphResult, IPolqaAverageXYGraph
    {
        /// <summary>
        /// Both arguments go unchanged to the base constructor, so whatever is done with the
        /// PolqaAverageResultKind happens there.
        /// </summary>
        public PolqaAverageXYResult(ResultParameters resultParameters, PolqaAverageResultKind config)
            : base(resultParameters, config)
        {
        }
    }
}
