/*
 * Edits one Bluetooth transmit-power sequence step in a modal form. The constructor snapshots the
 * step's current values and binds name and power setting objects to the two controls. When the
 * user cancels, the form compares the step with that snapshot. If anything differs, it asks for
 * confirmation and either stays open or commits the snapshot back to undo the edits. Window
 * placement is restored on load and saved in memory on close.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio.Dialogs.SequenceSteps
{
    internal partial class SetBluetoothTransmitPowerStepDialog : Form
    {
        /// <summary>
        /// The power and name settings are owned by the dialog and disposed in Dispose after being
        /// detached from their controls.
        /// </summary>
        private EnumSetting<BluetoothTransmitPower> _powerSetting;
        private StringSetting _nameSetting;
        private readonly SetBluetoothTransmitPowerStepKind _step;
        /// <summary>
        /// Holds the step's values from before editing; OnFormClosing uses them both to detect
        /// changes and to restore the step.
        /// </summary>
        private readonly List<StatebaseChange> _defaultValues;

        public SetBluetoothTransmitPowerStepDialog(SetBluetoothTransmitPowerStepKind step)
        {
            this.InitializeComponent();

            this._step = step;
            this._defaultValues = new List<StatebaseChange>();
            // Taken before the settings are created and bound, so it records the state the user
            // started from.
            this._step.CacheValues(this._defaultValues);

            this._nameSetting = new StringSetting(this._step.Name);
            this.settingTextBoxName.Setting = this._nameSetting;

            this._powerSetting = new EnumSetting<BluetoothTransmitPower>(step.Power);
            this.settingComboBoxTransmitPower.Setting = this._powerSetting;
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            this.helpContextProvider1.ShowHelp(this);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            WindowUtilities.RestoreWindowPreferences(this, this.Name);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            WindowUtilities.SaveWindowPreferences(this, this.Name, PreferencesType.InMemory);
            base.OnFormClosed(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only user-initiated or unspecified closes are checked; other close reasons skip the
            // prompt and leave the step as it is.
            if (e.CloseReason == CloseReason.None || e.CloseReason == CloseReason.UserClosing)
            {
                if (this.DialogResult == DialogResult.Cancel)
                {
                    try
                    {
                        if (this._step.AnyChanges(this._defaultValues))
                        {
                            // Answering No cancels the close and keeps the edits; Yes restores the
                            // snapshot.
                            if (MessageBox.Show(Resources.ConfirmCancelChanges, Resources.CancelChangesTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                e.Cancel = true;
                            }
                            else
                            {
                                OmManager.Instance.CommitMultipleChanges(this._defaultValues);
                            }
                        }
                    }
                    catch (APException exceptionMessage)
                    {
                        // If checking or restoring fails, the error is reported and the dialog
                        // stays open, so the user can try again.
                        ErrorService.ReportError(exceptionMessage);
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
                // The controls are detached first, so they no longer reference the settings when
                // those are disposed.
                this.settingTextBoxName.Setting = null;
                this.settingComboBoxTransmitPower.Setting = null;

                if (this._nameSetting != null)
                {
                    this._nameSetting.Dispose();
                    this._nameSetting = null;
                }
                if (this._powerSetting != null)
                {
                    this._powerSetting.Dispose();
                    this._powerSetting = null;
                }
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
