/*
 * A modal form that edits recording-to-file settings: a folder bound to a path selector, a file
 * name bound to a text box, and a boolean replace setting shown as two radio buttons. The settings
 * constructor binds each control to a setting from RecordToFileSettings, while the parameterless
 * one only builds the controls. After that, the replace setting and the radio buttons keep each
 * other in step through ValueChanged and CheckedChanged handlers. Dispose detaches that handler
 * and disconnects the path selector.
 */
using System;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Components;

namespace DalleVex.FenmeVio.Dialogs
{
	internal class MeasurementRecorderFileSettingsDialog : Form
	{
		private readonly IStringSetting folderSetting;
		/// <summary>
		/// Not readonly because Dispose sets it to null, so a second Dispose skips the unsubscribe.
		/// </summary>
		private IBoolSetting _replaceSetting;
		private System.ComponentModel.IContainer components;
		private HorizontalDivider horizontalDivider1;
		private Button buttonOK;
		private Button buttonHelp;
		private HelpContextProvider helpContextProvider1;
		private Label label1;
		private SettingTextBox settingTextBoxFileName;
		private RadioButton radioButtonReplaceFile;
		private RadioButton radioButtonAppendTimestamp;
		private ApTableLayoutPanel apTableLayoutPanel1;
		private Panel panel1;
		private Button buttonFileVars;
		private FilePathSelectorTextBox filePathSelectorTextBoxLocation;

		/// <summary>
		/// Builds the controls without binding any setting.
		/// </summary>
		public MeasurementRecorderFileSettingsDialog()
		{
			InitializeComponent();
		}

		public MeasurementRecorderFileSettingsDialog(RecordToFileSettings settings, HelpContextId helpId)
		{
			InitializeComponent();

			// Runs after InitializeComponent, so it replaces the SaveAudioDevice help id set there
			// with the caller's id.
			helpContextProvider1.SetContextId(this, helpId);

			folderSetting = settings.FolderNameSetting;

			this.filePathSelectorTextBoxLocation.Connect(string.Empty, folderSetting, Resources.BrowseFolderTitleSaveAudioFiles, FilePathSelectorTextBox.FileDialogType.FolderBrowser, true);

			this.settingTextBoxFileName.Setting = settings.FileNameSetting;

			_replaceSetting = settings.ReplaceFileSetting;
			// Subscribing before the Checked writes is harmless: the CheckedChanged guards see the
			// setting already matches and write nothing.
			_replaceSetting.ValueChanged += replaceSetting_ValueChanged;
			// Both buttons are set explicitly so exactly one reflects the current setting.
			this.radioButtonReplaceFile.Checked = _replaceSetting.Value;
			this.radioButtonAppendTimestamp.Checked = !_replaceSetting.Value;

			ShellStepDialog.AlignColumns(apTableLayoutPanel1);
		}

		/// <summary>
		/// Mirrors a change made to the setting anywhere into the two buttons.
		/// </summary>
		private void replaceSetting_ValueChanged(object sender, EventArgs e)
		{
			this.radioButtonReplaceFile.Checked = _replaceSetting.Value;
			this.radioButtonAppendTimestamp.Checked = !_replaceSetting.Value;
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			helpContextProvider1.ShowHelp(this);
		}

		private void radioButtonReplaceFile_CheckedChanged(object sender, EventArgs e)
		{
			// The guard writes only on a real change. Writing the setting raises ValueChanged,
			// which sets both Checked values, which raises CheckedChanged again. The guard stops
			// that echo. It also ignores the event from the button being unchecked.
			if(radioButtonReplaceFile.Checked && !_replaceSetting.Value)
			{
				_replaceSetting.Value = true;
			}
		}

		private void radioButtonAppendTimestamp_CheckedChanged(object sender, EventArgs e)
		{
			if(radioButtonAppendTimestamp.Checked && _replaceSetting.Value)
			{
				_replaceSetting.Value = false;
			}
		}

		private void buttonPathVars_Click(object sender, EventArgs e)
		{
			// The text box is found by position: column 1 of the clicked button's row. The cast
			// fails if the layout moves the name box away from the Use Variables button's row.
			var settingTextBox = (SettingTextBox)this.apTableLayoutPanel1.GetControlFromPosition( 1, apTableLayoutPanel1.GetRow((Button)sender));

			using(var dialog = new EditPathWithVariablesDialog(OmManager.Instance.Statebase.UserVariables, settingTextBox, false))
			{
				// The variables dialog is parented to this form's Owner. Only OK copies the edited
				// path into the setting; Cancel leaves it unchanged.
				if(dialog.ShowDialog(Owner) == DialogResult.OK)
				{
					settingTextBox.Setting.Text = dialog.PathValue;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
					components.Dispose();
				if(_replaceSetting != null)
				{
					// Unsubscribe so the setting no longer calls back into this disposed form.
					_replaceSetting.ValueChanged -= replaceSetting_ValueChanged;
					_replaceSetting = null;
				}
				// Undoes the Connect made in the settings constructor.
				this.filePathSelectorTextBoxLocation.Disconnect();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.settingTextBoxFileName = new DalleVex.Components.SettingTextBox();
			this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
			this.radioButtonReplaceFile = new System.Windows.Forms.RadioButton();
			this.radioButtonAppendTimestamp = new System.Windows.Forms.RadioButton();
			this.apTableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.buttonFileVars = new System.Windows.Forms.Button();
			this.filePathSelectorTextBoxLocation = new DalleVex.FenmeVio.Controls.FilePathSelectorTextBox();
			this.apTableLayoutPanel1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.helpContextProvider1.SetContextId(this.buttonOK, DalleVex.FenmeVio.UserModel.HelpContextId.Null);
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonOK.Location = new System.Drawing.Point(3, 3);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(87, 28);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "Close";
			// 
			// buttonHelp
			// 
			this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.Null);
			this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonHelp.Location = new System.Drawing.Point(98, 3);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(87, 28);
			this.buttonHelp.TabIndex = 1;
			this.buttonHelp.Text = "Help";
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// helpContextProvider1
			// 
			this.helpContextProvider1.CustomHelpFile = null;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.helpContextProvider1.SetContextId(this.label1, DalleVex.FenmeVio.UserModel.HelpContextId.Null);
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = new System.Drawing.Point(3, 31);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(42, 29);
			this.label1.TabIndex = 1;
			this.label1.Text = "Name:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// settingTextBoxFileName
			// 
			this.helpContextProvider1.SetContextId(this.settingTextBoxFileName, DalleVex.FenmeVio.UserModel.HelpContextId.Null);
			this.settingTextBoxFileName.HideTextWhenDisabled = false;
			this.settingTextBoxFileName.Location = new System.Drawing.Point(51, 34);
			this.settingTextBoxFileName.Name = "settingTextBoxFileName";
			this.settingTextBoxFileName.Size = new System.Drawing.Size(427, 23);
			this.settingTextBoxFileName.TabIndex = 2;
			this.settingTextBoxFileName.UseDefaultWindowEditingRules = false;
			// 
			// horizontalDivider1
			// 
			this.apTableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 3);
			this.helpContextProvider1.SetContextId(this.horizontalDivider1, DalleVex.FenmeVio.UserModel.HelpContextId.Null);
			this.horizontalDivider1.Dock = System.Windows.Forms.DockStyle.Top;
			this.horizontalDivider1.Label = null;
			this.horizontalDivider1.Location = new System.Drawing.Point(3, 113);
			this.horizontalDivider1.Name = "horizontalDivider1";
			this.horizontalDivider1.Size = new System.Drawing.Size(578, 2);
			this.horizontalDivider1.TabIndex = 10;
			this.horizontalDivider1.TabStop = false;
			// 
			// radioButtonReplaceFile
			// 
			this.radioButtonReplaceFile.AutoSize = true;
			this.helpContextProvider1.SetContextId(this.radioButtonReplaceFile, DalleVex.FenmeVio.UserModel.HelpContextId.Null);
			this.radioButtonReplaceFile.Location = new System.Drawing.Point(51, 63);
			this.radioButtonReplaceFile.Name = "radioButtonReplaceFile";
			this.radioButtonReplaceFile.Size = new System.Drawing.Size(137, 19);
			this.radioButtonReplaceFile.TabIndex = 4;
			this.radioButtonReplaceFile.TabStop = true;
			this.radioButtonReplaceFile.Text = "If file exists, replace it";
			this.radioButtonReplaceFile.UseVisualStyleBackColor = true;
			this.radioButtonReplaceFile.CheckedChanged += new System.EventHandler(this.radioButtonReplaceFile_CheckedChanged);
			// 
			// radioButtonAppendTimestamp
			// 
			this.radioButtonAppendTimestamp.AutoSize = true;
			this.helpContextProvider1.SetContextId(this.radioButtonAppendTimestamp, DalleVex.FenmeVio.UserModel.HelpContextId.Null);
			this.radioButtonAppendTimestamp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioButtonAppendTimestamp.Location = new System.Drawing.Point(51, 88);
			this.radioButtonAppendTimestamp.Name = "radioButtonAppendTimestamp";
			this.radioButtonAppendTimestamp.Size = new System.Drawing.Size(275, 19);
			this.radioButtonAppendTimestamp.TabIndex = 5;
			this.radioButtonAppendTimestamp.TabStop = true;
			this.radioButtonAppendTimestamp.Text = "If file exists, append timestamp to the file name";
			this.radioButtonAppendTimestamp.UseVisualStyleBackColor = true;
			this.radioButtonAppendTimestamp.CheckedChanged += new System.EventHandler(this.radioButtonAppendTimestamp_CheckedChanged);
			// 
			// apTableLayoutPanel1
			// 
			this.apTableLayoutPanel1.AutoSize = true;
			this.apTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.apTableLayoutPanel1.ColumnCount = 3;
			this.apTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.apTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.apTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.helpContextProvider1.SetContextId(this.apTableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.Null);
			this.apTableLayoutPanel1.Controls.Add(this.panel1, 0, 5);
			this.apTableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 4);
			this.apTableLayoutPanel1.Controls.Add(this.radioButtonAppendTimestamp, 1, 3);
			this.apTableLayoutPanel1.Controls.Add(this.radioButtonReplaceFile, 1, 2);
			this.apTableLayoutPanel1.Controls.Add(this.label1, 0, 1);
			this.apTableLayoutPanel1.Controls.Add(this.settingTextBoxFileName, 1, 1);
			this.apTableLayoutPanel1.Controls.Add(this.buttonFileVars, 2, 1);
			this.apTableLayoutPanel1.Controls.Add(this.filePathSelectorTextBoxLocation, 0, 0);
			this.apTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.apTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
			this.apTableLayoutPanel1.RowCount = 6;
			this.apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.apTableLayoutPanel1.Size = new System.Drawing.Size(584, 167);
			this.apTableLayoutPanel1.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.AutoSize = true;
			this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.apTableLayoutPanel1.SetColumnSpan(this.panel1, 3);
			this.helpContextProvider1.SetContextId(this.panel1, DalleVex.FenmeVio.UserModel.HelpContextId.Null);
			this.panel1.Controls.Add(this.buttonOK);
			this.panel1.Controls.Add(this.buttonHelp);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel1.Location = new System.Drawing.Point(393, 121);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(188, 43);
			this.panel1.TabIndex = 11;
			// 
			// buttonFileVars
			// 
			this.buttonFileVars.AutoSize = true;
			this.helpContextProvider1.SetContextId(this.buttonFileVars, DalleVex.FenmeVio.UserModel.HelpContextId.Null);
			this.buttonFileVars.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonFileVars.Location = new System.Drawing.Point(484, 33);
			this.buttonFileVars.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.buttonFileVars.Name = "buttonFileVars";
			this.buttonFileVars.Size = new System.Drawing.Size(95, 25);
			this.buttonFileVars.TabIndex = 3;
			this.buttonFileVars.Text = "Use Variables...";
			this.buttonFileVars.UseVisualStyleBackColor = true;
			this.buttonFileVars.Click += new System.EventHandler(this.buttonPathVars_Click);
			// 
			// filePathSelectorTextBoxLocation
			// 
			this.apTableLayoutPanel1.SetColumnSpan(this.filePathSelectorTextBoxLocation, 3);
			this.helpContextProvider1.SetContextId(this.filePathSelectorTextBoxLocation, DalleVex.FenmeVio.UserModel.HelpContextId.Null);
			this.filePathSelectorTextBoxLocation.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.filePathSelectorTextBoxLocation.Label = "Location:";
			this.filePathSelectorTextBoxLocation.Location = new System.Drawing.Point(0, 0);
			this.filePathSelectorTextBoxLocation.Margin = new System.Windows.Forms.Padding(0);
			this.filePathSelectorTextBoxLocation.MinimumSize = new System.Drawing.Size(100, 20);
			this.filePathSelectorTextBoxLocation.Name = "filePathSelectorTextBoxLocation";
			this.filePathSelectorTextBoxLocation.Size = new System.Drawing.Size(529, 31);
			this.filePathSelectorTextBoxLocation.TabIndex = 0;
			// 
			// MeasurementRecorderFileSettingsDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(584, 167);
			this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.SaveAudioDevice);
			this.Controls.Add(this.apTableLayoutPanel1);
			this.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MeasurementRecorderFileSettingsDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Save Acquisition To File Settings";
			this.apTableLayoutPanel1.ResumeLayout(false);
			this.apTableLayoutPanel1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
