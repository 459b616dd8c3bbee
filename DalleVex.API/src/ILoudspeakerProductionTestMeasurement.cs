using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using DalleVex.API.Attributes;
namespace DalleVex.API
{
	/// <summary>
	/// Contains settings used to drive a loudspeaker production test measurement on an <see cref="IApplication"/>.
	/// </summary>
	/// <seealso cref="IMeasurement" />
	public interface ILoudspeakerProductionTestMeasurement
		: IContinuousSweepMeasurementWithAdditionalAcqTimeBase,
		IFastFrequencyThdNSettings,
		IFastFrequencyResponseSettings,
		INoiseWeightingMeasurement,
		ILowpassFilterMeasurement,
		IHighpassFilterMeasurement
	{
		/// <summary>
		/// Output level graph.
		/// </summary>
		IXYGraph Level { get; }
		
		/// <summary>
		/// Normalized total harmonic distortion ratio graph.
		/// </summary>
		INormalizedDistortionRatioXYGraph ThdRatio { get; }

		/// <summary>
		/// High order harmonic distortion ratio graph.
		/// </summary>
		IHighOrderHarmonicDistortionXyGraph HOHD { get; }
		
		/// <summary>
		/// Output voltage ratio graph.
		/// </summary>
		IXYGraph ThdLevel { get; }

		/// <summary>
		/// Frequency response relative to input level graph.
		/// </summary>
		IRelativeLevelXYGraph RelativeLevel { get; }

		/// <summary>
		/// Phase graph.
		/// </summary>
		IPhaseXYGraph Phase { get; }
	
		/// <summary>
		/// Order harmonic distortion product relative fundamental graph.
		/// </summary>
		IHarmonicXYGraph DistortionProductLevel { get; }
		
		/// <summary>
		/// Order harmonic distortion product relative level graph.
		/// </summary>
		INormalizedHarmonicRatioXYGraph DistortionProductRatio { get; }

		/// <summary>
		/// Band limited level graph.
		/// </summary>
		IXYDistortionGraph LevelAndDistortion { get; }
        
		/// <summary>
		/// Rub and buzz ratio graph.
		/// </summary>
		IRubAndBuzzGraph RubAndBuzz { get; }

		/// <summary>
		/// Impedance magnitude graph.
		/// </summary>
		IImpedanceXYGraph ImpedanceMagnitude { get; }

		/// <summary>
		/// Impedance phase graph.
		/// </summary>
		IImpedanceXYGraph ImpedancePhase { get; }

		/// <summary>
		/// Thiele-Small parameters for the measured loudspeaker.
        /// The parameters are fitted in the frequency range set by FitMinFrequency and FitMaxFrequency. 
		/// Note that the range might be automatically adjusted by the software if selected elements of the
        /// selected model are out of frequency domain over which the impedance calibration has been performed.
		/// </summary>
		IThieleSmallResult ThieleSmall { get; }

		/// <summary>
		/// Impulse response graph.
		/// </summary>
		IImpulseResponseGraph ImpulseResponse { get; }

		/// <summary>
		/// Rub and buzz loudness graph.
		/// </summary>
		IXYGraph RubAndBuzzLoudness { get; }

		/// <summary>
		/// Distortion level graph.
		/// </summary>
		IXYGraph ThdNLevel { get; }

		/// <summary>
		/// Distortion ratio graph.
		/// </summary>
		IThdNRatioXyGraph ThdNRatio { get; }

		/// <summary>
		/// New rub and buzz graph.
		/// </summary>
		ISoneTracRubAndBuzzGraph SoneTracRubAndBuzz { get; }

		/// <summary>
		/// New rub and buzz residual level graph.
		/// </summary>
		ISoneTracResidualGraph SoneTracResidualWaveform { get; }

		/// <summary>
		/// Which result to perform. Default is <see cref="LoudspeakerTestMeasurementType.FrequencyResponseAndDistortionType"/>
		/// </summary>
		LoudspeakerTestMeasurementType Measure { get; set; }

		/// <summary>
		/// Type of test to be applied. Default is <see cref="LoudspeakerTestConfiguration.Electrical"/>
		/// </summary>
		[Obsolete("This property is obsolete. Use Measure property instead",true)]
		[ObsoleteInVersion("6.0.1")]
		LoudspeakerTestConfiguration TestConfiguration { get; set; }

		/// <summary>
		/// Amplifier gain. Default is applicable for Atlas module.
		/// </summary>
		IDoubleSetting AmplifierGain { get; }

		/// <summary>
		/// Name of the applied amplifier correction curve.
		/// </summary>
		string AmplifierCorrectionCurve { get; set; }

		/// <summary>
		/// List of names of applicable amplifier correction curves.
		/// </summary>
		string[] AmplifierCorrectionCurves { get; }

		/// <summary>
		/// Loads a file with amplifier correction curve that is stored in the instrumets for use in future measurements with the instrument.
		/// </summary>
		/// <param name="fileName">The name of an .afc file compatible with the instrument.</param>
		/// <param name="replaceIfExists">True to overwrite curve file with the same name. False to cancel operation. Renames if curve name exists.</param>
		void LoadAmplifierCorrectionCurveFromFile(string fileName, bool replaceIfExists);

		/// <summary>
		/// Exports amplifier correction curve to a file.
		/// </summary>
		/// <param name="fileName">File name of the amplifier correction curve.</param>
		/// <param name="xUnit">Unit as represented by X-axis.</param>
		/// <param name="gainUnit">Unit as represented by gain.</param>
		/// <param name="phaseUnit">Unit as represented by phase.</param>
		void ExportAmplifierCorrectionCurve(string fileName, string xUnit, string gainUnit, string phaseUnit);

        /// <summary>
		/// Input channel connected to the Vdrvr signal.
		/// </summary>
		InputChannelIndex VdrvrChannel { get; set; }

		/// <summary>
		/// Input channel connected to the Vsense signal. Vdrvr signal will be used if left  as <see cref="InputChannelIndex.NoInput"/>.
		/// </summary>
		InputChannelIndex VsenseChannel { get; set; }

		/// <summary>
		/// Gets the name of the channel.
		/// </summary>
		/// <param name="ch">Channel index</param>
		/// <returns>Generator or Analyzer channel name assigned for the selected channel index.</returns>
		string GetChannelName(InputChannelIndex ch);

		/// <summary>
		/// Input channel connected to the Vdrvr signal.
		/// </summary>
		[Obsolete("This property is obsolete. Use VdrvrChannel and/or VsenseChannel property instead", true)]
		[ObsoleteInVersion("6.0.1")]
		InputChannelIndex PrimaryChannel { get; set; }

		/// <summary>
		/// Input channel connected to the Vsense signal.
		/// </summary>
		[Obsolete("This property is obsolete. Use VsenseChannel property instead", true)]
		[ObsoleteInVersion("6.0.1")]
		InputChannelIndex ExternalSenseResistorChannel { get; }

		/// <summary>
		/// External sense resistance value. Applicable if <see cref="VsenseChannel"/>, belongs to an analyzer which has external input sense support diabled.
		/// </summary>
		double ExternalSenseResistance { get; set; }

		/// <summary>
		/// Settings for the 'time window' to be used on the impulse response. Applies to the rub and buzz measurement, rub and buzz percent measurement and the
		/// new rub and buzz measurement. This parameter decides the amount of time the instrument uses to measure the rms levels of 
		/// burst and noise stimuli. The default is 0.25 seconds.
		/// </summary>
		IDoubleSetting TimeWindow { get; }

		/// <summary>
		/// Thiele-Small parameters fit model selection.
		/// </summary>
		ThieleSmallModelFit ModelFit { get; set; }

		/// <summary>
		/// True to enable Thiele-Small parameters curve fit. Setting to false will significantly speed up measurement.
		/// </summary>
		bool CalculateTsParameters { get; set; }
		
		/// <summary>
		/// Curve fit range type.
		/// </summary>
		CurveFitRangeType FitRangeType { get; set; }

		/// <summary>
		/// Minimum frequency to use in the Thiele-Smalls Fit when <see cref="CurveFitRangeType"/> is set to User defined (Limited) range.
		/// Note that this value might be overridden with the minimum frequency of the selected Analog Input calibration range because impedance 
		/// data cannot be acquired below this frequency.
		/// </summary>
		IDoubleSetting FitMinimumFrequency { get; }

		/// <summary>
		/// Maximum frequency to use in the Thiele-Smalls Fit when <see cref="CurveFitRangeType"/> is set to User defined (Limited) range.
		/// Note that this value might be overridden with the maximum frequency of the selected Analog Input calibration range because impedance 
		/// data cannot be acquired above this frequency.
		/// </summary>
		IDoubleSetting FitMaximumFrequency { get; }

		/// <summary>
		/// The rub and buzz peak ratio graph.
		/// </summary>
		IRubAndBuzzGraph RubAndBuzzPeakRatio { get; }

		/// <summary>
		/// The rub and buzz crest factor graph.
		/// </summary>
		IRubAndBuzzGraph RubAndBuzzCrestFactor { get; }

		/// <summary>
		/// Reference waveform in time domain.
		/// </summary>
		IXYGraph ReferenceWaveform { get; }

		/// <summary>
		/// Acquired waveform in time domain.
		/// </summary>
		IAcquiredWaveformGraph AcquiredWaveform { get; }

		/// <summary>
		/// Acquired waveform correlation with reference waveform in time domain.
		/// </summary>
		IXYGraph Correlation { get; }

		/// <summary>
		/// An array containing all loudspeaker drivers.
		/// </summary>
		IDriverCollection Drivers { get; }
	}

}
