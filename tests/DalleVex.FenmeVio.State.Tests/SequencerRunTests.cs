/*
 * Runs the whole sequence through Sequencer.Start and checks the order of prompts, the append
 * callback, pass and fail judging, and the status a run stops with. The constructor hooks the
 * static PromptStepKind.OnShowPromptStep event to Answer. Answer records each prompt step's name
 * in _ran and replies with _answer. Dispose unhooks it, because a static subscription would
 * otherwise outlive the test instance. Tests that connect in demo mode shut the manager down in
 * finally and restore any static hook or delegate they replaced.
 */
using System;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core.Services;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Om.Csm;
using Xunit;

namespace DalleVex.FenmeVio.State.Tests
{
    /// <summary>Running the sequence (Statebase.Sequencer.Start), as the project's Run does.</summary>
    public class SequencerRunTests : IDisposable
    {
        /// <summary>
        /// This is set before each Start: OK lets the run go on, and Cancel ends it at the prompt.
        /// </summary>
        private TelviRixDialogResult _answer;
        private readonly List<string> _ran = new List<string>();

        public SequencerRunTests()
        {
            OmManager.Initialize(null);
            PromptStepKind.OnShowPromptStep += Answer;
        }

        public void Dispose()
        {
            PromptStepKind.OnShowPromptStep -= Answer;
        }

        private void Answer(ShowPromptStepEventArgs<PromptStepKind> args)
        {
            _ran.Add(args.Step.Name.Value);
            args.DialogResult = _answer;
        }

        [Fact]
        public void AnsweredPromptsRunTheStepsInOrderAppendTheResultsAndPassACancelEndsTheRun()
        {
            SequencerKind sequencer = OmManager.Instance.Statebase.Sequencer;
            var before = new PromptStepKind();
            var after = new PromptStepKind();
            sequencer.PreSequenceSteps.Add(before);
            sequencer.PostSequenceSteps.Add(after);
            before.Name.Value = "Before";
            after.Name.Value = "After";
            // With appending turned on, the run hands AppendDataFileName to the append callback
            // passed to Start.
            sequencer.AppendDataToTable.CurrentState.Value = true;
            string appendedTo = null;
            SequenceStoppingInfo stopped = null;
            sequencer.SequenceStopping += (info, progress) => stopped = info;

            _answer = TelviRixDialogResult.OK;
            // With every prompt answered OK, the pre step runs and then the post step, the data is
            // appended, and the run completes and passes.
            sequencer.Start(null, null, false, (file, progress) => appendedTo = file, null, false, string.Empty, null);

            Assert.Equal(new[] { "Before", "After" }, _ran);
            Assert.Equal(sequencer.AppendDataFileName.Value, appendedTo);
            Assert.Equal(SequenceCompletedStatus.Completed, stopped.Status);
            Assert.True(sequencer.Passed);
            Assert.False(sequencer.SequenceRunning.Value);

            _ran.Clear();
            appendedTo = null;
            // Cancelling the first prompt stops the run before the post step: nothing is appended,
            // the status is cancelled by user, and Passed is false.
            _answer = TelviRixDialogResult.Cancel;
            sequencer.Start(null, null, false, (file, progress) => appendedTo = file, null, false, string.Empty, null);

            Assert.Equal(new[] { "Before" }, _ran);
            Assert.Null(appendedTo);
            Assert.Equal(SequenceCompletedStatus.SequenceCancelledByUser, stopped.Status);
            Assert.False(sequencer.Passed);
        }

        [Fact]
        public void APassFailStepAfterItsMeasurementJudgesTheRunAndAFailCancelsWhereTheMeasurementSaysSo()
        {
            // A demo mode connection lets the level measurement actually run; the finally block
            // shuts it down again.
            OmManager.Instance.FinishConnect(new SystemOptions { DeviceOptions = new DeviceOptions { IsDemoMode = true, DemoModel = HwModel.AP2722 } });
            SequencerKind sequencer = OmManager.Instance.Statebase.Sequencer;
            var prompt = new PromptStepKind();
            prompt.Name.Value = "Connect the device";
            sequencer.PreSequenceSteps.Add(prompt);
            var context = MeterContextTests.AddContext<LevelAndGainContext>(MeasurementType.LevelAndGain);
            context.Name.Value = "Judged level";
            var passFail = new PassFailStepKind();
            context.SequenceSteps.Add(passFail);
            int measured = 0, measuredWhenJudged = -1;
            // This counts how often the context named "Judged level" reports 100 percent. The
            // pass/fail prompt sees 1, which shows it runs after its measurement finishes.
            MeasurementProgressEventHandler progressShown = (percent, name) => measured += percent == 100 && name == "Judged level" ? 1 : 0;
            // The lambda reads this variable, so changing it between runs changes the answer
            // given.
            TelviRixDialogResult verdict = TelviRixDialogResult.Yes;
            Action<ShowPromptStepEventArgs<PassFailStepKind>> judge = args =>
            {
                measuredWhenJudged = measured;
                args.DialogResult = verdict;
            };
            // The event is static, so the handler is removed in finally even when an assertion
            // fails.
            PassFailStepKind.OnShowPrompt += judge;
            SequenceStoppingInfo stopped = null;
            sequencer.SequenceStopping += (info, progress) => stopped = info;
            _answer = TelviRixDialogResult.OK;
            try
            {
                sequencer.Start(null, null, false, null, null, false, string.Empty, progressShown);
                Assert.Equal(new[] { "Connect the device" }, _ran);
                Assert.Equal(1, measuredWhenJudged);
                Assert.True(passFail.UserPass.Value);
                Assert.True(sequencer.Passed);

                verdict = TelviRixDialogResult.No;
                // A No verdict with CancelSequence aborts the run with the limit failure status
                // and fails it.
                context.FailureBehavior.Value = MeasurementFailureBehavior.CancelSequence;
                sequencer.Start(null, null, false, null, null, false, string.Empty, progressShown);
                Assert.False(passFail.UserPass.Value);
                Assert.Equal(SequenceCompletedStatus.SequenceAbortedByLimitFailure, stopped.Status);
                Assert.False(sequencer.Passed);
            }
            finally
            {
                PassFailStepKind.OnShowPrompt -= judge;
                OmManager.Instance.Shutdown();
            }
        }
    
        [Fact]
        public void AnImportStepAfterItsMeasurementImportsItsFileIntoItsResultThroughTheProgram()
        {
            OmManager.Instance.FinishConnect(new SystemOptions { DeviceOptions = new DeviceOptions { IsDemoMode = true, DemoModel = HwModel.AP2722 } });
            SequencerKind sequencer = OmManager.Instance.Statebase.Sequencer;
            var context = MeterContextTests.AddContext<LevelAndGainContext>(MeasurementType.LevelAndGain);
            var import = new ImportResultDataStepKind();
            context.SequenceSteps.Add(import);
            Statebase.Statevars.Concrete.Results.ResultKindBase target = context.ResultList.Items[0];
            import.ResultGuid.Value = target.ResultGuid.ToString();
            import.FileName.Value = "reference.csv";
            import.Notes.Value = "golden unit";
            var imported = new List<string>();
            // ImportData is a static delegate; the program's own one is saved here and put back in
            // finally.
            var program = ImportResultDataStepKind.ImportData;
            ImportResultDataStepKind.ImportData = (file, notes, result, progress) => imported.Add(file + "|" + notes + "|" + (result == target));
            try
            {
                sequencer.Start(null, null, false, null, null, false, string.Empty, null);
                Assert.Equal(new[] { "reference.csv|golden unit|True" }, imported);

                import.ResultGuid.Value = string.Empty;
                // With an empty GUID the step gets no result: the import is not called again, so
                // the list still holds one entry, and the run aborts with an error.
                SequenceStoppingInfo stopped = null;
                sequencer.SequenceStopping += (info, progress) => stopped = info;
                sequencer.Start(null, null, false, null, null, false, string.Empty, null);
                Assert.Single(imported);
                Assert.Equal(SequenceCompletedStatus.SequenceAbortedByError, stopped.Status);
            }
            finally
            {
                ImportResultDataStepKind.ImportData = program;
                OmManager.Instance.Shutdown();
            }
        }
    }
}
