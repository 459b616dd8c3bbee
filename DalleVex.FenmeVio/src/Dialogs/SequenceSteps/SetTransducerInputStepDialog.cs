/*
 * Edits one transducer-input sequence step: the constructor copies the step's name, three enum
 * selections and two power flags into the controls and two local booleans, and the step is not
 * written while the user edits. GetChanges compares that pending state with the step and yields
 * one ScalarChange per differing field. The OK handler commits that list in one call, and the
 * closing handler uses the same list to decide whether to ask before discarding edits. Window
 * placement is restored on load and saved on close, keyed by the form's Name.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Common.Controls;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio.Dialogs.SequenceSteps
{
    /// <summary>
    /// Edits one transducer-input sequence step and commits the differences on OK.
    /// </summary>
    public class SetTransducerInputStepDialog : Form
    {
        /// <summary>
        /// The step being edited. It supplies the original values for every comparison in
        /// GetChanges and is also the target of each ScalarChange built there.
        /// </summary>
        private readonly SetTransducerInputStepKind _step;
        /// <summary>
        /// Pending phantom-power state. It starts from the step, is flipped by the toggle button
        /// and is compared against the step only in GetChanges.
        /// </summary>
        private bool _micPower;
        private bool _ccpPower;
        /// <summary>
        /// Owns helpContextProvider1, which is created with it, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ApTableLayoutPanel tableLayoutPanel2;
        private Panel panel1;
        private Button buttonHelp;
        private Button buttonOK;
        private Button buttonCancel;
        private HorizontalDivider horizontalDivider1;
        private Label labelItemName;
        public TextBox textBoxItemName;
        private Label labelMic1;
        private Label labelMic2;
        private Label labelCurrentSense;
        private Label labelMicPower;
        private DalleVex.Components.HelpContextProvider helpContextProvider1;
        private ComboBox comboBoxMic1;
        private ComboBox comboBoxMic2;
        private ComboBox comboBoxSense;
        private Button buttonPhantomPower;
        private Button buttonCcpPower;
        private Label labelCcpPower;

        public SetTransducerInputStepDialog(SetTransducerInputStepKind step)
        {
            // Must run first, because every following line reads or writes controls that it
            // creates.
            this.InitializeComponent();
            // The modify-step title is used as a format template, and the transducer-reference
            // title fills its placeholder.
            this.Text = string.Format(ResourceService.GetString(ResourceString.ModifyStepDialogTitle), ResourceService.GetString(ResourceString.TransducerReferenceDialogTitle));

            _step = step;
            // Showing the stored name unchanged means that untouched text compares equal in
            // GetChanges and produces no rename.
            this.textBoxItemName.Text = step.Name.Value;

            DalleVex.Common.Controls.Utility.LoadComboBox<TransducerMic1>(this.comboBoxMic1);
            // The selection is matched by the localized display string for the step's current
            // value.
            comboBoxMic1.SelectedItem = ResourceService.GetString(step.Mic1.Value);

            DalleVex.Common.Controls.Utility.LoadComboBox<TransducerMic2>(this.comboBoxMic2);
            comboBoxMic2.SelectedItem = ResourceService.GetString(step.Mic2.Value);

            DalleVex.Common.Controls.Utility.LoadComboBox<CurrentSense>(this.comboBoxSense);
            comboBoxSense.SelectedItem = ResourceService.GetString(step.Sense.Value);

            // The power flags are held locally so toggling only changes the button images; the
            // step itself is untouched until OK commits.
            _micPower = _step.MicPower.Value;
            _ccpPower = _step.CcpPower.Value;
            // The designer gives both toggles the OFF image, so this call is what makes them match
            // the loaded flags.
            UpdateControls();
        }

        /// <summary>
        /// Sets only the toggle images from the two local flags. It writes nothing back to the
        /// step.
        /// </summary>
        private void UpdateControls()
        {
            buttonPhantomPower.Image = _micPower ? Common.Controls.StaticResources.SignMonOn2 : Common.Controls.StaticResources.SignMonOff2;
            buttonCcpPower.Image = _ccpPower ? Common.Controls.StaticResources.SignMonOn2 : Common.Controls.StaticResources.SignMonOff2;
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            this.helpContextProvider1.ShowHelp(this);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs after base.OnLoad, and the preferences are looked up under the Name set in
            // InitializeComponent.
            WindowUtilities.RestoreWindowPreferences(this, Name);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Saved before base.OnFormClosed runs, as application-wide preferences under the same
            // Name used when restoring.
            WindowUtilities.SaveWindowPreferences(this, Name, PreferencesType.Application);
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Lists only the fields that differ from the step; an empty list means nothing was edited.
        /// </summary>
        private List<StatebaseChange> GetChanges()
        {
            var changes = new List<StatebaseChange>();

            // Culture-sensitive and case-sensitive, so a rename that only changes letter case
            // still counts as a change.
            if (string.Compare(this.textBoxItemName.Text, _step.Name.Value) != 0)
            {
                changes.Add(new ScalarChange(_step.Name, this.textBoxItemName.Text));
            }

            // Assumes each combo lists its enum's values in numeric order starting at 0, so
            // SelectedIndex equals the enum value; reordering the items breaks both this check and
            // the cast below.
            if ((int)_step.Mic1.Value != this.comboBoxMic1.SelectedIndex)
            {
                // For example, if the step holds value 2 and the user picks the first item,
                // SelectedIndex is 0, the values differ, and the change records (TransducerMic1)0.
                changes.Add(new ScalarChange(_step.Mic1, (TransducerMic1)this.comboBoxMic1.SelectedIndex));
            }

            if ((int)_step.Mic2.Value != this.comboBoxMic2.SelectedIndex)
            {
                changes.Add(new ScalarChange(_step.Mic2, (TransducerMic2)this.comboBoxMic2.SelectedIndex));
            }

            if ((int)_step.Sense.Value != this.comboBoxSense.SelectedIndex)
            {
                changes.Add(new ScalarChange(_step.Sense, (CurrentSense)this.comboBoxSense.SelectedIndex));
            }

            // The flags are plain booleans, so a value toggled twice matches again and adds no
            // change.
            if (_step.MicPower.Value != _micPower)
            {
                changes.Add(new ScalarChange(_step.MicPower, _micPower));
            }

            if (_step.CcpPower.Value != _ccpPower)
            {
                changes.Add(new ScalarChange(_step.CcpPower, _ccpPower));
            }

            return changes;
        }

        /// <summary>
        /// Only APException is caught. On success the OK button's DialogResult closes the form, and
        /// OnFormClosing sees OK, so it does not prompt.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                List<StatebaseChange> changes = GetChanges();
                // All edits go in one batch, and the commit is skipped when nothing changed.
                if (changes.Count > 0)
                {
                    OmManager.Instance.CommitMultipleChanges(changes, false);
                }
            }
            catch (DalleVex.API.APException ex)
            {
                ErrorService.ReportError(ex);
                // Button OK carries DialogResult.OK, which would close the form; resetting to None
                // keeps the dialog open after a failed commit so the user can correct the values.
                DialogResult = DialogResult.None;
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only user-initiated closes ask for confirmation; shutdown and owner closes proceed
            // without a prompt.
            if (e.CloseReason == CloseReason.None || e.CloseReason == CloseReason.UserClosing)
            {
                // Both the Cancel button and the window's close box arrive here as Cancel; a close
                // after a successful OK does not prompt.
                if (DialogResult == DialogResult.Cancel)
                {
                    try
                    {
                        List<StatebaseChange> changes = GetChanges();
                        // The prompt appears only when edits are pending. Yes lets the close
                        // proceed, which drops the edits because nothing has been committed; No
                        // cancels the close.
                        if (changes.Count > 0 && System.Windows.Forms.MessageBox.Show(FenmeVio.Properties.Resources.ConfirmCancelChanges, FenmeVio.Properties.Resources.CancelChangesTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                        {
                            e.Cancel = true;
                        }
                    }
                    catch (API.APException ex)
                    {
                        ErrorService.ReportError(ex);
                        // If the pending changes cannot be read, the close is blocked rather than
                        // edits being discarded unseen.
                        e.Cancel = true;
                    }
                }
            }
            // Called in every branch, so FormClosing subscribers always run and see whatever
            // e.Cancel was set to above.
            base.OnFormClosing(e);
        }

        private void buttonCcpPower_Click(object sender, EventArgs e)
        {
            // Only the local flag and its image change; the step is compared and updated only when
            // OK is pressed.
            _ccpPower = !_ccpPower;
            UpdateControls();
        }

        private void buttonPhantomPower_Click(object sender, EventArgs e)
        {
            _micPower = !_micPower;
            UpdateControls();
        }

        protected override void Dispose(bool disposing)
        {
            // components holds only the components registered with it, which here is the help
            // provider.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a two-column, eight-row table. Rows 0 to 5 pair a label with its editor, row 6
        /// holds a divider spanning both columns, and row 7 holds the OK/Cancel/Help panel docked
        /// right. The Cancel button has no Click handler and closes the form only through its
        /// DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel2 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.labelItemName = new System.Windows.Forms.Label();
            this.textBoxItemName = new System.Windows.Forms.TextBox();
            this.labelMic1 = new System.Windows.Forms.Label();
            this.labelMic2 = new System.Windows.Forms.Label();
            this.labelCurrentSense = new System.Windows.Forms.Label();
            this.labelMicPower = new System.Windows.Forms.Label();
            this.comboBoxMic1 = new System.Windows.Forms.ComboBox();
            this.comboBoxMic2 = new System.Windows.Forms.ComboBox();
            this.comboBoxSense = new System.Windows.Forms.ComboBox();
            this.buttonPhantomPower = new System.Windows.Forms.Button();
            this.buttonCcpPower = new System.Windows.Forms.Button();
            this.labelCcpPower = new System.Windows.Forms.Label();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.helpContextProvider1.SetContextId(this.tableLayoutPanel2, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.tableLayoutPanel2.Controls.Add(this.panel1, 1, 7);
            this.tableLayoutPanel2.Controls.Add(this.horizontalDivider1, 0, 6);
            this.tableLayoutPanel2.Controls.Add(this.labelItemName, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.textBoxItemName, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelMic1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelMic2, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.labelCurrentSense, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.labelMicPower, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.comboBoxMic1, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.comboBoxMic2, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.comboBoxSense, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.buttonPhantomPower, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.buttonCcpPower, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.labelCcpPower, 0, 5);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(12, 12);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 8;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(591, 213);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.helpContextProvider1.SetContextId(this.panel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.panel1.Controls.Add(this.buttonHelp);
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(306, 176);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(282, 34);
            this.panel1.TabIndex = 13;
            // 
            // buttonHelp
            // 
            this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.None);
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
            this.helpContextProvider1.SetContextId(this.buttonOK, DalleVex.FenmeVio.UserModel.HelpContextId.None);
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
            this.helpContextProvider1.SetContextId(this.buttonCancel, DalleVex.FenmeVio.UserModel.HelpContextId.None);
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
            this.helpContextProvider1.SetContextId(this.horizontalDivider1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.horizontalDivider1.Dock = System.Windows.Forms.DockStyle.Top;
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Location = new System.Drawing.Point(3, 168);
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.Size = new System.Drawing.Size(585, 2);
            this.horizontalDivider1.TabIndex = 12;
            this.horizontalDivider1.TabStop = false;
            // 
            // labelItemName
            // 
            this.labelItemName.AutoSize = true;
            this.helpContextProvider1.SetContextId(this.labelItemName, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelItemName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelItemName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelItemName.Location = new System.Drawing.Point(3, 0);
            this.labelItemName.Name = "labelItemName";
            this.labelItemName.Size = new System.Drawing.Size(122, 26);
            this.labelItemName.TabIndex = 0;
            this.labelItemName.Text = "Step Name:";
            this.labelItemName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxItemName
            // 
            this.helpContextProvider1.SetContextId(this.textBoxItemName, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.textBoxItemName.Location = new System.Drawing.Point(131, 3);
            this.textBoxItemName.Name = "textBoxItemName";
            this.textBoxItemName.Size = new System.Drawing.Size(457, 20);
            this.textBoxItemName.TabIndex = 1;
            // 
            // labelMic1
            // 
            this.labelMic1.AutoSize = true;
            this.helpContextProvider1.SetContextId(this.labelMic1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelMic1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelMic1.Location = new System.Drawing.Point(3, 26);
            this.labelMic1.Name = "labelMic1";
            this.labelMic1.Size = new System.Drawing.Size(122, 27);
            this.labelMic1.TabIndex = 2;
            this.labelMic1.Text = "Mic Output Pass Thru 1:";
            this.labelMic1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelMic2
            // 
            this.labelMic2.AutoSize = true;
            this.helpContextProvider1.SetContextId(this.labelMic2, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelMic2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelMic2.Location = new System.Drawing.Point(3, 53);
            this.labelMic2.Name = "labelMic2";
            this.labelMic2.Size = new System.Drawing.Size(122, 27);
            this.labelMic2.TabIndex = 4;
            this.labelMic2.Text = "Mic Output Pass Thru 2:";
            this.labelMic2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelCurrentSense
            // 
            this.labelCurrentSense.AutoSize = true;
            this.helpContextProvider1.SetContextId(this.labelCurrentSense, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelCurrentSense.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCurrentSense.Location = new System.Drawing.Point(3, 80);
            this.labelCurrentSense.Name = "labelCurrentSense";
            this.labelCurrentSense.Size = new System.Drawing.Size(122, 27);
            this.labelCurrentSense.TabIndex = 6;
            this.labelCurrentSense.Text = "Current Sense:";
            this.labelCurrentSense.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelMicPower
            // 
            this.labelMicPower.AutoSize = true;
            this.helpContextProvider1.SetContextId(this.labelMicPower, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelMicPower.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelMicPower.Location = new System.Drawing.Point(3, 107);
            this.labelMicPower.Name = "labelMicPower";
            this.labelMicPower.Size = new System.Drawing.Size(122, 29);
            this.labelMicPower.TabIndex = 8;
            this.labelMicPower.Text = "Phantom Power:";
            this.labelMicPower.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxMic1
            // 
            this.helpContextProvider1.SetContextId(this.comboBoxMic1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.comboBoxMic1.FormattingEnabled = true;
            this.comboBoxMic1.Location = new System.Drawing.Point(131, 29);
            this.comboBoxMic1.Name = "comboBoxMic1";
            this.comboBoxMic1.Size = new System.Drawing.Size(121, 21);
            this.comboBoxMic1.TabIndex = 3;
            // 
            // comboBoxMic2
            // 
            this.helpContextProvider1.SetContextId(this.comboBoxMic2, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.comboBoxMic2.FormattingEnabled = true;
            this.comboBoxMic2.Location = new System.Drawing.Point(131, 56);
            this.comboBoxMic2.Name = "comboBoxMic2";
            this.comboBoxMic2.Size = new System.Drawing.Size(121, 21);
            this.comboBoxMic2.TabIndex = 5;
            // 
            // comboBoxSense
            // 
            this.helpContextProvider1.SetContextId(this.comboBoxSense, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.comboBoxSense.FormattingEnabled = true;
            this.comboBoxSense.Location = new System.Drawing.Point(131, 83);
            this.comboBoxSense.Name = "comboBoxSense";
            this.comboBoxSense.Size = new System.Drawing.Size(121, 21);
            this.comboBoxSense.TabIndex = 7;
            // 
            // buttonPhantomPower
            // 
            this.buttonPhantomPower.AutoSize = true;
            this.helpContextProvider1.SetContextId(this.buttonPhantomPower, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonPhantomPower.Image = global::DalleVex.FenmeVio.Properties.Resources.toggle_switch_OFF;
            this.buttonPhantomPower.Location = new System.Drawing.Point(131, 110);
            this.buttonPhantomPower.Name = "buttonPhantomPower";
            this.buttonPhantomPower.Size = new System.Drawing.Size(51, 22);
            this.buttonPhantomPower.TabIndex = 9;
            this.buttonPhantomPower.UseVisualStyleBackColor = true;
            this.buttonPhantomPower.Click += new System.EventHandler(this.buttonPhantomPower_Click);
            // 
            // buttonCcpPower
            // 
            this.buttonCcpPower.AutoSize = true;
            this.helpContextProvider1.SetContextId(this.buttonCcpPower, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonCcpPower.Image = global::DalleVex.FenmeVio.Properties.Resources.toggle_switch_OFF;
            this.buttonCcpPower.Location = new System.Drawing.Point(131, 139);
            this.buttonCcpPower.Name = "buttonCcpPower";
            this.buttonCcpPower.Size = new System.Drawing.Size(51, 22);
            this.buttonCcpPower.TabIndex = 11;
            this.buttonCcpPower.UseVisualStyleBackColor = true;
            this.buttonCcpPower.Click += new System.EventHandler(this.buttonCcpPower_Click);
            // 
            // labelCcpPower
            // 
            this.labelCcpPower.AutoSize = true;
            this.helpContextProvider1.SetContextId(this.labelCcpPower, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelCcpPower.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCcpPower.Location = new System.Drawing.Point(3, 136);
            this.labelCcpPower.Name = "labelCcpPower";
            this.labelCcpPower.Size = new System.Drawing.Size(122, 29);
            this.labelCcpPower.TabIndex = 10;
            this.labelCcpPower.Text = "CCP Power:";
            this.labelCcpPower.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // helpContextProvider1
            // 
            this.helpContextProvider1.CustomHelpFile = null;
            // 
            // SetTransducerInputStepDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(624, 252);
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.ANALYZER_DIALOG);
            this.Controls.Add(this.tableLayoutPanel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetTransducerInputStepDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Set ATA Input Step";
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
