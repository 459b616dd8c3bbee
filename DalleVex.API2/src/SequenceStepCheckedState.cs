using System;
using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API
{
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SequenceStepCheckedState
	{
		internal readonly ISequenceStepCheckedState Instance;
		internal SequenceStepCheckedState(ISequenceStepCheckedState instance) { Instance = instance; }
		public Boolean GetCheckedState(String stepName)
		{
			return Instance.GetCheckedState(stepName);
		}
		public void SetCheckedState(String stepName, Boolean checkedState)
		{
			Instance.SetCheckedState(stepName, checkedState);
		}
		public Boolean GetCheckedState(Int32 stepIndex)
		{
			return Instance.GetCheckedState(stepIndex);
		}
		public void SetCheckedState(Int32 stepIndex, Boolean checkedState)
		{
			Instance.SetCheckedState(stepIndex, checkedState);
		}
	}
}
