using DalleVex.API.Attributes;
using System;

namespace DalleVex.API
{
    /// <summary>
    /// IPolqaAverageMeasurement provides an interface to TelviRix Average POLQA Option
    /// </summary>
    public interface IPolqaAverageMeasurement : IBatchMeasurementWithAppend
    {
        /// <summary>Analog input auto ranging settings</summary>
        IAnalogInputRanges AnalogInputRanges { get; }

        /// <summary>Access the generator settings for this measurement</summary>
        IPolqaAverageGenerator Generator { get; }

        /// <summary>The amount of time to continue acquiring audio data after the generator has completed its sequence</summary>
        IDoubleSetting ExtendAcquisition { get; }

        /// <summary>
        /// A listing of the available imported reference files
        /// </summary>
        string[] ReferenceFileNames { get; set; }

        /// <summary>
        /// Loads (imports) a wav or raw file into the reference collection
        /// </summary>
        /// <param name="fileName">File Path of imported file</param>
        /// <param name="replaceIfExists">If true, overwrites the existing file in the reference folder.  If false and the file exists, an incremented file name is stored.</param>
        void LoadReferenceFile(string fileName, bool replaceIfExists);

        /// <summary>
        /// Specifies which ITU standard to follow for P.862.3 compliance measurements
        /// </summary>
        PolqaAnalysisMode Mode { get; set; }

        /// <summary>
        /// Specifies which ITU standard to follow for P.863.1 compliance measurements
        /// </summary>
        PolqaItuVersion ItuVersion { get; set; }

        /// <summary>
        /// Specifies the acoustic overload reference value for P.863 compliance calculations (Version 1 and 2 only)
        /// </summary>
        IDoubleSetting OverloadReference { get; }

        /// <summary>
        /// A boolean value controlling High Accuracy mode for 48 and 24 kHz speech processing.  Sometimes known as Full Resolution.
        /// </summary>
        bool HighAccuracyMode { get; set; }

        /// <summary>
        /// A boolean value controlling if any resampling of the reference signal requested by P.862.3 are to be performed automatically
        /// </summary>
        bool AutoResamplingAdjustment { get; set; }

        /// <summary>
        /// A boolean value controlling if the recommended steps of automatic adjustment of the levels of the reference and degraded signals to their nominal levels are to be performed automatically
        /// </summary>
        bool AutoLevelAlignmentAdjustment { get; set; }

        /// <summary>
        /// The MOS LQ result data
        /// </summary>
        IPolqaMeterGraph MosAverage { get; }

        /// <summary>
        /// The POLQA FileMOS LQO vs Reference File X-Axis. Gives individual file results. Each trace on the VS Reference File graph is for one of the user selected reference files.
        /// </summary>
        IPolqaAverageXYGraph FileMos { get; }

    }
}
