using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// IPesqMeasurement provides an interface to TelviRix PESQ Option
    /// </summary>
    public interface IPesqMeasurement : IBatchMeasurementWithAppend, ISaveAcquisitionToFileSettings, ISaveDataToWavFileSettings
    {
        /// <summary>Analog input auto ranging settings</summary>
        IAnalogInputRanges AnalogInputRanges { get; }

        /// <summary>Access the generator settings for this measurement</summary>
        IPesqGenerator Generator { get; }

        /// <summary>The amount of time to continue acquiring audio data after the generator has completed its sequence</summary>
        IDoubleSetting ExtendAcquisition { get; }

        /// <summary>
        /// Loads (imports) a wav or SIG file into the reference collection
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
        /// User selected conformance adjustment setting.
        /// </summary>
        bool ConformanceAdjustment { get; set; }

        /// <summary>
        /// Specifies the mode in which this PESQ Analyzer is running
        /// </summary>
        PesqAnalysisMode Mode { get; set; }

        /// <summary>
        /// The Ave Disturbance graph.
        /// </summary>
        IPesqMeterGraph Pesq { get; }

        /// <summary>
        /// The Ave Subj Score graph.
        /// </summary>
        IPesqMeterGraph Mos { get; }

        /// <summary>
        /// The Ave Subj Score vs Time graph.
        /// </summary>
        IXYGraph MosVsTime { get; }

        /// <summary>
        /// The ave Delay graph.
        /// </summary>
        IMeterGraph AverageDelay { get; }

        /// <summary>
        /// The Delay vs Time graph.
        /// </summary>
        IXYGraph DelayVsTime { get; }

        /// <summary>
        /// The Reference Waveform graph.
        /// </summary>
        IXYGraph ReferenceWaveform { get; }

        /// <summary>
        /// The Acquired Waveform graph.
        /// </summary>
        IPesqAcquiredWaveformGraph AcquiredWaveform { get; }

    }
}
