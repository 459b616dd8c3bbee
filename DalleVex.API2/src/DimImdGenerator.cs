namespace DalleVex.API
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed class DimImdGenerator
	{
		internal readonly IDimImdGenerator Instance;

		internal DimImdGenerator(IDimImdGenerator instance)
		{
			this.Instance = instance;
		}

		public double SineFrequency
		{
			get { return Instance.SineFrequency;}
		}

		public double SquareFrequency
		{
			get { return Instance.SquareFrequency;}
		}

		public bool On
		{
			get { return Instance.On;}
			set { Instance.On = value; }
		}

		public DimWaveform Waveform
		{
			get { return Instance.Waveform;}
			set { Instance.Waveform = value; }
		}

		public GeneratorLevels Levels
		{
			get { return new GeneratorLevels(((IGenerator)Instance).Levels);}
		}

		public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
		{
			((IGenerator)Instance).SetChannelEnabled(ch, enabled);
		}

		public void SetChannelEnabled(int ch, bool enabled)
		{
			((IGenerator)Instance).SetChannelEnabled(ch, enabled);
		}

		public bool GetChannelEnabled(OutputChannelIndex ch)
		{
			return ((IGenerator)Instance).GetChannelEnabled(ch);
		}

		public bool GetChannelEnabled(int ch)
		{
			return ((IGenerator)Instance).GetChannelEnabled(ch);
		}
	}
}
