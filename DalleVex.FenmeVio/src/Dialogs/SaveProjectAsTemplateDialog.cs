using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics.CodeAnalysis;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.AppServices;
using DalleVex.FenmeVio.Services;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio.Dialogs
{
	/// <summary>
	/// FenmeVio dialog to save the current project as a template.
	/// </summary>
	public partial class SaveProjectAsTemplateDialog : Form
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SaveProjectAsTemplateDialog"/> class.
		/// </summary>
		public SaveProjectAsTemplateDialog()
		{
			InitializeComponent();
		}

		#region Event Handlers
		/// <summary>
		/// Handles dialog load event.
		/// </summary>
		/// <param name="e">Event data.</param>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// When this folder does not exist yet, the list holds only the Default and New
			// entries.
			string templates_dir = UserModel.Application.ProjectFile.TemplatesDirectory;

			// set defaults that make sense
			textBoxName.Text = InstanceMgr.MainForm.Project.Name;
			textBoxDescription.Text = InstanceMgr.MainForm.Project.Description;

			// populate combo box with available groups,
			// and add the Default and New items
			comboBoxGroups.Items.Add(Properties.Resources.DefaultTemplateGroupName);
			if (Directory.Exists(templates_dir))
			{
				foreach (string group in Directory.GetDirectories(templates_dir))
				{
					// Folders whose names start with a dot are not offered as groups.
					if (Path.GetFileName(group).StartsWith("."))
						continue;

					string[] parts = group.Split(Path.DirectorySeparatorChar);
					comboBoxGroups.Items.Add(parts[parts.Length - 1]);
				}
			}
			// The New entry must stay last, because the selection handler treats the last index as
			// "create a new group".
			comboBoxGroups.Items.Add(Properties.Resources.NewTemplateGroup);
			// Index 0 is always the Default group. Setting it here also raises
			// SelectedIndexChanged, which does nothing because index 0 is never the last item.
			comboBoxGroups.SelectedIndex = 0;
		}

		/// <summary>
		/// Handles comboBoxGroups selected index change event.
		/// </summary>
		/// <param name="sender">Object that invoked the event.</param>
		/// <param name="e">Event data.</param>
		private void comboBoxGroups_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboBoxGroups.SelectedIndex == comboBoxGroups.Items.Count - 1)
			{
				using (NewTemplateGroupDialog dlg = new NewTemplateGroupDialog())
				{
					if (dlg.ShowDialog(Owner) == DialogResult.OK)
					{
						int index = comboBoxGroups.Items.Count - 1;
						// The new group is inserted before the New entry so that New stays last.
						// The folder is not created until OK is pressed.
						comboBoxGroups.Items.Insert(index, dlg.GroupName);
						comboBoxGroups.SelectedIndex = index;
					}
					else
						comboBoxGroups.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// Handles dialog OK button click event.
		/// </summary>
		/// <param name="sender">Object that invoked the event.</param>
		/// <param name="e">Event data.</param>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			// generate complete file path
			StringBuilder path = new StringBuilder(UserModel.Application.ProjectFile.TemplatesDirectory);
			path.Append(Path.DirectorySeparatorChar);
			// The Default group (index 0) saves straight into the templates folder. Any other
			// group becomes a subfolder named by the combo text.
			if (comboBoxGroups.SelectedIndex > 0)
			{
				path.Append(comboBoxGroups.Text);
				path.Append(Path.DirectorySeparatorChar);
			}
			// The folder path is taken before the file name is added, so it can be created below.
			// Example: templates folder, then "Group\", then "Name." plus the template extension.
			string directory = path.ToString();
			path.Append(textBoxName.Text);
			path.Append(".");
			path.Append(Core.FilePath.GetFileExtension(Core.FilePath.FileType.ProjectTemplate));

			// check for bad characters in the filename
			bool isFilenameInvalid = false;
			// An empty name counts as invalid, the same as one containing a character that is not
			// allowed in file names.
			if (textBoxName.Text.Length == 0)
				isFilenameInvalid = true;
			else
			{
				foreach (char c in Path.GetInvalidFileNameChars())
					if (textBoxName.Text.Contains(c.ToString()))
					{
						isFilenameInvalid = true;
						break;
					}

				if (isFilenameInvalid == false)
				{
					// does the file already exist?
					if (File.Exists(path.ToString()) &&
						MessageBox.Show(Owner, Properties.Resources.ConfirmReplaceProjectTemplate, Properties.Resources.ReplaceProjectTemplate,
							MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					{
						// Setting None cancels the OK button's DialogResult, so the dialog stays
						// open for editing.
						DialogResult = DialogResult.None;
						return;
					}
				}
			}
			
			if (isFilenameInvalid)
			{
				MessageBox.Show(Owner, Properties.Resources.InvalidTemplateFileName, Properties.Resources.ErrorTitle,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				DialogResult = DialogResult.None;
				return;
			}
			
			try
			{
				// check for existence of directory and create it if it doesn't exist
				// this makes it easier to add groups just by saving a template
				if (!Directory.Exists(directory))
				{
					Directory.CreateDirectory(directory);
				}

				// item needs to be saved off to put its description on the project
				InstanceMgr.MainForm.Project.Description = textBoxDescription.Text;
				InstanceMgr.MainForm.Project.SaveAsTemplate(path.ToString());


				// The default is recorded only after SaveAsTemplate returns without throwing.
				if (checkBoxMakeDefault.Checked)
					SystemPreferences.Instance.StorePreference("DefaultProjectTemplate", path.ToString(), Core.PreferencesType.System);
			}
			catch (APException exc)
			{
				ErrorService.ReportError(exc, false);
				// Both failure paths report the error and keep the dialog open.
				DialogResult = DialogResult.None;
			}
			catch (Exception e2)
			{
				ErrorService.ReportError(APError.SaveAsTemplateDialogSaveTemplateFail.MakeException(e2), false);
				DialogResult = DialogResult.None;
			}
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			helpContextProvider1.ShowHelp(this);
		}
		#endregion
	}
}
