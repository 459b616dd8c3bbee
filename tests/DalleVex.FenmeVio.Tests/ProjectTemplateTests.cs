/*
 * Saves the current project as a template under a group of its own, then opens it again through
 * the template-management dialog, the way a user picks "New". The dialog is given the same kind of
 * callback the main window uses. That callback opens the file as a template and records any error.
 * Afterwards the model holds a different project object that kept the saved description and
 * measurement. The group folder is removed at the end even if an assertion fails.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.UserModel.Application;
using Xunit;

namespace DalleVex.FenmeVio.Tests
{
    /// <summary>
    /// Tests in the ReportProject collection run one at a time, since they all replace
    /// ReportProject.Model's project.
    /// </summary>
    [Collection(nameof(ReportProject))]
    public class ProjectTemplateTests
    {
        [Fact]
        public void ATemplateSavedAsTheDialogSavesItIsListedAndOpens()
        {
            MeasurementContextItemProxy item = ReportProject.AddNewMeasurement(MeasurementType.LevelAndGain);
            // The name is taken before saving, because the project opened from the template is a
            // new object and can only be matched by name.
            string measurementName = item.Name;
            ProjectFile project = ReportProject.Model.Project;
            // A group of this test's own: saving writes a temporary file of a fixed name beside the template, and other runs share the templates folder.
            string name = Path.Combine("Tests " + Guid.NewGuid().ToString("N"), "Amp Template");
            // The path SaveProjectAsTemplateDialog's OK composes for a group.
            string path = ProjectFile.TemplatesDirectory + Path.DirectorySeparatorChar + name + "." + FilePath.GetFileExtension(FilePath.FileType.ProjectTemplate);
            // The group name contains a directory separator, so its folder must exist before
            // SaveAsTemplate writes into it.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            try
            {
                project.Description = "Amplifier checks";
                project.SaveAsTemplate(path);
                Assert.True(File.Exists(path));

                // New from template, with the main window's callback (MainForm.CreateProjectFromTemplate opens the file as a template).
                Exception openError = null;
                // The callback's second argument is true, which opens the file as a template;
                // returning false on error tells the dialog the open failed.
                using (var dialog = new ManageProjectTemplatesDialog((file, useDefault) =>
                {
                    openError = ReportProject.Model.OpenProjectFile(file, true).Error;
                    return openError == null;
                }))
                {
                    dialog.Show();
                    ListBox list = dialog.Controls.OfType<ListBox>().Single();
                    // The list shows the template by its group-qualified name, so the item is
                    // matched on that exact text, separator included.
                    list.SelectedItem = list.Items.Cast<object>().Single(i => i.ToString() == name);
                    dialog.Controls.OfType<Button>().Single(b => b.Text == "New").PerformClick();
                    Assert.Null(openError);
                    Assert.Equal(DialogResult.OK, dialog.DialogResult);
                }

                ProjectFile opened = ReportProject.Model.Project;
                // NotSame shows that the callback replaced the model's project with a new one
                // instead of reusing the project that was saved.
                Assert.NotSame(project, opened);
                Assert.Equal("Amplifier checks", opened.Description);
                Assert.Contains(opened.GetActiveSignalPath().MeasurementContextItems, i => i.Name == measurementName);
            }
            finally
            {
                // Deleting the whole group folder also removes the temporary file that saving
                // leaves beside the template.
                Directory.Delete(Path.GetDirectoryName(path), true);
            }
        }
    }
}
