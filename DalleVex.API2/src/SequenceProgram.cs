using System;
using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API
{
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SequenceProgram
	{
		internal readonly ISequenceProgram Instance;
		internal SequenceProgram(ISequenceProgram instance) { Instance = instance; }
		public Boolean Enabled
		{
			get { return Instance.Enabled; }
			set { Instance.Enabled = value; }
		}
		public String Command
		{
			get { return Instance.Command; }
		}
		public String Arguments
		{
			get { return Instance.Arguments; }
		}
		public String WorkingDirectory
		{
			get { return Instance.WorkingDirectory; }
		}
		public ProgramStepWaitBehavior WaitForExitBehavior
		{
			get { return Instance.WaitForExitBehavior; }
		}
		public String ExpectedOutput
		{
			get { return Instance.ExpectedOutput; }
		}
		public String ActualOutput
		{
			get { return Instance.ActualOutput; }
		}
		public Boolean RanToCompletion
		{
			get { return Instance.RanToCompletion; }
		}
	}
}
