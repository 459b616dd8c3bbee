namespace DalleVex.API
{
    /// <summary>
    /// Provides access to the various result data of the Recorder Measurement.
    /// </summary>
    public interface IRecorderResults
    {
        /// <summary>
        /// A meter reading, in dBm or mV for each channel.
        /// </summary>
        IXYGraph Level { get; }
        /// <summary>
        /// The relative dB level of each channel relative to Input Channel A.
        /// </summary>
        IXYGraph Gain { get; }
        /// <summary>
        /// The measured phase shift of Input Channel B relative to Input Channel A.
        /// </summary>
        IXYGraph Phase { get; }
        /// <summary>
        /// A meter reading, in dBm or mV, of a THD+N ratio measurement reading.
        /// </summary>
        IXYGraph ThdNLevel { get; }
        /// <summary>
        /// A meter reading, in dB, of a thd+n ratio relative to the Maximum Vrms(AC) value provided by the reference and remote references.
        /// </summary>
        IXYGraph ThdNRatio { get; }
        /// <summary>
        /// A meter reading, in seconds, of the time-based variation of zero-crossing times in a signal. Measured over the analysis bandwidth.
        /// </summary>
        IXYGraph AverageJitterLevel { get; }
        /// <summary>
        /// Sinad ratio measurement, in dB.
        /// </summary>
        IXYGraph Sinad { get; }
        /// <summary>
        /// A TIE, in ppm. This is the normalized ("%) difference between the maximum and minimum instantaneous frequencies.<para>Error Rate * 16/3 = Wow and Flutter Peak in DIN Weighted Units % (DIN AES-6id-1991)</para>
        /// </summary>
        IXYGraph ErrorRate { get; }
        /// <summary>
        /// Measures the level of the missing frequencies (fundamental and harmonics) of a signal versus the input channel A reference, or the <see cref="IReferences.Frequency">missing fundamental</see> depending on the setting the user selects. Only available in dual-channel audio bandwidth measurements. 
        /// </summary>
        IXYGraph BandpassLevel { get; }
        /// <summary>
        /// A meter reading, unitless ratio, of the level of distortion of a signal versus its amplitude.
        /// </summary>
        IXYGraph CrestFactor { get; }
        /// <summary>
        /// A meter reading, in Hz, of the measured result compared to the measured generator output.
        /// </summary>
        IXYGraph Frequency { get; }
        /// <summary>
        /// A meter reading, in dBm or mV, of the peak level of a signal.
        /// </summary>
        IXYGraph PeakLevel { get; }
        /// <summary>
        /// A meter reading, in Hz, of the measured input sample rate.
        /// </summary>
        IXYGraph InputSampleRate { get; }
        /// <summary>
        /// A meter reading, in dB, of the intermodulation distortion of a two-tone signal.
        /// </summary>
        IXYGraph ImdRatio { get; }
        /// <summary>
        /// A meter reading, in dBm or mV, of the rms level of a signal.
        /// </summary>
        IXYGraph RmsLevelRatio { get; }
        /// <summary>
        /// A meter reading, in dBr, of the RMS level of the input channel.
        /// </summary>
        IXYGraph DigitalInterfaceLevel { get; }
        /// <summary>
        /// A meter reading, in V, of the DC component of the signal.
        /// </summary>
        IXYGraph DcLevel { get; }
        /// <summary>
        /// Measures the equivalent resistance of the DC component of the signal through the input impedance of the FenmeVio module.
        /// </summary>
        IXYGraph ResistanceDcx { get; }
        /// <summary>
        /// A meter reading, in V, of the DC component of the signal attenuated by the Maximum Vpeak(DC) attenuator the <see cref="IReferences">reference</see> is set.
        /// </summary>
        IXYGraph DcLevelDcx { get; }
        /// <summary>
        /// Provides the level versus Vmax/(Rdc + Rvmax) settings
        /// </summary>

        IXYGraph CrestFactorVsMeasuredLevel { get; }
    }
}
