/*
 * Checks that ticking the start-on-input box in the sequence aux control settings dialog and
 * pressing OK writes that choice to the sequence group's start settings.
 */
using System.Linq;
using System.Windows.Forms;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.UserModel.Application;
using Xunit;

namespace DalleVex.FenmeVio.Tests
{
    public class SequenceAuxControlSettingsDialogTests
    {
        [Fact]
        public void TheStartSequenceOnInputChoiceIsSavedWithOk()
        {
            var group = (SequenceGroup)ReportProject.NewProject().SequenceCollection[0];
            // A fresh project's first sequence starts with the choice off, so true afterwards can
            // only come from the dialog.
            Assert.False(group.StartSettings.StartSequenceOnAuxControlIn);
            using (var dialog = new SequenceAuxControlSettingsDialog(group))
            {
                dialog.Show();
                ((CheckBox)dialog.Controls.Find("settingCheckBoxStartSequenceOnGPI", true).Single()).Checked = true;
                ((Button)dialog.Controls.Find("buttonOK", true).Single()).PerformClick();
            }
            Assert.True(group.StartSettings.StartSequenceOnAuxControlIn);
        }
    }
}
