namespace DalleVex.API
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed class DigitalOutputSettings
	{
		internal readonly IDigitalOutputSettings Instance;

		internal DigitalOutputSettings(IDigitalOutputSettings instance)
		{
			this.Instance = instance;
		}

		public DoubleSetting SampleRate
		{
			get { return new DoubleSetting(Instance.SampleRate);}
		}

		public int BitDepth
		{
			get { return Instance.BitDepth;}
			set { Instance.BitDepth = value; }
		}

		public bool Dither
		{
			get { return Instance.Dither;}
			set { Instance.Dither = value; }
		}

		public ValidityBitType GetValidityBit(ValidityBitSide side)
		{
			return Instance.GetValidityBit(side);
		}

		public void SetValidityBit(ValidityBitSide side, ValidityBitType txValid)
		{
			Instance.SetValidityBit(side, txValid);
		}
	}
}
