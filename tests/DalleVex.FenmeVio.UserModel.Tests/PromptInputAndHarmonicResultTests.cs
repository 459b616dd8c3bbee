/*
 * Covers two model behaviours with no run in between. A prompt step's inputs are reordered with
 * Move and then indexed and removed at their new positions. A THD+N measurement's distortion
 * product result is read before it has any acquisition.
 */
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Results;
using Xunit;

namespace DalleVex.FenmeVio.UserModel.Tests
{
    /// <summary>The inputs of a prompt step after a move, and a distortion product graph before its first reading.</summary>
    public class PromptInputAndHarmonicResultTests
    {
        [Fact]
        public void APromptInputMovedIsReadAndRemovedAtItsNewPlace()
        {
            // Initialize(null) gives the step collection below a freshly set-up sequencer to work
            // on.
            OmManager.Initialize(null);
            var steps = new SequenceStepCollection(OmManager.Instance.Statebase.Sequencer.PreSequenceSteps);
            IPromptStep prompt = steps.PromptSteps.Add();
            IPromptInputCollection inputs = prompt.Inputs;
            inputs.Add("Serial number");
            inputs.Add("Operator");

            // Move(0, 1) moves "Serial number" from index 0 to index 1, which leaves "Operator" at
            // index 0.
            inputs.Move(0, 1);

            Assert.Equal("Operator", inputs[0].Label);
            // Removing index 0 after the move takes out "Operator", so the inputs read again
            // through the step hold only "Serial number".
            inputs.Remove(0);
            Assert.Equal(new[] { "Serial number" }, prompt.Inputs.Cast<IPromptInput>().Select(input => input.Label));
        }

        [Fact]
        public void ADistortionProductGraphOfANewThdNMeasurementHasNoAcquisitionNothingToExportAndAnEmptyGrid()
        {
            var graph = (HarmonicResult)MeterReadingTests.Add(MeasurementType.ThdN).GetMeasurement(true).ResultCollection[MeasurementResultType.DistortionProductLevelMeter];

            // With no run there are no acquisitions, no data set to export and no grid rows.
            Assert.Equal(0, graph.AcquisitionCount);
            Assert.False(graph.HasDataToExport(UserModelResources.AllDataSets));
            Assert.Equal(0, graph.GetGridData(0).Length);
        }
    }
}
