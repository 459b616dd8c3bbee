/*
 * Edits multitone definitions in the frequencies dialog. The step type combo box shows the
 * definition's spacing by its resource text, and choosing another text remakes the signal with
 * that step type. The spreadsheet keeps each tone's frequency and phase together in one row and
 * keeps the rows in frequency order, so a tone whose frequency changes moves along with its phase.
 * Each definition gets a do-nothing save function so the dialog treats it as editable.
 */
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
                // The signal from CreateSignal has equal log spacing, which the combo box shows as
                // that step type's resource text.
                Assert.Equal(ResourceService.GetString(SweepStepType.EqualLogTones), stepType.SelectedItem);

                stepType.SelectedItem = ResourceService.GetString(SweepStepType.Decade);

                // Choosing the text changes the definition's own signal, not just the combo box.
                Assert.Equal(SweepStepType.Decade, definition.Signal.StepType);
                Assert.Equal(ResourceService.GetString(SweepStepType.Decade), stepType.SelectedItem);
            }
        }

        [Fact]
        public void ATonesPhaseStaysWithItWhenItsNewFrequencyMovesItToAnotherRow()
        {
            if (OmManager.Instance == null)
                OmManager.Initialize(null);
            var definition = new MultitoneDefinitionKnownSignal("Tones", MultitoneSignal.CreateSignal(48000, 16384, 100, 10000, false, 5, false),
                OmManager.Instance.ActiveSignalPath.SignalPathSetup.UnitReferences);
            definition.SetSaveFunction(() => { });
            using (var dialog = new EditMultitoneFrequenciesDialog(definition, true))
            {
                dialog.Show();
                var sheet = ((FarPoint.Win.Spread.FpSpread)dialog.Controls.Find("fpSpread1", true).Single()).Sheets[0];
                // This is the second lowest frequency, which becomes the lowest once the first
                // tone moves away.
                double second = definition.GetFrequency(0)[1];

                // The user types a phase for the lowest tone, then moves that tone above the highest one.
                sheet.Cells[0, 3].Text = "90";
                sheet.Cells[0, 0].Text = "20000";

                // After the re-sort, the old second tone is first with phase 0, and the tone that
                // got phase 90 is now last.
                Assert.Equal(second, definition.GetFrequency(0)[0]);
                Assert.Equal(0, definition.GetPhase(0)[0]);
                Assert.Equal(90, definition.GetPhase(0).Last());
            }
        }
    }
}
