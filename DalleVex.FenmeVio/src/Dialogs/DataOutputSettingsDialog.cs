/*
 * Edits the meter readings file name held in a DataOutputSettings object through a file path
 * selector that uses a save-file dialog. The constructor records the starting name, so cancelling
 * can detect an edit, ask for confirmation and restore the name. Window placement is restored on
 * load and the size is saved on close.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Components;
using DalleVex.Core;

namespace DalleVex.FenmeVio.Dialogs
{
	internal class DataOutputSettingsDialog : Form
	{
		private readonly DataOutputSettings _settings;
		/// <summary>
		/// Snapshot of MeterReadingsFileName taken before any edit; the cancel path compares
		/// against it and writes it back.
		/// </summary>
		private readonly string _initialPathValue;

		private IContainer components;
		private Button buttonHelp;
		private Button buttonCancel;
		private Button buttonOK;
		private HelpContextProvider helpContextProvider1;
		private ApTableLayoutPanel apTableLayoutPanel1;
		private FlowLayoutPanel flowLayoutPanel1;
		private Label labelHeading;
		private FilePathSelectorTextBox filePathSelectorTextBox1;

		public DataOutputSettingsDialog(DataOutputSettings settings)
		{
			InitializeComponent();
			_settings = settings;

			_initialPathValue = settings.MeterReadingsFileName;

			filePathSelectorTextBox1.Connect(string.Empty, settings.AppendFileNameSetting, null, FilePathSelectorTextBox.FileDialogType.SaveFile);

		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			WindowUtilities.RestoreWindowPreferences(this, Name);
			
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			WindowUtilities.SaveWindowPreferences(this, Name, PreferencesType.Size);
			base.OnFormClosed(e);
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			helpContextProvider1.ShowHelp(this);
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// Only a Cancel result from a user or unspecified close runs the check; OK closes and
			// other close reasons skip it.
			if ((e.CloseReason == CloseReason.None || e.CloseReason == CloseReason.UserClosing) && DialogResult == DialogResult.Cancel)
			{
				try
				{
					// The comparison ignores case, so changing "Out.csv" to "out.csv" counts as no
					// change and the dialog closes without asking.
					bool changedValueExists = string.Compare(_initialPathValue, _settings.MeterReadingsFileName, StringComparison.InvariantCultureIgnoreCase) != 0;
					if (changedValueExists && MessageBox.Show(Owner, Resources.AreYouSureCancelChanges, Resources.CancelChangesTitle,
					                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					{
						e.Cancel = true;
					}
					else
					{
						// Reached on Yes or when nothing changed, so a completed cancel leaves the
						// stored name at its starting value.
						_settings.MeterReadingsFileName = _initialPathValue;
					}

				}
				catch (API.APException telvirix)
				{
					// A failure while checking or reverting is reported and keeps the dialog open.
					telvirix.ReportError(false);
					e.Cancel = true;
				}
			}
			base.OnFormClosing(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			var resources = new ComponentResourceManager(typeof(DataOutputSettingsDialog));
			buttonHelp = new Button();
			buttonCancel = new Button();
			buttonOK = new Button();
			helpContextProvider1 = new HelpContextProvider(components);
			apTableLayoutPanel1 = new ApTableLayoutPanel();
			flowLayoutPanel1 = new FlowLayoutPanel();
			labelHeading = new Label();
			filePathSelectorTextBox1 = new FilePathSelectorTextBox();
			apTableLayoutPanel1.SuspendLayout();
			flowLayoutPanel1.SuspendLayout();
			SuspendLayout();

			// buttonHelp
			resources.ApplyResources(buttonHelp, "buttonHelp");
			helpContextProvider1.SetContextId(buttonHelp, HelpContextId.None);
			buttonHelp.Name = "buttonHelp";
			buttonHelp.UseVisualStyleBackColor = true;
			buttonHelp.Click += buttonHelp_Click;

			// buttonCancel
			resources.ApplyResources(buttonCancel, "buttonCancel");
			helpContextProvider1.SetContextId(buttonCancel, HelpContextId.None);
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Name = "buttonCancel";
			buttonCancel.UseVisualStyleBackColor = true;

			// buttonOK
			resources.ApplyResources(buttonOK, "buttonOK");
			helpContextProvider1.SetContextId(buttonOK, HelpContextId.None);
			buttonOK.DialogResult = DialogResult.OK;
			buttonOK.Name = "buttonOK";
			buttonOK.UseVisualStyleBackColor = true;

			// apTableLayoutPanel1
			resources.ApplyResources(apTableLayoutPanel1, "apTableLayoutPanel1");
			helpContextProvider1.SetContextId(apTableLayoutPanel1, HelpContextId.None);
			apTableLayoutPanel1.Controls.Add(flowLayoutPanel1, 0, 3);
			apTableLayoutPanel1.Controls.Add(labelHeading, 0, 0);
			apTableLayoutPanel1.Controls.Add(filePathSelectorTextBox1, 0, 1);
			apTableLayoutPanel1.Name = "apTableLayoutPanel1";

			// flowLayoutPanel1
			resources.ApplyResources(flowLayoutPanel1, "flowLayoutPanel1");
			helpContextProvider1.SetContextId(flowLayoutPanel1, HelpContextId.None);
			flowLayoutPanel1.Controls.Add(buttonOK);
			flowLayoutPanel1.Controls.Add(buttonCancel);
			flowLayoutPanel1.Controls.Add(buttonHelp);
			flowLayoutPanel1.Name = "flowLayoutPanel1";

			// labelHeading
			resources.ApplyResources(labelHeading, "labelHeading");
			helpContextProvider1.SetContextId(labelHeading, HelpContextId.None);
			labelHeading.Name = "labelHeading";

			// filePathSelectorTextBox1
			helpContextProvider1.SetContextId(filePathSelectorTextBox1, HelpContextId.None);
			resources.ApplyResources(filePathSelectorTextBox1, "filePathSelectorTextBox1");
			filePathSelectorTextBox1.Label = "File Name:";
			filePathSelectorTextBox1.Name = "filePathSelectorTextBox1";

			// DataOutputSettingsDialog
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			helpContextProvider1.SetContextId(this, HelpContextId.DataOutputSettingsDialog);
			Controls.Add(apTableLayoutPanel1);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			KeyPreview = true;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "DataOutputSettingsDialog";
			ShowIcon = false;
			ShowInTaskbar = false;
			apTableLayoutPanel1.ResumeLayout(false);
			apTableLayoutPanel1.PerformLayout();
			flowLayoutPanel1.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
