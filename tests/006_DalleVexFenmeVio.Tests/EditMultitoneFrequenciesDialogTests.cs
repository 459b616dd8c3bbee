using System.Linq;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using Xunit;

namespace DalleVex.FenmeVio.Tests
{
    public class EditMultitoneFrequenciesDialogTests
    {
        [Fact]
        public void TheStepTypeListShowsTheSignalsSpacingAndChoosingDecadeMakesADecadeSignal()
        {
            if (OmManager.Instance == null)
                OmManager.Initialize(null);
            var definition = new MultitoneDefinitionKnownSignal("Tones", MultitoneSignal.CreateSignal(48000, 16384, 20, 20000, false, 31, false),
                OmManager.Instance.ActiveSignalPath.SignalPathSetup.UnitReferences);
            // A definition with somewhere to save it is edited (as a new custom definition is).
            definition.SetSaveFunction(() => { });
            using (var dialog = new EditMultitoneFrequenciesDialog(definition, true))
            {
                dialog.Show();
                var stepType = (ComboBox)dialog.Controls.Find("comboBoxSweepType", true).Single();
                Assert.Equal(ResourceService.GetString(SweepStepType.EqualLogTones), stepType.SelectedItem);

                stepType.SelectedItem = ResourceService.GetString(SweepStepType.Decade);

                Assert.Equal(SweepStepType.Decade, definition.Signal.StepType);
                Assert.Equal(ResourceService.GetString(SweepStepType.Decade), stepType.SelectedItem);
            }
        }
    }
}
