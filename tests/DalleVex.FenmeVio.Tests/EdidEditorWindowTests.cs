using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.EDID;
using DalleVex.EDID.Forms;
using DalleVex.FenmeVio.EDID;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Services;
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
        public void AnEdidThatDoesNotParseOpensTheEditorOnTheDefaultEdidAndReportsWhy()
        {
            var reported = new List<APException>();
            ErrorService.SetExceptionReportDelegate((ex, isWarning, details, forceThrow) => reported.Add(ex));
            // The base block of an EDID whose extension block is missing.
            byte[] cut = HdmiInputKind.DefaultTelviRixEDID.Take(128).ToArray();
            using (var editor = new EdidEditorWindow(cut, false))
            {
                Assert.Equal(HdmiInputKind.DefaultTelviRixEDID, editor.EdidBytes);
            }
            Assert.Contains(reported, ex => ex.ErrorCode == APError.EdidSizeError);
        }

        [Fact]
        public void TheSaveDialogOffersHexTextAndTheEditorSavesTheEdidAsHexTextWhenItIsChosen()
        {
            var source = (byte[])HdmiInputKind.DefaultTelviRixEDID.Clone();
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            Exception failure = null;
            bool saved = false;
            // Mono's file dialog opens on the desktop when the folder it last showed is gone, and does not save
            // while the desktop folder is missing: while the editor and its dialog are made, the desktop is the
            // temporary folder.
            string desktop = Environment.GetEnvironmentVariable("XDG_DESKTOP_DIR");
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", Path.GetTempPath());
            try
            {
                using (var editor = new EdidEditorWindow(source, false))
                using (var timer = new Timer { Interval = 200 })
                {
                    editor.Show();
                    // In the save dialog the user chooses the hex text type, names the file and saves. A message box
                    // on the way is closed and the timer goes on; on a failure every window the test opened is closed,
                    // the newest first, one a tick, so that the save returns.
                    timer.Tick += (sender, e) =>
                    {
                        Form form = System.Windows.Forms.Application.OpenForms.Cast<Form>().LastOrDefault(f => f != editor);
                        if (form == null)
                            return;
                        try
                        {
                            var boxes = form.Controls.OfType<ComboBox>().ToList();
                            ComboBox type = boxes.SingleOrDefault(b => b.Items.Cast<object>().Any(i => i.ToString().Contains("Hex Text")));
                            if (failure == null && type != null)
                            {
                                if (saved)
                                    throw new InvalidOperationException("The save dialog stayed open after Save.");
                                type.SelectedIndex = type.Items.Cast<object>().ToList().FindIndex(i => i.ToString().Contains("Hex Text"));
                                boxes.Single(b => b != type && b.Text.Length == 0).Text = file;
                                Button save = form.Controls.OfType<Button>().Single(b => b.Text == "Save");
                                // Clicked from the dialog's loop rather than this tick, so that ticks go on over a message box that Save opens.
                                form.BeginInvoke((Action)save.PerformClick);
                                saved = true;
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                            failure = ex;
                        }
                        form.Close();
                    };
                    timer.Start();
                    var toolbar = (ToolStrip)editor.Controls.Find("apToolStrip1", true).Single();
                    toolbar.Items["toolStripButtonSave"].PerformClick();
                }
                if (failure != null)
                    throw failure;
                Assert.True(saved, "No save dialog offering hex text opened.");
                var lines = Enumerable.Range(0, source.Length / 16).Select(l => string.Join(" ", source.Skip(l * 16).Take(16).Select(b => b.ToString("X2"))));
                Assert.Equal(lines, File.ReadAllLines(file));
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", desktop);
                File.Delete(file);
            }
        }
    }
}
