using System;
using DalleVex.API.Attributes;

namespace DalleVex.API
{
	///	<summary>
	///	This interface is used to setup and run TelviRixAnalyzer's Stepped Level Sweep measurement.
	///	</summary>
	public interface ISteppedLevelSweepMeasurement : ISteppedSweepMeasurement, INoiseWeightingMeasurement, ILowpassFilterMeasurement, IHighpassFilterMeasurement
	{
        /// <summary>
        /// Gets the generator settings.
        /// </summary>
        ISteppedLevelSweepGenerator Generator { get; }

		///	<summary>
		///	Sets/Gets whether to enable noise weighting.
		///	Note:  This property is obsolete.  Use NoiseWeighting property instead.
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
		///	Returns calculated THD Ratio trace.
		///	</summary>
		IXYGraph ThdRatio { get; }
		///	<summary>
		///	Returns calculated THD Level trace.
		///	</summary>
		IXYGraph ThdLevel { get; }
		///	<summary>
		///	Returns calculated THD+N Ratio trace.
		///	</summary>
		IXYGraph ThdNRatio { get; }
		///	<summary>
		///	Returns calculated THD+N Level trace.
		///	</summary>
		IXYGraph ThdNLevel { get; }
		///	<summary>
		///	Returns calculated Level trace.
		///	</summary>
		IXYGraph Level { get; }
		///	<summary>
		///	Returns calculated RMS Level trace.
		///	</summary>
		IXYGraph RmsLevelAcPlusDc { get; }
		///	<summary>
		///	Returns calculated Gain trace.
		///	</summary>
		IXYGraph Gain { get; }
		///	<summary>
		///	Returns calculated Linearity trace.
		///	</summary>
		ILinearityXYGraph Linearity { get; }
		///	<summary>
		///	Returns calculated Level Result Variable Thd Ratio trace.
		///	</summary>
		IXYGraph ThdRatioVsMeasuredLevel { get; }
		///	<summary>
		///	Returns calculated Level Result Variable Thd Level trace.
		///	</summary>
		IXYGraph ThdLevelVsMeasuredLevel { get; }
		///	<summary>
		///	Returns calculated Level Result Variable Thd+N Ratio trace.
		///	</summary>
		IXYGraph ThdNRatioVsMeasuredLevel { get; }
		///	<summary>
		///	Returns calculated Level Result Variable Thd+N Level trace.
		///	</summary>
		IXYGraph ThdNLevelVsMeasuredLevel { get; }
		///	<summary>
		///	Returns calculated Distortion Product Ratio trace.
		///	</summary>
		IHarmonicXYGraph DistortionProductRatio { get; }
		///	<summary>
		///	Returns calculated Distortion Product Level trace.
		///	</summary>
		IHarmonicXYGraph DistortionProductLevel { get; }
		///	<summary>
		///	Returns calculated Peak Level trace.
		///	</summary>
		IXYGraph PeakLevel { get; }
		///	<summary>
		///	Returns calculated Average Jitter Level trace.
		///	</summary>
		IXYGraph AvergeJitterLevel { get; }
		///	<summary>
		///	Returns calculated SINAD trace.
		///	</summary>
		IXYGraph Sinad { get; }
		///	<summary>
		///	Returns calculated Level Result Variable SINAD trace.
		///	</summary>
		IXYGraph SinadVsMeasuredLevel { get; }
		///	<summary>
		///	Returns calculated Noise Level trace.
		///	</summary>
		IXYGraph NoiseLevel { get; }
		///	<summary>
		///	Returns calculated Noise Ratio trace.
		///	</summary>
		IXYGraph NoiseRatio { get; }
		#endregion

		///	<summary>
		///	Returns the Stepped Level Sweep Settling Checks settings object.
		///	</summary>
		ISteppedLevelSweepSettlingParametersCollection Settling { get; }

		///	<summary>
		///	Note: This property is obsolete and will do nothing.  Use NotchTuningMode instead.
		///	</summary>
		[ObsoleteInVersion("4.0")]
		[System.Obsolete("This property is obsolete.  Use NotchTuningMode instead", false)]
		FilterTuningType FilterTuningMode { set; get; }

		///	<summary>
		///	Note: This property is obsolete.  Use NotchFilterFrequency instead.
		///	</summary>
		[ObsoleteInVersion("4.0")]
		[System.Obsolete("This property is obsolete.  Use NotchFilterFrequency instead", false)]
		IDoubleSetting FixedTuningFrequency { get; }

		/// <summary>
		/// Gets/Sets notch tuning mode.
		/// </summary>
		FilterTuningType NotchTuningMode { set; get; }

		/// <summary>
		/// Gets the notch frequency filter setting.
		/// </summary>
		IDoubleSetting NotchFilterFrequency { get; }
	}
	///	<summary>
	///	Base non-Analyzer interface for the Settling Checks parameters of an TelviRixProject Stepped Level Sweep Settling Checks.
	///	</summary>
	public interface ISteppedLevelSweepSettlingParametersCollection
	{
		/// <summary>
		/// Settling check parameters for the Level reading taken at each amplitude step.
		/// </summary>
		ISettlingParameters Level { get; }
		/// <summary>
		/// Settling check parameters for the RMS Level (AC+DC) reading taken at each amplitude
		/// step.
		/// </summary>
		ISettlingParameters RmsLevelAcPlusDc { get; }
		/// <summary>
		/// Settling check parameters for the THD+N reading taken at each amplitude step; the level
		/// sweep has no phase settling, unlike the frequency sweep.
		/// </summary>
		ISettlingParameters ThdN { get; }
	}
}
