/*
 * Binds a disconnect sequence step to its DisconnectBluetoothDeviceStepKind state section and the
 * collection holding it. It adds nothing beyond what BaseSequenceStep provides, so the step
 * carries no settings of its own here.
 */
namespace DalleVex.FenmeVio.UserModel
{
	using AP = DalleVex;


	using TelviRixSection = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.DisconnectBluetoothDeviceStepKind;
	using TelviRixCollection = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.SequenceStepCollectionKind;

	using APApi= DalleVex.API;


	internal class DisconnectBluetoothDeviceStep : BaseSequenceStep<TelviRixSection>, APApi.IDisconnectBluetoothDeviceStep, APApi.ISequenceStep
	{
		public DisconnectBluetoothDeviceStep(TelviRixSection stepKind, TelviRixCollection stepCollection)
			: base(stepKind, stepCollection)
		{
		}
	}
}
