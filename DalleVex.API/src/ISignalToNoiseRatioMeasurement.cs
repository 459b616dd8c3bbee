using System;
using DalleVex.API.Attributes;

namespace DalleVex.API
{
	///	<summary>
	///	This interface is used to setup and run TelviRixAnalyzer's Signal-to-Noise Ratio measurement.
	///	</summary>
	public interface ISignalToNoiseRatioMeasurement : IBatchMeasurement, INoiseWeightingMeasurement, ILowpassFilterMeasurement, IHighpassFilterMeasurement
	{
		///	<summary>
		///	Returns the Analog Level Checks settings for the measurement.
		///	</summary>
		IAnalogInputRanges AnalogInputRanges { get; }

		///	<summary>
		///	Returns the Generator parameters settings for the Signal-to-Noise Ratio measurement.
		///	</summary>
		ISignalToNoiseRatioGenerator Generator { get; }

		///	<summary>
		///	Sets/Gets whether to enable noise weighting.
		///	Note:  This property is obsolete.  Use NoiseWeighting property instead.
		///	</summary>
		[ObsoleteInVersion("4.1")]
		[System.Obsolete("This property is obsolete.  Use NoiseWeighting property instead.", true)]
		bool NoiseWeightingEnabled { set; get; }

		///	<summary>
		///	Sets/Gets whether to enable the low pass filter.
		///	Note: This property is obsolete.  Use LowpassFilterType property instead.
		///	</summary>
		[ObsoleteInVersion("4.1")]
		[System.Obsolete("This property is obsolete.  Use LowpassFilterType property instead.", true)]
		bool LowpassFilterFrequencyEnabled { set; get; }

		///	<summary>
		///	Sets/Gets whether to enable the high pass filter.
		///	Note: This property is obsolete.  Use HighpassFilterType property instead.
		///	</summary>
		[ObsoleteInVersion("4.1")]
		[System.Obsolete("This property is obsolete.  Use HighpassFilterType property instead.", true)]
		bool HighpassFilterFrequencyEnabled { set; get; }

		#region Measurements

		///	<summary>
		///	Returns calculated Signal-to-Noise Ratio trace.
		///	</summary>
		IMeterGraph SignalToNoiseRatio { get; }
		#endregion

		///	<summary>
		///	Returns the Signal-to-Noise Ratio Settling Checks settings object.
		///	</summary>
		ISignalToNoiseSettlingParametersCollection Settling { get; }
	}

	///	<summary>
	///	Base non-Analyzer interface for the Settling Checks parameters of an TelviRixProject Signal-to-Noise Ratio Settling Checks.
	///	</summary>
	public interface ISignalToNoiseSettlingParametersCollection
	{
		/// <summary>
		/// Settling check parameters applied to the noise reading of the ratio.
		/// </summary>
		ISettlingParameters Noise { get; }
		/// <summary>
		/// Settling check parameters applied to the signal reading of the ratio.
		/// </summary>
		ISettlingParameters Signal { get; }
	}
}
