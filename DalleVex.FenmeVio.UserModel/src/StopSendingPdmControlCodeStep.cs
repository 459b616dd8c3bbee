/*
 * Wraps a stop-sending-PDM-control-code step. It adds no members, and its constructor only passes
 * its arguments to the base.
 */
namespace DalleVex.FenmeVio.UserModel
{
	using DalleVex.API;
	using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

	internal sealed class StopSendingPdmControlCodeStep : BaseSequenceStep<StopSendingPdmControlCodeStepKind>, IStopSendingPdmControlCodeStep
	{
		/// <exclude />
		public StopSendingPdmControlCodeStep (StopSendingPdmControlCodeStepKind stepKind, SequenceStepCollectionKind stepCollection) : base (stepKind, stepCollection)
		{
		}
	}
}
