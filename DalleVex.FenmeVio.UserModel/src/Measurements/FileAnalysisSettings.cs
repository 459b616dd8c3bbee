/*
 * Exposes a measurement's file-analysis settings: a sample-rate mode, a fixed sample rate and a
 * list of wave file paths, each wrapped around a kind from FileAnalysisSettingsKind. Values can be
 * set one at a time through the properties or together through CommitChanges.
 * SerializeReportSettings writes all three into a report section. Two read-only flags are passed
 * straight through from the underlying kinds.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.Statebase;
using DalleVex.Om.StatebaseServices;
using ReportLabel = DalleVex.FenmeVio.Reports.ReportLabel;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class FileAnalysisSettings : MarshalByRefObject, IFileAnalysisSettings, IDisposable
    {
        private readonly FileAnalysisSettingsKind _settings;

        internal FileAnalysisSettings(FileAnalysisSettingsKind settings, Om.Common.ICustomKind_ReadOnly<Core.ReferencedValues> unitReferences)
        {
            _settings = settings;
            AnalyzeFilesSampleRateModeSetting = new EnumSetting<API.FileAnalysisSampleRateMode>(settings.AnalyzeFilesSampleRateMode);
            AnalyzeFilesFixedSampleRateSetting =
                new DoubleSetting(settings.AnalyzeFilesFixedSampleRate, unitReferences);
            // WaveFiles wraps the WaveFilePaths kind; the WavFiles property reads and writes names
            // through it.
            WaveFiles = new WaveFileNameCollection(settings.WaveFilePaths);
        }

        internal void SerializeReportSettings(ReportSection section)
        {
            section.AddSetting(ReportLabel.FILE_ANALYSIS_SAMPLE_RATE_MODE, AnalyzeFilesSampleRateModeSetting);
            section.AddSetting(ReportLabel.FILE_ANALYSIS_FIXED_RATE, AnalyzeFilesFixedSampleRateSetting);
            // The collection adds its own report entries by calling back into section.AddSetting.
            WaveFiles.SerializeSetting(section.AddSetting);
        }

        /// <summary>
        /// Gathers the file-list changes, the mode and the rate into one list and commits them with
        /// a single CommitMultipleChanges call, writing to the underlying kinds rather than through
        /// the setting objects.
        /// </summary>
        public void CommitChanges(string[] fileNames, FileAnalysisSampleRateMode mode, double fixedRate)
        {
            var changes = new System.Collections.Generic.List<StatebaseChange>();
            changes.AddRange(WaveFiles.MakeChangesForFileNames(fileNames));
            changes.Add(new ScalarChange(_settings.AnalyzeFilesSampleRateMode, mode));
            changes.Add(new ScalarChange(_settings.AnalyzeFilesFixedSampleRate, fixedRate));
            OmManager.Instance.CommitMultipleChanges(changes);
        }

        public EnumSetting<FileAnalysisSampleRateMode> AnalyzeFilesSampleRateModeSetting { get; private set; }
        public DoubleSetting AnalyzeFilesFixedSampleRateSetting { get; private set; }
        public WaveFileNameCollection WaveFiles { get; private set; }

        public FileAnalysisSampleRateMode SampleRateMode
        {
            get { return AnalyzeFilesSampleRateModeSetting.Value; }
            set { AnalyzeFilesSampleRateModeSetting.Value = value; }
        }

        public double FixedSampleRate
        {
            get { return AnalyzeFilesFixedSampleRateSetting.Value; }
            set { AnalyzeFilesFixedSampleRateSetting.Value = value; }
        }

        /// <summary>
        /// After Dispose has nulled WaveFiles, the getter returns an empty array and the setter
        /// throws NoFileAnalysisSettingsForThisMeasurement.
        /// </summary>
        public string[] WavFiles
        {
            get { return WaveFiles == null ? new string[] { } : WaveFiles.FileNames; }
            set
            {
                if (WaveFiles == null)
                    throw API.APError.NoFileAnalysisSettingsForThisMeasurement.MakeException();
                WaveFiles.FileNames = value;
            }
        }

        public IBoolKind_ReadOnly WavefilePathsAvailable => _settings.WavefilePathsAvailable;

        public IBoolKind_ReadOnly WavefilePathsActive => _settings.WavefilePathsActive;

        /// <summary>
        /// The two scalar settings are disposed and nulled; the wave file collection is only
        /// dropped, not disposed.
        /// </summary>
        public void Dispose()
        {
            AnalyzeFilesSampleRateModeSetting.Dispose();
            AnalyzeFilesSampleRateModeSetting = null;
            AnalyzeFilesFixedSampleRateSetting.Dispose();
            AnalyzeFilesFixedSampleRateSetting = null;
            WaveFiles = null;
        }
    }
}
