/*
 * Shows the name, source channel and invert flag of an EqTraceConfigKind and the EQ choice of an
 * EqXyTraceConfig. On OK, it writes back only what differs from the values it started with. The
 * three scalar edits are gathered into ScalarChange objects and committed together through
 * OmManager in one call; the EQ choice is set afterwards on the trace config's Eq property. Cancel
 * or Esc writes nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// Edits one trace of an EQ'd derived result: its name, the channel of the source it is taken
    /// from, the EQ curve applied (one of the project's EQ curves, or none) and whether the
    /// curve's inverse is applied. Nothing changes until OK, which commits the edits at once.
    /// </summary>
    internal class DerivedEqResultTraceBuilderDialog : Form
    {
        /// <summary>
        /// State variables read for the initial values and compared again in CommitChanges.
        /// </summary>
        private readonly EqTraceConfigKind _configKind;
        private readonly EqXyTraceConfig _traceConfig;
        private readonly TextBox _textBoxName;
        private readonly NumericUpDown _channel;
        private readonly ComboBox _comboBoxEq;
        private readonly CheckBox _checkBoxInvert;

        public DerivedEqResultTraceBuilderDialog(string resultName, string sourceName, EqTraceConfigKind configKind, EqXyTraceConfig traceConfig,
                                                 ICustomKind_ReadOnly<ReferencedValues> unitReferences)
        {
            _configKind = configKind;
            _traceConfig = traceConfig;

            SuspendLayout();
            Text = resultName + " - " + sourceName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(340, 170);
            var labelName = new Label { Text = "Trace name:", Location = new Point(12, 15), AutoSize = true };
            _textBoxName = new TextBox { Location = new Point(130, 12), Width = 198, Text = configKind.Name.Value };
            var labelChannel = new Label { Text = "Source channel:", Location = new Point(12, 45), AutoSize = true };
            // The state keeps channels zero-based, and the field shows them from one: SelectedCh 0
            // shows as 1, within a range of 1 to MeterChannelsKind.MaxChannels.
            _channel = new NumericUpDown { Location = new Point(130, 42), Width = 60, Minimum = 1, Maximum = MeterChannelsKind.MaxChannels, Value = configKind.SelectedCh.Value + 1 };
            var labelEq = new Label { Text = "EQ curve:", Location = new Point(12, 75), AutoSize = true };
            _comboBoxEq = new ComboBox { Location = new Point(130, 72), Width = 198, DropDownStyle = ComboBoxStyle.DropDownList };
            // The list holds the names from EqNames; the current Eq is selected only if it is one
            // of them, and otherwise nothing is selected.
            _comboBoxEq.Items.AddRange(traceConfig.EqNames);
            _comboBoxEq.SelectedItem = traceConfig.Eq;
            _checkBoxInvert = new CheckBox { Text = "Apply the inverse of the curve", Location = new Point(130, 102), AutoSize = true, Checked = configKind.Invert.Value };
            var buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(172, 136), Size = new Size(75, 23) };
            var buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(253, 136), Size = new Size(75, 23) };
            // Runs before the form closes, since the button's DialogResult closes it after Click;
            // Enter reaches here too because this is the accept button.
            buttonOk.Click += (sender, e) => CommitChanges();
            Controls.AddRange(new Control[] { labelName, _textBoxName, labelChannel, _channel, labelEq, _comboBoxEq, _checkBoxInvert, buttonOk, buttonCancel });
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            ResumeLayout(false);
        }

        private void CommitChanges()
        {
            var changes = new List<StatebaseChange>();
            // Each field is compared with the state's current value, so unchanged fields make no
            // change entries.
            if (_textBoxName.Text != _configKind.Name.Value)
            {
                changes.Add(new ScalarChange(_configKind.Name, _textBoxName.Text));
            }
            // Converted back to zero-based; for example, 3 in the field stores 2.
            int channel = (int)_channel.Value - 1;
            if (channel != _configKind.SelectedCh.Value)
            {
                changes.Add(new ScalarChange(_configKind.SelectedCh, channel));
            }
            if (_checkBoxInvert.Checked != _configKind.Invert.Value)
            {
                changes.Add(new ScalarChange(_configKind.Invert, _checkBoxInvert.Checked));
            }
            if (changes.Count > 0)
            {
                // Skipped when nothing differs, so OK with no edits commits nothing to the state.
                OmManager.Instance.CommitMultipleChanges(changes);
            }
            // Written after the commit, and only when a name is selected that differs from the
            // current one.
            if (_comboBoxEq.SelectedItem is string eq && eq != _traceConfig.Eq)
            {
                _traceConfig.Eq = eq;
            }
        }
    }
}
