/*
 * Builds a fixed-layout dialog whose controls are bound straight to one group's setting objects,
 * so every edit takes effect while it is open and there is no OK step to commit. The single Close
 * button is both the accept and the cancel button. On close, every control is unbound first. Then
 * a non-default group whose name is blank is looked up in the collection and removed by its index.
 * The collection passed in must be the one that holds the group, or the lookup finds nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.Components;
using DalleVex.FenmeVio.UserModel.Application;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// The settings of a sequence group (the project tree's group combo: a new group or Edit):
    /// its name, whether running it asks for the password, its retries, its log file, and what
    /// follows when all measurements pass or one fails. The controls edit the group's settings
    /// directly. A new group (added with an empty name) that is closed without a name is deleted
    /// again.
    /// </summary>
    internal class GroupDialog : Form
    {
        /// <summary>
        /// Used only on close, to find and remove the group when it still has no name.
        /// </summary>
        private readonly SequenceGroupCollection _groups;
        private readonly SequenceGroup _group;
        private readonly SettingTextBox _textBoxName;
        /// <summary>
        /// The three check boxes are kept together so OnFormClosed can release them in one loop;
        /// they are released with Disconnect rather than by setting their Setting to null.
        /// </summary>
        private readonly SettingCheckBox[] _checkBoxes;
        private readonly SettingNumericUpDown _numericRetries;
        private readonly SettingTextBox _textBoxLogFile;
        private readonly SettingComboBox _comboPassed;
        private readonly SettingComboBox _comboFailed;

        public GroupDialog(SequenceGroupCollection groups, SequenceGroup group)
        {
            _groups = groups;
            _group = group;
            SuspendLayout();
            Text = "Sequence Group";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(400, 300);

            // top is the y position of the current row. It grows by 30 after a text, number or
            // combo row and by 26 after a check box row, giving rows at 12, 42, 68, 98, 124, 150,
            // 180 and 210. AddLabel reads top when it is called, so each label must be made before
            // top moves on to the next row.
            int top = 12;
            Label AddLabel(string text) => new Label { Text = text, Location = new Point(12, top + 3), Size = new Size(150, 20) };

            var labelName = AddLabel("Name:");
            // The default group's name can't be edited here, and the close rule never removes the
            // default group.
            _textBoxName = new SettingTextBox { Location = new Point(170, top), Size = new Size(218, 20), Setting = group.NameSetting, Enabled = !group.IsDefault };
            top += 30;
            var checkPassword = new SettingCheckBox { Text = "Requires password", Location = new Point(12, top), Size = new Size(376, 20), Setting = group.RequiresPasswordSetting };
            top += 26;
            var labelRetries = AddLabel("Maximum retries:");
            _numericRetries = new SettingNumericUpDown { Location = new Point(170, top), Size = new Size(80, 20), Setting = group.MaxRetriesSetting };
            top += 30;
            var checkClear = new SettingCheckBox { Text = "Clear variables on retry", Location = new Point(12, top), Size = new Size(376, 20), Setting = group.ClearVariablesOnRetrySetting };
            top += 26;
            var checkLog = new SettingCheckBox { Text = "Write sequence log file", Location = new Point(12, top), Size = new Size(376, 20), Setting = group.WriteSequenceLogFileSetting };
            top += 26;
            var labelLog = AddLabel("Log file name:");
            _textBoxLogFile = new SettingTextBox { Location = new Point(170, top), Size = new Size(218, 20), Setting = group.SequenceLogFileNameSetting };
            top += 30;
            var labelPassed = AddLabel("All measurements passed:");
            _comboPassed = new SettingComboBox { Location = new Point(170, top), Size = new Size(218, 21), Setting = group.AllMeasurementsPassedBehaviorSetting };
            top += 30;
            var labelFailed = AddLabel("Any measurement failed:");
            _comboFailed = new SettingComboBox { Location = new Point(170, top), Size = new Size(218, 21), Setting = group.AnyMeasurementFailedBehaviorSetting };
            _checkBoxes = new[] { checkPassword, checkClear, checkLog };

            // At y 265 the button sits below the last row (210 plus 21 high), inside the 300-high
            // client area; its DialogResult closes the modal dialog.
            var buttonClose = new Button { Text = "Close", Location = new Point(313, 265), Size = new Size(75, 23), DialogResult = DialogResult.OK };
            Controls.AddRange(new Control[] { labelName, _textBoxName, checkPassword, labelRetries, _numericRetries, checkClear, checkLog, labelLog, _textBoxLogFile,
                labelPassed, _comboPassed, labelFailed, _comboFailed, buttonClose });
            AcceptButton = buttonClose;
            // Escape also ends with OK, since the changes were made in place and there is nothing
            // to undo.
            CancelButton = buttonClose;
            ResumeLayout(false);
        }

        /// <summary>The controls let go of the group's settings; a group still without a name is deleted.</summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The controls are unbound before the group may be deleted below, so no control is
            // still attached to a removed group.
            _textBoxName.Setting = null;
            _textBoxLogFile.Setting = null;
            _numericRetries.Setting = null;
            _comboPassed.Setting = null;
            _comboFailed.Setting = null;
            foreach (var checkBox in _checkBoxes)
                checkBox.Disconnect();
            // A name of only spaces counts as no name; for example, a new group closed with the
            // name "  " is removed.
            if (!_group.IsDefault && string.IsNullOrWhiteSpace(_group.Name))
            {
                var index = _groups.IndexOf(_group);
                // IndexOf gives -1 when the group is no longer in the collection, and then nothing
                // is deleted.
                if (index >= 0)
                    _groups.Delete(index);
            }
            base.OnFormClosed(e);
        }
    }
}
