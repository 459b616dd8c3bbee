namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class FileAnalysisSettings
    {
        internal readonly DalleVex.API.IFileAnalysisSettings Instance;
        internal FileAnalysisSettings(DalleVex.API.IFileAnalysisSettings instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Value indicating source of the assignment of the sample rates of the acquisitions from the files
        /// </summary>
        public FileAnalysisSampleRateMode SampleRateMode
        {
            get { return Instance.SampleRateMode; }
            set { Instance.SampleRateMode = value; }
        }

        /// <summary>
        /// The sample rate when SampleRateMode is Fixed
        /// </summary>
        public double FixedSampleRate
        {
            get { return Instance.FixedSampleRate; }
            set { Instance.FixedSampleRate = value; }
        }

        /// <summary>
        /// The WAV files containing the source audio for analysis
        /// </summary>
        public string[] WavFiles
        {
            get { return Instance.WavFiles; }
            set { Instance.WavFiles = value; }
        }
    }
}
