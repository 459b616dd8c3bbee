using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.Forms;
using DalleVex.FenmeVio.GeneratorControls;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary>
    /// Settings panel laid out as a two-column table: a label in the first column and the control
    /// bound to a setting in the second. The rows are built by the panel's Connect and released by
    /// Disconnect, which also runs from Dispose, so a panel can be connected again after a
    /// Disconnect. The two columns are exposed through IColumnControl so a host can align several
    /// panels.
    /// </summary>
    internal abstract class SettingsTableControl : UserControl, IConnectableControl, IColumnControl
    {
        protected readonly ApTableLayoutPanel tableLayoutPanel1;

        /// <summary>The label of each row's control, so a binding hides or disables both.</summary>
        private readonly Dictionary<Control, Label> _labels = new Dictionary<Control, Label>();

        protected SettingsTableControl()
        {
            tableLayoutPanel1 = new ApTableLayoutPanel();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Location = new Point(3, 3);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.TabIndex = 0;
            AutoScaleDimensions = new SizeF(7f, 15f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(tableLayoutPanel1);
            Font = new Font("Segoe UI", 9f);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Adds a row with the label in the first column and the control in the second; a null
        /// text puts the control across both columns.
        /// </summary>
        protected Label AddRow(string text, Control control)
        {
            int row = tableLayoutPanel1.RowCount++;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            control.TabIndex = row;
            if (text == null)
            {
                tableLayoutPanel1.Controls.Add(control, 0, row);
                tableLayoutPanel1.SetColumnSpan(control, 2);
                return null;
            }
            var label = new Label
            {
                AutoSize = true,
                Dock = DockStyle.Fill,
                Text = text,
                TextAlign = ContentAlignment.MiddleRight
            };
            tableLayoutPanel1.Controls.Add(label, 0, row);
            tableLayoutPanel1.Controls.Add(control, 1, row);
            _labels[control] = label;
            return label;
        }

        /// <summary>
        /// Shows or enables (binding type) a row's control and its label while the setting is
        /// active by the Normal rule of its state variable (the rule a measurement's choices, such
        /// as the trigger type, switch), so a hidden row leaves no stray caption.
        /// </summary>
        protected void Bind(Control control, ISetting setting, EventBindings.Type binding)
        {
            EventBindings.Set(control, new ActiveRuleBinding(setting, ActiveRuleType.Normal), binding);
            if (_labels.TryGetValue(control, out var label))
                EventBindings.Set(label, new ActiveRuleBinding(setting, ActiveRuleType.Normal), binding);
        }

        /// <summary>
        /// As Bind for a setting, following a state variable (a bool one also needs to be true).
        /// </summary>
        protected void Bind(Control control, IScalarKind stateVariable, EventBindings.Type binding)
        {
            EventBindings.Set(control, stateVariable, binding);
            if (_labels.TryGetValue(control, out var label))
                EventBindings.Set(label, stateVariable, binding);
        }

        /// <summary>
        /// Adds a row whose control fits the setting: a check box (across both columns, captioned
        /// with the text) for a bool, a text box for a string, a combo box for any other value.
        /// </summary>
        protected Control AddSetting(string text, ISetting setting)
        {
            if (setting is IBoolSetting)
            {
                var checkBox = new SettingCheckBox { AutoSize = true, Text = text, UseVisualStyleBackColor = true };
                checkBox.Setting = setting;
                AddRow(null, checkBox);
                return checkBox;
            }
            if (setting is IStringSetting)
            {
                var textBox = new SettingTextBox { Size = new Size(145, 23) };
                textBox.Setting = setting;
                AddRow(text, textBox);
                return textBox;
            }
            var comboBox = new SettingComboBox { FormattingEnabled = true, Size = new Size(145, 23) };
            comboBox.Setting = setting;
            AddRow(text, comboBox);
            return comboBox;
        }

        /// <summary>
        /// Adds a setting row that the setting shows or enables (binding type) while it is active.
        /// </summary>
        protected Control AddSetting(string text, ISetting setting, EventBindings.Type binding)
        {
            var control = AddSetting(text, setting);
            Bind(control, setting, binding);
            return control;
        }

        /// <summary>
        /// Adds an input channel row: the combo box lists the channels of the signal path setup.
        /// </summary>
        protected Control AddChannel(string text, InputChannelSetting setting, ISignalPathSetupStateVars setupContext)
        {
            var combo = new InputChannelSelectorCombo { Size = new Size(145, 23) };
            combo.Initialize(setupContext, setting);
            AddRow(text, combo);
            return combo;
        }

        /// <summary>
        /// Adds a row choosing a signal or file through the selector; prompt asks for a file to
        /// load (an empty string when cancelled). The row shows while the state variable is active
        /// (a bool one also needs to be true).
        /// </summary>
        protected SignalSelectorComboBox AddSignalSelector(string text, ISignalSelector selector, Func<string> prompt, IScalarKind shownWhile)
        {
            var combo = new SignalSelectorComboBox { Size = new Size(145, 23) };
            combo.Connect(selector, prompt, null, null);
            AddRow(text, combo);
            Bind(combo, shownWhile, EventBindings.Type.Visible);
            return combo;
        }

        /// <summary>
        /// Adds the trigger rows: its type, then the input, channel, level, slope and timeout, each
        /// shown only while the chosen trigger uses it.
        /// </summary>
        protected void AddTrigger(ISetting type, ISetting input, InputChannelSetting channel, ISetting level, ISetting slope,
            ISetting timeout, ISignalPathSetupStateVars setupContext)
        {
            AddSetting("Trigger", type);
            AddSetting("Trigger Input", input, EventBindings.Type.Visible);
            Bind(AddChannel("Trigger Channel", channel, setupContext), channel, EventBindings.Type.Visible);
            AddSetting("Trigger Level", level, EventBindings.Type.Visible);
            AddSetting("Slope", slope, EventBindings.Type.Visible);
            AddSetting("Trigger Timeout", timeout, EventBindings.Type.Visible);
        }

        /// <summary>
        /// Adds the rows of where the acquired audio is saved: the save check box, then the folder,
        /// file name, replace flag, audio type and bit depth, enabled only while saving is on.
        /// </summary>
        protected void AddRecordSettings(RecordToFileSettings settings)
        {
            AddSetting("Save acquisition to file", settings.SaveFileSetting);
            // Bound to the save flag's state variable: a bool variable enables a row only while it
            // is both active and true.
            var saving = settings.RecordToFile;
            Bind(AddSetting("Folder", settings.FolderNameSetting), saving, EventBindings.Type.Enabled);
            Bind(AddSetting("File name", settings.FileNameSetting), saving, EventBindings.Type.Enabled);
            Bind(AddSetting("Replace existing file", settings.ReplaceFileSetting), saving, EventBindings.Type.Enabled);
            Bind(AddSetting("Audio type", settings.RecordedAudioTypeSetting), saving, EventBindings.Type.Enabled);
            Bind(AddSetting("Bit depth", settings.BitDepthSetting), saving, EventBindings.Type.Enabled);
        }

        /// <summary>
        /// Releases every row from its setting and its bindings, then removes the rows.
        /// </summary>
        public virtual void Disconnect()
        {
            foreach (Control control in tableLayoutPanel1.Controls.Cast<Control>().ToList())
            {
                EventBindings.Clear(control);
                if (control is InputChannelSelectorCombo channel)
                    channel.DisconnectSetting();
                else if (control is SignalSelectorComboBox signal)
                    signal.Disconnect();
                else
                    (control as IConnectableControl)?.Disconnect();
                tableLayoutPanel1.Controls.Remove(control);
                control.Dispose();
            }
            _labels.Clear();
            tableLayoutPanel1.RowStyles.Clear();
            tableLayoutPanel1.RowCount = 0;
        }

        public Control UserControl => this;

        public int ColumnCount => tableLayoutPanel1.ColumnCount;

        /// <summary>
        /// Returns -1 when col is at or past ColumnCount, otherwise the laid-out width of that
        /// column.
        /// </summary>
        public virtual int GetColumnWidth(int col)
        {
            if (col >= ColumnCount)
                return -1;
            return tableLayoutPanel1.GetColumnWidths()[col];
        }

        /// <summary>
        /// Absolute sizing pins the column so auto-size no longer changes it. A col at or past
        /// ColumnCount is ignored.
        /// </summary>
        public virtual void SetColumnWidth(int col, int width)
        {
            if (col < ColumnCount)
            {
                tableLayoutPanel1.LayoutSettings.ColumnStyles[col].SizeType = SizeType.Absolute;
                tableLayoutPanel1.LayoutSettings.ColumnStyles[col].Width = width;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unbind the settings before the child controls are disposed.
                Disconnect();
            }
            base.Dispose(disposing);
        }
    }
}
