using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DalleVex.EDID;
using DalleVex.EDID.Forms;
using DalleVex.FenmeVio.EDID;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using Xunit;

namespace DalleVex.FenmeVio.Tests
{
    public class EdidEditorWindowTests
    {
        [Fact]
        public void TheEditorLoadsAnEdidAndGivesBackItsBytesWithATimingDescriptorAddedFromTheEditMenu()
        {
            var source = (byte[])HdmiInputKind.DefaultTelviRixEDID.Clone();
            using (var editor = new EdidEditorWindow(source, false))
            {
                Assert.Equal(source, editor.EdidBytes);

                // The user selects the extension block in the grid and adds a descriptor to it.
                var grid = (PropertyGrid)editor.Controls.Find("propertyGrid1", true).Single();
                var extension = ((Edid)grid.SelectedObject).TimingExtensionBlocks.Single();
                int descriptors = extension.TimingDescriptors.Count;
                Assert.NotNull(grid.SelectGridItemByValue(extension, true));
                var edit = (ToolStripMenuItem)editor.MainMenuStrip.Items["editToolStripMenuItem"];
                var addDescriptor = (ToolStripMenuItem)edit.DropDownItems["addDTDToolStripMenuItem"];
                addDescriptor.DropDownItems["addTimingDescriptorToolStripMenuItem"].PerformClick();

                Assert.Equal(descriptors + 1, extension.TimingDescriptors.Count);
                var bytes = editor.EdidBytes;
                Assert.Equal(source.Length, bytes.Length);
                Assert.Equal(source.Take(128), bytes.Take(128));
                Assert.NotEqual(source.Skip(128), bytes.Skip(128));
            }
        }

        [Fact]
        public void TheSaveDialogOffersHexTextAndTheEditorSavesTheEdidAsHexTextWhenItIsChosen()
        {
            var source = (byte[])HdmiInputKind.DefaultTelviRixEDID.Clone();
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            Exception failure = null;
            using (var editor = new EdidEditorWindow(source, false))
            {
                editor.Show();
                // In the save dialog the user chooses the hex text type, names the file and saves.
                var timer = new Timer { Interval = 200 };
                timer.Tick += (sender, e) =>
                {
                    Form dialog = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != editor);
                    if (dialog == null)
                        return;
                    timer.Stop();
                    try
                    {
                        var boxes = dialog.Controls.OfType<ComboBox>().ToList();
                        ComboBox type = boxes.Single(b => b.Items.Cast<object>().Any(i => i.ToString().Contains("Hex Text")));
                        type.SelectedIndex = type.Items.Cast<object>().ToList().FindIndex(i => i.ToString().Contains("Hex Text"));
                        boxes.Single(b => b != type && b.Text.Length == 0).Text = file;
                        dialog.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                        dialog.Close();
                    }
                };
                timer.Start();
                var toolbar = (ToolStrip)editor.Controls.Find("apToolStrip1", true).Single();
                toolbar.Items["toolStripButtonSave"].PerformClick();
                timer.Dispose();
            }
            if (failure != null)
                throw failure;
            try
            {
                string[] lines = File.ReadAllLines(file);
                Assert.Equal(source.Length / 16, lines.Length);
                Assert.Equal(string.Join(" ", source.Take(16).Select(b => b.ToString("X2"))), lines[0]);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
