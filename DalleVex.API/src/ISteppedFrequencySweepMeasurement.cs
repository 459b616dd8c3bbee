using System;
using DalleVex.API.Attributes;

namespace DalleVex.API
{
	///	<summary>
	///	This interface is used to setup and run TelviRixAnalyzer's Stepped Frequency Sweep measurement.
	///	</summary>
	public interface ISteppedFrequencySweepMeasurement : ISteppedFrequencySweepMeasurementBase, INoiseWeightingMeasurement, ILowpassFilterMeasurement, IHighpassFilterMeasurement
	{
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
		///	Returns calculated RMS Level trace.
		///	</summary>
		IXYGraph Level { get; }

		///	<summary>
		///	Returns calculated RMS Level trace.
		///	</summary>
		IXYGraph RmsLevelAcPlusDc { get; }

		///	<summary>
		///	Returns calculated THD+N Ratio trace.
		///	</summary>
		IXYGraph ThdNRatio { get; }

		///	<summary>
		///	Returns calculated THD+N Level trace.
		///	</summary>
		IXYGraph ThdNLevel { get; }

		///	<summary>
		///	Returns calculated Deviation trace.
		///	</summary>
		IDeviationMeterGraph Deviation { get; }

		///	<summary>
		///	Returns calculated Relative Level trace.
		///	</summary>
		IRelativeLevelXYGraph RelativeLevel { get; }

		///	<summary>
		///	Returns calculated Phase trace.
		///	</summary>
		IXYGraph Phase { get; }

		///	<summary>
		///	Returns calculated Gain trace.
		///	</summary>
		IXYGraph Gain { get; }

		///	<summary>
		///	Returns calculated THD Ratio trace.
		///	</summary>
		IXYGraph ThdRatio { get; }

		///	<summary>
		///	Returns calculated THD Level trace.
		///	</summary>
		IXYGraph ThdLevel { get; }

		///	<summary>
		///	Returns calculated Peak Level trace.
		///	</summary>
		IXYGraph PeakLevel { get; }

		///	<summary>
		///	Returns calculated Average Jitter Level trace.
		///	</summary>
		IXYGraph AvergeJitterLevel { get; }

		///	<summary>
		///	Returns calculated Distortion Product Level trace.
		///	</summary>
		IHarmonicXYGraph DistortionProductLevel { get; }

		///	<summary>
		///	Returns calculated Distortion Product Ratio trace.
		///	</summary>
		IHarmonicXYGraph DistortionProductRatio { get; }

		///	<summary>
		///	Returns calculated SINAD trace.
		///	</summary>
		IXYGraph Sinad { get; }
		#endregion

		///	<summary>
		///	Returns the Stepped Frequency Sweep Settling Checks settings object.
		///	</summary>
		ISteppedFrequencySweepSettlingParametersCollection Settling { get; }

		///	<summary>
		///	Sets which output channel serves as the reference phase channel.
		///	</summary>
		InputChannelIndex PhaseReferenceChannel { set; get; }

		///	<summary>
		///	Returns calculated Noise Level trace.
		///	</summary>
		IXYGraph NoiseLevel { get; }

		///	<summary>
		///	Returns calculated Noise Ratio trace.
		///	</summary>
		IXYGraph NoiseRatio { get; }
	}
}
