/*
 * Shows and edits one sequence step that holds a name and two on/off flags, labelled in the UI as
 * Amplifier 1 and Amplifier 2. The constructor copies the step's current values into a text box
 * and two radio-button pairs. GetChanges compares the controls with the step and returns only the
 * differences as ScalarChange entries. The OK handler commits that list through OmManager, and
 * OnFormClosing uses the same comparison to decide whether a cancel needs confirming. Window
 * placement is restored on load and saved on close, keyed by the form's Name.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio.Dialogs.SequenceSteps
{
	public class SetTransducerOutputStepDialog : Form
	{
		/// <summary>
		/// The step is never written here directly; edits reach it only through the commit in
		/// buttonOK_Click. GetChanges reads its values each time it runs, so the comparison uses
		/// the step's state at that moment, not its state when the dialog opened.
		/// </summary>
		private readonly DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.SetTransducerOutputStepKind _step;
		private IContainer components;

		private ApTableLayoutPanel tableLayoutPanel2;
		private Label labelPowerAmpB;
		private FlowLayoutPanel flowLayoutPanel2;
		private RadioButton radioButtonAmpBOn;
		private RadioButton radioButtonAmpBOff;
		private Panel panel1;
		private Button buttonHelp;
		private Button buttonOK;
		private Button buttonCancel;
		private HorizontalDivider horizontalDivider1;
		private Label labelItemName;
		private Label labelPowerAmpA;
		private FlowLayoutPanel flowLayoutPanel1;
		private RadioButton radioButtonAmpAOn;
		private RadioButton radioButtonAmpAOff;
		public TextBox textBoxItemName;
		private HelpContextProvider helpContextProvider1;

		public SetTransducerOutputStepDialog(DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.SetTransducerOutputStepKind step)
		{
			this.InitializeComponent();
			// This replaces the designer title with the localized one.
			this.Text = string.Format(ResourceService.GetString(ResourceString.EditPropertiesMenuTitle), ResourceService.GetString(ResourceString.SetTransducerOutputStepTitle));
			this._step = step;
			// Each pair of radio buttons is set from one flag, so exactly one button per pair
			// starts checked. Only the On button is read back.
			this.textBoxItemName.Text = ((DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.SequenceStepKind)step).Name.Value;
			this.radioButtonAmpAOn.Checked = step.AmpA.Value;
			this.radioButtonAmpAOff.Checked = !step.AmpA.Value;
			this.radioButtonAmpBOn.Checked = step.AmpB.Value;
			this.radioButtonAmpBOff.Checked = !step.AmpB.Value;
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			// The form's help context id is set to SetTransducerOutputStepDialog in
			// InitializeComponent, while every child control gets NoContext.
			this.helpContextProvider1.ShowHelp(this, null);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Name is set to "SetTransducerOutputStepDialog" in InitializeComponent, so every
			// instance of this dialog shares one saved placement.
			WindowUtilities.RestoreWindowPreferences(this, Name);
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// Placement is saved before base.OnFormClosed raises FormClosed, while the form still
			// has its final bounds.
			WindowUtilities.SaveWindowPreferences(this, Name, PreferencesType.Current);
			base.OnFormClosed(e);
		}

		/// <summary>
		/// Lists only the values that differ from the step, so an untouched dialog yields an empty
		/// list. A name that differs only in case counts as a change.
		/// </summary>
		private List<StatebaseChange> GetChanges()
		{
			List<StatebaseChange> list = new List<StatebaseChange>();
			if (string.Compare(this.textBoxItemName.Text, ((DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.SequenceStepKind)this._step).Name.Value) != 0)
			{
				list.Add(new ScalarChange(((DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.SequenceStepKind)this._step).Name, this.textBoxItemName.Text));
			}
			if (this._step.AmpA.Value != this.radioButtonAmpAOn.Checked)
			{
				list.Add(new ScalarChange(this._step.AmpA, this.radioButtonAmpAOn.Checked));
			}
			if (this._step.AmpB.Value != this.radioButtonAmpBOn.Checked)
			{
				list.Add(new ScalarChange(this._step.AmpB, this.radioButtonAmpBOn.Checked));
			}
			return list;
		}

		/// <summary>
		/// buttonOK has DialogResult OK, so the form closes after this handler unless DialogResult
		/// is reset to None. On a failed commit that reset keeps the dialog open with the user's
		/// edits. All edits go in one call, and nothing is committed when nothing changed.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				List<StatebaseChange> changes = GetChanges();

				if (changes.Count > 0)
				{
					// Runs only when at least one value differs. Only APException is caught below;
					// any other exception leaves this handler.
					OmManager.Instance.CommitMultipleChanges(changes, false);
				}
			}
			catch (APException e2)
			{
				ErrorService.ReportError(e2, false);
				this.DialogResult = DialogResult.None;
			}
		}

		/// <summary>
		/// Only a Cancel result from a user close is checked, which covers both the Cancel button
		/// and the title-bar close. After a successful OK the result is OK, so there is no prompt.
		/// Answering No, or an error while reading the step, keeps the form open.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.None || e.CloseReason == CloseReason.UserClosing)
			{
				if (this.DialogResult == DialogResult.Cancel)
				{
					try
					{
						List<StatebaseChange> list = GetChanges();
						// The && short-circuits, so the prompt appears only when something was
						// edited. Answering Yes lets the close go ahead and drops the edits.
						if (list.Count > 0 && MessageBox.Show(Resources.ConfirmCancelChanges, Resources.CancelChangesTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
						{
							e.Cancel = true;
						}
					}
					catch (APException e2)
					{
						ErrorService.ReportError(e2, false);
						e.Cancel = true;
					}
				}
			}
			// The base call comes after e.Cancel is set, so FormClosing subscribers see the final
			// decision.
			base.OnFormClosing(e);
		}

		protected override void Dispose(bool disposing)
		{
			// components owns helpContextProvider1, so it is disposed here as well.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds a two-column, five-row table with rows for the name, Amplifier 1, Amplifier 2, a
		/// divider that spans both columns, and the button panel in the second column.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tableLayoutPanel2 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
			this.labelPowerAmpB = new System.Windows.Forms.Label();
			this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
			this.radioButtonAmpBOn = new System.Windows.Forms.RadioButton();
			this.radioButtonAmpBOff = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
			this.labelItemName = new System.Windows.Forms.Label();
			this.labelPowerAmpA = new System.Windows.Forms.Label();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.radioButtonAmpAOn = new System.Windows.Forms.RadioButton();
			this.radioButtonAmpAOff = new System.Windows.Forms.RadioButton();
			this.textBoxItemName = new System.Windows.Forms.TextBox();
			this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
			this.tableLayoutPanel2.SuspendLayout();
			this.flowLayoutPanel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.AutoSize = true;
			this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel2.ColumnCount = 2;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.helpContextProvider1.SetContextId(this.tableLayoutPanel2, DalleVex.FenmeVio.UserModel.HelpContextId.NoContext);
			this.tableLayoutPanel2.Controls.Add(this.labelPowerAmpB, 0, 2);
			this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel2, 1, 2);
			this.tableLayoutPanel2.Controls.Add(this.panel1, 1, 4);
			this.tableLayoutPanel2.Controls.Add(this.horizontalDivider1, 0, 3);
			this.tableLayoutPanel2.Controls.Add(this.labelItemName, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.labelPowerAmpA, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel1, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.textBoxItemName, 1, 0);
			this.tableLayoutPanel2.Location = new System.Drawing.Point(12, 12);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 5;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.Size = new System.Drawing.Size(532, 132);
			this.tableLayoutPanel2.TabIndex = 1;
			// 
			// labelPowerAmpB
			// 
			this.labelPowerAmpB.AutoSize = true;
			this.helpContextProvider1.SetContextId(this.labelPowerAmpB, DalleVex.FenmeVio.UserModel.HelpContextId.NoContext);
			this.labelPowerAmpB.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelPowerAmpB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelPowerAmpB.Location = new System.Drawing.Point(3, 55);
			this.labelPowerAmpB.Name = "labelPowerAmpB";
			this.labelPowerAmpB.Size = new System.Drawing.Size(63, 29);
			this.labelPowerAmpB.TabIndex = 7;
			this.labelPowerAmpB.Text = "Amplifier 2:";
			this.labelPowerAmpB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// flowLayoutPanel2
			// 
			this.flowLayoutPanel2.AutoSize = true;
			this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.helpContextProvider1.SetContextId(this.flowLayoutPanel2, DalleVex.FenmeVio.UserModel.HelpContextId.NoContext);
			this.flowLayoutPanel2.Controls.Add(this.radioButtonAmpBOn);
			this.flowLayoutPanel2.Controls.Add(this.radioButtonAmpBOff);
			this.flowLayoutPanel2.Location = new System.Drawing.Point(72, 58);
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			this.flowLayoutPanel2.Size = new System.Drawing.Size(90, 23);
			this.flowLayoutPanel2.TabIndex = 4;
			// 
			// radioButtonAmpBOn
			// 
			this.radioButtonAmpBOn.AutoSize = true;
			this.helpContextProvider1.SetContextId(this.radioButtonAmpBOn, DalleVex.FenmeVio.UserModel.HelpContextId.NoContext);
			this.radioButtonAmpBOn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioButtonAmpBOn.Location = new System.Drawing.Point(3, 3);
			this.radioButtonAmpBOn.Name = "radioButtonAmpBOn";
			this.radioButtonAmpBOn.Size = new System.Drawing.Size(39, 17);
			this.radioButtonAmpBOn.TabIndex = 0;
			this.radioButtonAmpBOn.TabStop = true;
			this.radioButtonAmpBOn.Text = "On";
			this.radioButtonAmpBOn.UseVisualStyleBackColor = true;
			// 
			// radioButtonAmpBOff
			// 
			this.radioButtonAmpBOff.AutoSize = true;
			this.helpContextProvider1.SetContextId(this.radioButtonAmpBOff, DalleVex.FenmeVio.UserModel.HelpContextId.NoContext);
			this.radioButtonAmpBOff.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioButtonAmpBOff.Location = new System.Drawing.Point(48, 3);
			this.radioButtonAmpBOff.Name = "radioButtonAmpBOff";
			this.radioButtonAmpBOff.Size = new System.Drawing.Size(39, 17);
			this.radioButtonAmpBOff.TabIndex = 1;
			this.radioButtonAmpBOff.TabStop = true;
			this.radioButtonAmpBOff.Text = "Off";
			this.radioButtonAmpBOff.UseVisualStyleBackColor = true;
			// 
			// panel1
			// 
			this.panel1.AutoSize = true;
			this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.helpContextProvider1.SetContextId(this.panel1, DalleVex.FenmeVio.UserModel.HelpContextId.NoContext);
			this.panel1.Controls.Add(this.buttonHelp);
			this.panel1.Controls.Add(this.buttonOK);
			this.panel1.Controls.Add(this.buttonCancel);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel1.Location = new System.Drawing.Point(247, 95);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(282, 34);
			this.panel1.TabIndex = 6;
			// 
			// buttonHelp
			// 
			this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.NoContext);
			this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonHelp.Location = new System.Drawing.Point(192, 3);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(87, 28);
			this.buttonHelp.TabIndex = 2;
			this.buttonHelp.Text = "Help";
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// buttonOK
			// 
			this.helpContextProvider1.SetContextId(this.buttonOK, DalleVex.FenmeVio.UserModel.HelpContextId.NoContext);
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonOK.Location = new System.Drawing.Point(5, 3);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(87, 28);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.helpContextProvider1.SetContextId(this.buttonCancel, DalleVex.FenmeVio.UserModel.HelpContextId.NoContext);
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonCancel.Location = new System.Drawing.Point(98, 3);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(87, 28);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "Cancel";
			// 
			// horizontalDivider1
			// 
			this.tableLayoutPanel2.SetColumnSpan(this.horizontalDivider1, 2);
			this.helpContextProvider1.SetContextId(this.horizontalDivider1, DalleVex.FenmeVio.UserModel.HelpContextId.NoContext);
			this.horizontalDivider1.Dock = System.Windows.Forms.DockStyle.Top;
			this.horizontalDivider1.Label = null;
			this.horizontalDivider1.Location = new System.Drawing.Point(3, 87);
			this.horizontalDivider1.Name = "horizontalDivider1";
			this.horizontalDivider1.Size = new System.Drawing.Size(526, 2);
			this.horizontalDivider1.TabIndex = 5;
			this.horizontalDivider1.TabStop = false;
			// 
			// labelItemName
			// 
			this.labelItemName.AutoSize = true;
			this.helpContextProvider1.SetContextId(this.labelItemName, DalleVex.FenmeVio.UserModel.HelpContextId.NoContext);
			this.labelItemName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelItemName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelItemName.Location = new System.Drawing.Point(3, 0);
			this.labelItemName.Name = "labelItemName";
			this.labelItemName.Size = new System.Drawing.Size(63, 26);
			this.labelItemName.TabIndex = 0;
			this.labelItemName.Text = "Step Name:";
			this.labelItemName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelPowerAmpA
			// 
			this.labelPowerAmpA.AutoSize = true;
			this.helpContextProvider1.SetContextId(this.labelPowerAmpA, DalleVex.FenmeVio.UserModel.HelpContextId.NoContext);
			this.labelPowerAmpA.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelPowerAmpA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelPowerAmpA.Location = new System.Drawing.Point(3, 26);
			this.labelPowerAmpA.Name = "labelPowerAmpA";
			this.labelPowerAmpA.Size = new System.Drawing.Size(63, 29);
			this.labelPowerAmpA.TabIndex = 2;
			this.labelPowerAmpA.Text = "Amplifier 1:";
			this.labelPowerAmpA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.AutoSize = true;
			this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.helpContextProvider1.SetContextId(this.flowLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.NoContext);
			this.flowLayoutPanel1.Controls.Add(this.radioButtonAmpAOn);
			this.flowLayoutPanel1.Controls.Add(this.radioButtonAmpAOff);
			this.flowLayoutPanel1.Location = new System.Drawing.Point(72, 29);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(90, 23);
			this.flowLayoutPanel1.TabIndex = 3;
			// 
			// radioButtonAmpAOn
			// 
			this.radioButtonAmpAOn.AutoSize = true;
			this.helpContextProvider1.SetContextId(this.radioButtonAmpAOn, DalleVex.FenmeVio.UserModel.HelpContextId.NoContext);
			this.radioButtonAmpAOn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioButtonAmpAOn.Location = new System.Drawing.Point(3, 3);
			this.radioButtonAmpAOn.Name = "radioButtonAmpAOn";
			this.radioButtonAmpAOn.Size = new System.Drawing.Size(39, 17);
			this.radioButtonAmpAOn.TabIndex = 0;
			this.radioButtonAmpAOn.TabStop = true;
			this.radioButtonAmpAOn.Text = "On";
			this.radioButtonAmpAOn.UseVisualStyleBackColor = true;
			// 
			// radioButtonAmpAOff
			// 
			this.radioButtonAmpAOff.AutoSize = true;
			this.helpContextProvider1.SetContextId(this.radioButtonAmpAOff, DalleVex.FenmeVio.UserModel.HelpContextId.NoContext);
			this.radioButtonAmpAOff.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioButtonAmpAOff.Location = new System.Drawing.Point(48, 3);
			this.radioButtonAmpAOff.Name = "radioButtonAmpAOff";
			this.radioButtonAmpAOff.Size = new System.Drawing.Size(39, 17);
			this.radioButtonAmpAOff.TabIndex = 1;
			this.radioButtonAmpAOff.TabStop = true;
			this.radioButtonAmpAOff.Text = "Off";
			this.radioButtonAmpAOff.UseVisualStyleBackColor = true;
			// 
			// textBoxItemName
			// 
			this.helpContextProvider1.SetContextId(this.textBoxItemName, DalleVex.FenmeVio.UserModel.HelpContextId.NoContext);
			this.textBoxItemName.Location = new System.Drawing.Point(72, 3);
			this.textBoxItemName.Name = "textBoxItemName";
			this.textBoxItemName.Size = new System.Drawing.Size(457, 20);
			this.textBoxItemName.TabIndex = 1;
			// 
			// helpContextProvider1
			// 
			this.helpContextProvider1.CustomHelpFile = null;
			// 
			// SetTransducerOutputStepDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(575, 153);
			this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.SetTransducerOutputStepDialog);
			this.Controls.Add(this.tableLayoutPanel2);
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SetTransducerOutputStepDialog";
			this.Text = "Set ATA Output Step";
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.flowLayoutPanel2.ResumeLayout(false);
			this.flowLayoutPanel2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
