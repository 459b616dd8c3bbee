using System;
using DalleVex.API.Attributes;

namespace DalleVex.API
{
	///	<summary>
	///	This interface is used to setup and run TelviRixAnalyzer's Signal to Noise and Distortion and Noise Measurement.
	///	</summary>
	public interface ISinadMeasurement : IMeasurement, INoiseWeightingMeasurement, ILowpassFilterMeasurement, IHighpassFilterMeasurement
	{
		///	<summary>
		///	Returns the Analog Level Checks settings for the measurement.
		///	</summary>
		IAnalogInputRanges AnalogInputRanges { get; }

		///	<summary>
		///	Returns the generator parameters for the Signal to Noise and Distortion and Noise measurement.
		///	</summary>
		ISinadGenerator Generator { get; }

		///	<summary>
		///	Sets/Gets whether to enable noise weighting.
		///	Note: This property is obsolete.  Use NoiseWeighting property instead.
		///	</summary>
		[ObsoleteInVersion("4.1")]
		[System.Obsolete("This property is obsolete.  Use NoiseWeighting property instead.", true)]
		bool NoiseWeightingEnabled { set; get; }

		///	<summary>
		///	Sets/Gets whether to enable low pass filtering.
		///	Note: This property is obsolete.  Use LowpassFilterType property instead.
		///	</summary>
		[ObsoleteInVersion("4.1")]
		[System.Obsolete("This property is obsolete.  Use LowpassFilterType property instead.", true)]
		bool LowpassFilterFrequencyEnabled { set; get; }

		///	<summary>
		///	Sets/Gets whether to enable high pass filtering.
		///	Note: This property is obsolete.  Use HighpassFilterType property instead.
		///	</summary>
		[ObsoleteInVersion("4.1")]
		[System.Obsolete("This property is obsolete.  Use HighpassFilterType property instead.", true)]
		bool HighpassFilterFrequencyEnabled { set; get; }

		#region Measurements

		///	<summary>
		///	Returns calculated SINAD Ratio trace.
		///	</summary>
		IMeterGraph SinadRatio { get; }
		///	<summary>
		///	Returns calculated ENOB trace.
		///	</summary>
		IMeterGraph Enob { get; }
		#endregion

		///	<summary>
		///	Returns the SINAD Settling Checks settings object.
		///	</summary>
		ISinadSettlingParametersCollection Settling { get; }

		///	<summary>
		///	Sets/gets a notch tuning mode for the measurement.
		///	</summary>
		FilterTuningType NotchTuningMode { set; get; }

		///	<summary>
		///	Note: This property is obsolete.  Use NotchFilterFrequency instead.
		///	</summary>
		[ObsoleteInVersion("4.0")]
		[System.Obsolete("This property is obsolete.  Use NotchFilterFrequency instead", false)]
		IDoubleSetting NotchFrequency { get; }

		///	<summary>
		///	Gets the notch frequency filter setting.
		///	</summary>
		IDoubleSetting NotchFilterFrequency { get; }
	}

	///	<summary>
	///	Base non-Analyzer interface for the Settling Checks parameters of an TelviRixProject SINAD Settling Checks.
	///	</summary>
	public interface ISinadSettlingParametersCollection
	{
		/// <summary>
		/// Settling check parameters for the SINAD reading; this is the only settling check the
		/// measurement exposes.
		/// </summary>
		ISettlingParameters Sinad { get; }
	}
}
