using System;
using DalleVex.API.Attributes;

namespace DalleVex.API
{
    ///	<summary>
    ///	This interface is used to setup and run TelviRixProject Signal Path Setup's measurement.
    ///	</summary>
    public interface ISignalPathSetup : ISignalPathSettings, ISignalPathInputSettings, ISignalPathMeasurandSettings, IMeasurement, IMeasurementBase
    {
        /// <summary>
        /// Marked obsolete with a warning rather than an error, so existing callers still compile;
        /// new code should read the sample rate from the digital or HDMI output settings.
        /// </summary>
        [DalleVex.API.Attributes.ObsoleteInVersion("4.0")]
        [Obsolete("This property is obsolete.  Use DigitalOutput.SampleRate or HdmiOutput.SampleRate instead.")]
        IDoubleSetting OutputSampleRate { get; }
        /// <summary>
        /// Generator settings for this setup; the type combines the split sine, arbitrary and sine
        /// burst generator members.
        /// </summary>
        ISignalPathSetupGenerator Generator { get; }

        #region Measurements

        ///	<summary>
        ///	Returns calculated Level trace.
        ///	</summary>
        IMeterGraph Level { get; }

        ///	<summary>
        ///	Returns calculated RMS Level trace.
        ///	</summary>
        IMeterGraph RmsLevelAcPlusDc { get; }

        ///	<summary>
        ///	Returns calculated Gain trace.
        ///	</summary>
        IMeterGraph Gain { get; }

        ///	<summary>
        ///	Returns calculated Thd+N Ratio trace.
        ///	</summary>
        IMeterGraph ThdNRatio { get; }

        ///	<summary>
        ///	Returns calculated Frequency trace.
        ///	</summary>
        IMeterGraph Frequency { get; }

        ///	<summary>
        ///	Returns calculated AES/SPDIF Receiver bits trace.
        ///	</summary>
        IBitsGraph Bits { get; }

        ///	<summary>
        ///	Returns calculated Error Rate trace.
        ///	</summary>
        IMeterGraph ErrorRate { get; }

        ///	<summary>
        ///	Returns the Reference Levels setting object for the Signal Path Setup.
        ///	</summary>
        IReferenceLevelsSequenceSettings SequenceSettings { get; }

        ///	<summary>
        ///	Sets/gets whether to enable verifying connections.
        ///	</summary>
        bool VerifyConnectionsVisible { get; set; }

        ///	<summary>
        ///	Returns the Analog Level Checks settings for the Signal Path Setup.
        ///	</summary>
        IAnalogInputRanges AnalogInputRanges { get; }

        ///	<summary>
        ///	Returns the measured digital interface level of the Signal Path Setup's generator peak amplitude.  Only valid with measurements that use the digital interface.
        ///	</summary>
        double DigitalInterfaceLevel { get; }

        ///	<summary>
        ///	Returns the Signal Path Setup Settling settings object.
        ///	</summary>
        ISignalPathSetupSettlingParametersCollection Settling { get; }

        ///	<summary>
        ///	Returns the DC Values settings for the Signal Path Setup.
        ///	</summary>
        IDcxSettings Dcx { get; }
        #endregion
    }

    ///	<summary>
    ///	Base non-Analyzer interface for the parameters of an TelviRixProject Signal Path generator.
    ///	</summary>
    public interface ISignalPathSetupGenerator : ISplitSineWithArbGenerator, ISineBurstGenerator
    {
        /// <summary>
        /// Selects which output channel is used when connections are verified.
        /// </summary>
        SignalPathSetupOutputChannelIndex VerificationChannel { get; set; }
        /// <summary>
        /// Constant values used by the generator, returned as a settings object rather than set
        /// directly.
        /// </summary>
        IConstantValues ConstantValues { get; }
        /// <summary>
        /// Number of samples the generator holds for each step.
        /// </summary>
        int SamplesPerStep { get; set; }
        /// <summary>
        /// Noise shape used when the generator produces a noise signal.
        /// </summary>
        NoiseShape NoiseShape { get; set; }
        /// <summary>
        /// Read-only; the analog generator type is chosen elsewhere and only reported here.
        /// </summary>
        GeneratorType AnalogType { get; }

        /// <summary>
        /// Marked obsolete as an error, so any reference fails to compile; Waveform replaces it.
        /// </summary>
        [DalleVex.API.Attributes.ObsoleteInVersion("4.0")]
        [Obsolete("This property is obsolete. Use Waveform instead", true)]
        DiagnosticsGeneratorType DigitalType { get; set; }
    }

    ///	<summary>
    ///	Base non-Analyzer interface for the Settling Checks parameters of an TelviRixProject Signal Path Setup Settling Checks.
    ///	</summary>
    public interface ISignalPathSetupSettlingParametersCollection
    {
        /// <summary>
        /// Settling check parameters for the Level trace.
        /// </summary>
        ISettlingParameters Level { get; }
        /// <summary>
        /// Settling check parameters for the RMS Level (AC+DC) trace.
        /// </summary>
        ISettlingParameters RmsLevelAcPlusDc { get; }
        /// <summary>
        /// Settling check parameters for the THD+N result.
        /// </summary>
        ISettlingParameters ThdN { get; }
        /// <summary>
        /// Settling check parameters for the Frequency trace.
        /// </summary>
        ISettlingParameters Frequency { get; }
    }

}
