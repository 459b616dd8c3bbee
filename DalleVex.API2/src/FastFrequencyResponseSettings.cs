namespace DalleVex.API
{
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class FastFrequencyResponseSettings
	{
		internal readonly IFastFrequencyResponseSettings Instance;

		internal FastFrequencyResponseSettings(IFastFrequencyResponseSettings instance)
		{
			Instance = instance;
		}

		/// <summary>
		/// A property indicates the fast sweep type.
		/// </summary>
		public FastFrequencyResponseSweepType SweepType
		{
			get { return Instance.SweepType; }
			set { Instance.SweepType = value; }
		}

		/// <summary>
		/// A property indicates the fast frequency sweep generator settings.
		/// </summary>
		public FrequencySweepParameters FastSweepGeneratorSettings
		{
			get { return new FrequencySweepParameters(Instance.FastSweepGeneratorSettings); }
		}

		/// <summary>
		/// Gets or sets auto delay compensation.
		/// </summary>
		public bool AutoDelayCompensation
		{
			get { return Instance.AutoDelayCompensation; }
			set { Instance.AutoDelayCompensation = value; }
		}

		/// <summary>
		/// A property that specifies the ratio of samples discarded.
		/// </summary>
		public TimingDistribution DiscardDistribution
		{
			get { return new TimingDistribution(Instance.DiscardDistribution); }
		}

		/// <summary>
		/// A property that specifies the ratio of transitioning samples.
		/// </summary>
		public TimingDistribution TransitionDistribution
		{
			get { return new TimingDistribution(Instance.TransitionDistribution); }
		}

		/// <summary>
		/// A property that specifies the ratio of samples acquired.
		/// </summary>
		public TimingDistribution MeasureDistribution
		{
			get { return new TimingDistribution(Instance.MeasureDistribution); }
		}

		/// <summary>
		/// Gets or sets whether the fast sweep duration is decided by TelviRix or not.
		/// </summary>
		public bool FastSweepAutoDuration
		{
			get { return Instance.FastSweepAutoDuration; }
			set { Instance.FastSweepAutoDuration = value; }
		}
	}
}
