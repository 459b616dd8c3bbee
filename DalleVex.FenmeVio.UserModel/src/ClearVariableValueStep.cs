/*
 * Exposes a sequence step's variable name as a read-write string, with both accessors passing
 * through InvokeServices.DoInvoke to reach the step kind's VariableName value.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;

namespace DalleVex.FenmeVio.UserModel
{
	internal class ClearVariableValueStep : BaseSequenceStep<ClearVariableValueStepKind>, IClearVariableValueStep
	{
		public ClearVariableValueStep(ClearVariableValueStepKind stepKind, SequenceStepCollectionKind stepCollection):base(stepKind, stepCollection)
		{

		}

		public string VariableName
		{
			get => InvokeServices.DoInvoke(() => Step.VariableName.Value);
			set => InvokeServices.DoInvoke(() => Step.VariableName.Value = value);
		}
	}
}
