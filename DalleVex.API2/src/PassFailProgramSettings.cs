using System.CodeDom.Compiler;

namespace DalleVex.API
{
    /// <summary>
    /// Settings for the Program option of the Pass/Fail measurement.
    /// </summary>
    [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class PassFailProgramSettings
    {
        internal readonly IPassFailProgramSettings Instance;

        internal PassFailProgramSettings(IPassFailProgramSettings instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// The program or command to run.
        /// </summary>
        public string Command
        {
            get
            {
                return Instance.Command;
            }
            set
            {
                Instance.Command = value;
            }
        }

        /// <summary>
        /// The arguments to pass to the command.
        /// </summary>
        public string Arguments
        {
            get
            {
                return Instance.Arguments;
            }
            set
            {
                Instance.Arguments = value;
            }
        }

        /// <summary>
        /// The working directory the command is run in. If the Command is not a full path, it will be combined with the working directory.
        /// </summary>
        public string WorkingDirectory
        {
            get
            {
                return Instance.WorkingDirectory;
            }
            set
            {
                Instance.WorkingDirectory = value;
            }
        }

        /// <summary>
        /// The expected output of the program. If this is empty, no output comparison occurs.
        /// </summary>
        public string ExpectedOutput
        {
            get
            {
                return Instance.ExpectedOutput;
            }
            set
            {
                Instance.ExpectedOutput = value;
            }
        }

        /// <summary>
        /// The actual output of the most recently run program.
        /// </summary>
        /// <remarks>This property cannot be set but can be used in equations.</remarks>
        public string ActualOutput
        {
            get { return Instance.ActualOutput; }
        }

        /// <summary>
        /// True if the program has finished. When only running the program, if this is false, it means the program is still running.
        /// </summary>
        /// <remarks>This property cannot be set but can be used in equations.</remarks>
        public bool RanToCompletion
        {
            get { return Instance.RanToCompletion; }
        }
    }
}
