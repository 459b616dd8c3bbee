namespace DalleVex.API
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed class DigitalSyncDelayStep
	{
		internal readonly IDigitalSyncDelayStep Instance;

		internal DigitalSyncDelayStep(IDigitalSyncDelayStep instance)
		{
			this.Instance = instance;
		}

		public double Delay
		{
			get { return ((IDelayStep)Instance).Delay;}
			set { ((IDelayStep)Instance).Delay = value; }
		}

		public bool Enabled
		{
			get { return ((IDelayStep)Instance).Enabled;}
			set { ((IDelayStep)Instance).Enabled = value; }
		}

		public string Name
		{
			get { return ((ISequenceStep)Instance).Name;}
			set { ((ISequenceStep)Instance).Name = value; }
		}

		public SequenceStepType StepType
		{
			get { return ((ISequenceStep)Instance).StepType;}
		}

		public bool CanDelete
		{
			get { return ((ISequenceStep)Instance).CanDelete;}
		}

		public int StepIndex
		{
			get { return ((ISequenceStep)Instance).StepIndex;}
		}

		public void Delete()
		{
			((ISequenceStep)Instance).Delete();
		}

		public bool CopyToClipboard()
		{
			return ((ISequenceStep)Instance).CopyToClipboard();
		}

		public void MoveTo(int index)
		{
			((ISequenceStep)Instance).MoveTo(index);
		}
	}
}
