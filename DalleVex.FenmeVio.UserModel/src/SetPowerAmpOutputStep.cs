/*
 * Exposes the one setting of a power-amplifier output step, its PowerAmplifierOutput, with both
 * accessors passing through InvokeServices.DoInvoke to the step kind's Output value.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;

namespace DalleVex.FenmeVio.UserModel
{
	internal class SetPowerAmpOutputStep : BaseSequenceStep<SetPowerAmpOutputStepKind>, ISetPowerAmpOutputStep
	{
		public SetPowerAmpOutputStep(SetPowerAmpOutputStepKind stepKind, SequenceStepCollectionKind stepCollection):base(stepKind, stepCollection)
		{

		}

		public PowerAmplifierOutput Output
		{
			get => InvokeServices.DoInvoke(() => Step.Output.Value);
			set => InvokeServices.DoInvoke(() => Step.Output.Value = value);
		}
	}
}
