using System;
using System.Linq;
using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// Represents an impedance Thiele Small measurement.
    /// </summary>
    public interface IImpedanceThieleSmallMeasurement : IContinuousSweepMeasurementBase, IFastFrequencyResponseSettings, INoiseWeightingMeasurement, ILowpassFilterMeasurement, IHighpassFilterMeasurement
    {
        /// <summary>
        /// Represents the Impedance Magnitude graph for an Impedance Thiele Small measurement.
        /// </summary>
        IImpedanceXYGraph Magnitude { get; }

        /// <summary>
        /// Represents the Impedance Phase graph for an Impedance Thiele Small measurement.
        /// </summary>
        IImpedanceXYGraph Phase { get; }

        /// <summary>
        /// Represents the Real Impedance graph for an Impedance Thiele Small measurement.
        /// </summary>
        IImpedanceXYGraph Real { get; }

        /// <summary>
        /// Represents the Imaginary Impedance graph for an Impedance Thiele Small measurement.
        /// </summary>
        IImpedanceXYGraph Imaginary { get; }

        /// <summary>
        /// Represents the graph for the Thiele Small Parameter measurement.  To calculate, the Impedance Thiele Small 
        /// measurement must be configured to measure Thiele Small parameters.
        /// </summary>		
        IThieleSmallResult ThieleSmall { get; }

        /// <summary>
        /// Selects what the impedance measurement measures; this replaces TestConfiguration.
        /// </summary>
        ImpedanceMeasurementType Measure { get; set; }

        /// <summary>
        /// Marked obsolete with error set to true, so code that uses TestConfiguration no longer
        /// compiles; use Measure.
        /// </summary>
        [ObsoleteInVersion("6.0.1")]
        [Obsolete("This property is obsolete. Use Measure property instead", true)]
        ImpedanceConfiguration TestConfiguration { get; set; }

        /// <summary>
        /// Gets the amplifier gain.
        /// </summary>
        IDoubleSetting AmplifierGain { get; }

        /// <summary>
        /// Get or set the filename of the amplifier correction curve.
        /// </summary>
        /// <remarks>
        /// The amplifier correction curve is stored in the project file the first time the project is saved
        /// so that the file with the amplifier correction curve is not needed for subsequent saves.
        /// User can chose to keep an existing amplifier correction curve.  If this happens, the file
        /// name given will be ignored and the previously selected will be used.
        /// </remarks>
        string AmplifierCorrectionCurve { get; set; }

        /// <summary>
        /// Gets the names of the amplifier correction curves.
        /// </summary>
        string[] AmplifierCorrectionCurves { get; }

        /// <summary>
        /// Loads the amplifier correction curve from a file.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="replaceIfExists">Replaces the existing file if it exists.</param>
        void LoadAmplifierCorrectionCurveFromFile(string fileName, bool replaceIfExists);

        /// <summary>
        /// Export the amplifier correction curve to a file.
        /// </summary>
        /// <param name="fileName">Name of the file to save the amplifier correction curve to.</param>
        /// <param name="xUnit">The x axis unit.</param>
        /// <param name="gainUnit">The gain unit, either dBV/dBu or dB.</param>
        /// <param name="phaseUnit">The phase unit.</param>
        void ExportAmplifierCorrectionCurve(string fileName, string xUnit, string gainUnit, string phaseUnit);

        /// <summary>
        /// Get or set the primary channel.
        /// </summary>
        [ObsoleteInVersion("6.0.1")]
        [Obsolete("This property is obsolete. Use VdrvrChannel and/or VsenseChannel property instead", true)]
        InputChannelIndex PrimaryChannel { get; set; }

        /// <summary>
        /// Get or set the VDrvr Input channels.
        /// </summary>
        InputChannelIndex VdrvrChannel { get; set; }

        /// <summary>
        /// Get or set the Vsense Input channel.
        /// </summary>
        InputChannelIndex VsenseChannel { get; set; }

        /// <summary>
        /// Gets the name of the channel for use with the primary and external sense resistor channel properties.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <returns>The name of the channel.</returns>
        string GetChannelName(InputChannelIndex ch);

        /// <summary>
        /// Gets the secondary channel.
        /// </summary>
		[ObsoleteInVersion("6.0.1")]
        [Obsolete("This property is obsolete. Use VsenseChannel property instead", true)]
        InputChannelIndex ExternalSenseResistorChannel { get; }

        /// <summary>
        /// Get or set the value of the external sense resistor.
        /// </summary>
        double ExternalSenseResistance { get; set; }

        /// <summary>
        /// Get or set a value indicating whether [calculate ts parameters].
        /// </summary>
        /// <value><c>true</c> if [calculate ts parameters]; otherwise, <c>false</c>.</value>
        bool CalculateTsParameters { get; set; }

        /// <summary>
        /// Get or set the Thiele Small mode.
        /// </summary>
        ThieleSmallMeasurementMode ThieleSmallMode { get; set; }

        /// <summary>
        /// Gets the added mass.
        /// </summary>
        IDoubleSetting AddedMass { get; }

        /// <summary>
        /// Gets the volume.
        /// </summary>
        IDoubleSetting Volume { get; }

        /// <summary>
        /// Gets the mass.
        /// </summary>
        IDoubleSetting Mmd { get; }

        /// <summary>
        /// Get or set the model curve fitting parameters.
        /// </summary>
        ThieleSmallModelFit ModelFit { get; set; }

        /// <summary>
        /// Get or set the parameters for measuring the DC resistance.
        /// </summary>
        ThieleSmallReType ReType { get; set; }

        /// <summary>
        /// Get or set the value of the DCR when the Re type is fixed.
        /// </summary>
        double FixedDcr { get; set; }

        /// <summary>
        /// Gets the driver diameter.
        /// </summary>
        IDoubleSetting DriverDiameter { get; }

        /// <summary>
        /// Performs a measurement of the added mass with known volume.
        /// </summary>
        void MeasureAddedMassKnownVolume();

        /// <summary>
        /// Get or set the curve fitting range type.
        /// </summary>
        CurveFitRangeType FitRangeType { get; set; }

        /// <summary>
        /// Gets the fit minimum frequency.
        /// </summary>
        IDoubleSetting FitMinimumFrequency { get; }

        /// <summary>
        /// Gets the fit maximum frequency.
        /// </summary>
        IDoubleSetting FitMaximumFrequency { get; }

        /// <summary>
        /// Gets the driver collection.
        /// </summary>
        IDriverCollection Drivers { get; }
    }
}
