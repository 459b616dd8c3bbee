using System;
using System.IO;
using DalleVex.API;
using DalleVex.Core.Services;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The context of a pass/fail measurement: the verdict comes from the operator (a prompt with
    /// pass and fail buttons), from a program, or from a text file compared with what it is to hold.
    /// </summary>
    [MeasurementContext(MeasurementType.PassFail)]
    public class PassFailContext : MeasurementContextKind<PassFailSettingsKind>
    {
        public PassFailContext()
            : base(new PassFailSettingsKind())
        {
        }

        /// <summary>Asks the program to show the pass/fail prompt; the handler sets the operator's answer.</summary>
        public event EventHandler<DialogResultEventArgs> OnShowPrompt;

        /// <summary>Shows the prompt through the program and returns the answer: Yes passes, No fails, Cancel stops (None when nothing shows prompts).</summary>
        public TelviRixDialogResult ShowPrompt()
        {
            var args = new DialogResultEventArgs();
            OnShowPrompt?.Invoke(this, args);
            return args.DialogResult;
        }

        /// <summary>
        /// Reaches the verdict as the run mode says, keeps it in PassedLastRun and returns it. A
        /// cancelled prompt stops the measurement (CancelException).
        /// </summary>
        public bool Run()
        {
            PassFailSettingsKind settings = Settings;
            bool passed;
            string contents = settings.TextFileActualContents.Value;
            switch (settings.RunMode.Value)
            {
                case PassFailRunMode.Program:
                case PassFailRunMode.RunProgram:
                case PassFailRunMode.AsProgramStep:
                    ShellStepKind program = settings.ProgramStep;
                    program.Execute();
                    passed = program.RanToCompletion.Value
                             && (string.IsNullOrEmpty(program.ExpectedResponse.Value) || program.ProgramResponse.Value.Trim() == program.ExpectedResponse.Value.Trim());
                    break;
                case PassFailRunMode.TextFile:
                case PassFailRunMode.ReadFile:
                case PassFailRunMode.ReadAsTextOrCsvFile:
                    string path = OmManager.Instance != null ? OmManager.Instance.ExpandVariableString(settings.TextFilePath.Value, true) : settings.TextFilePath.Value;
                    contents = File.Exists(path) ? File.ReadAllText(path) : string.Empty;
                    passed = File.Exists(path) && contents.Trim() == settings.TextFileExpectedContents.Value.Trim();
                    break;
                default:
                    TelviRixDialogResult answer = ShowPrompt();
                    if (answer == TelviRixDialogResult.Cancel)
                        throw new Om.Common.CancelException();
                    passed = answer == TelviRixDialogResult.Yes;
                    break;
            }
            ChangeBatch.Commit(new ScalarChange(settings.TextFileActualContents, contents), new ScalarChange(settings.PassedLastRun, passed));
            return passed;
        }
    }
}
