/*
 * Forwards file-analysis settings between COM clients and an inner DalleVex.API instance: the
 * sample-rate mode (cast by number between enum types), a fixed sample rate and a list of file
 * names.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class FileAnalysisSettings
    {
        internal DalleVex.API.IFileAnalysisSettings Instance { get; }

        internal FileAnalysisSettings(DalleVex.API.IFileAnalysisSettings instance)
        {
            Instance = instance;
        }

        public FileAnalysisSampleRateMode SampleRateMode
        {
            get => (FileAnalysisSampleRateMode)Instance.SampleRateMode;
            set => Instance.SampleRateMode = (DalleVex.API.FileAnalysisSampleRateMode)value;
        }

        public double FixedSampleRate
        {
            get => Instance.FixedSampleRate;
            set => Instance.FixedSampleRate = value;
        }

        /// <summary>
        /// The array reference is handed across in both directions as is. This wrapper makes no
        /// copy and does no validation.
        /// </summary>
        public string[] WavFiles
        {
            get => Instance.WavFiles;
            set => Instance.WavFiles = value;
        }
    }
}
