namespace DalleVex.API
{
	/// <summary>
	/// 
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class AcousticResponseSettings
	{
		internal readonly IAcousticResponseSettings Instance;
		
		internal AcousticResponseSettings(IAcousticResponseSettings instance)
		{
			this.Instance = instance;
		}
		
		/// <summary>
		/// 
		/// </summary>
		public int Averages
		{
			get
			{
				return this.Instance.Averages;
			}
			set
			{
				this.Instance.Averages = value;
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.DoubleSetting AdditionalAcquisitionTime
		{
			get
			{
				return new DalleVex.API.DoubleSetting(((DalleVex.API.IContinuousSweepSettingsWithAdditionalAcqTimeBase) (this.Instance)).AdditionalAcquisitionTime);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.TriggerSettings TriggerSettings
		{
			get
			{
				return new DalleVex.API.TriggerSettings(((DalleVex.API.IContinuousSweepSettingsWithAdditionalAcqTimeBase) (this.Instance)).TriggerSettings);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.ContinuousSweepGenerator Generator
		{
			get
			{
				return new DalleVex.API.ContinuousSweepGenerator(((DalleVex.API.IContinuousSweepSettingsWithAdditionalAcqTimeBase) (this.Instance)).Generator);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public bool OpenLoop
		{
			get
			{
				return ((DalleVex.API.IContinuousSweepSettingsWithAdditionalAcqTimeBase) (this.Instance)).OpenLoop;
			}
			set
			{
				((DalleVex.API.IContinuousSweepSettingsWithAdditionalAcqTimeBase) (this.Instance)).OpenLoop = value;
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public bool FrequencyCorrectionEnabled
		{
			get
			{
				return ((DalleVex.API.IContinuousSweepSettingsWithAdditionalAcqTimeBase) (this.Instance)).FrequencyCorrectionEnabled;
			}
			set
			{
				((DalleVex.API.IContinuousSweepSettingsWithAdditionalAcqTimeBase) (this.Instance)).FrequencyCorrectionEnabled = value;
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public bool HasWarnings
		{
			get
			{
				return ((DalleVex.API.IContinuousSweepSettingsWithAdditionalAcqTimeBase) (this.Instance)).HasWarnings;
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public System.String Warnings
		{
			get
			{
				return ((DalleVex.API.IContinuousSweepSettingsWithAdditionalAcqTimeBase) (this.Instance)).Warnings;
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public bool MeasureThdN
		{
			get
			{
				return ((DalleVex.API.IFastFrequencyThdNSettings) (this.Instance)).MeasureThdN;
			}
			set
			{
				((DalleVex.API.IFastFrequencyThdNSettings) (this.Instance)).MeasureThdN = value;
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.FastFrequencyResponseSweepType SweepType
		{
			get
			{
				return ((DalleVex.API.IFastFrequencyResponseSettings) (this.Instance)).SweepType;
			}
			set
			{
				((DalleVex.API.IFastFrequencyResponseSettings) (this.Instance)).SweepType = value;
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.FrequencySweepParameters FastSweepGeneratorSettings
		{
			get
			{
				return new DalleVex.API.FrequencySweepParameters(((DalleVex.API.IFastFrequencyResponseSettings) (this.Instance)).FastSweepGeneratorSettings);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public bool AutoDelayCompensation
		{
			get
			{
				return ((DalleVex.API.IFastFrequencyResponseSettings) (this.Instance)).AutoDelayCompensation;
			}
			set
			{
				((DalleVex.API.IFastFrequencyResponseSettings) (this.Instance)).AutoDelayCompensation = value;
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.TimingDistribution DiscardDistribution
		{
			get
			{
				return new DalleVex.API.TimingDistribution(((DalleVex.API.IFastFrequencyResponseSettings) (this.Instance)).DiscardDistribution);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.TimingDistribution TransitionDistribution
		{
			get
			{
				return new DalleVex.API.TimingDistribution(((DalleVex.API.IFastFrequencyResponseSettings) (this.Instance)).TransitionDistribution);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.TimingDistribution MeasureDistribution
		{
			get
			{
				return new DalleVex.API.TimingDistribution(((DalleVex.API.IFastFrequencyResponseSettings) (this.Instance)).MeasureDistribution);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public bool FastSweepAutoDuration
		{
			get
			{
				return ((DalleVex.API.IFastFrequencyResponseSettings) (this.Instance)).FastSweepAutoDuration;
			}
			set
			{
				((DalleVex.API.IFastFrequencyResponseSettings) (this.Instance)).FastSweepAutoDuration = value;
			}
		}
	}
}
