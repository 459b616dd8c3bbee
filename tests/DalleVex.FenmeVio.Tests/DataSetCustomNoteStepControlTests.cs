/*
 * Connects the custom note step control to fresh note settings and chooses a fixed note through
 * its group box. It checks that the changes the control hands out set the note type to Custom and
 * the note text once they are committed through the shared OmManager. The control does not write
 * the settings itself; only the commit does.
 */
using System.Linq;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Dialogs.SequenceSteps;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using Xunit;

namespace DalleVex.FenmeVio.Tests
{
    public class DataSetCustomNoteStepControlTests
    {
        [Fact]
        public void AFixedNoteChosenInTheStepsDialogBecomesTheNoteOfItsData()
        {
            // OmManager is a process-wide instance, created once by whichever test first needs it.
            if (OmManager.Instance == null)
                OmManager.Initialize(null);
            var settings = new DataNoteStepSettingsKind();
            using (var control = new DataSetCustomNoteStepControl())
            {
                control.Connect(settings);
                // Just after Connect, the control reports no pending changes.
                Assert.Empty(control.GetChanges());

                var group = control.Controls.OfType<GroupBox>().Single();
                group.Controls.OfType<RadioButton>().Single(r => r.Text == "Fixed text:").Checked = true;
                var texts = group.Controls.OfType<TextBox>().ToList();
                // With a fixed note chosen, the first text box is disabled and the second one
                // takes the note.
                Assert.False(texts[0].Enabled);
                texts[1].Text = "Unit 7";

                OmManager.Instance.CommitMultipleChanges(control.GetChanges());
            }
            Assert.Equal(DataNoteType.Custom, settings.NoteType.Value);
            Assert.Equal("Unit 7", settings.GetNote("Note"));
        }
    }
}
