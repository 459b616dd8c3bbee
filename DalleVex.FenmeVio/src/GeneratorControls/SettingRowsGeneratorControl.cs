using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.Components;
using DalleVex.FenmeVio.Controls;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.GeneratorControls
{
    /// <summary>
    /// A generator panel laid out as one table of rows, a label on the left and the box bound to a
    /// setting on the right. Connect adds the rows its generator has; Disconnect unbinds every box
    /// and removes the rows again, so the panel can be connected anew.
    /// </summary>
    internal class SettingRowsGeneratorControl : BaseGeneratorControl, DalleVex.Common.Controls.IColumnControl
    {
        protected readonly ApTableLayoutPanel tableLayoutPanel1;
        protected readonly ErrorProvider errorProvider1;

        /// <summary>Level and offset rows, bound only while their active flags are on.</summary>
        private IBoolKind_ReadOnly _levelControlActive;
        private IBoolKind_ReadOnly _offsetControlActive;
        private SettingComboBox _levelBox;
        private SettingComboBox _offsetBox;
        private Label _levelLabel;
        private Label _offsetLabel;
        private IDoubleSetting _level;
        private IDoubleSetting _offset;

        public SettingRowsGeneratorControl()
        {
            errorProvider1 = new ErrorProvider { Icon = Common.Controls.StaticResources.Warning, ContainerControl = this };
            tableLayoutPanel1 = new ApTableLayoutPanel
            {
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                ColumnCount = 2,
                RowCount = 0,
                Location = new Point(0, 0),
                Name = "tableLayoutPanel1"
            };
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(tableLayoutPanel1);
        }

        /// <summary>The text of a report label, as the rows name their settings.</summary>
        protected static string LabelText(Reports.ReportLabel label) => Core.ResourceService.GetString(label);

        /// <summary>Adds a row: the label, then the control beside it.</summary>
        protected Label AddRow(string label, Control control)
        {
            var labelControl = new Label
            {
                AutoSize = true,
                Dock = DockStyle.Fill,
                Text = label ?? string.Empty,
                TextAlign = ContentAlignment.MiddleRight
            };
            int row = tableLayoutPanel1.RowCount++;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Controls.Add(labelControl, 0, row);
            tableLayoutPanel1.Controls.Add(control, 1, row);
            return labelControl;
        }

        /// <summary>A combo box bound to the setting; a null setting adds no row and gives null.</summary>
        protected SettingComboBox AddSetting(string label, ISetting setting)
        {
            if (setting == null)
                return null;
            var box = new SettingComboBox { Size = new Size(140, 23), Setting = setting };
            AddRow(label, box);
            return box;
        }

        /// <summary>A check box bound to the bool setting; a null setting adds no row.</summary>
        protected SettingCheckBox AddCheck(string label, ISetting setting)
        {
            if (setting == null)
                return null;
            var box = new SettingCheckBox { AutoSize = true, Text = label, Setting = setting };
            AddRow(string.Empty, box);
            return box;
        }

        /// <summary>A read-only text showing the reading; a null reading adds no row.</summary>
        protected ReadingTextBox AddReading(string label, IReadOnlySetting reading)
        {
            if (reading == null)
                return null;
            var box = new ReadingTextBox { Size = new Size(140, 23), Setting = reading, ShowDisabled = true };
            AddRow(label, box);
            return box;
        }

        /// <summary>
        /// A list of names to pick one from, for a choice the model holds as a name rather than as a
        /// setting: filled from names(), showing selected(), and handing a pick to select.
        /// Refill calls it again after the model changed its list.
        /// </summary>
        protected ComboBox AddChoice(string label, Func<string[]> names, Func<string> selected, Action<string> select)
        {
            var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Size = new Size(140, 23) };
            bool filling = false;
            combo.Tag = (Action)(() =>
            {
                filling = true;
                try
                {
                    combo.Items.Clear();
                    combo.Items.AddRange(names() ?? new string[0]);
                    combo.SelectedItem = selected();
                }
                finally
                {
                    filling = false;
                }
            });
            combo.SelectedIndexChanged += (sender, e) =>
            {
                if (!filling && combo.SelectedItem is string name && name != selected())
                    select(name);
            };
            Refill(combo);
            AddRow(label, combo);
            return combo;
        }

        /// <summary>Fills a choice of AddChoice again from its model.</summary>
        protected static void Refill(ComboBox choice)
        {
            (choice?.Tag as Action)?.Invoke();
        }

        /// <summary>A read-only line of text, such as a description.</summary>
        protected Label AddText(string label, string text)
        {
            var textLabel = new Label { AutoSize = true, Text = text ?? string.Empty, TextAlign = ContentAlignment.MiddleLeft, Dock = DockStyle.Fill };
            AddRow(label, textLabel);
            return textLabel;
        }

        /// <summary>
        /// The level and offset rows. Each is bound while its active flag is true (a missing flag
        /// counts as true) and follows the flag's changes until Disconnect.
        /// </summary>
        protected void AddLevelAndOffset(string levelLabel, IDoubleSetting level, IBoolKind_ReadOnly levelControlActive,
            IDoubleSetting offset, IBoolKind_ReadOnly offsetControlActive)
        {
            _level = level;
            _offset = offset;
            if (level != null)
            {
                _levelBox = new SettingComboBox { Size = new Size(140, 23) };
                _levelLabel = AddRow(levelLabel, _levelBox);
            }
            if (offset != null)
            {
                _offsetBox = new SettingComboBox { Size = new Size(140, 23) };
                _offsetLabel = AddRow(LabelText(Reports.ReportLabel.Offset), _offsetBox);
            }
            _levelControlActive = levelControlActive;
            _offsetControlActive = offsetControlActive;
            if (_levelControlActive != null)
                _levelControlActive.ValueChanged += LevelOrOffsetActiveChanged;
            if (_offsetControlActive != null)
                _offsetControlActive.ValueChanged += LevelOrOffsetActiveChanged;
            ApplyLevelControlActive();
        }

        private void LevelOrOffsetActiveChanged(object sender, System.EventArgs e)
        {
            ApplyLevelControlActive();
        }

        protected override void ApplyLevelControlActive()
        {
            base.ApplyLevelControlActive();
            if (_levelBox != null)
                ApplyActive(_levelControlActive, _levelBox, _levelLabel, _level);
            if (_offsetBox != null)
                ApplyActive(_offsetControlActive, _offsetBox, _offsetLabel, _offset);
        }

        /// <summary>The box bound to the generator frequency, set by a panel that has one.</summary>
        protected SettingComboBox frequencyBox;

        /// <summary>The level, offset or frequency box that a regulation source drives.</summary>
        public override Control GetControl(RegulationSource source)
        {
            switch (source)
            {
                case RegulationSource.GeneratorLevel:
                case RegulationSource.Level:
                    return _levelBox ?? base.GetControl(source);
                case RegulationSource.GeneratorOffset:
                case RegulationSource.Offset:
                    return _offsetBox ?? base.GetControl(source);
                case RegulationSource.GeneratorFrequency:
                case RegulationSource.Frequency:
                    return frequencyBox ?? base.GetControl(source);
                default:
                    return base.GetControl(source);
            }
        }

        /// <summary>Unbinds every box and removes all rows.</summary>
        public override void Disconnect()
        {
            ClearRows();
            base.Disconnect();
        }

        /// <summary>
        /// Unbinds every box and removes all rows, leaving the bindings others set on the panel
        /// itself (such as its visibility) in place; a panel that rebuilds its rows calls it.
        /// </summary>
        protected void ClearRows()
        {
            if (_levelControlActive != null)
                _levelControlActive.ValueChanged -= LevelOrOffsetActiveChanged;
            if (_offsetControlActive != null)
                _offsetControlActive.ValueChanged -= LevelOrOffsetActiveChanged;
            _levelControlActive = _offsetControlActive = null;
            _level = _offset = null;
            _levelBox = _offsetBox = frequencyBox = null;
            _levelLabel = _offsetLabel = null;

            var rows = new List<Control>();
            foreach (Control c in tableLayoutPanel1.Controls)
                rows.Add(c);
            tableLayoutPanel1.Controls.Clear();
            foreach (Control c in rows)
            {
                switch (c)
                {
                    case SettingComboBox combo: combo.Setting = null; break;
                    case SettingCheckBox check: check.Setting = null; break;
                    case SettingNumericUpDown upDown: upDown.Setting = null; break;
                    case ReadingTextBox reading: reading.Setting = null; break;
                }
                EventBindings.Clear(c);
                c.Dispose();
            }
            tableLayoutPanel1.RowStyles.Clear();
            tableLayoutPanel1.RowCount = 0;
            errorProvider1.Clear();
        }

        public int ColumnCount => tableLayoutPanel1.ColumnCount;

        public int GetColumnWidth(int col)
        {
            // A column at or past the column count returns -1 instead of throwing.
            if (col >= ColumnCount)
                return -1;
            return tableLayoutPanel1.GetColumnWidths()[col];
        }

        public void SetColumnWidth(int col, int width)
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
                Disconnect();
                errorProvider1.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
