/*
 * Presents a Polqa meter result as an IPolqaMeterGraph, relying entirely on MeterResult for its
 * behaviour.
 */
using Core = DalleVex.API;
using DalleVex.FenmeVio.State;

namespace DalleVex.FenmeVio.UserModel.Results
{
    internal class PolqaMeterResult : MeterResult, DalleVex.API.IPolqaMeterGraph
    {
        /// <summary>
        /// Forwards both arguments unchanged to the base constructor.
        /// </summary>
        public PolqaMeterResult(ResultParameters resultParameters, DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results.PolqaMeterKind config) :
        base(resultParameters, config)
        {
        }
    }
}
