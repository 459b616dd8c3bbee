/*
 * Exposes the hands-free command of a sequence step, held in an HfpHfCommandStepKind state
 * section, as a BluetoothHfpHfCommand. Each read and each write of Step.Command is wrapped in an
 * InvokeServices.DoInvoke call.
 */
namespace DalleVex.FenmeVio.UserModel
{
	using AP = DalleVex;


	using TelviRixSection = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.HfpHfCommandStepKind;
	using TelviRixCollection = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.SequenceStepCollectionKind;
    using DalleVex.Common;
	using APApi = DalleVex.API;


	internal class HfpHandsFreeCommandStep : BaseSequenceStep<TelviRixSection>, APApi.IHfpHandsFreeCommandStep, APApi.ISequenceStep
	{
		public HfpHandsFreeCommandStep(TelviRixSection stepKind, TelviRixCollection stepCollection)
			: base(stepKind, stepCollection)
		{
		}

		public APApi.BluetoothHfpHfCommand Command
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
				// Returning the assignment gives the lambda a BluetoothHfpHfCommand result.
				// DoInvoke's return value is then dropped.
				InvokeServices.DoInvoke<APApi.BluetoothHfpHfCommand>(() => 
				{
					return this.Step.Command.Value = value;
				});
			}
		}
	}
}
