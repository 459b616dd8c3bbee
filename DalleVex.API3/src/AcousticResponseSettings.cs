/*
 * Lets COM clients read and change the settings of an acoustic response measurement by forwarding
 * each property to an inner IAcousticResponseSettings. Only Averages uses that interface directly.
 * The other members cast the same inner object to the continuous-sweep, THD+N and
 * fast-frequency-response settings interfaces, so the wrapped object must implement all of them.
 * Values and enums pass straight through with no checks or caching, and settings groups are
 * wrapped afresh on every read.
 */
namespace DalleVex.API3
{
	using System.Runtime.InteropServices;
	using DalleVex.API;
	/// <summary>
	/// COM-visible wrapper over IAcousticResponseSettings.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class AcousticResponseSettings
	{
		/// <summary>
		/// It cannot be reassigned after construction, and each property dereferences it at call
		/// time, so a value read here is always the inner settings' current value.
		/// </summary>
		internal IAcousticResponseSettings Instance { get; }
		
		internal AcousticResponseSettings(IAcousticResponseSettings instance)
		{
			this.Instance = instance;
		}
		
		/// <summary>
		/// Forwarded without a range check, so what happens with zero or negative counts is decided
		/// by the inner setter.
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
		
		public DalleVex.API3.DoubleSetting AdditionalAcquisitionTime
		{
			get
			{
				// The cast throws InvalidCastException when the inner object lacks
				// IContinuousSweepSettingsWithAdditionalAcqTimeBase. Every member from here down
				// to Warnings relies on that same cast.
				return new DalleVex.API3.DoubleSetting(((DalleVex.API.IContinuousSweepSettingsWithAdditionalAcqTimeBase) (this.Instance)).AdditionalAcquisitionTime);
			}
		}
		
		public DalleVex.API3.TriggerSettings TriggerSettings
		{
			get
			{
				return new DalleVex.API3.TriggerSettings(((DalleVex.API.IContinuousSweepSettingsWithAdditionalAcqTimeBase) (this.Instance)).TriggerSettings);
			}
		}
		
		public DalleVex.API3.ContinuousSweepGenerator Generator
		{
			get
			{
				return new DalleVex.API3.ContinuousSweepGenerator(((DalleVex.API.IContinuousSweepSettingsWithAdditionalAcqTimeBase) (this.Instance)).Generator);
			}
		}
		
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
		/// Only getters are exposed for HasWarnings and Warnings, so clients can inspect warnings
		/// but cannot change them through this wrapper.
		/// </summary>
		public bool HasWarnings
		{
			get
			{
				return ((DalleVex.API.IContinuousSweepSettingsWithAdditionalAcqTimeBase) (this.Instance)).HasWarnings;
			}
		}
		
		public System.String Warnings
		{
			get
			{
				return ((DalleVex.API.IContinuousSweepSettingsWithAdditionalAcqTimeBase) (this.Instance)).Warnings;
			}
		}
		
		/// <summary>
		/// MeasureThdN is the only member that needs IFastFrequencyThdNSettings. SweepType and the
		/// members after it cast to IFastFrequencyResponseSettings instead.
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
		
		public DalleVex.API3.FastFrequencyResponseSweepType SweepType
		{
			get
			{
				// The sweep type is converted between the API3 and inner
				// FastFrequencyResponseSweepType by numeric value in both directions, so the two
				// enums must keep identical underlying values. An undefined number passes through
				// unchanged rather than failing.
				return (FastFrequencyResponseSweepType)((DalleVex.API.IFastFrequencyResponseSettings) (this.Instance)).SweepType;
			}
			set
			{
				((DalleVex.API.IFastFrequencyResponseSettings) (this.Instance)).SweepType = (DalleVex.API.FastFrequencyResponseSweepType)value;
			}
		}
		
		public DalleVex.API3.FrequencySweepParameters FastSweepGeneratorSettings
		{
			get
			{
				return new DalleVex.API3.FrequencySweepParameters(((DalleVex.API.IFastFrequencyResponseSettings) (this.Instance)).FastSweepGeneratorSettings);
			}
		}
		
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
		/// DiscardDistribution, TransitionDistribution and MeasureDistribution each wrap a
		/// different inner TimingDistribution, and each builds a new wrapper on every read.
		/// </summary>
		public DalleVex.API3.TimingDistribution DiscardDistribution
		{
			get
			{
				return new DalleVex.API3.TimingDistribution(((DalleVex.API.IFastFrequencyResponseSettings) (this.Instance)).DiscardDistribution);
			}
		}
		
		public DalleVex.API3.TimingDistribution TransitionDistribution
		{
			get
			{
				return new DalleVex.API3.TimingDistribution(((DalleVex.API.IFastFrequencyResponseSettings) (this.Instance)).TransitionDistribution);
			}
		}
		
		public DalleVex.API3.TimingDistribution MeasureDistribution
		{
			get
			{
				return new DalleVex.API3.TimingDistribution(((DalleVex.API.IFastFrequencyResponseSettings) (this.Instance)).MeasureDistribution);
			}
		}
		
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
