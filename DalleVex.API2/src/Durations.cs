namespace DalleVex.API
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed class Durations
	{
		internal readonly IDurations Instance;

		internal Durations(IDurations instance)
		{
			this.Instance = instance;
		}

		public DoubleSetting Pilot
		{
			get { return new DoubleSetting(Instance.Pilot);}
		}

		public DoubleSetting PostPilotSilence
		{
			get { return new DoubleSetting(Instance.PostPilotSilence);}
		}

		public DoubleSetting PreSweep
		{
			get { return new DoubleSetting(Instance.PreSweep);}
		}

		public DoubleSetting Sweep
		{
			get { return new DoubleSetting(Instance.Sweep);}
		}

		public DoubleSetting AdditionalPostSweepSilence
		{
			get { return new DoubleSetting(Instance.AdditionalPostSweepSilence);}
		}

		public string DurationWarning
		{
			get { return Instance.DurationWarning;}
		}
	}
}
