namespace DalleVex.API
{
	///<summary>Analog acqusition settings</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed  class AcquisitionSettings
	{
		internal readonly IAcquisitionSettings Instance;
		///<summary>Constructor</summary>
		internal AcquisitionSettings(IAcquisitionSettings instance)
		{
			Instance = instance;
		}

		///<summary>Returns/sets the number of averages.Maximum value is 8000, but please note that the analysis interval settings can further limit the averaging.</summary>
		public int Averages
		{
			set
			{
				Instance.Averages = value;
			}
			get
			{
				return Instance.Averages;
			}
		}

		///<summary>Bus Acquisition Type</summary>
		public AcqLengthType AcquisitionType
		{
			set
			{
				((ITriggeredAcquisitionSettings)Instance).AcquisitionType = value;
			}
			get
			{
				return ((ITriggeredAcquisitionSettings)Instance).AcquisitionType;
			}
		}
		///<summary>Acquisition length in samples. This is used when AcquisitionType is Fixed Length.</summary>
		public int AcquisitionSamples
		{
			set
			{
				((ITriggeredAcquisitionSettings)Instance).AcquisitionSamples = value;
			}
			get
			{
				return ((ITriggeredAcquisitionSettings)Instance).AcquisitionSamples;
			}
		}
		///<summary>Acquisition length in seconds. This is used when AcquisitionType is Fixed Length, Burst, or MaskSegmented.</summary>
		public double AcquisitionSeconds
		{
			set
			{
				((ITriggeredAcquisitionSettings)Instance).AcquisitionSeconds = value;
			}
			get
			{
				return ((ITriggeredAcquisitionSettings)Instance).AcquisitionSeconds;
			}
		}
		///<summary>AcquisitionType.Trigger(ed) related settings</summary>
		public TriggerType TriggerType
		{
			set
			{
				((ITriggeredAcquisitionSettings)Instance).TriggerType = value;
			}
			get
			{
				return ((ITriggeredAcquisitionSettings)Instance).TriggerType;
			}
		}
		///<summary>AcquisitionType.Trigger(ed) and level trigger related settings</summary>
		public InputChannelIndex TriggerChannel
		{
			set
			{
				((ITriggeredAcquisitionSettings)Instance).TriggerChannel = value;
			}
			get
			{
				return ((ITriggeredAcquisitionSettings)Instance).TriggerChannel;
			}
		}
		///<summary>AcquisitionType.Trigger(ed) and level trigger related settings</summary>
		public TelviRixInputSelection TriggerInput
		{
			set
			{
				((ITriggeredAcquisitionSettings)Instance).TriggerInput = value;
			}
			get
			{
				return ((ITriggeredAcquisitionSettings)Instance).TriggerInput;
			}
		}
		///<summary>AcquisitionType.Trigger(ed) and level trigger related settings</summary>
		public DoubleSetting TriggerLevel
		{
			get
			{
				return new DoubleSetting(((ITriggeredAcquisitionSettings)Instance).TriggerLevel);
			}
		}
		///<summary>AcquisitionType.Trigger(ed) and level trigger related settings</summary>
		public LevelSlopeType LevelTriggerSlope
		{
			set
			{
				((ITriggeredAcquisitionSettings)Instance).LevelTriggerSlope = value;
			}
			get
			{
				return ((ITriggeredAcquisitionSettings)Instance).LevelTriggerSlope;
			}
		}
		///<summary>Trigger timeout in seconds.</summary>
		public double TriggerTimeout
		{
			set
			{
				((ITriggeredAcquisitionSettings)Instance).TriggerTimeout = value;
			}
			get
			{
				return ((ITriggeredAcquisitionSettings)Instance).TriggerTimeout;
			}
		}
		///<summary>Trigger Delay</summary>
		public double DelayTimeInSeconds
		{
			set
			{
				((ITriggeredAcquisitionSettings)Instance).DelayTimeInSeconds = value;
			}
			get
			{
				return ((ITriggeredAcquisitionSettings)Instance).DelayTimeInSeconds;
			}
		}
		///<summary>Trigger Delay type</summary>
		public bool UseDelayTimeInSeconds
		{
			set
			{
				((ITriggeredAcquisitionSettings)Instance).UseDelayTimeInSeconds = value;
			}
			get
			{
				return ((ITriggeredAcquisitionSettings)Instance).UseDelayTimeInSeconds;
			}
		}
		///<summary>Trigger Delay</summary>
		public double DelayTimeInSamples
		{
			set
			{
				((ITriggeredAcquisitionSettings)Instance).DelayTimeInSamples = value;
			}
			get
			{
				return ((ITriggeredAcquisitionSettings)Instance).DelayTimeInSamples;
			}
		}
		///<summary>Audio Acquisition PDM Signal Source</summary>
		public PdmSignalSource PdmSignalSource
		{
			set
			{
				((ITriggeredAcquisitionSettings)Instance).PdmSignalSource = value;
			}
			get
			{
				return ((ITriggeredAcquisitionSettings)Instance).PdmSignalSource;
			}
		}
		///<summary>Analog input bandwidth type used for input signal analysis.</summary>
		public SignalAnalyzerBandwidthType AnalogInputBandwidth
		{
			set
			{
				((ITriggeredAcquisitionSettings)Instance).AnalogInputBandwidth = value;
			}
			get
			{
				return ((ITriggeredAcquisitionSettings)Instance).AnalogInputBandwidth;
			}
		}
		///<summary>Returns nested sweep settings.</summary>
		public NestedSweepSettings NestedSweep
		{
			get
			{
				return new NestedSweepSettings(((ITriggeredAcquisitionSettings)Instance).NestedSweep);
			}
		}
		///<summary>Returns settings controlling saving of acquired signals to a file.</summary>
		public SaveAcquisitionToFileSettings SaveToFileSettings
		{
			get
			{
				return new SaveAcquisitionToFileSettings(((ITriggeredAcquisitionSettings)Instance).SaveToFileSettings);
			}
		}
	}
}  
