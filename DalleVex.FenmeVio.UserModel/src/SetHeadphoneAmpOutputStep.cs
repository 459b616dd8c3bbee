/*
 * Exposes a headphone-amplifier output step's two settings, the chosen output and the impedance
 * sense channel, each read and written through InvokeServices.DoInvoke.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;

namespace DalleVex.FenmeVio.UserModel
{
	internal class SetHeadphoneAmpOutputStep : BaseSequenceStep<SetHeadphoneAmpOutputStepKind>, ISetHeadphoneAmpOutputStep
	{
		public SetHeadphoneAmpOutputStep(SetHeadphoneAmpOutputStepKind stepKind, SequenceStepCollectionKind stepCollection):base(stepKind, stepCollection)
		{

		}
		public HeadphoneAmplifierOutput Output
		{
			get => InvokeServices.DoInvoke(() => Step.Output.Value);
			set => InvokeServices.DoInvoke(() => Step.Output.Value = value);
		}

		/// <summary>
		/// The public name differs from the backing field: it maps to the step kind's SenseChannel
		/// value.
		/// </summary>
		public AmplifierSenseChannel ImpedanceSenseChannel
		{
			get => InvokeServices.DoInvoke(() => Step.SenseChannel.Value);
			set => InvokeServices.DoInvoke(() => Step.SenseChannel.Value = value);
		}
	}
}
