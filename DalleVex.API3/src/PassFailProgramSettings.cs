/*
 * Exposes the command, arguments, working directory and expected output of a pass/fail program
 * check to COM clients, forwarding each property to a DalleVex.API object. These four inputs are
 * read-write. ActualOutput and RanToCompletion have getters only, so clients can read the outcome
 * but not set it through this wrapper.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
    public sealed class PassFailProgramSettings
    {
        internal DalleVex.API.IPassFailProgramSettings Instance { get; }

        internal PassFailProgramSettings(DalleVex.API.IPassFailProgramSettings instance)
        {
            Instance = instance;
        }

        public string Command
        {
            get { return Instance.Command; }
            set { Instance.Command = value; }
        }

        public string Arguments
        {
            get { return Instance.Arguments; }
            set { Instance.Arguments = value; }
        }

        public string WorkingDirectory
        {
            get { return Instance.WorkingDirectory; }
            set { Instance.WorkingDirectory = value; }
        }

        public string ExpectedOutput
        {
            get { return Instance.ExpectedOutput; }
            set { Instance.ExpectedOutput = value; }
        }

        public string ActualOutput
        {
            get { return Instance.ActualOutput; }
        }

        public bool RanToCompletion
        {
            get { return Instance.RanToCompletion; }
        }
    }
}
