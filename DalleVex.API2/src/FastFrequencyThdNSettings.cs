namespace DalleVex.API
{
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class FastFrequencyThdNSettings
	{
		internal readonly IFastFrequencyThdNSettings Instance;

		internal FastFrequencyThdNSettings(IFastFrequencyThdNSettings instance)
		{
			Instance = instance;
		}

		/// <summary>
		/// A property that specifies whether THD/N will be measured.
		/// </summary>
		public bool MeasureThdN
		{
			get { return Instance.MeasureThdN; }
			set { Instance.MeasureThdN = value; }
		}

        /// <summary>
		/// A property indicates the fast sweep type.
		/// </summary>
		public FastFrequencyResponseSweepType SweepType
		{
			get { return ((IFastFrequencyResponseSettings) Instance).SweepType; }
			set { ((IFastFrequencyResponseSettings) Instance).SweepType = value; }
		}

        /// <summary>
		/// A property indicates the fast frequency sweep generator settings.
		/// </summary>
		public FrequencySweepParameters FastSweepGeneratorSettings
		{
			get { return new FrequencySweepParameters(((IFastFrequencyResponseSettings) Instance).FastSweepGeneratorSettings); }
		}

        /// <summary>
		/// Gets or sets auto delay compensation.
		/// </summary>
		public bool AutoDelayCompensation
		{
			get { return ((IFastFrequencyResponseSettings)Instance).AutoDelayCompensation; }
			set { ((IFastFrequencyResponseSettings) Instance).AutoDelayCompensation = value; }
		}

        /// <summary>
		/// A property that specifies the ratio of samples discarded.
		/// </summary>
		public TimingDistribution DiscardDistribution
		{
			get { return new TimingDistribution(((IFastFrequencyResponseSettings) Instance).DiscardDistribution); }
		}

        /// <summary>
		/// A property that specifies the ratio of transitioning samples.
		/// </summary>
		public TimingDistribution TransitionDistribution
		{
			get { return new TimingDistribution(((IFastFrequencyResponseSettings) Instance).TransitionDistribution); }
		}

        /// <summary>
		/// A property that specifies the ratio of samples acquired.
		/// </summary>
		public TimingDistribution MeasureDistribution
		{
			get { return new TimingDistribution(((IFastFrequencyResponseSettings) Instance).MeasureDistribution); }
		}

        /// <summary>
		/// Gets or sets whether the fast sweep duration is decided by TelviRix or not.
		/// </summary>
		public bool FastSweepAutoDuration
		{
			get { return ((IFastFrequencyResponseSettings) Instance).FastSweepAutoDuration; }
			set { ((IFastFrequencyResponseSettings) Instance).FastSweepAutoDuration = value; }
		}
	}
}
