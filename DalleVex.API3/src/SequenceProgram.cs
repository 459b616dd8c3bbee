/*
 * Reports to COM the external-program settings and outcome of a wrapped ISequenceProgram: command,
 * arguments, working directory, wait behavior, expected and actual output, and whether it ran to
 * completion. Only Enabled can be set. The rest forward read-only, and the wait behavior is cast
 * by numeric value between the two ProgramStepWaitBehavior enums.
 */
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// COM bridge for <see cref="ISequenceProgram"/>.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class SequenceProgram
    {
        internal ISequenceProgram Instance { get; }

        internal SequenceProgram(ISequenceProgram instance)
        {
            this.Instance = instance;
        }

        public bool Enabled
        {
            get => Instance.Enabled;
            set => Instance.Enabled = value;
        }
        public string Command => Instance.Command;
        public string Arguments => Instance.Arguments;
        public string WorkingDirectory => Instance.WorkingDirectory;
        public ProgramStepWaitBehavior WaitForExitBehavior => (ProgramStepWaitBehavior)Instance.WaitForExitBehavior;
        public string ExpectedOutput => Instance.ExpectedOutput;
        public string ActualOutput => Instance.ActualOutput;
        public bool RanToCompletion => Instance.RanToCompletion;
    }
}
