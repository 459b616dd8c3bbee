/*
 * Exposes the command of a headset-profile audio gateway step, stored in an HspAgStepKind state
 * section, as a BluetoothHspAgCommand. Access to Step.Command happens only inside
 * InvokeServices.DoInvoke.
 */
namespace DalleVex.FenmeVio.UserModel
{
	using AP = DalleVex;


	using TelviRixSection = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.HspAgStepKind;
	using TelviRixCollection = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.SequenceStepCollectionKind;
    using DalleVex.Common;
	using APApi = DalleVex.API;


	internal class HspAudioGatewayStep : BaseSequenceStep<TelviRixSection>, APApi.IHspAudioGatewayStep, APApi.ISequenceStep
	{
		public HspAudioGatewayStep(TelviRixSection stepKind, TelviRixCollection stepCollection)
			: base(stepKind, stepCollection)
		{
		}

		public APApi.BluetoothHspAgCommand Command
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
				// Any enum value, including one outside the declared members, is written to the
				// state variable unchecked.
				InvokeServices.DoInvoke<APApi.BluetoothHspAgCommand>(() => 
				{
					return this.Step.Command.Value = value;
				});
			}
		}
	}
}
