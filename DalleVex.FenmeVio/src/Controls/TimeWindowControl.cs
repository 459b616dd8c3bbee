/*
 * Builds a compact row with an "Auto" check box beside a start-window combo box, binds each to a
 * setting passed to the constructor, and unbinds both on dispose.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.Common;
using DalleVex.Components;
using DalleVex.Om;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.Controls
{
    internal class TimeWindowControl : UserControl
    {
        private IContainer components;
        private SettingCheckBox settingCheckBoxAutoStart;
        private SettingComboBox settingComboBoxStartWindow;

        internal TimeWindowControl(BoolSetting autoStart, DoubleSetting timeWindowStart, IBoolKind_ReadOnly startTimeActive)
        {
            // Creates the child controls, which must exist before the Setting assignments below.
            InitializeComponent();

            settingCheckBoxAutoStart.Setting = autoStart;
            settingComboBoxStartWindow.Setting = timeWindowStart;
            settingComboBoxStartWindow.SetAutoSize();
            // Scales the fitted width from SetAutoSize by 1.35, truncated by the int cast; a width
            // of 70 becomes (int)94.5 = 94.
            settingComboBoxStartWindow.Width = (int)(settingComboBoxStartWindow.Width * 1.35);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // Settings are unbound only when disposing, the path on which touching managed
                // child controls is allowed.
                settingCheckBoxAutoStart.Setting = null;
                settingComboBoxStartWindow.Setting = null;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.settingCheckBoxAutoStart = new SettingCheckBox();
            this.settingComboBoxStartWindow = new SettingComboBox();
            this.SuspendLayout();
            // 
            // settingCheckBoxAutoStart
            // 
            this.settingCheckBoxAutoStart.Location = new Point(0, 0);
            this.settingCheckBoxAutoStart.Margin = new Padding(0);
            this.settingCheckBoxAutoStart.Name = "settingCheckBoxAutoStart";
            this.settingCheckBoxAutoStart.Setting = null;
            this.settingCheckBoxAutoStart.Size = new Size(48, 21);
            this.settingCheckBoxAutoStart.TabIndex = 0;
            this.settingCheckBoxAutoStart.Text = "Auto";
            this.settingCheckBoxAutoStart.UseVisualStyleBackColor = true;
            // 
            // settingComboBoxStartWindow
            // 
            this.settingComboBoxStartWindow.FormattingEnabled = true;
            this.settingComboBoxStartWindow.HideTextWhenDisabled = false;
            this.settingComboBoxStartWindow.Location = new Point(57, 0);
            this.settingComboBoxStartWindow.Margin = new Padding(0);
            this.settingComboBoxStartWindow.Name = "settingComboBoxStartWindow";
            this.settingComboBoxStartWindow.Setting = null;
            this.settingComboBoxStartWindow.ShowUpownButtons = false;
            this.settingComboBoxStartWindow.Size = new Size(66, 21);
            this.settingComboBoxStartWindow.TabIndex = 1;
            // 
            // TimeWindowControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.settingComboBoxStartWindow);
            this.Controls.Add(this.settingCheckBoxAutoStart);
            this.Margin = new Padding(0, 3, 0, 0);
            this.Name = "TimeWindowControl";
            this.Size = new Size(123, 21);
            this.ResumeLayout(false);
        }
    }
}
