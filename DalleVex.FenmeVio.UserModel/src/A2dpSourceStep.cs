/*
 * Wraps an A2dpSourceStepKind state section so that API callers can read and set one flag. Both
 * accessors reach the state only through InvokeServices.DoInvoke.
 */
namespace DalleVex.FenmeVio.UserModel
{
	using AP = DalleVex;


	using TelviRixSection = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.A2dpSourceStepKind;
	using TelviRixCollection = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.SequenceStepCollectionKind;
    using DalleVex.Common;
	using APApi = DalleVex.API;


	internal class A2dpSourceStep : BaseSequenceStep<TelviRixSection>, APApi.IA2dpSourceStep, APApi.ISequenceStep
	{
		public A2dpSourceStep(TelviRixSection stepKind, TelviRixCollection stepCollection)
			: base(stepKind, stepCollection)
		{
		}

		/// <summary>
		/// The public name differs from the state variable it maps to: it reads and writes
		/// Step.StartStreaming.
		/// </summary>
		public bool StreamingStarted
		{
			get
			{
				return InvokeServices.DoInvoke(() => 
				{
					return this.Step.StartStreaming.Value;
				});
			}
			set
			{
				InvokeServices.DoInvoke<bool>(() => 
				{
					return this.Step.StartStreaming.Value = value;
				});
			}
		}
	}
}
