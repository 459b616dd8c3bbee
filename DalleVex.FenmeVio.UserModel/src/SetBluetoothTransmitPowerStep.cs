/*
 * Exposes the transmit power of a sequence step, stored in a SetBluetoothTransmitPowerStepKind
 * state section, as a BluetoothTransmitPower value. Reads and writes of Step.Power each run inside
 * InvokeServices.DoInvoke.
 */
namespace DalleVex.FenmeVio.UserModel
{
	using AP = DalleVex;


	using TelviRixSection = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.SetBluetoothTransmitPowerStepKind;
	using TelviRixCollection = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.SequenceStepCollectionKind;
    using DalleVex.Common;
	using APApi = DalleVex.API;


	internal class SetBluetoothTransmitPowerStep : BaseSequenceStep<TelviRixSection>, APApi.ISetBluetoothTransmitPowerStep, APApi.ISequenceStep
	{
		public SetBluetoothTransmitPowerStep(TelviRixSection stepKind, TelviRixCollection stepCollection)
			: base(stepKind, stepCollection)
		{
		}

		public APApi.BluetoothTransmitPower Power
		{
			get
			{
				return InvokeServices.DoInvoke(() => 
				{
					return this.Step.Power.Value;
				});
			}
			set
			{
				// The value goes straight into Step.Power with no validation. The lambda returns
				// it only so that it matches DoInvoke's generic form.
				InvokeServices.DoInvoke<APApi.BluetoothTransmitPower>(() => 
				{
					return this.Step.Power.Value = value;
				});
			}
		}
	}
}
