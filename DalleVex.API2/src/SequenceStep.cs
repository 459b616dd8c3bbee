using System;
using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API
{
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SequenceStep
	{
		internal readonly ISequenceStep Instance;
		internal SequenceStep(ISequenceStep instance) { Instance = instance; }
		public String Name
		{
			get { return Instance.Name; }
			set { Instance.Name = value; }
		}
		public SequenceStepType StepType
		{
			get { return Instance.StepType; }
		}
		public Boolean CanDelete
		{
			get { return Instance.CanDelete; }
		}
		public Int32 StepIndex
		{
			get { return Instance.StepIndex; }
		}
		public void Delete()
		{
			Instance.Delete();
		}
		public Boolean CopyToClipboard()
		{
			return Instance.CopyToClipboard();
		}
		public void MoveTo(Int32 index)
		{
			Instance.MoveTo(index);
		}
	}
}
