using System;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core.Services;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using Xunit;

namespace DalleVex.FenmeVio.State.Tests
{
    /// <summary>Running the sequence (Statebase.Sequencer.Start), as the project's Run does.</summary>
    public class SequencerRunTests : IDisposable
    {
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
            sequencer.AppendDataToTable.CurrentState.Value = true;
            string appendedTo = null;
            SequenceStoppingInfo stopped = null;
            sequencer.SequenceStopping += (info, progress) => stopped = info;

            _answer = TelviRixDialogResult.OK;
            sequencer.Start(null, null, false, (file, progress) => appendedTo = file, null, false, string.Empty, null);

            Assert.Equal(new[] { "Before", "After" }, _ran);
            Assert.Equal(sequencer.AppendDataFileName.Value, appendedTo);
            Assert.Equal(SequenceCompletedStatus.Completed, stopped.Status);
            Assert.True(sequencer.Passed);
            Assert.False(sequencer.SequenceRunning.Value);

            _ran.Clear();
            appendedTo = null;
            _answer = TelviRixDialogResult.Cancel;
            sequencer.Start(null, null, false, (file, progress) => appendedTo = file, null, false, string.Empty, null);

            Assert.Equal(new[] { "Before" }, _ran);
            Assert.Null(appendedTo);
            Assert.Equal(SequenceCompletedStatus.SequenceCancelledByUser, stopped.Status);
            Assert.False(sequencer.Passed);
        }
    }
}
