/*
 * Maps an AT command sequence step onto its ATStepKind state section and exposes the command text,
 * a delay and a wait setting. Every read and write of Step's variables runs inside
 * InvokeServices.DoInvoke. The constructor is protected, so instances come only from this class or
 * a derived one.
 */
namespace DalleVex.FenmeVio.UserModel
{
	using AP = DalleVex;


	using TelviRixSection = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.ATStepKind;
	using TelviRixCollection = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.SequenceStepCollectionKind;
    using DalleVex.Common;
	using APApi = DalleVex.API;


	internal class ATCommandStep : BaseSequenceStep<TelviRixSection>, APApi.IATCommandStep, APApi.ISequenceStep
	{
		protected ATCommandStep(TelviRixSection stepKind, TelviRixCollection stepCollection)
			: base(stepKind, stepCollection)
		{
		}

		public string ATCommand
		{
			get
			{
				return (string)InvokeServices.DoInvoke(() => 
				{
					// string.Clone returns the same instance typed as object, so no new string is
					// made. That is why the result is cast back to string.
					return this.Step.AtCommand.Value.Clone();
				});
			}
			set
			{
				InvokeServices.DoInvoke<string>(() => 
				{
					// Null or empty text goes to the state variable unchanged, because this setter
					// checks nothing itself.
					return this.Step.AtCommand.Value = value;
				});
			}
		}

		public double Delay
		{
			get
			{
				return InvokeServices.DoInvoke(() => 
				{
					return this.Step.Delay.Value;
				});
			}
			set
			{
				InvokeServices.DoInvoke<double>(() => 
				{
					return this.Step.Delay.Value = value;
				});
			}
		}

		public APApi.BluetoothAtCommandWait Wait
		{
			get
			{
				return InvokeServices.DoInvoke(() => 
				{
					return this.Step.Wait.Value;
				});
			}
			set
			{
				InvokeServices.DoInvoke<APApi.BluetoothAtCommandWait>(() => 
				{
					// The wait value is stored as given, with no check against the other settings
					// of this step.
					return this.Step.Wait.Value = value;
				});
			}
		}
	}
}
