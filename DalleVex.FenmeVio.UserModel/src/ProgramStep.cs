/*
 * Wraps a shell step so the user model can set up and inspect an external program run. The
 * command, arguments, working directory, wait behavior, output variable, expected output and
 * timeout are read and written inside InvokeServices.DoInvoke. The actual output and the
 * completion flag are read-only. For the command, arguments and working directory there is a
 * second path: Create*Change methods build an IStateChange for a new value instead of writing it
 * at once.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;


namespace DalleVex.FenmeVio.UserModel
{
    internal class ProgramStep : BaseSequenceStep<ShellStepKind>, IProgramStep
    {
        public ProgramStep(ShellStepKind shellStep, SequenceStepCollectionKind stepCollection)
            : base(shellStep, stepCollection)
        { }

        #region IProgramStep

        public string Command
        {
            get => InvokeServices.DoInvoke(() => Step.ShellCommand.Value);
            set => InvokeServices.DoInvoke(() => Step.ShellCommand.Value = value);
        }

        /// <summary>
        /// Builds a StateChange that wraps a ScalarChange from the ShellCommand variable to the
        /// given text. Unlike the setter, this method does not call DoInvoke and does not assign
        /// the value itself.
        /// </summary>
        public IStateChange CreateCommandChange(string command)
        {
            return new StateChange(new ScalarChange(Step.ShellCommand, command));
        }

        public string Arguments
        {
            get => InvokeServices.DoInvoke(() => Step.ShellArguments.Value);
            set => InvokeServices.DoInvoke(() => Step.ShellArguments.Value = value);
        }

        /// <summary>
        /// Same pattern as CreateCommandChange, aimed at ShellArguments.
        /// </summary>
        public IStateChange CreateArgumentsChange(string arguments)
        {
            return new StateChange(new ScalarChange(Step.ShellArguments, arguments));
        }

        public string WorkingDirectory
        {
            get => InvokeServices.DoInvoke(() => Step.ShellWorkingDir.Value);
            set => InvokeServices.DoInvoke(() => Step.ShellWorkingDir.Value = value);
        }

        /// <summary>
        /// Same pattern again, aimed at ShellWorkingDir.
        /// </summary>
        public IStateChange CreateWorkingDirectoryChange(string workingDirectory)
        {
            return new StateChange(new ScalarChange(Step.ShellWorkingDir, workingDirectory));
        }

        /// <summary>
        /// The stored value is already a ProgramStepWaitBehavior, so no conversion takes place.
        /// </summary>
        public ProgramStepWaitBehavior WaitForExitBehavior
        {
            get => InvokeServices.DoInvoke(() => Step.WaitForExit.Value);
            set => InvokeServices.DoInvoke(() => Step.WaitForExit.Value = value);
        }

        public string ProgramOutputVariable
        {
            get => InvokeServices.DoInvoke(() => Step.ProgramOutputVariable.Value);
            set => InvokeServices.DoInvoke(() => Step.ProgramOutputVariable.Value = value);
        }

        /// <summary>
        /// Backed by the ExpectedResponse variable. ActualOutput reads the separate ProgramResponse
        /// variable.
        /// </summary>
        public string ExpectedOutput
        {
            get => InvokeServices.DoInvoke(() => Step.ExpectedResponse.Value);
            set => InvokeServices.DoInvoke(() => Step.ExpectedResponse.Value = value);
        }

        /// <summary>
        /// ActualOutput and RanToCompletion have no setters here; they only report the
        /// ProgramResponse and RanToCompletion variables.
        /// </summary>
        public string ActualOutput => InvokeServices.DoInvoke(() => Step.ProgramResponse.Value);
        public bool RanToCompletion => InvokeServices.DoInvoke(() => Step.RanToCompletion.Value);
        public double Timeout
        {
            get => InvokeServices.DoInvoke(() => Step.Timeout.Value);
            set => InvokeServices.DoInvoke(() => Step.Timeout.Value = value);
        }

        #endregion
    }
}
