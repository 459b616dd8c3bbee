/*
 * A result that adds no behaviour of its own: its constructor forwards all twelve arguments
 * unchanged to TimeDomainGatedLinearResult.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Results
{
    /// <summary>
    /// Concrete implementation of IImpulseResponseWithWindowGraph
    /// </summary>
    internal class ImpulseResponseWithWindowResult : TimeDomainGatedLinearResult, IImpulseResponseWithWindowGraph
    {
        /// <summary>
        /// The base constructor adds the taper-type, window-type and taper-width report parameters
        /// only when config.ResultType is ImpulseResponseWithWindow, so this subclass alone does
        /// not add them.
        /// </summary>
        internal ImpulseResponseWithWindowResult(ResultParameters resultParameters, DataResultConfigKind config,
            IEnumKind_ReadWrite<TaperType> taperType, IDoubleKind_ReadWrite timeWindowStart, IDoubleKind_ReadWrite startTaperWidth,
            IDoubleKind_ReadWrite timeWindowEnd, IDoubleKind_ReadWrite endTaperWidth, IEnumKind_ReadWrite<TimeWindowType> timeWindowType
            , IBoolKind_ReadWrite autoStart, IBoolKind_ReadOnly taperActive, IBoolKind_ReadOnly startTimeActive, IBoolKind_ReadOnly timeWindowActive)
            : base(resultParameters, config, taperType, timeWindowStart, startTaperWidth, timeWindowEnd, endTaperWidth, timeWindowType, autoStart, taperActive, startTimeActive, timeWindowActive)
        {
        }
    }
}
