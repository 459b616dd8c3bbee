/*
 * Edits a set-switcher-configuration sequence step in a modal form. The constructor loads the
 * step's name into the text box and connects two switcher settings controls, one to the step's
 * output switchers and one to its input switchers. OK writes the name straight to the step, while
 * cancelling asks for confirmation when the name text or either control reports changes. Window
 * placement is restored on load and saved on close under the form's Name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.Dialogs.SequenceSteps
{
    internal partial class SetSwitcherConfigurationStepDialog : Form
    {
        private readonly SetSwitcherConfigurationStepKind _step;

        public SetSwitcherConfigurationStepDialog(
            SetSwitcherConfigurationStepKind step)
        {
            InitializeComponent();

            _step = step;

            // Seeded from the step, so a later mismatch with the text box marks an unsaved rename.
            this.textBoxItemName.Text = _step.Name.Value;
            this.switcherSettingsControlOutput.Connect(step.OutputSwitchers, null, true, false);
            this.switcherSettingsControlInput.Connect(step.InputSwitchers, null, false, false);
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);

            WindowUtilities.RestoreWindowPreferences(this, Name);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            WindowUtilities.SaveWindowPreferences(this, Name, PreferencesType.Settings);

            base.OnFormClosed(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a user close or an unspecified close with a Cancel result is checked, so
            // closing through OK skips the prompt.
            if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.None) {
                if (DialogResult == DialogResult.Cancel) {
                    try {
                        var changes = switcherSettingsControlOutput.GetChanges();
                        changes.AddRange(switcherSettingsControlInput.GetChanges());

                        // The name is compared on its own because it is not part of either
                        // control's change list.
                        if (changes.Count > 0 || _step.Name.Value != this.textBoxItemName.Text) {
                            var message = System.Windows.Forms.MessageBox.Show(this.Owner, Resources.AreYouSureCancelChanges, Resources.CancelChangesTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (message == DialogResult.No) {
                                e.Cancel = true;
                            }
                            else {
                                OmManager.Instance.CommitMultipleChanges(changes);
                            }
                        }
                    }
                    catch (DalleVex.API.APException ex) {
                        ErrorService.ReportError(ex);
                        // An error while collecting or committing changes is reported and the
                        // dialog stays open.
                        e.Cancel = true;
                    }
                }
            }

            base.OnFormClosing(e);
        }

        private void buttonHelp_Click(object sender, System.EventArgs e)
        {
            this.helpContextProvider1.ShowHelp(this);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try {
                this._step.Name.Value = this.textBoxItemName.Text;
            }
            catch (APException ex) {
                ErrorService.ReportError(ex);
                // Resetting the result to None stops the OK button from closing the form, so the
                // user can correct the name.
                this.DialogResult = DialogResult.None;
            }
        }
    }
}
