using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Running the sequence.</summary>
    public partial class SequencerKind
    {
        /// <summary>
        /// Runs the sequence of the current sequence group, or a part of it: with a
        /// <paramref name="context"/> that measurement alone (or, with
        /// <paramref name="runFromStartingObject"/>, the sequence from it on), with only a
        /// <paramref name="signalPath"/> that signal path's checked measurements, with neither the
        /// whole sequence (pre-sequence steps, the checked measurements of the checked signal
        /// paths with their checked steps, post-sequence steps). A prompt step shows its prompt;
        /// cancelling it, or a measurement that fails its limits where its failure behavior
        /// cancels, ends the run. Afterwards the results are appended to the table and the
        /// statistics written when the project asks for it, and SequenceStopping tells how the
        /// run ended. A run already going is not started again. A retry of a whole sequence whose
        /// last run ended at a measurement that allows a retry starts again from that measurement.
        /// A device id, where one is given, becomes the DeviceId variable. Where
        /// <paramref name="cancelRequested"/> says so (the wait dialog's Cancel, the API's cancel
        /// request), the run ends before its next step, cancelled by the user.
        /// </summary>
        public void Start(MeasurementContextKind context, SignalPathKind signalPath, bool runFromStartingObject,
            Action<string, MeasurementProgressEventHandler> appendDataToTable, Action<string, MeasurementProgressEventHandler> writeStatsLogFile,
            bool isRetry, string deviceId, MeasurementProgressEventHandler progress, Func<bool> cancelRequested = null)
        {
            CoronaKind root = FindAncestor<CoronaKind>();
            if (root == null || SequenceRunning.Value)
                return;
            progress = progress ?? ((p, m) => { });
            _cancelRequested = cancelRequested ?? (() => false);
            if (!string.IsNullOrEmpty(deviceId))
                root.UserVariables.DeviceId.Value = deviceId;
            if (isRetry && context == null && signalPath == null && _retryFrom != null)
            {
                context = _retryFrom;
                runFromStartingObject = true;
            }
            _retryFrom = null;
            int group = root.ActiveSequenceGroupIndex;
            bool wholeSequence = context == null && signalPath == null || runFromStartingObject;
            List<Action> run = Plan(root, group, context, signalPath, runFromStartingObject, progress);

            SequenceRunning.Value = true;
            StartTime.Value = DateTime.Now;
            SequenceCompletedStatus status = SequenceCompletedStatus.Completed;
            string error = null;
            try
            {
                SequenceStarting?.Invoke(wholeSequence);
                foreach (Action item in run)
                {
                    ThrowIfCancelled();
                    item();
                }
                SequenceGroupKind sequenceGroup = root.SequenceGroups.Items.ElementAtOrDefault(group);
                if (AppendDataToTable.IsChecked(group))
                    appendDataToTable?.Invoke(AppendDataFileName.Value, progress);
                if (sequenceGroup != null && sequenceGroup.WriteStatsFile.Value)
                    writeStatsLogFile?.Invoke(sequenceGroup.StatsFileName.Value, progress);
            }
            catch (SequenceEndedException e)
            {
                status = e.Status;
            }
            catch (CancelException)
            {
                status = SequenceCompletedStatus.SequenceCancelledByUser;
            }
            catch (Exception e)
            {
                status = SequenceCompletedStatus.SequenceAbortedByError;
                error = e.Message;
            }
            finally
            {
                Passed = status == SequenceCompletedStatus.Completed && !_failed;
                ExecTime.Value = DateTime.Now - StartTime.Value;
                SequenceRunning.Value = false;
            }
            SequenceStopping?.Invoke(new SequenceStoppingInfo(status, error), progress);
        }

        private bool _failed;

        /// <summary>Whether the user asked the run in progress to stop.</summary>
        private Func<bool> _cancelRequested = () => false;

        /// <summary>The measurement the last run ended at because it failed and allows a retry, or null.</summary>
        private MeasurementContextKind _retryFrom;

        /// <summary>How often the measurement that runs was tried again.</summary>
        private int _retries;

        /// <summary>Ends the run, cancelled by the user, where the user asked it to stop.</summary>
        private void ThrowIfCancelled()
        {
            if (_cancelRequested())
                throw new SequenceEndedException(SequenceCompletedStatus.SequenceCancelledByUser);
        }

        /// <summary>The steps and measurements of the run, in order.</summary>
        private List<Action> Plan(CoronaKind root, int group, MeasurementContextKind context, SignalPathKind signalPath, bool fromStartingObject, MeasurementProgressEventHandler progress)
        {
            _failed = false;
            var run = new List<Action>();
            if (context != null && !fromStartingObject)
            {
                run.Add(() => RunMeasurement(context, group, progress));
                return run;
            }
            IEnumerable<SignalPathKind> paths = signalPath != null && !fromStartingObject
                ? new[] { signalPath }
                : root.SignalPaths.Items.Where(sp => sp.CheckedState.IsChecked(group));
            bool whole = signalPath == null || fromStartingObject;
            if (whole)
                run.AddRange(Steps(PreSequenceSteps, group, progress));
            foreach (SignalPathKind path in paths)
            {
                foreach (MeasurementContextKind measurement in path.MeasurementContexts.Where(c => !(c is SignalPathSetupContext) && c.CheckedState.IsChecked(group)))
                {
                    MeasurementContextKind current = measurement;
                    run.Add(() => RunMeasurement(current, group, progress));
                }
            }
            if (whole)
                run.AddRange(Steps(PostSequenceSteps, group, progress));
            if (fromStartingObject && context != null)
            {
                int start = 0;
                var ordered = Steps(PreSequenceSteps, group, progress).Count;
                foreach (SignalPathKind path in paths)
                {
                    foreach (MeasurementContextKind measurement in path.MeasurementContexts.Where(c => !(c is SignalPathSetupContext) && c.CheckedState.IsChecked(group)))
                    {
                        if (measurement == context)
                            start = ordered;
                        ordered++;
                    }
                }
                run = run.Skip(start).ToList();
            }
            return run;
        }

        private List<Action> Steps(SequenceStepCollectionKind steps, int group, MeasurementProgressEventHandler progress)
        {
            return steps.Items.Where(s => s.CheckState.IsChecked(group)).Select(s => (Action)(() => RunStep(s, progress))).ToList();
        }

        /// <summary>
        /// A measurement's checked steps in order, the measurement itself where its measurement step stands (at the end if it has
        /// none), with the measurement the active one while they run. A failure of its limits, or a Fail answer to its pass/fail
        /// step, is handled as its failure behavior says (<see cref="Failed"/>); an automatic retry runs the measurement again.
        /// </summary>
        private void RunMeasurement(MeasurementContextKind context, int group, MeasurementProgressEventHandler progress)
        {
            // The windows follow the active measurement: it changes on their thread.
            State.Facade.OmManager.Instance.DoActionOnUiThread(() => State.Facade.OmManager.Instance.ChangeActiveContext(context));
            for (_retries = 0; ; _retries++)
            {
                try
                {
                    RunMeasurementSteps(context, group, progress);
                    return;
                }
                catch (RetryException)
                {
                }
            }
        }

        private void RunMeasurementSteps(MeasurementContextKind context, int group, MeasurementProgressEventHandler progress)
        {
            bool measured = false;
            foreach (SequenceStepKind step in context.SequenceSteps.Items)
            {
                if (step is MeasurementStepKind)
                {
                    ThrowIfCancelled();
                    Measure(context, progress);
                    measured = true;
                }
                else if (step.CheckState.IsChecked(group))
                {
                    RunStep(step, progress, context);
                }
            }
            if (!measured)
                Measure(context, progress);
        }

        private void Measure(MeasurementContextKind context, MeasurementProgressEventHandler progress)
        {
            context.Start(progress, false);
            if (context.ResultList.Items.Any(r => IsFailure(r.CheckPassedLimits(null))))
                Failed(context);
        }

        /// <summary>
        /// The measurement failed: an automatic retry runs it again while it has attempts left; else the run has failed, and it
        /// ends where the behavior cancels (after the automatic retries, where their failure behavior cancels). A measurement
        /// that allows a retry ends the run too, and a retry of the run starts again from it.
        /// </summary>
        private void Failed(MeasurementContextKind context)
        {
            MeasurementFailureBehavior behavior = context.FailureBehavior.Value;
            if (behavior == MeasurementFailureBehavior.AutoRetry && _retries < context.AutoRetryMaxAttempts.Value)
                throw new RetryException();
            _failed = true;
            if (behavior == MeasurementFailureBehavior.AllowRetry)
                _retryFrom = context;
            if (behavior == MeasurementFailureBehavior.CancelSequence || behavior == MeasurementFailureBehavior.AllowRetry
                || behavior == MeasurementFailureBehavior.AutoRetry && context.AutoRetryFailureBehavior.Value == AutoRetryMeasurementFailureBehavior.CancelSequence)
                throw new SequenceEndedException(SequenceCompletedStatus.SequenceAbortedByLimitFailure);
        }

        private static bool IsFailure(LimitStatus status)
        {
            return status == LimitStatus.Fail || status == LimitStatus.Failed || status == LimitStatus.LimitFail;
        }

        /// <summary>Tells the program the step runs and has run; a prompt or pass/fail step shows its prompt, and Cancel or Abort ends the run.</summary>
        private void RunStep(SequenceStepKind step, MeasurementProgressEventHandler progress, MeasurementContextKind context = null)
        {
            ThrowIfCancelled();
            PreExecutingSequenceStep?.Invoke(this, new StepEventArgs(step));
            if (step is PassFailStepKind passFail)
            {
                TelviRixDialogResult verdict = passFail.ShowPrompt(progress);
                if (verdict == TelviRixDialogResult.Cancel || verdict == TelviRixDialogResult.Abort)
                    throw new SequenceEndedException(SequenceCompletedStatus.SequenceCancelledByUser);
                if (verdict == TelviRixDialogResult.No)
                {
                    if (context != null)
                        Failed(context);
                    else
                        _failed = true;
                }
            }
            if (step is PromptStepKind prompt)
            {
                TelviRixDialogResult answer = prompt.ShowPrompt(progress);
                if (answer == TelviRixDialogResult.Cancel || answer == TelviRixDialogResult.Abort)
                    throw new SequenceEndedException(SequenceCompletedStatus.SequenceCancelledByUser);
                if (answer == TelviRixDialogResult.No)
                {
                    _failed = true;
                    throw new SequenceEndedException(SequenceCompletedStatus.SequenceFailedByUser);
                }
            }
            if (step is InputStepKind input)
            {
                TelviRixDialogResult answer = input.ShowInput();
                if (answer == TelviRixDialogResult.Cancel || answer == TelviRixDialogResult.Abort)
                    throw new SequenceEndedException(SequenceCompletedStatus.SequenceCancelledByUser);
                if (answer == TelviRixDialogResult.No)
                {
                    if (context != null)
                        Failed(context);
                    else
                        _failed = true;
                }
            }
            DoStepWork(step, context, progress);
            PostExecutingSequenceStep?.Invoke(this, new PostStepEventArgs(step));
        }

        /// <summary>Runs the failed measurement again.</summary>
        private sealed class RetryException : Exception
        {
        }

        /// <summary>Ends a run early with the status it ended with.</summary>
        private sealed class SequenceEndedException : Exception
        {
            public SequenceEndedException(SequenceCompletedStatus status)
            {
                Status = status;
            }

            public SequenceCompletedStatus Status { get; }
        }
    }
}
