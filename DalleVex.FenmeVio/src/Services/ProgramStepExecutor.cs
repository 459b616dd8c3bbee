using System;
using System.Diagnostics;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.Services
{
    /// <summary>
    /// Runs a sequence's program step (and a pass/fail program) for the host: the step's command with its
    /// arguments in its working folder, user variables expanded; unless the step does not wait, it waits up
    /// to the step's timeout, keeps what the program wrote (ProgramResponse), whether it exited in time
    /// (RanToCompletion), and stores the output in the step's user variable when the step asks for that.
    /// </summary>
    internal static class ProgramStepExecutor
    {
        public static void ExecShellStep(ShellStepKind shellStep)
        {
            ProgramStepWaitBehavior wait = shellStep.WaitForExit.Value;
            var startInfo = new ProcessStartInfo(Expand(shellStep.ShellCommand.Value), Expand(shellStep.ShellArguments.Value))
            {
                WorkingDirectory = Expand(shellStep.ShellWorkingDir.Value),
                UseShellExecute = wait == ProgramStepWaitBehavior.DoNotWait,
                RedirectStandardOutput = wait != ProgramStepWaitBehavior.DoNotWait,
                CreateNoWindow = wait != ProgramStepWaitBehavior.DoNotWait,
            };

            using (Process process = Process.Start(startInfo))
            {
                if (wait == ProgramStepWaitBehavior.DoNotWait || process == null)
                {
                    shellStep.RanToCompletion.Value = process != null;
                    return;
                }

                var output = process.StandardOutput.ReadToEndAsync();
                bool exited = process.WaitForExit((int)(shellStep.Timeout.Value * 1000));
                if (!exited)
                {
                    process.Kill();
                }
                string response = exited ? output.Result.TrimEnd('\r', '\n') : string.Empty;
                shellStep.ProgramResponse.Value = response;
                shellStep.RanToCompletion.Value = exited;

                if (exited && wait == ProgramStepWaitBehavior.WaitForExitStoreOutputInVariable)
                {
                    UserVariableKind variable = OmManager.Instance.Statebase.UserVariables
                        .FirstOrDefault(v => v.Name.Value == shellStep.ProgramOutputVariable.Value);
                    if (variable != null)
                    {
                        variable.Value.Value = response;
                    }
                }
            }
        }

        private static string Expand(string text)
        {
            return string.IsNullOrEmpty(text) || OmManager.Instance == null ? text : OmManager.Instance.ExpandVariableString(text, true);
        }
    }
}
