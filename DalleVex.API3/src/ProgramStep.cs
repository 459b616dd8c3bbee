using DalleVex.API;
using System.Linq;
using System.Runtime.InteropServices;


namespace DalleVex.API3
{
    // Class representing the sequence program step
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class ProgramStep
    {
        /// <summary>
        /// Step members come from IProgramStep. The sequence-step members cast to ISequenceStep on
        /// each call.
        /// </summary>
        internal IProgramStep Instance { get; }

        internal ProgramStep(
           IProgramStep instance)
        {
            this.Instance = instance;
        }

        #region IProgramStep implementation
        //Gets or sets the command of a program step
        public string Command
        {
            get
            {
                return Instance.Command;
            }
            set
            {
                // The value is forwarded without checks; how it is run depends on the wrapped
                // step.
                Instance.Command = value;
            }
        }
        // Gets or sets the "Command Line" arguments string of a program step.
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
        // Gets or sets the working directory of a program step.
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
        // Gets or sets whether or not to execute a program step when running a sequence.
        public bool Enabled
        {
            get
            {
                return Instance.Enabled;
            }
            set
            {
                Instance.Enabled = value;
            }
        }
        // Gets or sets program step's determine wait, or other options, see ProgramStepWaitBehavior enum.
        public ProgramStepWaitBehavior WaitForExitBehavior
        {
            get
            {
                return (ProgramStepWaitBehavior)Instance.WaitForExitBehavior;
            }
            set
            {
                Instance.WaitForExitBehavior = (DalleVex.API.ProgramStepWaitBehavior)value;
            }
        }
        // Gets or sets the a program step's program output variable name.
        public string ProgramOutputVariable
        {
            get
            {
                return Instance.ProgramOutputVariable;
            }
            set
            {
                Instance.ProgramOutputVariable = value;
            }
        }
        // Gets or sets a program step's expected output value. This can be a simple string or regular expression.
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
        // When the step was executed, returns the actual output of the external application. To assign the output value to a variable, set the ProgramOutputVariable property.
        public string ActualOutput
        {
            // Read-only. The output is copied into a variable only when ProgramOutputVariable is
            // set.
            get
            {
                return Instance.ActualOutput;
            }
        }
        // Returns whether or not the external application was signalled to exit 
        //(script program exited, and not terminated) or the waiting time expired.
        public bool RanToCompletion
        {
            get
            {
                return Instance.RanToCompletion;
            }
        }
        // Gets or sets program step's timeout.
        public double Timeout
        {
            // The value is forwarded unchanged, with no unit conversion or range check in this
            // class.
            get
            {
                return Instance.Timeout;
            }
            set
            {
                Instance.Timeout = value;
            }
        }

        //Create a undo/redo change for the external application program step.
        public StateChange CreateCommandChange(string command)
        {
            // These Create...Change methods return a StateChange wrapper; they do not set the
            // property directly.
            return new StateChange(Instance.CreateCommandChange(command));
        }
        //Create a undo/redo change for the external application program step's arguments.
        public StateChange CreateArgumentsChange(string arguments)
        {
            return new StateChange(Instance.CreateArgumentsChange(arguments));
        }
        //Create a undo/redo change for the external application program step's working directory.
        public StateChange CreateWorkingDirectoryChange(string workingDirectory)
        {
            return new StateChange(Instance.CreateWorkingDirectoryChange(workingDirectory));
        }
        #endregion
        #region ISequenceStep implementation
        /// <summary>
        /// Gets or sets the name of a sequence step.
        /// </summary>
        public string Name
        {
            get { return ((ISequenceStep)Instance).Name; }
            set { ((ISequenceStep)Instance).Name = value; }
        }
        /// <summary>
        /// Step type, classification, for the sequence step.
        /// </summary>
        public SequenceStepType StepType
        {
            get { return (SequenceStepType)((ISequenceStep)Instance).StepType; }
        }
        /// <summary>
        /// Returns whether or not a sequence step should be allowed to be deleted.
        /// </summary>
        public bool CanDelete
        {
            get { return ((ISequenceStep)Instance).CanDelete; }
        }
        /// <summary>
        /// Returns the index of a sequence step in the sequences list of steps (Steps)
        ///  collection, starting from zero.
        /// </summary>
        public int StepIndex
        {
            get { return ((ISequenceStep)Instance).StepIndex; }
        }

        /// <summary>
        /// Delete a sequence step.
        /// </summary>
        public void Delete()
        {
            ((ISequenceStep)Instance).Delete();
        }
        /// <summary>
        /// Copies the configuration of a sequence step to the Windows clipboard, so that it
        ///  can be added elsewhere later, possibly in another sequence editor or a remote
        /// TelviRix application. Copy only works if there's only one selection in the Active
        /// Signal Processors window (use Deselect if there are multiple selections).
        /// </summary>
        public bool CopyToClipboard()
        {
            // Returns the result of the wrapped call, so false means the copy did not happen.
            return ((ISequenceStep)Instance).CopyToClipboard();
        }
        /// <summary>
        /// Moves a sequence step to a specific index in the sequences collection of ase
        ///  Steps
        /// </summary>
        public void MoveTo(int index)
        {
            ((ISequenceStep)Instance).MoveTo(index);
        }
        #endregion
    }
}
