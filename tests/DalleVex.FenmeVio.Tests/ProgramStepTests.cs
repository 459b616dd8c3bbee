/*
 * Runs a program step's shell command through ProgramStepExecutor and checks that the step records
 * completion and the program's output. The step runs a real shell and waits for it to exit, so the
 * test needs a /bin/sh on the machine.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using Xunit;

namespace DalleVex.FenmeVio.Tests
{
    public class ProgramStepTests
    {
        [Fact]
        public void AProgramStepRunsItsProgramAndKeepsWhatItWrote()
        {
            // The program's runner of a sequence's program step (the host registers it for ShellStepKind).
            var step = new ShellStepKind();
            step.ShellCommand.Value = "/bin/sh";
            step.ShellArguments.Value = "-c \"echo ready\"";
            // This wait mode makes ExecShellStep block until the program exits and its response is
            // captured, which the assertions below rely on.
            step.WaitForExit.Value = ProgramStepWaitBehavior.WaitForExitValidateResponse;

            ProgramStepExecutor.ExecShellStep(step);

            Assert.True(step.RanToCompletion.Value);
            // echo writes "ready" followed by a newline, and the stored response equals "ready",
            // so the step keeps the output without its trailing line break.
            Assert.Equal("ready", step.ProgramResponse.Value);
        }
    }
}
