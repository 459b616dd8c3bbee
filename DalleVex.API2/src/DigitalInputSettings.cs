namespace DalleVex.API
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed class DigitalInputSettings
	{
		internal readonly IDigitalInputSettings Instance;

		internal DigitalInputSettings(IDigitalInputSettings instance)
		{
			this.Instance = instance;
		}

		public bool UnbalancedInputTermination
		{
			get { return Instance.UnbalancedInputTermination;}
			set { Instance.UnbalancedInputTermination = value; }
		}

		public bool BalancedInputTermination
		{
			get { return Instance.BalancedInputTermination;}
			set { Instance.BalancedInputTermination = value; }
		}

		public int BitDepth
		{
			get { return Instance.BitDepth;}
			set { Instance.BitDepth = value; }
		}

		public MeasureJitterInputSignal MeasureInputSignalType
		{
			get { return Instance.MeasureInputSignalType;}
			set { Instance.MeasureInputSignalType = value; }
		}

		public InputFrequencyScalingType ScaleFreqBy
		{
			get { return ((ICommonDigitalInputSettings)Instance).ScaleFreqBy;}
			set { ((ICommonDigitalInputSettings)Instance).ScaleFreqBy = value; }
		}

		public double FixedInputSampleRate
		{
			get { return ((ICommonDigitalInputSettings)Instance).FixedInputSampleRate;}
			set { ((ICommonDigitalInputSettings)Instance).FixedInputSampleRate = value; }
		}
	}
}
