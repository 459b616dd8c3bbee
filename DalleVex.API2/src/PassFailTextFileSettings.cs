using System.CodeDom.Compiler;

namespace DalleVex.API
{
    /// <summary>
    /// Settings for the Text File option of the Pass/Fail measurement.
    /// </summary>
    [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class PassFailTextFileSettings
    {
        internal readonly IPassFailTextFileSettings Instance;

        internal PassFailTextFileSettings(IPassFailTextFileSettings instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// The file to watch for changes.
        /// </summary>
        public string FilePath
        {
            get
            {
                return Instance.FilePath;
            }
            set
            {
                Instance.FilePath = value;
            }
        }

        /// <summary>
        /// The expected contents of the text file.
        /// </summary>
        public string ExpectedFileContents
        {
            get
            {
                return Instance.ExpectedFileContents;
            }
            set
            {
                Instance.ExpectedFileContents = value;
            }
        }

        /// <summary>
        /// The actual contents of the text file when the measurement completes.
        /// </summary>
        /// <remarks>This property cannot be set but can be used in equations.</remarks>
        public string ActualFileContents
        {
            get { return Instance.ActualFileContents; }
        }
    }
}
