/*
 * Edits a calibrate-from-TEDS sequence step in a modal form, changing the live step directly and
 * undoing those changes if the user cancels. The constructor records the step's current values,
 * wraps each step property in a setting attached to a control, and sets up bindings that show or
 * hide controls. OnFormClosing uses the recorded values: on a user cancel with changes it asks for
 * confirmation and writes them back. Closing clears the bindings and saves window placement.
 * Dispose then detaches each control from its setting before disposing the setting.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using State = DalleVex.FenmeVio.State;

namespace DalleVex.FenmeVio.Dialogs.SequenceSteps
{
    /// <summary>Implements a calibrate using TEDS wizard sequence step</summary>
    public class MicSensitivityStepDialog : Form
    {
        /// <summary>Constructor for the dialog</summary>
        /// <param name="step">Sequence step being edited</param>
        public MicSensitivityStepDialog(State.Statebase.Statevars.Concrete.CalibrateFromTedsBaseStepKind step)
        {
            // The designer controls must exist before any setting is assigned to them below.
            InitializeComponent();

            // The step must be assigned before caching, and the cache must be taken before any
            // setting is bound, so that it records the values as they were when the dialog opened.
            _step = step;
            // cache initial vectors
            _step.CacheValues(_initialState);

            // Each setting is built from a step property and then given to its control. The fields
            // keep the settings so Dispose can detach and release them.
            _nameSetting = new StringSetting(_step.Name);

            settingTextBoxStepName.Setting = _nameSetting;

            // This setting also feeds the interface binding built further down, so it must be
            // created before that binding.
            _interfaceSetting = new EnumSetting<TedsInterfaceType>(step.TedsInterface);
            settingComboBoxTedsInterface.Setting = _interfaceSetting;

            _sourceChannelSetting = new EnumSetting<TransducerTedsChannel>(step.Application);
            settingComboBoxSource.Setting = _sourceChannelSetting;

            // The spinner range comes from the step's own mic channel limits, so the user cannot
            // enter a channel outside them.
            _micChannelSetting = new MinMaxIntSetting(step.TedsMicChannel, step.TedsMicChannel.Min, step.TedsMicChannel.Max);
            // The field is typed as IntSetting but holds this range-limited setting.
            settingNumericUpDownMicChannel.Setting = _micChannelSetting;

            // The channel choices are limited by the step's maximum channel count.
            _applyToChannelSetting = new InputChannelSetting(step.Channel, _step.MaxChannel);
            settingComboBoxApplyTo.Setting = _applyToChannelSetting;

            // These settings hold the step's two dB SPL flags. UpdateOkButton reads the check
            // boxes' Checked state, not these settings.
            _dbspl1CheckedSetting = new BoolSetting(_step.dBSPL1);
            settingCheckBoxdBspl1.Setting = _dbspl1CheckedSetting;
            _dbspl2CheckedSetting = new BoolSetting(_step.dBSPL2);
            settingCheckBoxdBspl2.Setting = _dbspl2CheckedSetting;

            // One binding drives two groups: the mic channel label and spinner show when it is
            // true, and the source label and combo show when it is false, so exactly one of the
            // two selections is visible for the chosen interface.
            var interfaceIntMicChannelBinding = new TedsInterfaceIntMicChannelBinding(_interfaceSetting,
                                                                                      OmManager.Instance.ActiveSignalPath.SignalPathSetup);
            // Each call pairs a control with the binding. The WhenFalse flag on the source pair
            // inverts the value for those two controls.
            EventBindings.Set(labelMicChannel, interfaceIntMicChannelBinding, EventBindings.Type.Visible);
            EventBindings.Set(settingNumericUpDownMicChannel, interfaceIntMicChannelBinding, EventBindings.Type.Visible);
            EventBindings.Set(labelTedsSource, interfaceIntMicChannelBinding, EventBindings.Type.WhenFalse | EventBindings.Type.Visible);
            EventBindings.Set(settingComboBoxSource, interfaceIntMicChannelBinding, EventBindings.Type.WhenFalse | EventBindings.Type.Visible);

            // Hide the apply to label and control for single input instruments since only one selection is available.
            EventBindings.Set(labelApplyTo, _step.ChActive, EventBindings.Type.Visible);
            EventBindings.Set(settingComboBoxApplyTo, _step.ChActive, EventBindings.Type.Visible);

            // These boxes use DbsplActive, the same flag UpdateOkButton tests. While the boxes are
            // hidden, their state never blocks OK.
            EventBindings.Set(settingCheckBoxdBspl1, _step.DbsplActive, EventBindings.Type.Visible);
            EventBindings.Set(settingCheckBoxdBspl2, _step.DbsplActive, EventBindings.Type.Visible);

            // Acoustic steps use a different help topic from the other steps.
            helpContextProvider1.SetContextId(this, step.IsAcoustic.Value?HelpContextId.SeqStepEditCalibForceSelectMicValues:HelpContextId.SeqStepEditCalibFromTedsForceSelect);
            // Sets the OK state once at startup, since the checkbox click handlers only run after
            // user input.
            UpdateOkButton();
        }

        /// <summary>
        /// Placement is restored under the form's Name, which InitializeComponent sets.
        /// OnFormClosed saves it under the same key.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            WindowUtilities.RestoreWindowPreferences(this, Name);
        }

        /// <summary>
        /// Bindings are cleared before the form goes away, so that state changes cannot reach
        /// disposed controls.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Every control bound in the constructor is cleared here. A new binding added there
            // needs a matching Clear here.
            EventBindings.Clear(labelMicChannel);
            EventBindings.Clear(settingNumericUpDownMicChannel);
            EventBindings.Clear(labelTedsSource);
            EventBindings.Clear(settingComboBoxSource);
            EventBindings.Clear(labelApplyTo);
            EventBindings.Clear(settingComboBoxApplyTo);
            EventBindings.Clear(settingCheckBoxdBspl1);
            EventBindings.Clear(settingCheckBoxdBspl2);
            WindowUtilities.SaveWindowPreferences(this, Name);
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Shows the help topic the constructor chose from the step's IsAcoustic value.
        /// </summary>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            helpContextProvider1.ShowHelp(this);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Example: the user edits the name and presses Cancel. That button's DialogResult
            // makes the form result Cancel, and AnyChanges finds the edit, so the prompt appears.
            // Yes restores the old name and closes; No keeps the edit and the dialog open. On a
            // modal form the title-bar close button also yields Cancel and takes the same path.
            try
            {
                // Only a user-initiated close with a Cancel result asks about discarding edits;
                // closing through OK, or for reasons such as shutdown, keeps whatever the step now
                // holds.
                if ((e.CloseReason == CloseReason.None || e.CloseReason == CloseReason.UserClosing) &&
                    DialogResult == DialogResult.Cancel)
                {
                    // The cached change list doubles as the undo set: committing it on a confirmed
                    // cancel writes the original values back into the live step, because the
                    // settings edit the step directly rather than a copy.
                    if (_step.AnyChanges(_initialState))
                    {
                        if (MessageBox.Show(Resources.ConfirmCancelChanges, Resources.CancelChangesTitle,
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question) == DialogResult.No)
                        {
                            // Answering No keeps the dialog open so the user can go on editing.
                            e.Cancel = true;
                        }
                        else
                        {
                            OmManager.Instance.CommitMultipleChanges(_initialState);
                        }
                    }
                }
            }
            catch (APException)
            {
                // If restoring the original values fails, the dialog stays open instead of closing
                // with the step left partly changed.
                e.Cancel = true;
            }
            // The base call comes after e.Cancel is settled, so FormClosing handlers see the final
            // decision.
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Shared by both dB SPL checkboxes.
        /// </summary>
        private void checkBoxdBspl_Click(object sender, EventArgs e)
        {
            // The handler reads both boxes' current Checked values, so it works for either box.
            UpdateOkButton();
        }

        /// <summary>
        /// When the dB SPL options apply, at least one of the two boxes must be checked before OK
        /// is enabled; otherwise OK is always enabled.
        /// </summary>
        private void UpdateOkButton()
        {
            // Example: with DbsplActive true, both boxes unchecked gives false and OK is disabled;
            // checking either box makes it true and enables OK.
            var dBSplChecked = settingCheckBoxdBspl1.Checked;
            dBSplChecked |= settingCheckBoxdBspl2.Checked;

            // The flag is read on each call, so its current value decides which branch runs.
            if (_step.DbsplActive.Value)
            {
                buttonOk.Enabled = dBSplChecked;
            }
            else
            {
                buttonOk.Enabled = true;
            }
        }

        /// <summary>
        /// Each control is unbound from its setting before that setting is disposed, so a control
        /// never holds a disposed setting; the null-conditional calls let Dispose run more than
        /// once.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Setting each control's Setting to null first means the control no longer refers
                // to the setting when it is disposed. Clearing the field then makes the next
                // null-conditional call do nothing.
                settingTextBoxStepName.Setting = null;
                _nameSetting?.Dispose();
                _nameSetting = null;

                settingComboBoxTedsInterface.Setting = null;
                _interfaceSetting?.Dispose();
                _interfaceSetting = null;

                settingComboBoxSource.Setting = null;
                _sourceChannelSetting?.Dispose();
                _sourceChannelSetting = null;

                settingNumericUpDownMicChannel.Setting = null;
                _micChannelSetting?.Dispose();
                _micChannelSetting = null;

                settingComboBoxApplyTo.Setting = null;
                _applyToChannelSetting?.Dispose();
                _applyToChannelSetting = null;

                settingCheckBoxdBspl1.Setting = null;
                _dbspl1CheckedSetting?.Dispose();
                _dbspl1CheckedSetting = null;

                settingCheckBoxdBspl2.Setting = null;
                _dbspl2CheckedSetting?.Dispose();
                _dbspl2CheckedSetting = null;

                // The container holds the help context provider, which InitializeComponent creates
                // with it.
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout is a two-column table: labels in column 0 and editors in column 1. Rows 0 to
        /// 6 hold the fields, row 7 is a divider spanning both columns, and row 8 is the button
        /// panel. The OK and Cancel DialogResult values set here are what OnFormClosing tests. Both
        /// dB SPL boxes share one Click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MicSensitivityStepDialog));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.settingComboBoxApplyTo = new DalleVex.Components.SettingComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.labelStepName = new System.Windows.Forms.Label();
            this.settingTextBoxStepName = new DalleVex.Components.SettingTextBox();
            this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.labelApplyTo = new System.Windows.Forms.Label();
            this.labelTedsSource = new System.Windows.Forms.Label();
            this.settingCheckBoxdBspl1 = new DalleVex.Components.SettingCheckBox();
            this.settingCheckBoxdBspl2 = new DalleVex.Components.SettingCheckBox();
            this.labelTedsInterface = new System.Windows.Forms.Label();
            this.settingComboBoxTedsInterface = new DalleVex.Components.SettingComboBox();
            this.settingComboBoxSource = new DalleVex.Components.SettingComboBox();
            this.labelMicChannel = new System.Windows.Forms.Label();
            this.settingNumericUpDownMicChannel = new DalleVex.Components.SettingNumericUpDown();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.settingNumericUpDownMicChannel)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.tableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.Nothing);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxApplyTo, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.labelStepName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.settingTextBoxStepName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.labelApplyTo, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelTedsSource, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.settingCheckBoxdBspl1, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.settingCheckBoxdBspl2, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.labelTedsInterface, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxTedsInterface, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxSource, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelMicChannel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.settingNumericUpDownMicChannel, 1, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // settingComboBoxApplyTo
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxApplyTo, DalleVex.FenmeVio.UserModel.HelpContextId.Nothing);
            this.settingComboBoxApplyTo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.settingComboBoxApplyTo.FormattingEnabled = true;
            this.settingComboBoxApplyTo.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxApplyTo, "settingComboBoxApplyTo");
            this.settingComboBoxApplyTo.Name = "settingComboBoxApplyTo";
            this.settingComboBoxApplyTo.ShowUpownButtons = false;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.helpContextProvider1.SetContextId(this.panel1, DalleVex.FenmeVio.UserModel.HelpContextId.Nothing);
            this.panel1.Controls.Add(this.buttonHelp);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.buttonOk);
            this.panel1.Name = "panel1";
            // 
            // buttonHelp
            // 
            this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.Nothing);
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonCancel
            // 
            this.helpContextProvider1.SetContextId(this.buttonCancel, DalleVex.FenmeVio.UserModel.HelpContextId.Nothing);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            this.helpContextProvider1.SetContextId(this.buttonOk, DalleVex.FenmeVio.UserModel.HelpContextId.Nothing);
            this.buttonOk.DialogResult = DialogResult.OK;
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // labelStepName
            // 
            resources.ApplyResources(this.labelStepName, "labelStepName");
            this.helpContextProvider1.SetContextId(this.labelStepName, DalleVex.FenmeVio.UserModel.HelpContextId.Nothing);
            this.labelStepName.Name = "labelStepName";
            // 
            // settingTextBoxStepName
            // 
            this.helpContextProvider1.SetContextId(this.settingTextBoxStepName, DalleVex.FenmeVio.UserModel.HelpContextId.Nothing);
            this.settingTextBoxStepName.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingTextBoxStepName, "settingTextBoxStepName");
            this.settingTextBoxStepName.Name = "settingTextBoxStepName";
            this.settingTextBoxStepName.UseDefaultWindowEditingRules = false;
            // 
            // horizontalDivider1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 2);
            this.helpContextProvider1.SetContextId(this.horizontalDivider1, DalleVex.FenmeVio.UserModel.HelpContextId.Nothing);
            resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.TabStop = false;
            // 
            // labelApplyTo
            // 
            resources.ApplyResources(this.labelApplyTo, "labelApplyTo");
            this.helpContextProvider1.SetContextId(this.labelApplyTo, DalleVex.FenmeVio.UserModel.HelpContextId.Nothing);
            this.labelApplyTo.Name = "labelApplyTo";
            // 
            // labelTedsSource
            // 
            resources.ApplyResources(this.labelTedsSource, "labelTedsSource");
            this.helpContextProvider1.SetContextId(this.labelTedsSource, DalleVex.FenmeVio.UserModel.HelpContextId.Nothing);
            this.labelTedsSource.Name = "labelTedsSource";
            // 
            // settingCheckBoxdBspl1
            // 
            resources.ApplyResources(this.settingCheckBoxdBspl1, "settingCheckBoxdBspl1");
            this.helpContextProvider1.SetContextId(this.settingCheckBoxdBspl1, DalleVex.FenmeVio.UserModel.HelpContextId.Nothing);
            this.settingCheckBoxdBspl1.Name = "settingCheckBoxdBspl1";
            this.settingCheckBoxdBspl1.UseVisualStyleBackColor = true;
            this.settingCheckBoxdBspl1.Click += new System.EventHandler(this.checkBoxdBspl_Click);
            // 
            // settingCheckBoxdBspl2
            // 
            resources.ApplyResources(this.settingCheckBoxdBspl2, "settingCheckBoxdBspl2");
            this.helpContextProvider1.SetContextId(this.settingCheckBoxdBspl2, DalleVex.FenmeVio.UserModel.HelpContextId.Nothing);
            this.settingCheckBoxdBspl2.Name = "settingCheckBoxdBspl2";
            this.settingCheckBoxdBspl2.UseVisualStyleBackColor = true;
            this.settingCheckBoxdBspl2.Click += new System.EventHandler(this.checkBoxdBspl_Click);
            // 
            // labelTedsInterface
            // 
            resources.ApplyResources(this.labelTedsInterface, "labelTedsInterface");
            this.helpContextProvider1.SetContextId(this.labelTedsInterface, DalleVex.FenmeVio.UserModel.HelpContextId.Nothing);
            this.labelTedsInterface.Name = "labelTedsInterface";
            // 
            // settingComboBoxTedsInterface
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxTedsInterface, DalleVex.FenmeVio.UserModel.HelpContextId.Nothing);
            this.settingComboBoxTedsInterface.FormattingEnabled = true;
            this.settingComboBoxTedsInterface.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxTedsInterface, "settingComboBoxTedsInterface");
            this.settingComboBoxTedsInterface.Name = "settingComboBoxTedsInterface";
            this.settingComboBoxTedsInterface.ShowUpownButtons = false;
            // 
            // settingComboBoxSource
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxSource, DalleVex.FenmeVio.UserModel.HelpContextId.Nothing);
            this.settingComboBoxSource.FormattingEnabled = true;
            this.settingComboBoxSource.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxSource, "settingComboBoxSource");
            this.settingComboBoxSource.Name = "settingComboBoxSource";
            this.settingComboBoxSource.ShowUpownButtons = false;
            // 
            // labelMicChannel
            // 
            resources.ApplyResources(this.labelMicChannel, "labelMicChannel");
            this.helpContextProvider1.SetContextId(this.labelMicChannel, DalleVex.FenmeVio.UserModel.HelpContextId.Nothing);
            this.labelMicChannel.Name = "labelMicChannel";
            // 
            // settingNumericUpDownMicChannel
            // 
            this.helpContextProvider1.SetContextId(this.settingNumericUpDownMicChannel, DalleVex.FenmeVio.UserModel.HelpContextId.Nothing);
            this.settingNumericUpDownMicChannel.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingNumericUpDownMicChannel, "settingNumericUpDownMicChannel");
            this.settingNumericUpDownMicChannel.Name = "settingNumericUpDownMicChannel";
            // 
            // helpContextProvider1
            // 
            this.helpContextProvider1.CustomHelpFile = null;
            // 
            // MicSensitivityStepDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.Nothing);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MicSensitivityStepDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.settingNumericUpDownMicChannel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Filled once in the constructor and read on cancel to detect and undo changes.
        /// </summary>
        private readonly List<StatebaseChange> _initialState = new List<StatebaseChange>();

        /// <summary>
        /// The live step that every setting edits and that OnFormClosing restores from
        /// _initialState.
        /// </summary>
        private readonly State.Statebase.Statevars.Concrete.CalibrateFromTedsBaseStepKind _step;
        private StringSetting _nameSetting;

        private EnumSetting<TedsInterfaceType> _interfaceSetting;
        private EnumSetting<TransducerTedsChannel> _sourceChannelSetting;
        /// <summary>
        /// Holds the range-limited setting built from the step's mic channel Min and Max.
        /// </summary>
        private IntSetting _micChannelSetting;
        private InputChannelSetting _applyToChannelSetting;

        private BoolSetting _dbspl1CheckedSetting;
        private BoolSetting _dbspl2CheckedSetting;

        /// <summary>
        /// Owns components such as the help provider, which are released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelStepName;
        private DalleVex.Components.SettingTextBox settingTextBoxStepName;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider1;
        private DalleVex.Components.HelpContextProvider helpContextProvider1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Label labelApplyTo;
        private DalleVex.Components.SettingComboBox settingComboBoxApplyTo;
        private System.Windows.Forms.Label labelTedsSource;
        private DalleVex.Components.SettingCheckBox settingCheckBoxdBspl1;
        private DalleVex.Components.SettingCheckBox settingCheckBoxdBspl2;
        private System.Windows.Forms.Label labelTedsInterface;
        private DalleVex.Components.SettingComboBox settingComboBoxTedsInterface;
        private DalleVex.Components.SettingComboBox settingComboBoxSource;
        private DalleVex.Components.SettingNumericUpDown settingNumericUpDownMicChannel;
        private System.Windows.Forms.Label labelMicChannel;
    }
}
