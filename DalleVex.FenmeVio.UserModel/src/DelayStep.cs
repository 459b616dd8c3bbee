/*
 * Exposes a delay step's Delay value, reading and writing the step's Delay state variable through
 * InvokeServices.DoInvoke.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;

namespace DalleVex.FenmeVio.UserModel
{
	internal class DelayStep : BaseSequenceStep<DelayStepKind>, IDelayStep
	{
		public DelayStep(DelayStepKind step, SequenceStepCollectionKind stepCollection)
			: base(step, stepCollection) { }

		#region IDelayStep

		public double Delay
		{
			get => InvokeServices.DoInvoke(() => Step.Delay.Value);
			set => InvokeServices.DoInvoke(() => Step.Delay.Value = value);
		}

		#endregion
	}
}
