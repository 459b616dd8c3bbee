namespace DalleVex.API
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed class DriverSettings
	{
		internal readonly IDriverSettings Instance;

		internal DriverSettings(IDriverSettings instance)
		{
			this.Instance = instance;
		}

		public string Name
		{
			get { return Instance.Name;}
			set { Instance.Name = value; }
		}

		public InputChannelIndex VdrvrChannel
		{
			get { return Instance.VdrvrChannel;}
			set { Instance.VdrvrChannel = value; }
		}

		public InputChannelIndex VsenseChannel
		{
			get { return Instance.VsenseChannel;}
			set { Instance.VsenseChannel = value; }
		}

		public DoubleSetting AmplifierGain
		{
			get { return new DoubleSetting(Instance.AmplifierGain);}
		}

		public double ExternalResistance
		{
			get { return Instance.ExternalResistance;}
			set { Instance.ExternalResistance = value; }
		}
	}
}
