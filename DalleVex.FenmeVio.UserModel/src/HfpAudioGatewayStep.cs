/*
 * Exposes the command of an audio gateway sequence step, stored in an HfpAgStepKind state section,
 * as a BluetoothHfpAgCommand. The getter and the setter each pass InvokeServices.DoInvoke a lambda
 * that touches Step.Command.
 */
namespace DalleVex.FenmeVio.UserModel
{
	using AP = DalleVex;


	using TelviRixSection = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.HfpAgStepKind;
	using TelviRixCollection = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.SequenceStepCollectionKind;
    using DalleVex.Common;
	using APApi = DalleVex.API;


	internal class HfpAudioGatewayStep : BaseSequenceStep<TelviRixSection>, APApi.IHfpAudioGatewayStep, APApi.ISequenceStep
	{
		public HfpAudioGatewayStep(TelviRixSection stepKind, TelviRixCollection stepCollection)
			: base(stepKind, stepCollection)
		{
		}

		public APApi.BluetoothHfpAgCommand Command
		{
			get
			{
				return InvokeServices.DoInvoke(() => 
				{
					return this.Step.Command.Value;
				});
			}
			set
			{
				// The lambda returns the assigned value only to fit DoInvoke's generic form, and
				// the caller ignores that result.
				InvokeServices.DoInvoke<APApi.BluetoothHfpAgCommand>(() => 
				{
					return this.Step.Command.Value = value;
				});
			}
		}
	}
}
