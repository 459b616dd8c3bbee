using DalleVex.API.Attributes;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;

namespace DalleVex.API
{
    /// <summary>
    /// Allows you to run an program/file or open a document.
    /// </summary>
    public interface IProgramStep : ISequenceStep
    {
        /// <summary>
        /// The name of the program/file to run, or document to open
        /// </summary>
        string Command { get; set; }
        /// <summary>
        /// Hidden from IntelliSense through EditorBrowsableState.Never, but still public and
        /// callable. It returns a state change that sets Command to the given value. The step is
        /// not modified by this call itself, so a caller that only wants the new value right away
        /// should set Command directly.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        /// <summary>
        /// Creates a new <see cref="IStateChange"/> setting the value of <see cref="Command"/>
        /// </summary>
        /// <param name="command">The value of the new <see cref="Command"/></param>
        /// <returns></returns>
        IStateChange CreateCommandChange(string command);

        /// <summary>
        /// The arguments to pass to the program
        /// </summary>
        string Arguments { get; set; }
        /// <summary>
        /// Hidden from editors in the same way as CreateCommandChange. The returned state change
        /// carries the new Arguments value, and the step keeps its current Arguments until that
        /// change is applied. Arguments are passed to the program named by Command.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        /// <summary>
        /// Creates a new <see cref="IStateChange"/> setting the value of <see cref="Arguments"/>
        /// </summary>
        /// <param name="arguments">The value of the new <see cref="Arguments"/></param>
        /// <returns></returns>
        IStateChange CreateArgumentsChange(string arguments);

        /// <summary>
        /// The working directory for the program
        /// </summary>
        string WorkingDirectory { get; set; }
        /// <summary>
        /// Hidden from editors like the other Create…Change methods. It builds a state change for
        /// WorkingDirectory and does not alter the step directly. Keep the three factories matched
        /// with their properties so that each change targets exactly one setting.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        /// <summary>
        /// Creates a new <see cref="IStateChange"/> setting the value of <see cref="WorkingDirectory"/>
        /// </summary>
        /// <param name="workingDirectory">The value of the new <see cref="WorkingDirectory"/></param>
        /// <returns></returns>
        IStateChange CreateWorkingDirectoryChange(string workingDirectory);

        /// <summary>
        /// Whether this sequence step is currently enabled or not
        /// </summary>
        bool Enabled { get; set; }

        /// <summary>
        /// Whether TelviRix will wait for the program/document to finish or proceed to the next sequence step
        /// </summary>
        ProgramStepWaitBehavior WaitForExitBehavior { get; set; }

        /// <summary>
        /// Optional name of a user-defined variable to store the output of the application if WaitForExitBehavior = WaitAndStandout
        /// </summary>
        string ProgramOutputVariable { get; set; }

        /// <summary>
        /// The expected value of the ProgramOutputVariable.  If set, when the test is complete, the two values will be compared and
        /// an error will be produced if they differ or the application hasn't been started in more than the Timeout value.
        /// </summary>
        string ExpectedOutput { get; set; }

        /// <summary>
        /// The actual value of the ProgramOutputVariable.   
        /// </summary>
        string ActualOutput { get; }

        /// <summary>
        /// Optional value, true if the ProgramOutputVariable has been populated and contains the text that will be returned from an application into a standout value.
        /// </summary>
        bool RanToCompletion { get; }

        /// <summary>
        /// Maximum amount of time to allow for the application to run.
        /// </summary>
        double Timeout { get; set; }

    }
}
