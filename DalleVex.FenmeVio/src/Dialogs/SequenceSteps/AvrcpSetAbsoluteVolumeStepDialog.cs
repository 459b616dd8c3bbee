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
			((CollectionKind)_step).CacheValues(_defaultValues, (Func<ScalarKind, bool>)null);
			_nameSetting = new StringSetting(((SequenceStepKind)step).Name, (Func<string, string>)null);
			settingTextBoxName.Setting = (ISetting)_nameSetting;
			// The range comes from the step's own Min and Max, read once here, so the control
			// cannot go outside them.
			_absoluteVolumeSetting = new MinMaxIntSetting(step.AbsoluteVolume, (int?)step.AbsoluteVolume.Min.Value, (int?)step.AbsoluteVolume.Max.Value);
			settingNumericUpDownAbsVol.Setting = (IIntSetting)_absoluteVolumeSetting;
		}
		private void buttonHelp_Click(object sender, EventArgs e)
		{
			helpContextProvider1.ShowHelp(this, (HelpContextId?)null);
		}
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Keyed by the form name, which must match the key used when preferences are saved on
			// close.
			WindowUtilities.RestoreWindowPreferences((WindowWrapper)(Form)this, ((Control)this).Name);
		}
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			WindowUtilities.SaveWindowPreferences((WindowWrapper)(Form)this, ((Control)this).Name, PreferencesType.Dialog);
			base.OnFormClosed(e);
		}
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// Only user or programmatic closes are checked; closes for other reasons skip the
			// prompt.
			if (e.CloseReason == CloseReason.None || e.CloseReason == CloseReason.UserClosing)
			{
				if (((Form)this).DialogResult == DialogResult.Cancel)
				{
					try
					{
						// Cancel with no edits closes without a prompt; AnyChanges compares the
						// step against the values cached in the constructor.
						if (((CollectionKind)_step).AnyChanges((IEnumerable<StatebaseChange>)_defaultValues))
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
								OmManager.Instance.CommitMultipleChanges((IEnumerable<StatebaseChange>)_defaultValues, false);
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
					((SettingBase)_nameSetting).Dispose();
					_nameSetting = null;
				}
				if (_absoluteVolumeSetting != null)
				{
					((SettingBase)_absoluteVolumeSetting).Dispose();
					_absoluteVolumeSetting = null;
				}
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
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
			((Control)panel1).SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(object)settingNumericUpDownAbsVol).BeginInit();
			((Control)this).SuspendLayout();
			apTableLayoutPanel1.AutoSize = true;
			apTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			apTableLayoutPanel1.ColumnCount = 2;
			apTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			apTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			helpContextProvider1.SetContextId((Control)(object)apTableLayoutPanel1, HelpContextId.None);
			apTableLayoutPanel1.Controls.Add((Control)(object)settingTextBoxName, 1, 0);
			apTableLayoutPanel1.Controls.Add((Control)(object)labelItemName, 0, 0);
			apTableLayoutPanel1.Controls.Add((Control)(object)horizontalDivider1, 0, 2);
			apTableLayoutPanel1.Controls.Add((Control)(object)labelAbsVol, 0, 1);
			apTableLayoutPanel1.Controls.Add((Control)(object)panel1, 0, 3);
			apTableLayoutPanel1.Controls.Add((Control)(object)settingNumericUpDownAbsVol, 1, 1);
			((Control)apTableLayoutPanel1).Location = new System.Drawing.Point(12, 12);
			((Control)apTableLayoutPanel1).Name = "apTableLayoutPanel1";
			apTableLayoutPanel1.RowCount = 4;
			apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			((Control)apTableLayoutPanel1).Size = new System.Drawing.Size(536, 106);
			((Control)apTableLayoutPanel1).TabIndex = 0;
			labelItemName.AutoSize = true;
			helpContextProvider1.SetContextId((Control)(object)labelItemName, HelpContextId.None);
			labelItemName.Dock = System.Windows.Forms.DockStyle.Fill;
			labelItemName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			labelItemName.Location = new System.Drawing.Point(3, 0);
			labelItemName.Name = "labelItemName";
			labelItemName.Size = new System.Drawing.Size(74, 29);
			labelItemName.TabIndex = 0;
			labelItemName.Text = "Step Name:";
			labelItemName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			apTableLayoutPanel1.SetColumnSpan((Control)(object)horizontalDivider1, 2);
			helpContextProvider1.SetContextId((Control)(object)horizontalDivider1, HelpContextId.None);
			horizontalDivider1.Dock = System.Windows.Forms.DockStyle.Top;
			horizontalDivider1.Label = null;
			((Control)horizontalDivider1).Location = new System.Drawing.Point(3, 61);
			((Control)horizontalDivider1).Name = "horizontalDivider1";
			((Control)horizontalDivider1).Size = new System.Drawing.Size(530, 2);
			((Control)horizontalDivider1).TabIndex = 4;
			((Control)horizontalDivider1).TabStop = false;
			labelAbsVol.AutoSize = true;
			helpContextProvider1.SetContextId((Control)(object)labelAbsVol, HelpContextId.None);
			labelAbsVol.Dock = System.Windows.Forms.DockStyle.Fill;
			labelAbsVol.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			labelAbsVol.Location = new System.Drawing.Point(3, 29);
			labelAbsVol.Name = "labelAbsVol";
			labelAbsVol.Size = new System.Drawing.Size(74, 29);
			((Control)labelAbsVol).TabIndex = 2;
			labelAbsVol.Text = "Abs Volume:";
			labelAbsVol.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			((Control)panel1).AutoSize = true;
			panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			apTableLayoutPanel1.SetColumnSpan((Control)(object)panel1, 2);
			helpContextProvider1.SetContextId((Control)(object)panel1, HelpContextId.None);
			((Control)panel1).Controls.Add((Control)(object)buttonHelp);
			((Control)panel1).Controls.Add((Control)(object)buttonOK);
			((Control)panel1).Controls.Add((Control)(object)buttonCancel);
			((Control)panel1).Dock = System.Windows.Forms.DockStyle.Right;
			((Control)panel1).Location = new System.Drawing.Point(253, 69);
			((Control)panel1).Name = "panel1";
			((Control)panel1).Size = new System.Drawing.Size(280, 34);
			((Control)panel1).TabIndex = 5;
			helpContextProvider1.SetContextId((Control)(object)buttonHelp, HelpContextId.None);
			buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			buttonHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			buttonHelp.Location = new System.Drawing.Point(190, 3);
			((Control)buttonHelp).Name = "buttonHelp";
			((Control)buttonHelp).Size = new System.Drawing.Size(87, 28);
			((Control)buttonHelp).TabIndex = 2;
			((Control)buttonHelp).Text = "Help";
			((Control)buttonHelp).Click += new System.EventHandler(buttonHelp_Click);
			helpContextProvider1.SetContextId((Control)(object)buttonOK, HelpContextId.None);
			buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			buttonOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			buttonOK.Location = new System.Drawing.Point(3, 3);
			((Control)buttonOK).Name = "buttonOK";
			((Control)buttonOK).Size = new System.Drawing.Size(87, 28);
			((Control)buttonOK).TabIndex = 0;
			((Control)buttonOK).Text = "OK";
			helpContextProvider1.SetContextId((Control)(object)buttonCancel, HelpContextId.None);
			buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			buttonCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			buttonCancel.Location = new System.Drawing.Point(97, 3);
			((Control)buttonCancel).Name = "buttonCancel";
			((Control)buttonCancel).Size = new System.Drawing.Size(87, 28);
			((Control)buttonCancel).TabIndex = 1;
			((Control)buttonCancel).Text = "Cancel";
			helpContextProvider1.SetContextId((Control)(object)settingNumericUpDownAbsVol, HelpContextId.None);
			settingNumericUpDownAbsVol.HideTextWhenDisabled = false;
			((Control)settingNumericUpDownAbsVol).Location = new System.Drawing.Point(83, 32);
			((Control)settingNumericUpDownAbsVol).Name = "settingNumericUpDownAbsVol";
			((Control)settingNumericUpDownAbsVol).Size = new System.Drawing.Size(72, 23);
			((Control)settingNumericUpDownAbsVol).TabIndex = 3;
			helpContextProvider1.CustomHelpFile = null;
			helpContextProvider1.SetContextId((Control)(object)settingTextBoxName, HelpContextId.None);
			settingTextBoxName.HideTextWhenDisabled = false;
			((Control)settingTextBoxName).Location = new System.Drawing.Point(83, 3);
			((Control)settingTextBoxName).Name = "settingTextBoxName";
			settingTextBoxName.Setting = null;
			((Control)settingTextBoxName).Size = new System.Drawing.Size(450, 23);
			((Control)settingTextBoxName).TabIndex = 1;
			settingTextBoxName.UseDefaultWindowEditingRules = false;
			((ContainerControl)this).AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
			((ContainerControl)this).AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			((Control)this).AutoSize = true;
			((Form)this).AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			((Control)this).ClientSize = new System.Drawing.Size(556, 135);
			helpContextProvider1.SetContextId((Control)(object)this, HelpContextId.AvrcpSetAbsoluteVolumeStep);
			((Control)this).Controls.Add((Control)(object)apTableLayoutPanel1);
			((Control)this).Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			((Form)this).KeyPreview = true;
			((Form)this).MaximizeBox = false;
			((Form)this).MinimizeBox = false;
			((Control)this).Name = "AvrcpSetAbsoluteVolumeStepDialog";
			((Form)this).ShowIcon = false;
			((Form)this).ShowInTaskbar = false;
			((Control)this).Text = "Set Absolute Volume Control Step";
			((Control)apTableLayoutPanel1).ResumeLayout(false);
			((Control)apTableLayoutPanel1).PerformLayout();
			((Control)panel1).ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(object)settingNumericUpDownAbsVol).EndInit();
			((Control)this).ResumeLayout(false);
			((Control)this).PerformLayout();
		}
	}
}
