using DalleVex.API.Attributes;
using System;

namespace DalleVex.API
{
    /// <summary>
    /// Represents a measurement workspace in an application.
    /// </summary>
    /// <seealso cref="IMeasurementBase" />

    public interface IMeasurement : IMeasurementBase
    {
        /// <summary>
        /// Gets whether the measurement passed configured limit checks.
        /// </summary>
        bool PassedLimitChecks { get; }
        
        /// <summary>
        /// Gets whether the measurement is valid. Invalid measurements represent measurement which have never been run. If true the it is generally safe to access the measurement data
        /// </summary>
        bool IsValid { get; }

        /// <summary>
        /// The type of measurement in this workspace.
        /// </summary>
        MeasurementType MeasurementType { get; }

        /// <summary>
        /// The name of this workspace/measurement.
        /// </summary>
        string Name { get; set; }
        
        /// <summary>
        /// Analyze the current set of wav files.
        /// </summary>
        bool AnalyzeFiles();

        /// <summary>
        /// The type of sampling rate to use when analyzing the wav files, obsolete.
        /// </summary>
        [Obsolete("This property is obsolete.  Use FileAnalysisSettings instead", true)]
        [ObsoleteInVersion("4.0")]
        FileAnalysisSampleRateMode AnalyzeFilesSampleRateMode { get; set; }

        /// <summary>
        /// A fixed sample rate to use when analyzing the wavfiles, obsolete.
        /// </summary>
        [Obsolete("This property is obsolete.  Use FileAnalysisSettings instead", true)]
        [ObsoleteInVersion("4.0")]
        double AnalyzeFilesFixedSampleRate { get; set; }

        /// <summary>
        /// A list of wav files to analyze, obsolete.
        /// </summary>
        [Obsolete("This property is obsolete.  Use FileAnalysisSettings instead", true)]
        [ObsoleteInVersion("4.0")]
        string[] WavFilesForAnalysis { get; set; }

        /// <summary>
        /// Settings for file analysis.
        /// </summary>
        IFileAnalysisSettings FileAnalysisSettings { get; }

        /// <summary>
        /// Gets or sets whether a result selector pane is visible in the measurement workspace.
        /// </summary>
        bool SelectorVisible { get; set; }

        /// <summary>
		/// Gets or sets whether a data sets pane is visible in the measurement workspace.
		/// </summary>
		bool DataSetsGridVisible { get; set; }

        /// <summary>
        /// Get sequence that ran last measurement. Throw exception if is run by meter without using sequence. Always null if BatchType = NotSupported.
        /// </summary>
        ISequenceMeasurement SequenceMeasurement { get; }

    }
}
