/*
 * Builds one demo-mode project whose sequence the tests run through
 * ProjectFile.RunWithErrorReporting, answering the model's dialogs through static step events.
 * xUnit creates a new instance for each test, so the constructor builds a fresh sequence every
 * time, and Dispose undoes every static hook (prompt events, the export delegate, the
 * blocking-action factory) so nothing carries into the next test. Prompts are recorded and
 * answered OK. Pass/fail prompts are counted and answered from a queue of verdicts, which defaults
 * to Yes when empty. Each test changes the delay, the verdicts or the failure behaviour before
 * running, then checks the status, the Passed flag, the prompts shown and any reported errors.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.Om.Csm;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using Xunit;

namespace DalleVex.FenmeVio.UserModel.Tests
{
    /// <summary>
    /// The project's sequence run with Start Sequence (ProjectFile.RunWithErrorReporting), and as a locked project's
    /// production test runs it: a pre-sequence aux output, delay and prompt, a Level and Gain measurement judged by a
    /// pass/fail step, a second measurement that exports its result, and a post-sequence prompt.
    /// </summary>
    public class SequenceRunTests : IDisposable
    {
        /// <summary>
        /// The started model, which owns the project under test.
        /// </summary>
        private readonly UserModel _model;
        private readonly ProjectFile _project;
        /// <summary>
        /// The text of each prompt shown, in the order the sequence showed it.
        /// </summary>
        private readonly List<string> _prompts = new List<string>();
        /// <summary>
        /// Non-null errors raised through OnSequenceError; every run test expects this list to stay
        /// empty.
        /// </summary>
        private readonly List<APException> _errors = new List<APException>();
        /// <summary>
        /// Verdicts for pass/fail prompts, used in queue order; once it is empty every judgement is
        /// Yes.
        /// </summary>
        private readonly Queue<TelviRixDialogResult> _verdicts = new Queue<TelviRixDialogResult>();
        private readonly SetAuxControlOutputStepKind _aux = new SetAuxControlOutputStepKind();
        private readonly DelayStepKind _delay = new DelayStepKind();
        /// <summary>
        /// The Level and Gain measurement, which carries the pass/fail step.
        /// </summary>
        private readonly LevelAndGainContext _judged;
        /// <summary>
        /// The last measurement in the signal path, which carries the export step.
        /// </summary>
        private readonly MeasurementContextKind _exporting;
        /// <summary>
        /// The static export delegate as it was at construction, saved so Dispose can put it back
        /// after tests replace it.
        /// </summary>
        private readonly Action<string, ResultKindBase, ExportResultValues, MeasurementProgressEventHandler> _programExport = ExportResultDataStepKind.ExportResult;
        /// <summary>
        /// How many pass/fail prompts the run showed.
        /// </summary>
        private int _judgements;

        public SequenceRunTests()
        {
            // Setting the variable to null removes it from the process environment before the
            // model starts.
            Environment.SetEnvironmentVariable("FENMEVIO_INSTRUMENT", null);
            _model = MeasurementRunTests.Started(() => new ProjectFileTests.Host(Path.Combine(Path.GetTempPath(), "um-sequence-preferences.xml")));
            // Connects in demo mode as an AP2722, so no hardware is needed.
            _model.FinishConnect(new SystemOptions { DeviceOptions = new DeviceOptions { IsDemoMode = true, DemoModel = HwModel.AP2722 } });
            _model.TelviRix.CreateNewProject();
            _project = _model.Project;
            // Null errors are ignored so that only real failures are collected.
            _project.OnSequenceError += (sender, error) => { if (error != null) _errors.Add(error); };
            // Static events: they outlive this instance and are removed in Dispose.
            PromptStepKind.OnShowPromptStep += ShowPrompt;
            PassFailStepKind.OnShowPrompt += Judge;

            SequencerKind sequencer = _project.Statebase.Sequencer;
            // Outputs 0 and 2 are on, which the run test reads back as the bit mask 0x05 (1 + 4).
            _aux.AuxControl[0].Value = AuxControlState.On;
            _aux.AuxControl[2].Value = AuxControlState.On;
            // 800, which the run test checks as a lower bound on elapsed milliseconds.
            _delay.Delay.Value = 800;
            sequencer.PreSequenceSteps.Add(_aux);
            sequencer.PreSequenceSteps.Add(_delay);
            // Pre-sequence order is aux output, delay, then prompt. The cancel test relies on the
            // prompt coming after the delay.
            sequencer.PreSequenceSteps.Add(Prompt("Connect the device"));
            sequencer.PostSequenceSteps.Add(Prompt("Disconnect the device"));

            SignalPathProxy path = _project.GetActiveSignalPath();
            // OrderBy on a bool puts false first, so Level and Gain comes before THD+N and THD+N
            // ends up last.
            AddMeasurementParams[] meters = MeasurementGroup.Meters.GetAvailableMeasurements()
                .Where(m => m.Type == MeasurementType.LevelAndGain || m.Type == MeasurementType.ThdN).OrderBy(m => m.Type == MeasurementType.ThdN).ToArray();
            // Appends the meters after the contexts already in the signal path.
            path.SignalPathRecord.Contexts.AddRange(meters, path.SignalPathRecord.Contexts.Count);
            // Single throws unless exactly one Level and Gain context exists.
            _judged = (LevelAndGainContext)path.MeasurementContextItems.Single(i => i.ContextRecord is LevelAndGainContext).ContextRecord;
            _exporting = path.MeasurementContextItems.Last().ContextRecord;
            var passFail = new PassFailStepKind();
            _judged.SequenceSteps.Add(passFail);
            // The pass/fail step judges the first result of the Level and Gain measurement.
            passFail.ResultGuid.Value = _judged.ResultList.Items[0].ResultGuid.ToString();
            var export = new ExportResultDataStepKind();
            _exporting.SequenceSteps.Add(export);
            // The export step exports the first result of the last measurement, the THD+N one.
            export.ResultGuid.Value = _exporting.ResultList.Items[0].ResultGuid.ToString();
            export.FileName.Value = "second.xlsx";
        }

        public void Dispose()
        {
            PromptStepKind.OnShowPromptStep -= ShowPrompt;
            PassFailStepKind.OnShowPrompt -= Judge;
            // Restores the export delegate that tests replace.
            ExportResultDataStepKind.ExportResult = _programExport;
            // Clears any factory installed by the cancel test.
            BlockingActionFactory.Initialize(null);
        }

        private static PromptStepKind Prompt(string name)
        {
            var prompt = new PromptStepKind();
            // The step's name is the prompt text that ShowPrompt records.
            prompt.Name.Value = name;
            return prompt;
        }

        private void ShowPrompt(ShowPromptStepEventArgs<PromptStepKind> args)
        {
            _prompts.Add(args.Step.Name.Value);
            args.DialogResult = TelviRixDialogResult.OK;
        }

        private void Judge(ShowPromptStepEventArgs<PassFailStepKind> args)
        {
            _judgements++;
            // Takes the next queued verdict, or Yes once the queue is empty.
            args.DialogResult = _verdicts.Count > 0 ? _verdicts.Dequeue() : TelviRixDialogResult.Yes;
        }

        [Fact]
        public void EachStepInTheProjectTreeOpensItsOwnDialogsHelpTopic()
        {
            // The tree's step items look the topic up by the step's type (SequenceStepTypeHelpIdLookup names the types as the program does).
            Assert.Equal(new[] { HelpContextId.SetAuxControlStepDialog, HelpContextId.DelayStepDialog, HelpContextId.SequencePromptStepDialog },
                _project.PreSequenceStepsProxy.Select(step => step.HelpId).ToArray());
        }

        /// <summary>
        /// Runs the full sequence with the default Yes verdict and checks the timing, the outcome,
        /// the prompts, the export and the aux outputs.
        /// </summary>
        [Fact]
        public void APassCompletesTheRunAfterTheDelayWithTheAuxOutputsSetAndEachStepActsOnItsOwnMeasurement()
        {
            var exportedFrom = new List<MeasurementContextKind>();
            // The program's export looks for the result in the active measurement (TelviRixHostApplication.ExportResultFromSequence).
            ExportResultDataStepKind.ExportResult = (file, result, values, progress) =>
                exportedFrom.Add(_project.ActiveMeasurement.ResultCollection.Any(r => r.ResultKind == result) ? _project.ActiveMeasurement.ContextRecord : null);
            var watch = System.Diagnostics.Stopwatch.StartNew();

            _project.RunWithErrorReporting(null, null, false);

            // The 800 ms delay step has to have waited.
            Assert.True(watch.ElapsedMilliseconds >= 800);
            Assert.Empty(_errors);
            Assert.Equal(string.Empty, _project.LastErrorMessage);
            Assert.Equal(SequenceCompletedStatus.Completed, _project.Status);
            Assert.True(_project.Passed);
            Assert.Equal(new[] { "Connect the device", "Disconnect the device" }, _prompts);
            // Exactly one export, made while the THD+N measurement was active.
            Assert.Equal(new[] { _exporting }, exportedFrom);
            // The stand-in instrument loops the aux control outputs back to its inputs, which the engine reads as its start
            // finishes (and in its idle work after that; a test before this one may have started the engine anew).
            OmManager.Instance.FinishStartup();
            // Outputs 0 and 2, as bits 0 and 2, give 0x05 on both the outputs and the inputs.
            Assert.Equal(0x05, _project.Statebase.GpoData.Value);
            Assert.Equal(0x05, _project.Statebase.GpiData.Value);
        }

        [Fact]
        public void TheStatsLogGoesToTheFileItsNameGivesOnceItsVariablesAreExpanded()
        {
            // A no-op export, so the run writes only the stats log.
            ExportResultDataStepKind.ExportResult = (file, result, values, progress) => { };
            SequenceGroupKind group = _project.Statebase.SequenceGroups[_project.Statebase.ActiveSequenceGroupIndex];
            // A new folder for each run; it is not created here, so the run must create it before
            // GetFiles can list it.
            string folder = Path.Combine(Path.GetTempPath(), "um-stats-" + Guid.NewGuid().ToString("N"));
            group.WriteStatsFile.Value = true;
            // $(DeviceId) is replaced with the device id passed as the run's last argument.
            group.StatsFileName.Value = Path.Combine(folder, "stats-$(DeviceId).csv");
            try
            {
                _project.RunWithErrorReporting(null, null, false, "SN42");

                Assert.Empty(_errors);
                // Exactly one file, named with the device id "SN42" in place of the variable.
                Assert.Equal(new[] { "stats-SN42.csv" }, Directory.GetFiles(folder).Select(Path.GetFileName));
            }
            finally
            {
                // Recursive delete removes the folder along with the log.
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void TheProductionTestBannerIsClearedByAnEmptyName()
        {
            string image = Path.Combine(Path.GetTempPath(), "um-banner-" + Guid.NewGuid().ToString("N") + ".png");
            // Writes a real 8 by 8 PNG to load as the banner.
            using (var bitmap = new System.Drawing.Bitmap(8, 8))
                bitmap.Save(image, System.Drawing.Imaging.ImageFormat.Png);
            try
            {
                IProductionTestSettings settings = _project.ProductionTestSettings;
                settings.LoadBannerImageFile(image, true);
                // Loading selects the image, so the selection is non-empty before it is cleared.
                Assert.NotEqual(string.Empty, settings.SelectedBannerImage);

                settings.SelectedBannerImage = string.Empty;

                Assert.Equal(string.Empty, settings.SelectedBannerImage);
            }
            finally
            {
                File.Delete(image);
            }
        }

        [Fact]
        public void ThePassAndFailImagesShowingOneStoredImageBothShowItsNewContentWhenItIsLoadedAgainWithReplace()
        {
            string image = Path.Combine(Path.GetTempPath(), "um-verdict-" + Guid.NewGuid().ToString("N") + ".png");
            // The first content of the file; it is rewritten below to check the replace.
            File.WriteAllBytes(image, new byte[] { 1, 2, 3 });
            try
            {
                // Both images are loaded from the same file without replace, so they share one
                // stored image.
                _project.LoadPassImage(image, false);
                _project.LoadFailImage(image, false);

                // The picture changes on disk; loading it again as the fail image replaces the stored one.
                File.WriteAllBytes(image, new byte[] { 4, 5, 6 });
                _project.LoadFailImage(image, true);

                // Single requires exactly one stored blob with this file's name, so loading again
                // with replace must not add a second one.
                BlobHandle stored = BlobStore.Instance.GetAllBlobHandles().Single(h => h.MatchesName(Path.GetFileName(image)));
                // The stored blob now matches the rewritten bytes 4, 5, 6.
                Assert.True(BlobStore.Instance.FileMatchesBlob(image, stored));
                // Both handles point at the same stored blob, so the pass image shows the new
                // content too.
                Assert.Equal(stored, _project.PassImageHandle.Value);
                Assert.Equal(stored, _project.FailImageHandle.Value);
            }
            finally
            {
                File.Delete(image);
            }
        }

        [Fact]
        public void AFailThatCancelsTheSequenceEndsItWithoutAnErrorAndTheProductionRunShowsFailUntilARetryOfAnAllowedRetryPasses()
        {
            // No delay, to keep the test fast.
            _delay.Delay.Value = 0;
            // One No verdict, which fails the Level and Gain measurement.
            _verdicts.Enqueue(TelviRixDialogResult.No);

            _project.RunWithErrorReporting(null, null, false);

            Assert.Empty(_errors);
            // The failure stops the sequence without reporting an error.
            Assert.Equal(SequenceCompletedStatus.SequenceAbortedByLimitFailure, _project.Status);
            Assert.False(_project.Passed);
            // Only the pre-sequence prompt was shown; the post-sequence prompt never ran.
            Assert.Equal(new[] { "Connect the device" }, _prompts);

            // The locked project's production run, as its progress window starts it (ProductionTestProgressDialog).
            _model.TelviRix.LockProject("operator", true, true);
            var shown = new List<string>();
            // Assigned only when ProductionTestSequenceStarting fires. run(false) below relies on
            // the locked project's run raising that event.
            Action<bool> run = null;
            EventHandler<ProjectFile.ProductionTestStartingEventArgs> starting = (sender, args) => run = retry =>
            {
                // Runs the sequence through the event's StartSequence, with the retry flag and a
                // progress callback that does nothing.
                args.StartSequence(retry, (percent, message) => { });
                shown.Add(_project.Passed ? "PASS" : "FAIL");
            };
            _project.ProductionTestSequenceStarting += starting;
            try
            {
                // Allowing a retry is what lets run(true) continue after a failure.
                _judged.FailureBehavior.Value = MeasurementFailureBehavior.AllowRetry;
                // The first production run fails with this No and shows FAIL. The queue is then
                // empty, so the retry's judgement is Yes and it shows PASS.
                _verdicts.Enqueue(TelviRixDialogResult.No);
                _project.RunWithErrorReporting(null, null, false);
                run(false);
                // Clearing the prompts leaves only those the retry shows.
                _prompts.Clear();
                run(true);
            }
            finally
            {
                // Unsubscribes and unlocks even if a step above throws, so later tests start with
                // an unlocked project.
                _project.ProductionTestSequenceStarting -= starting;
                _project.Statebase.UnlockProject("operator");
            }
            Assert.Equal(new[] { "FAIL", "PASS" }, shown);
            // The retry starts again from the measurement that failed.
            Assert.Equal(new[] { "Disconnect the device" }, _prompts);
            Assert.Empty(_errors);
        }

        [Fact]
        public void TheSetDeviceDelayStepSetsTheSignalPathsDeviceDelayToTheDelayItMeasures()
        {
            _delay.Delay.Value = 0;
            var step = new SetDeviceDelayStepKind();
            // The step measures on channel 1.
            step.MeasuredChannel.Value = 1;
            // The step runs as part of the Level and Gain measurement's steps.
            _judged.SequenceSteps.Add(step);
            DoubleKind deviceDelay = step.SetupContext.DeviceDelay;
            // Preset to 0.25 so that a measured 0 shows the step wrote the value.
            deviceDelay.Value = 0.25;

            _project.RunWithErrorReporting(null, null, false);

            Assert.Empty(_errors);
            // The stand-in loops its outputs back to its inputs without delay.
            Assert.Equal(0, deviceDelay.Value, 9);
        }

        [Fact]
        public void AnAutomaticRetryRunsTheFailedMeasurementAgain()
        {
            _delay.Delay.Value = 0;
            // An automatic retry reruns the measurement without asking the operator.
            _judged.FailureBehavior.Value = MeasurementFailureBehavior.AutoRetry;
            _verdicts.Enqueue(TelviRixDialogResult.No);

            _project.RunWithErrorReporting(null, null, false);

            // The first judgement gets the queued No and the automatic retry gets the default Yes,
            // so two judgements in all.
            Assert.Equal(2, _judgements);
            Assert.Equal(SequenceCompletedStatus.Completed, _project.Status);
            Assert.True(_project.Passed);
            Assert.Empty(_errors);
        }

        [Fact]
        public void CancelInTheWaitWindowStopsTheRunAtTheNextStep()
        {
            var factory = new CancellableSequenceFactory();
            // Installs the factory that keeps the sequence's blocking action; Dispose resets it
            // with Initialize(null).
            BlockingActionFactory.Initialize(factory);
            // The operator presses Cancel while the delay waits.
            Task cancel = Task.Delay(200).ContinueWith(t => factory.Running.Cancel());

            // The delay is still 800 ms, so the cancel at 200 ms arrives while the delay is
            // waiting.
            _project.RunWithErrorReporting(null, null, false);
            // Waiting rethrows any failure of the cancel, such as Running still being null because
            // no sequence action was created.
            cancel.Wait();

            Assert.Equal(SequenceCompletedStatus.SequenceCancelledByUser, _project.Status);
            // The prompt comes after the delay, so none was shown, and no measurement was judged.
            Assert.Empty(_prompts);
            Assert.Equal(0, _judgements);
            Assert.Empty(_errors);
        }

        /// <summary>The program's wait window as the model sees it: the sequence's blocking action, whose Cancel the operator presses.</summary>
        private sealed class CancellableSequenceFactory : IBlockingActionFactory
        {
            /// <summary>
            /// Set only when the sequence's action is created; the other actions are not kept.
            /// </summary>
            public BlockingAction Running { get; private set; }

            public BlockingAction CreateBlockingAction(Action<MeasurementProgressEventHandler> action, bool autoCleanup = true) => new BlockingAction(action, null);
            public BlockingAction CreateBlockingAction(IGraph[] graphs, Action<MeasurementProgressEventHandler> action, bool wpfMessages = false) => new BlockingAction(action, graphs);
            /// <summary>
            /// Keeps and returns the sequence action, so the test can cancel the run in progress.
            /// </summary>
            public BlockingAction CreateBlockingSequenceAction(Action<MeasurementProgressEventHandler> action) => Running = new BlockingAction(action, null);
        }
    }
}
