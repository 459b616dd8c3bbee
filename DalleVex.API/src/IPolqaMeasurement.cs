using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// IPolqaMeasurement provides an interface to TelviRix POLQA Option
    /// </summary>
    public interface IPolqaMeasurement : IBatchMeasurementWithAppend, ISaveAcquisitionToFileSettings, ISaveDataToWavFileSettings
    {
        /// <summary>Analog input auto ranging settings</summary>
        IAnalogInputRanges AnalogInputRanges { get; }

        /// <summary>Access the generator settings for this measurement</summary>
        IPolqaGenerator Generator { get; }

        /// <summary>The amount of time to continue acquiring audio data after the generator has completed its sequence</summary>
        IDoubleSetting ExtendAcquisition { get; }

        /// <summary>
        /// Loads (imports) a wav or RAW file into the reference collection
        /// </summary>
        /// <param name="fileName">File Path of imported file</param>
        /// <param name="replaceIfExists">If true, overwrites the existing file in the reference folder.  If false and the file exists, an incremented file name is stored.</param>
        void LoadReferenceFile(string fileName, bool replaceIfExists);

        /// <summary>
        /// The user selected reference file.
        /// </summary>
        string ReferenceFile { get; set; }

        /// <summary>
        /// A listing of the available imported reference files.
        /// </summary>
        string[] ReferenceFileNames { get; }

        /// <summary>
        /// A boolean value controlling if any resampling of the reference signal requested by P.862.3 a to be performed automatically
        /// </summary>
        bool AutoResamplingAdjustment { get; set; }

        /// <summary>
        /// A boolean value controlling if the recommended steps of automatic adjustment of the levels of the reference and degraded signals to their nominal levels are to be performed automatically
        /// </summary>
        bool AutoLevelAlignmentAdjustment { get; set; }

        /// <summary>
        /// Specifies the preferred ITU standard to follow for P.863 compliance measurements
        /// </summary>
        PolqaAnalysisMode Mode { get; set; }

        /// <summary>
        /// Specifies the ITU standard to follow for P.863 compliance measurements
        /// </summary>
        PolqaItuVersion ItuVersion { get; set; }

        /// <summary>
        /// A boolean value controlling High Accuracy mode for 48 and 24 kHz speech processing.  Sometimes known as Full Resolution.
        /// </summary>
        bool HighAccuracyMode { get; set; }

        /// <summary>
        /// Specifies the acoustic overload reference value for P.863 compliance calculations
        /// </summary>
        IDoubleSetting OverloadReference { get; }

        /// <summary>
        /// The G.107 result data
        /// </summary>
        IPolqaMeterGraph G107 { get; }

        /// <summary>
        /// The P.862.3 MOS LQ result data
        /// </summary>
        IPolqaMeterGraph Mos { get; }

        /// <summary>
        /// MOS LQ vs time trace
        /// </summary>
        IXYGraph MosVsTime { get; }

        /// <summary>
        /// Average Delay result data
        /// </summary>
        IMeterGraph AverageDelay { get; }

        /// <summary>
        /// Delay vs time trace
        /// </summary>
        IXYGraph DelayVsTime { get; }

        /// <summary>
        /// Delay vs time trace after resampling
        /// </summary>
        IXYGraph DelayVsTimeResampled { get; }

        /// <summary>
        /// The reference waveform trace of the measurement
        /// </summary>
        IXYGraph ReferenceWaveform { get; }

        /// <summary>
        /// The acquired waveform trace of the measurement
        /// </summary>
        IPolqaAcquiredWaveformGraph AcquiredWaveform { get; }

        /// <summary>
        /// The various Scores output based on the version of the standard selected
        /// </summary>
        ITabularResult PolqaResultData { get; }

        /// <summary>
        /// A value indicating how many additional channels are licensed.  For example, if the POLQA license listed 2 channels, then this property
        /// is 1 since the initial channels doesn't count as additional.  In another example, if the license listed 5 channels, then this value
        /// is set to 4.
        /// </summary>
        int NumberOfLicensedChannels { get; }

    }
}
