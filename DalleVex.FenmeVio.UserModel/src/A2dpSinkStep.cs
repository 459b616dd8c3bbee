/*
 * Exposes the Command and Delay settings of a sequence step, backed by an A2dpSinkStepKind state
 * section. The base class supplies Step and is given that section and its
 * SequenceStepCollectionKind. Every get and set runs inside InvokeServices.DoInvoke and touches
 * only Step.Command or Step.Delay.
 */
namespace DalleVex.FenmeVio.UserModel
{
	using AP = DalleVex;


	using TelviRixSection = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.A2dpSinkStepKind;
	using TelviRixCollection = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.SequenceStepCollectionKind;
    using DalleVex.Common;
	using APApi = DalleVex.API;


	internal class A2dpSinkStep : BaseSequenceStep<TelviRixSection>, APApi.IA2dpSinkStep, APApi.ISequenceStep
	{
		public A2dpSinkStep(TelviRixSection stepKind, TelviRixCollection stepCollection)
			: base(stepKind, stepCollection)
		{
		}

		public APApi.BluetoothAvrcpCommand Command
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
				InvokeServices.DoInvoke<APApi.BluetoothAvrcpCommand>(() => 
				{
					// The assignment expression yields value, so this lambda returns the type
					// named by the explicit type argument. The result of DoInvoke is discarded.
					return this.Step.Command.Value = value;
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
					// Any double is stored as given, negative or NaN included, because this setter
					// does no range check.
					return this.Step.Delay.Value = value;
				});
			}
		}
	}
}
