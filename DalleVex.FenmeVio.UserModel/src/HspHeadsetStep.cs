/*
 * Exposes the headset command of a sequence step, kept in an HspHsStepKind state section, as a
 * BluetoothHspHsCommand. Its getter and setter both route through InvokeServices.DoInvoke.
 */
namespace DalleVex.FenmeVio.UserModel
{
	using AP = DalleVex;


	using TelviRixSection = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.HspHsStepKind;
	using TelviRixCollection = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.SequenceStepCollectionKind;
    using DalleVex.Common;
	using APApi = DalleVex.API;


	internal class HspHeadsetStep : BaseSequenceStep<TelviRixSection>, APApi.IHspHeadsetStep, APApi.ISequenceStep
	{
		public HspHeadsetStep(TelviRixSection stepKind, TelviRixCollection stepCollection)
			: base(stepKind, stepCollection)
		{
		}

		public APApi.BluetoothHspHsCommand Command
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
				// The assignment's value is returned only to satisfy the generic lambda, and it
				// goes unused.
				InvokeServices.DoInvoke<APApi.BluetoothHspHsCommand>(() => 
				{
					return this.Step.Command.Value = value;
				});
			}
		}
	}
}
