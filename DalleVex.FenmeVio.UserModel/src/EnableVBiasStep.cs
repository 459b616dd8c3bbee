/*
 * Wraps an EnableVbiasStepKind in the user model, adding nothing beyond the base sequence step's
 * behavior and interface.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel
{
	internal class EnableVBiasStep : BaseSequenceStep<EnableVbiasStepKind>, IEnableVBiasStep
	{
		public EnableVBiasStep(EnableVbiasStepKind stepKind, SequenceStepCollectionKind stepCollection):base(stepKind, stepCollection)
		{

		}
	}
}
