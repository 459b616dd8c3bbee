using DalleVex.API.Attributes;
using System;

namespace DalleVex.API
{
	/// <summary>
	/// Contains settings used to drive a maximum output measurement on an <see cref="IApplication"/>.
	/// </summary>
    public interface IMaxOutputBase : IBatchMeasurement, IMeasurement, INoiseWeightingMeasurement, ILowpassFilterMeasurement
    {
		/// <summary>
		/// Enables or disables the application of a noise weighting filter. Obsolete.
		/// </summary>
        [ObsoleteInVersion("4.1")]
        [Obsolete("This property is obsolete.  Use NoiseWeighting property instead.", true)]
		bool NoiseWeightingEnabled { get; set; }

		/// <summary>
		/// Enables or disables the application of a lowpass filter.
		/// </summary>
        [ObsoleteInVersion("4.1")]
        [Obsolete("This property is obsolete.  Use LowpassFilterType property instead.", true)]
		bool LowpassFilterFrequencyEnabled { get; set; }


        /// <summary>
        /// Level measurement result.
        /// </summary>
        IMeterGraph Level { get; }

        /// <summary>
        /// Level with DC component included result.
        /// </summary>
        IMeterGraph RmsLevelAcPlusDc { get; }

        /// <summary>
        /// Distortion level measurement result.
        /// </summary>
        IMeterGraph ThdNLevel { get; }

        /// <summary>
        /// Distortion ratio measurement result.
        /// </summary>
        IMeterGraph ThdNRatio { get; }

        /// <summary>
        /// Peak generator level measurement result.
        /// </summary>
        IMeterGraph GeneratorLevel { get; }

        /// <summary>
        /// Maximum generator output of the measurement. Obsolete. Use RegulationSettings.StartValue or RegulationSettings.StopValue instead.
        /// </summary>
        [ObsoleteInVersion("4.4")]
        [Obsolete("This property is obsolete. Use RegulationSettings.StartValue or RegulationSettings.StopValue instead.", true)]
        IDoubleSetting MaximumGeneratorAmplitude { get; }

		/// <summary>
		/// Utilized analyzer input channel for the measurement.
		/// </summary>
        [ObsoleteInVersion("4.4")]
        [Obsolete("This property is obsolete. Use TargetChannel instead.")]
        InputChannelIndex MeasuredChannel { get; set; }

        /// <summary>
        /// Regulator distortion target configuration. Obsolete. Use RegulationSettings.TargetValue instead.
        /// </summary>
        [ObsoleteInVersion("4.4")]
        [Obsolete("This property is obsolete. Use TargetValue instead.", true)]
        IDoubleSetting TargetThdN { get; }


		/// <summary>
		/// The overshoot level for output voltage regulator. Obsolete.
		/// </summary>
		[Obsolete("This property is obsolete", true)]
		[ObsoleteInVersion("4.0")]
		IDoubleSetting GeneratorTolerance { get; }

		/// <summary>
		/// Analog input ranges used for the measurement.
		/// </summary>
		IAnalogInputRanges AnalogInputRanges { get; }

		/// <summary>
		/// Collection of multiple regulator settings.
		/// </summary>
		ITargetChannelRegulationSettings RegulationSettings { get; }
        
    }
}
