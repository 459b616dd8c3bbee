/*
 * Edits one AVRCP absolute-volume sequence step: a step name and a bounded integer volume. The
 * constructor snapshots the step's current values, then binds setting wrappers to the text box and
 * numeric control, so edits reach the step while the dialog is open. Closing with Cancel compares
 * the step against the snapshot and, after confirmation, commits the snapshot back in one batch.
 * Closing with OK skips that check and keeps the edits. Window placement is restored on load and
 * saved on close, and Dispose detaches and releases the settings.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
namespace DalleVex.FenmeVio.Dialogs.SequenceSteps
{
	internal class AvrcpSetAbsoluteVolumeStepDialog : Form
	{
		/// <summary>
		/// Both setting wrappers are created in the constructor and released in Dispose.
		/// </summary>
		private MinMaxIntSetting _absoluteVolumeSetting;
		private StringSetting _nameSetting;
		private AvrcpSetAbsoluteVolumeStepKind _step;
		private readonly List<StatebaseChange> _defaultValues;
		private System.ComponentModel.IContainer components;
		private ApTableLayoutPanel apTableLayoutPanel1;
		private System.Windows.Forms.Label labelItemName;
		private HorizontalDivider horizontalDivider1;
		private System.Windows.Forms.Label labelAbsVol;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private SettingNumericUpDown settingNumericUpDownAbsVol;
		private DalleVex.Components.HelpContextProvider helpContextProvider1;
		private SettingTextBox settingTextBoxName;
		public AvrcpSetAbsoluteVolumeStepDialog(AvrcpSetAbsoluteVolumeStepKind step)
		{
			InitializeComponent();
			_step = step;
			// Snapshot of the step's values taken before any edit; cancelling restores from this
			// list.
			_defaultValues = new List<StatebaseChange>();
			_step.CacheValues(_defaultValues, null);
			_nameSetting = new StringSetting(step.Name, null);
			settingTextBoxName.Setting = _nameSetting;
			// The range comes from the step's own Min and Max, read once here, so the control
			// cannot go outside them.
			_absoluteVolumeSetting = new MinMaxIntSetting(step.AbsoluteVolume, step.AbsoluteVolume.Min.Value, step.AbsoluteVolume.Max.Value);
			settingNumericUpDownAbsVol.Setting = _absoluteVolumeSetting;
		}
		/// <summary>
		/// The form is given the AvrcpSetAbsoluteVolumeStep help context id in InitializeComponent,
		/// and the other controls use HelpContextId.None.
		/// </summary>
		private void buttonHelp_Click(object sender, EventArgs e)
		{
			helpContextProvider1.ShowHelp(this, null);
		}
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Keyed by the form name, which must match the key used when preferences are saved on
			// close.
			WindowUtilities.RestoreWindowPreferences(this, Name);
		}
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			WindowUtilities.SaveWindowPreferences(this, Name, PreferencesType.Dialog);
			base.OnFormClosed(e);
		}
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// Only user or programmatic closes are checked; closes for other reasons skip the
			// prompt.
			if (e.CloseReason == CloseReason.None || e.CloseReason == CloseReason.UserClosing)
			{
				// Cancel comes from buttonCancel. A modal form closed from its title bar also
				// reports Cancel, so that path is checked as well, while OK skips the check
				// entirely.
				if (base.DialogResult == DialogResult.Cancel)
				{
					try
					{
						// Cancel with no edits closes without a prompt; AnyChanges compares the
						// step against the values cached in the constructor.
						if (_step.AnyChanges(_defaultValues))
						{
							if (System.Windows.Forms.MessageBox.Show(Resources.ConfirmCancelChanges, Resources.CancelChangesTitle, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.No)
							{
								// Answering No keeps the dialog open with the edits still applied.
								e.Cancel = true;
							}
							else
							{
								// Writes the cached values back in one batch, undoing every edit
								// made while the dialog was open.
								OmManager.Instance.CommitMultipleChanges(_defaultValues, false);
							}
						}
					}
					catch (APException e2)
					{
						// A failed check or restore keeps the dialog open so the step is not left
						// half restored.
						ErrorService.ReportError(e2, false);
						e.Cancel = true;
					}
				}
			}
			// Called last so that FormClosing subscribers see any Cancel flag set above.
			base.OnFormClosing(e);
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Detach the controls before disposing the settings so no control keeps a disposed
				// setting.
				settingTextBoxName.Setting = null;
				settingNumericUpDownAbsVol.Setting = null;
				if (_nameSetting != null)
				{
					_nameSetting.Dispose();
					_nameSetting = null;
				}
				if (_absoluteVolumeSetting != null)
				{
					_absoluteVolumeSetting.Dispose();
					_absoluteVolumeSetting = null;
				}
				// Disposing the container also releases helpContextProvider1, which was registered
				// with it at construction.
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds a two-column, four-row table: name label and box, volume label and spinner, then
		/// a divider and a right-docked button panel that both span the two columns.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			apTableLayoutPanel1 = new ApTableLayoutPanel();
			labelItemName = new System.Windows.Forms.Label();
			horizontalDivider1 = new HorizontalDivider();
			labelAbsVol = new System.Windows.Forms.Label();
			panel1 = new System.Windows.Forms.Panel();
			buttonHelp = new System.Windows.Forms.Button();
			buttonOK = new System.Windows.Forms.Button();
			buttonCancel = new System.Windows.Forms.Button();
			settingNumericUpDownAbsVol = new SettingNumericUpDown();
			helpContextProvider1 = new DalleVex.Components.HelpContextProvider(components);
			settingTextBoxName = new SettingTextBox();
			((Control)apTableLayoutPanel1).SuspendLayout();
			panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)settingNumericUpDownAbsVol).BeginInit();
			base.SuspendLayout();
			apTableLayoutPanel1.AutoSize = true;
			apTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			apTableLayoutPanel1.ColumnCount = 2;
			apTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			apTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			helpContextProvider1.SetContextId(apTableLayoutPanel1, HelpContextId.None);
			apTableLayoutPanel1.Controls.Add(settingTextBoxName, 1, 0);
			apTableLayoutPanel1.Controls.Add(labelItemName, 0, 0);
			apTableLayoutPanel1.Controls.Add(horizontalDivider1, 0, 2);
			apTableLayoutPanel1.Controls.Add(labelAbsVol, 0, 1);
			apTableLayoutPanel1.Controls.Add(panel1, 0, 3);
			apTableLayoutPanel1.Controls.Add(settingNumericUpDownAbsVol, 1, 1);
			apTableLayoutPanel1.Location = new System.Drawing.Point(12, 12);
			apTableLayoutPanel1.Name = "apTableLayoutPanel1";
			apTableLayoutPanel1.RowCount = 4;
			apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			apTableLayoutPanel1.Size = new System.Drawing.Size(536, 106);
			apTableLayoutPanel1.TabIndex = 0;
			labelItemName.AutoSize = true;
			helpContextProvider1.SetContextId(labelItemName, HelpContextId.None);
			labelItemName.Dock = System.Windows.Forms.DockStyle.Fill;
			labelItemName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			labelItemName.Location = new System.Drawing.Point(3, 0);
			labelItemName.Name = "labelItemName";
			labelItemName.Size = new System.Drawing.Size(74, 29);
			labelItemName.TabIndex = 0;
			labelItemName.Text = "Step Name:";
			labelItemName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			apTableLayoutPanel1.SetColumnSpan(horizontalDivider1, 2);
			helpContextProvider1.SetContextId(horizontalDivider1, HelpContextId.None);
			horizontalDivider1.Dock = System.Windows.Forms.DockStyle.Top;
			horizontalDivider1.Label = null;
			horizontalDivider1.Location = new System.Drawing.Point(3, 61);
			horizontalDivider1.Name = "horizontalDivider1";
			horizontalDivider1.Size = new System.Drawing.Size(530, 2);
			horizontalDivider1.TabIndex = 4;
			horizontalDivider1.TabStop = false;
			labelAbsVol.AutoSize = true;
			helpContextProvider1.SetContextId(labelAbsVol, HelpContextId.None);
			labelAbsVol.Dock = System.Windows.Forms.DockStyle.Fill;
			labelAbsVol.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			labelAbsVol.Location = new System.Drawing.Point(3, 29);
			labelAbsVol.Name = "labelAbsVol";
			labelAbsVol.Size = new System.Drawing.Size(74, 29);
			labelAbsVol.TabIndex = 2;
			labelAbsVol.Text = "Abs Volume:";
			labelAbsVol.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			panel1.AutoSize = true;
			panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			apTableLayoutPanel1.SetColumnSpan(panel1, 2);
			helpContextProvider1.SetContextId(panel1, HelpContextId.None);
			panel1.Controls.Add(buttonHelp);
			panel1.Controls.Add(buttonOK);
			panel1.Controls.Add(buttonCancel);
			panel1.Dock = System.Windows.Forms.DockStyle.Right;
			panel1.Location = new System.Drawing.Point(253, 69);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(280, 34);
			panel1.TabIndex = 5;
			helpContextProvider1.SetContextId(buttonHelp, HelpContextId.None);
			buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			buttonHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			buttonHelp.Location = new System.Drawing.Point(190, 3);
			buttonHelp.Name = "buttonHelp";
			buttonHelp.Size = new System.Drawing.Size(87, 28);
			buttonHelp.TabIndex = 2;
			buttonHelp.Text = "Help";
			buttonHelp.Click += new System.EventHandler(buttonHelp_Click);
			helpContextProvider1.SetContextId(buttonOK, HelpContextId.None);
			buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			buttonOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			buttonOK.Location = new System.Drawing.Point(3, 3);
			buttonOK.Name = "buttonOK";
			buttonOK.Size = new System.Drawing.Size(87, 28);
			buttonOK.TabIndex = 0;
			buttonOK.Text = "OK";
			helpContextProvider1.SetContextId(buttonCancel, HelpContextId.None);
			buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			buttonCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			buttonCancel.Location = new System.Drawing.Point(97, 3);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new System.Drawing.Size(87, 28);
			buttonCancel.TabIndex = 1;
			buttonCancel.Text = "Cancel";
			helpContextProvider1.SetContextId(settingNumericUpDownAbsVol, HelpContextId.None);
			settingNumericUpDownAbsVol.HideTextWhenDisabled = false;
			settingNumericUpDownAbsVol.Location = new System.Drawing.Point(83, 32);
			settingNumericUpDownAbsVol.Name = "settingNumericUpDownAbsVol";
			settingNumericUpDownAbsVol.Size = new System.Drawing.Size(72, 23);
			settingNumericUpDownAbsVol.TabIndex = 3;
			helpContextProvider1.CustomHelpFile = null;
			helpContextProvider1.SetContextId(settingTextBoxName, HelpContextId.None);
			settingTextBoxName.HideTextWhenDisabled = false;
			settingTextBoxName.Location = new System.Drawing.Point(83, 3);
			settingTextBoxName.Name = "settingTextBoxName";
			settingTextBoxName.Setting = null;
			settingTextBoxName.Size = new System.Drawing.Size(450, 23);
			settingTextBoxName.TabIndex = 1;
			settingTextBoxName.UseDefaultWindowEditingRules = false;
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.AutoSize = true;
			base.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			base.ClientSize = new System.Drawing.Size(556, 135);
			helpContextProvider1.SetContextId(this, HelpContextId.AvrcpSetAbsoluteVolumeStep);
			base.Controls.Add(apTableLayoutPanel1);
			base.Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			base.KeyPreview = true;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "AvrcpSetAbsoluteVolumeStepDialog";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.Text = "Set Absolute Volume Control Step";
			((Control)apTableLayoutPanel1).ResumeLayout(false);
			((Control)apTableLayoutPanel1).PerformLayout();
			panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)settingNumericUpDownAbsVol).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
