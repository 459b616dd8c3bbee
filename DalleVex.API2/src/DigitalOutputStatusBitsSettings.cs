namespace DalleVex.API
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed class DigitalOutputStatusBitsSettings
	{
		internal readonly IDigitalOutputStatusBitsSettings Instance;

		internal DigitalOutputStatusBitsSettings(IDigitalOutputStatusBitsSettings instance)
		{
			this.Instance = instance;
		}

		public StatusBitsApplication Application
		{
			get { return Instance.Application;}
			set { Instance.Application = value; }
		}

		public byte[] StatusBytes
		{
			get { return Instance.StatusBytes;}
			set { Instance.StatusBytes = value; }
		}

		public ConsumerStatusBitsSettings ConsumerSettings
		{
			get { return new ConsumerStatusBitsSettings(Instance.ConsumerSettings);}
		}

		public ProfessionalStatusBitsSettings ProfessionalSettings
		{
			get { return new ProfessionalStatusBitsSettings(Instance.ProfessionalSettings);}
		}
	}
}
