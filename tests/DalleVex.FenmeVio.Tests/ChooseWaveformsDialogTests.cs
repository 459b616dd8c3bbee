/*
 * Drives the project waveform chooser through its own tool strip and OK button, as a user would.
 * It checks that OK is enabled only while some waveform is checked and that Selection lists the
 * checked handles. The two wave blobs differ only in name and content byte.
 */
using System.Linq;
using System.Windows.Forms;
using DalleVex.Core;
using DalleVex.FenmeVio.Dialogs;
using Xunit;

namespace DalleVex.FenmeVio.Tests
{
    public class ChooseWaveformsDialogTests
    {
        [Fact]
        public void WaveformsOfTheProjectAreChosenWithCheckAllAndOkFollowsTheChecks()
        {
            var tone = new BlobHandle("tone.wav", BlobType.Wave, new byte[] { 1 });
            var noise = new BlobHandle("noise.wav", BlobType.Wave, new byte[] { 2 });
            using (var dialog = new ChooseWaveformsFromProjectDialog())
            {
                // The designer's texts come from the dialog's resources.
                var ok = (Button)dialog.Controls.Find("buttonOK", true).Single();
                Assert.Equal("OK", ok.Text);

                // Loading the handles leaves every entry unchecked, so OK starts disabled.
                dialog.GetValidWaveformsFromProjects(new[] { tone, noise });
                Assert.False(ok.Enabled);

                var toolStrip = (ToolStrip)dialog.Controls.Find("apToolStrip1", true).Single();
                toolStrip.Items["toolStripButtonCheckAll"].PerformClick();
                Assert.True(ok.Enabled);
                // Selection keeps the order in which the handles were given.
                Assert.Equal(new[] { tone, noise }, dialog.Selection.ToArray());

                toolStrip.Items["toolStripButtonUncheckAll"].PerformClick();
                Assert.False(ok.Enabled);
                Assert.Empty(dialog.Selection);
            }
        }
    }
}
