using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DalleVex.Core;
using DalleVex.FenmeVio.UserModel.Application;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// New project from a template: the program's default project first, then the templates saved
    /// in the templates folder (those of a group, a subfolder, shown as "group\name"). New makes
    /// the project through the main window's callback and closes; Delete removes a saved template
    /// after asking.
    /// </summary>
    internal class ManageProjectTemplatesDialog : Form
    {
        /// <summary>The main window's callback: (template file, use the program's default project) gives whether the project was made.</summary>
        private readonly Func<string, bool, bool> _createProject;
        private readonly ListBox _listTemplates;
        private readonly Button _buttonDelete;

        public ManageProjectTemplatesDialog(Func<string, bool, bool> createProject)
        {
            _createProject = createProject;
            SuspendLayout();
            Text = "New Project from Template";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 300);

            _listTemplates = new ListBox { Location = new Point(12, 12), Size = new Size(396, 240), IntegralHeight = false };
            _listTemplates.SelectedIndexChanged += (sender, e) => _buttonDelete.Enabled = SelectedTemplateFile != null;
            _listTemplates.DoubleClick += (sender, e) => CreateProject();
            var buttonNew = new Button { Text = "New", Location = new Point(171, 265), Size = new Size(75, 23) };
            buttonNew.Click += (sender, e) => CreateProject();
            _buttonDelete = new Button { Text = "Delete", Location = new Point(252, 265), Size = new Size(75, 23), Enabled = false };
            _buttonDelete.Click += (sender, e) => DeleteTemplate();
            var buttonClose = new Button { Text = "Close", Location = new Point(333, 265), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };

            Controls.AddRange(new Control[] { _listTemplates, buttonNew, _buttonDelete, buttonClose });
            AcceptButton = buttonNew;
            CancelButton = buttonClose;
            ResumeLayout(false);
            LoadTemplates();
        }

        /// <summary>A template of the list: its file, shown by its name in the templates folder (without the extension).</summary>
        private sealed class TemplateItem
        {
            public string FileName;
            public string Text;
            public override string ToString() => Text;
        }

        private string SelectedTemplateFile => (_listTemplates.SelectedItem as TemplateItem)?.FileName;

        private void LoadTemplates()
        {
            _listTemplates.Items.Clear();
            _listTemplates.Items.Add(new TemplateItem { FileName = null, Text = Properties.Resources.DefaultTemplateGroupName });
            var directory = ProjectFile.TemplatesDirectory;
            if (Directory.Exists(directory))
            {
                var pattern = "*." + FilePath.GetFileExtension(FilePath.FileType.ProjectTemplate);
                foreach (var file in Directory.GetFiles(directory, pattern, SearchOption.AllDirectories).OrderBy(f => f, StringComparer.CurrentCultureIgnoreCase))
                {
                    var relative = file.Substring(directory.Length).TrimStart(Path.DirectorySeparatorChar);
                    _listTemplates.Items.Add(new TemplateItem { FileName = file, Text = Path.ChangeExtension(relative, null) });
                }
            }
            _listTemplates.SelectedIndex = 0;
        }

        private void CreateProject()
        {
            if (!(_listTemplates.SelectedItem is TemplateItem item))
                return;
            if (_createProject(item.FileName, item.FileName == null))
                DialogResult = DialogResult.OK;
        }

        private void DeleteTemplate()
        {
            var file = SelectedTemplateFile;
            if (file == null)
                return;
            if (MessageBox.Show(this, string.Format(Properties.Resources.AreYouSureDeleteQuote, Path.GetFileNameWithoutExtension(file)),
                    Properties.Resources.DeleteTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            File.Delete(file);
            LoadTemplates();
        }
    }
}
