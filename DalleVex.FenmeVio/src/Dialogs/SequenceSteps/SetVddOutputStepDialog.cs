/*
 * Edits a set-VDD-output step: its name, VDD level, on/off state and module selection. The
 * constructor copies the step's values into the controls and into a local level field, so edits
 * touch only the form until OK. GetChanges compares each control with the step and builds one
 * change per differing value; OK commits that list in one call, and cancelling with a non-empty
 * list asks for confirmation. Window placement is restored on load and saved on close.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Core;
using DalleVex.FenmeVio.UserModel;
using DalleVex.API;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio.Dialogs.SequenceSteps
{
    internal partial class SetVddOutputStepDialog : Form
    {
        private readonly SetVddOutputStepKind _step;
        private readonly DisconnectedDoubleSetting _vddLevelSetting;

        /// <summary>
        /// Working copy of the VDD level; the combo box reads and writes it through the setting's
        /// lambdas, and GetChanges compares it with the step.
        /// </summary>
        private double _vddLevel;

        public SetVddOutputStepDialog(
            SetVddOutputStepKind step,
            ICustomKind_ReadOnly<ReferencedValues> unitRefs)
        {
            InitializeComponent();

            this._step = step;

            this.textBoxItemName.Text = this._step.Name.Value;
            this._vddLevel = step.VddLevel.Value;
            // The setting is not bound to the step, so entered values pass through ValidateVdd and
            // land only in _vddLevel; both unit arguments are volts.
            this._vddLevelSetting = new DisconnectedDoubleSetting(() => _vddLevel, v => _vddLevel = v, () => true, ValidateVdd, Unit.Volts, Unit.Volts, unitRefs);
            this.settingComboBoxVdd.Setting = this._vddLevelSetting;
            this.radioButtonOn.Checked = step.VddOn.Value;
            this.radioButtonOff.Checked = !step.VddOn.Value;

            // Adds one display string per enum value in declaration order and selects the entry
            // whose value equals the step's current module.
            foreach(PdmVddSelection module in Enum.GetValues(typeof(PdmVddSelection))) {
                var ModuleSelectionId = ModuleSelection.Items.Add(ResourceService.ToResourceString(module));

                if (step.ModuleSelection.Value == module) {
                    ModuleSelection.SelectedIndex = ModuleSelectionId;
                }
            }
            EventBindings.Set(ModuleSelection, step.ModuleSelection, EventBindings.Type.Enabled);
        }

        /// <summary>
        /// Clamps a requested level into the step's range instead of rejecting it; with a range of
        /// 0 to 5, 7 becomes 5, -1 becomes 0 and 3.3 is kept.
        /// </summary>
        private double ValidateVdd(double v)
        {
            if (v < _step.MinVddLevel) {
                return _step.MinVddLevel;
            }
            else if (v > _step.MaxVddLevel) {
                return _step.MaxVddLevel;
            }

            return v;
        }

        private void buttonHelp_Click(object sender, System.EventArgs e)
        {
            this.helpContextProvider1.ShowHelp(this);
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

        private List<StatebaseChange> GetChanges()
        {
            // changes
            var changes = new List<StatebaseChange>();

            if (string.Compare(this.textBoxItemName.Text, _step.Name.Value) != 0) {
                changes.Add(new ScalarChange(_step.Name, this.textBoxItemName.Text));
            }

            if (_vddLevel != _step.VddLevel.Value) {
                changes.Add(new ScalarChange(_step.VddLevel, _vddLevel));
            }

            if (radioButtonOn.Checked != _step.VddOn.Value) {
                changes.Add(new ScalarChange(_step.VddOn, radioButtonOn.Checked));
            }

            // The combo box holds display strings, so the selected text is mapped back to an enum
            // value by matching each value's resource string.
            if(ResourceService.ToResourceString(_step.ModuleSelection.Value) != ModuleSelection.SelectedItem.ToString()) {
                foreach (PdmVddSelection module in Enum.GetValues(typeof(PdmVddSelection))) {
                    if(ResourceService.ToResourceString(module) == ModuleSelection.SelectedItem.ToString()) {
                        changes.Add(new ScalarChange(_step.ModuleSelection, module));
                    }
                }
            }

            return changes;
        }

        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            try {
                var changes = this.GetChanges();
                // An empty list skips the commit, so OK with no edits writes nothing.
                if (changes.Count > 0) {
                    OmManager.Instance.CommitMultipleChanges(changes);
                }
            }
            catch (APException ex) {
                ErrorService.ReportError(ex);
                // Resetting the result to None keeps the dialog open after a failed commit so the
                // edits are not lost.
                this.DialogResult = DialogResult.None;
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.None) {
                if (DialogResult == DialogResult.Cancel) {
                    try {
                        var changes = this.GetChanges();
                        // Nothing is written on cancel; the prompt only lets the user return to
                        // the form, and answering No cancels the close.
                        if (changes.Count > 0 && MessageBox.Show(Resources.ConfirmCancelChanges, Resources.CancelChangesTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
                            e.Cancel = true;
                        }
                    }
                    catch (APException ex) {
                        ErrorService.ReportError(ex);
                        e.Cancel = true;
                    }
                }
            }

            base.OnFormClosing(e);
        }

    }
}
