/*
 * Checks SequenceStepCollection, the wrapper over the engine's pre-sequence step list. Steps are
 * added through typed sub-collections and reordered with MoveTo. A prompt refuses to lose its last
 * way to close. A checked-state snapshot only changes the steps' Enabled flags when it is applied
 * back.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using Xunit;

namespace DalleVex.FenmeVio.UserModel.Tests
{
    public class SequenceStepCollectionTests
    {
        public SequenceStepCollectionTests()
        {
            // Starts the engine so that Statebase.Sequencer exists for the collection to wrap.
            OmManager.Initialize(null);
        }

        [Fact]
        public void StepsAddedByTypeAreWrappedMovedCheckedAndAPromptKeepsAWayToCloseIt()
        {
            var steps = new SequenceStepCollection(OmManager.Instance.Statebase.Sequencer.PreSequenceSteps);
            IPromptStep prompt = steps.PromptSteps.Add();
            IDelayStep delay = steps.DelaySteps.Add();

            Assert.Equal(2, steps.Count);
            Assert.Equal(1, steps.PromptSteps.Count);
            Assert.IsAssignableFrom<IDelayStep>(steps[1]);
            // Moving the delay to index 0 pushes the prompt to index 1.
            delay.MoveTo(0);
            Assert.Equal(0, delay.StepIndex);
            Assert.IsAssignableFrom<IPromptStep>(steps[1]);

            prompt.ShowCancel = false;
            // With Cancel already hidden, hiding OK would leave no way to close the prompt, so it
            // throws NoUserOption and ShowOK stays true.
            Assert.Equal(APError.NoUserOption, Assert.Throws<APException>(() => prompt.ShowOK = false).ErrorCode);
            Assert.True(prompt.ShowOK);

            ISequenceStepCheckedState state = steps.GetCheckedState();
            state.SetCheckedState(1, false);
            // SetCheckedState edits only the snapshot; Enabled changes only when ApplyCheckedState
            // runs.
            Assert.True(prompt.Enabled);
            steps.ApplyCheckedState(state);
            Assert.False(prompt.Enabled);
            // The delay at index 0 was left checked, so it is still checked after the apply.
            Assert.True(steps.GetCheckedState().GetCheckedState(0));
        }
    }
}
