/*
 * Dialog that edits one aux-output sequence step. The constructor copies the step's name, message,
 * port, aux port control and delay into the controls, with the delay held in a local field. The OK
 * handler compares each edited value with the step, gathers a ScalarChange for each difference
 * plus the aux control's own changes, and commits them in one call to OmManager. If that commit
 * throws APException, the error is reported and the dialog stays open. The window size is restored
 * on load and saved on close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DalleVex.API;

using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Services;

using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.Dialogs.SequenceSteps {
	/// <summary>
	/// Dialog for configuring a sequence step that sets a DCX aux control output
	/// </summary>
	public class SetDcxControlOutputStepDialog : Form {
		/// <summary>
		/// The step model
		/// </summary>
		private readonly SetDcxControlOutputStepKind step;

		/// <summary>
		/// Dialog-side wrapper around step.PortControl; auxSwitchControl1 edits it, and the OK
		/// handler asks it for its state changes.
		/// </summary>
		private readonly DialogAuxControlSettings portControlSettings;
		/// <summary>
		/// Working copy of the delay in milliseconds, read and written by textBoxDelay's setting;
		/// it is compared with step.Delay only when OK is clicked.
		/// </summary>
		private double _delay;

		#region Windows Generated
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Define a division through the middle of the dialog control
		/// </summary>
		private HorizontalDivider horizontalDivider1;

		/// <summary>
		/// Provides context-sensitive help within the dialog control
		/// </summary>
		private HelpContextProvider helpContextProvider1;

		/// <summary>
		/// Displays the name for the selected sequence step
		/// </summary>
		private Label labelItemName;

		/// <summary>
		/// Displays the actual name for the selected sequence step
		/// </summary>
		public TextBox textBoxItemName;


		/// <summary>
		/// Click this Button to commit your choices and close down the dialog control
		/// </summary>
		private Button buttonOK;

		/// <summary>
		/// Click this Button to cancel out of the dialog control without making any changes
		/// </summary>
		private Button buttonCancel;

		/// <summary>
		/// Click this Button to access more information about the dialog control
		/// </summary>
		private Button buttonHelp;
		private TextBox textBoxMessage;
		private Label label1;
		private Label labelMessage;
		/// <summary>
		/// Edits _delay through the DisconnectedDoubleSetting built in the constructor; the
		/// designer leaves its Setting null.
		/// </summary>
		private SettingTextBox textBoxDelay;
		private Label labelDelay;

		private AuxSwitchControl auxSwitchControl1;
		private ComboBox comboBoxPortSelection;
		/// <summary>
		/// Two-column, seven-row layout: labels go in column 0, editors in column 1, and the
		/// divider and button panel span both columns.
		/// </summary>
		private ApTableLayoutPanel apTableLayoutPanel1;
		/// <summary>
		/// Holds the OK, Help and Cancel buttons, docked right in the last row.
		/// </summary>
		private Panel panel1;

		/// <summary>
		/// Constructor for the SetDcxControlOutputStepDialog class
		/// </summary>
		public SetDcxControlOutputStepDialog() {

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Constructor for the SetDcxControlOutputStepDialog class
		/// </summary>
		/// <param name="step">SetDcxControlOutputStepKind</param>
		/// <param name="unitRefs">Unit references used by the delay setting</param>
		public SetDcxControlOutputStepDialog( SetDcxControlOutputStepKind step, ICustomKind_ReadOnly<ReferencedValues> unitRefs) {

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			//initialize step controller values
			textBoxItemName.Text = step.Name.Value;
			textBoxMessage.Text = step.Message.Value;
			portControlSettings = new DialogAuxControlSettings (step.PortControl);
			auxSwitchControl1.Connect (portControlSettings);
			comboBoxPortSelection.LoadComboBox<DcxPort>();
			// The OK handler reads SelectedIndex back as the DcxPort value, so the item order
			// loaded above must follow the enum's integer values.
			comboBoxPortSelection.SelectedItem = ResourceService.GetString (step.Port.Value);

			// Initialize local copy of step's time interval setting
			this.step = step;
			_delay = step.Delay.Value;
			// The fourth delegate clips to 0..step.MaxDelay; for example, with MaxDelay 5000, an
			// input of 7000 becomes 5000 and -10 becomes 0. The third delegate keeps the setting
			// enabled.
			textBoxDelay.Setting = new DisconnectedDoubleSetting (
				delegate { return _delay; }, 
				delegate ( double v ) { _delay = v; }, 
				delegate { return true; },
				delegate ( double d ) { return DalleVex.Core.CoreUtils.ClipDouble( d, 0, step.MaxDelay); }, 
				Unit.MilliSeconds, Unit.MilliSeconds, unitRefs);
		}
		/// <summary>
		/// called when the Load event occurs
		/// </summary>
		protected override void OnLoad(EventArgs e) {
			// The base call runs first so Load handlers see the form before saved preferences
			// resize it.
			base.OnLoad (e);
			//Use the Load event to get the saved window preferences.
			WindowUtilities.RestoreWindowPreferences(this, this.Name);
		}
		/// <summary>
		/// Called when the FormClosed event occurs.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnFormClosed(FormClosedEventArgs e) {
			//Call SaveWindowPreferences to persist the dialog's size.
			WindowUtilities.SaveWindowPreferences(this, this.Name, PreferencesType.DialogSize);
			// Preferences are saved before the base call, while the form still has its final size.
			base.OnFormClosed( e );
		}

		#region EventHandlers
		/// <summary>
		/// Event handler for buttonHelp.Click Event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonHelp_Click(object sender, System.EventArgs e) {
			// Every control has the default context id; only the form itself carries the
			// SetDcxControlOutputStepDialog id.
			this.helpContextProvider1.ShowHelp(this, null);
		}

    /// <summary>
    /// Event handler for buttonOK.Click Event
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
		private void buttonOK_Click(object sender, System.EventArgs e) {
			try {
				// All edits are gathered here so a single CommitMultipleChanges call applies them
				// together.
				var changes = new List<StatebaseChange>();

				// If the interval time settings have been changed, create a configurable change;
				// otherwise don't mark the step/sequence file as unsaved because the user may
				// have opened the dialog just to look at how the step was configured.
				if (step.Delay.Value != _delay) {
					// The comparison is exact, so any edit that changes the stored double counts
					// as a change.
					changes.Add(new ScalarChange(step.Delay, _delay));
				}

				//check for for change in name
				if (step.Name.Value != textBoxItemName.Text) {
					changes.Add( new ScalarChange (step.Name, textBoxItemName.Text) );
				}

				//check for change in measurement progress message
				if (step.Message.Value != textBoxMessage.Text) {
					changes.Add( new ScalarChange (step.Message, textBoxMessage.Text) );
				}

				//check for change in port selection
				if ((int) step.Port.Value != comboBoxPortSelection.SelectedIndex) {
					// The index is cast straight to DcxPort, following the item order loaded in
					// the constructor.
					changes.Add( new ScalarChange (step.Port, (DcxPort) comboBoxPortSelection.SelectedIndex));
				}

				//aux port control changes
				changes.AddRange (portControlSettings.GetStateChanges());

				//commit all the changes
				OmManager.Instance.CommitMultipleChanges(changes);
			} catch (APException error) {
				//  Don't allow the error to cause the form to exit.
				ErrorService.ReportError(error);
				// buttonOK's DialogResult is OK, which would close the form after this handler.
				// Setting it to None cancels that close so the user can correct the input.
				this.DialogResult = DialogResult.None;
			}
        }
		#endregion

		#region Windows Generated Code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				// components owns helpContextProvider1, so disposing the container also releases
				// it.
				if (components != null) {
					components.Dispose();
				}
			}		
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.labelItemName = new System.Windows.Forms.Label();
			this.textBoxItemName = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
			this.textBoxMessage = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.labelMessage = new System.Windows.Forms.Label();
			this.textBoxDelay = new DalleVex.Components.SettingTextBox();
			this.labelDelay = new System.Windows.Forms.Label();
			this.comboBoxPortSelection = new System.Windows.Forms.ComboBox();
			this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
			this.auxSwitchControl1 = new DalleVex.FenmeVio.Controls.AuxSwitchControl();
			this.apTableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.apTableLayoutPanel1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelItemName
			// 
			this.labelItemName.AutoSize = true;
			this.helpContextProvider1.SetContextId(this.labelItemName, default(DalleVex.FenmeVio.UserModel.HelpContextId));
			this.labelItemName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelItemName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelItemName.Location = new System.Drawing.Point(3, 0);
			this.labelItemName.Name = "labelItemName";
			this.labelItemName.Size = new System.Drawing.Size(104, 29);
			this.labelItemName.TabIndex = 0;
			this.labelItemName.Text = "Step Name:";
			this.labelItemName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxItemName
			// 
			this.helpContextProvider1.SetContextId(this.textBoxItemName, default(DalleVex.FenmeVio.UserModel.HelpContextId));
			this.textBoxItemName.Location = new System.Drawing.Point(113, 3);
			this.textBoxItemName.Name = "textBoxItemName";
			this.textBoxItemName.Size = new System.Drawing.Size(457, 23);
			this.textBoxItemName.TabIndex = 1;
			// 
			// buttonOK
			// 
			this.helpContextProvider1.SetContextId(this.buttonOK, default(DalleVex.FenmeVio.UserModel.HelpContextId));
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonOK.Location = new System.Drawing.Point(3, 3);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(87, 28);
			this.buttonOK.TabIndex = 10;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.helpContextProvider1.SetContextId(this.buttonCancel, default(DalleVex.FenmeVio.UserModel.HelpContextId));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonCancel.Location = new System.Drawing.Point(96, 3);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(87, 28);
			this.buttonCancel.TabIndex = 11;
			this.buttonCancel.Text = "Cancel";
			// 
			// buttonHelp
			// 
			this.helpContextProvider1.SetContextId(this.buttonHelp, default(DalleVex.FenmeVio.UserModel.HelpContextId));
			this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonHelp.Location = new System.Drawing.Point(189, 3);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(87, 28);
			this.buttonHelp.TabIndex = 12;
			this.buttonHelp.Text = "Help";
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// textBoxMessage
			// 
			this.helpContextProvider1.SetContextId(this.textBoxMessage, default(DalleVex.FenmeVio.UserModel.HelpContextId));
			this.textBoxMessage.Location = new System.Drawing.Point(113, 148);
			this.textBoxMessage.Name = "textBoxMessage";
			this.textBoxMessage.Size = new System.Drawing.Size(457, 23);
			this.textBoxMessage.TabIndex = 6;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.helpContextProvider1.SetContextId(this.label1, default(DalleVex.FenmeVio.UserModel.HelpContextId));
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = new System.Drawing.Point(3, 29);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(104, 29);
			this.label1.TabIndex = 2;
			this.label1.Text = "Aux Output:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelMessage
			// 
			this.labelMessage.AutoSize = true;
			this.helpContextProvider1.SetContextId(this.labelMessage, default(DalleVex.FenmeVio.UserModel.HelpContextId));
			this.labelMessage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelMessage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelMessage.Location = new System.Drawing.Point(3, 145);
			this.labelMessage.Name = "labelMessage";
			this.labelMessage.Size = new System.Drawing.Size(104, 29);
			this.labelMessage.TabIndex = 5;
			this.labelMessage.Text = "Progress Message:";
			this.labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxDelay
			// 
			this.helpContextProvider1.SetContextId(this.textBoxDelay, default(DalleVex.FenmeVio.UserModel.HelpContextId));
			this.textBoxDelay.HideTextWhenDisabled = false;
			this.textBoxDelay.Location = new System.Drawing.Point(113, 177);
			this.textBoxDelay.Name = "textBoxDelay";
			this.textBoxDelay.Setting = null;
			this.textBoxDelay.Size = new System.Drawing.Size(116, 23);
			this.textBoxDelay.TabIndex = 8;
			this.textBoxDelay.UseDefaultWindowEditingRules = false;
			// 
			// labelDelay
			// 
			this.labelDelay.AutoSize = true;
			this.helpContextProvider1.SetContextId(this.labelDelay, default(DalleVex.FenmeVio.UserModel.HelpContextId));
			this.labelDelay.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelDelay.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelDelay.Location = new System.Drawing.Point(3, 174);
			this.labelDelay.Name = "labelDelay";
			this.labelDelay.Size = new System.Drawing.Size(104, 29);
			this.labelDelay.TabIndex = 7;
			this.labelDelay.Text = "Delay:";
			this.labelDelay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBoxPortSelection
			// 
			this.helpContextProvider1.SetContextId(this.comboBoxPortSelection, default(DalleVex.FenmeVio.UserModel.HelpContextId));
			this.comboBoxPortSelection.FormattingEnabled = true;
			this.comboBoxPortSelection.Location = new System.Drawing.Point(113, 32);
			this.comboBoxPortSelection.Name = "comboBoxPortSelection";
			this.comboBoxPortSelection.Size = new System.Drawing.Size(129, 23);
			this.comboBoxPortSelection.TabIndex = 3;
			// 
			// horizontalDivider1
			// 
			this.apTableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 2);
			this.helpContextProvider1.SetContextId(this.horizontalDivider1, default(DalleVex.FenmeVio.UserModel.HelpContextId));
			this.horizontalDivider1.Dock = System.Windows.Forms.DockStyle.Top;
			this.horizontalDivider1.Label = null;
			this.horizontalDivider1.Location = new System.Drawing.Point(3, 206);
			this.horizontalDivider1.Name = "horizontalDivider1";
			this.horizontalDivider1.Size = new System.Drawing.Size(567, 2);
			this.horizontalDivider1.TabIndex = 9;
			this.horizontalDivider1.TabStop = false;
			// 
			// auxSwitchControl1
			// 
			this.auxSwitchControl1.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
			this.auxSwitchControl1.BackColor = System.Drawing.Color.Transparent;
			this.helpContextProvider1.SetContextId(this.auxSwitchControl1, default(DalleVex.FenmeVio.UserModel.HelpContextId));
			this.auxSwitchControl1.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.auxSwitchControl1.Location = new System.Drawing.Point(113, 61);
			this.auxSwitchControl1.Name = "auxSwitchControl1";
			this.auxSwitchControl1.Size = new System.Drawing.Size(217, 81);
			this.auxSwitchControl1.TabIndex = 4;
			// 
			// apTableLayoutPanel1
			// 
			this.apTableLayoutPanel1.AutoSize = true;
			this.apTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.apTableLayoutPanel1.ColumnCount = 2;
			this.apTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.apTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.helpContextProvider1.SetContextId(this.apTableLayoutPanel1, default(DalleVex.FenmeVio.UserModel.HelpContextId));
			this.apTableLayoutPanel1.Controls.Add(this.panel1, 0, 6);
			this.apTableLayoutPanel1.Controls.Add(this.labelItemName, 0, 0);
			this.apTableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 5);
			this.apTableLayoutPanel1.Controls.Add(this.comboBoxPortSelection, 1, 1);
			this.apTableLayoutPanel1.Controls.Add(this.textBoxItemName, 1, 0);
			this.apTableLayoutPanel1.Controls.Add(this.label1, 0, 1);
			this.apTableLayoutPanel1.Controls.Add(this.auxSwitchControl1, 1, 2);
			this.apTableLayoutPanel1.Controls.Add(this.textBoxDelay, 1, 4);
			this.apTableLayoutPanel1.Controls.Add(this.textBoxMessage, 1, 3);
			this.apTableLayoutPanel1.Controls.Add(this.labelDelay, 0, 4);
			this.apTableLayoutPanel1.Controls.Add(this.labelMessage, 0, 3);
			this.apTableLayoutPanel1.Location = new System.Drawing.Point(12, 12);
			this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
			this.apTableLayoutPanel1.RowCount = 7;
			this.apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.apTableLayoutPanel1.Size = new System.Drawing.Size(573, 251);
			this.apTableLayoutPanel1.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.AutoSize = true;
			this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.apTableLayoutPanel1.SetColumnSpan(this.panel1, 2);
			this.helpContextProvider1.SetContextId(this.panel1, default(DalleVex.FenmeVio.UserModel.HelpContextId));
			this.panel1.Controls.Add(this.buttonOK);
			this.panel1.Controls.Add(this.buttonHelp);
			this.panel1.Controls.Add(this.buttonCancel);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel1.Location = new System.Drawing.Point(291, 214);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(279, 34);
			this.panel1.TabIndex = 14;
			// 
			// SetDcxControlOutputStepDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(593, 274);
			this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.SetDcxControlOutputStepDialog);
			this.Controls.Add(this.apTableLayoutPanel1);
			this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SetDcxControlOutputStepDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Set DCX Aux Output Step";
			this.apTableLayoutPanel1.ResumeLayout(false);
			this.apTableLayoutPanel1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#endregion

	#endregion
	}
}
