namespace DalleVex.FenmeVio.Dialogs.AdvancedSettings
{
    partial class MultitoneAdvancedSettingsControl
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultitoneAdvancedSettingsControl));
            this.apTableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.settingComboBoxSampleRateCorrectionTolerance = new DalleVex.Components.SettingComboBox();
            this.settingCheckBoxFrequencyCorrectionEnabled = new DalleVex.Components.SettingCheckBox();
            this.labelSampleRateConversionTolerance = new System.Windows.Forms.Label();
            this.settingCheckBoxTriggerTimeout = new DalleVex.Components.SettingCheckBox();
            this.labelTimespan = new System.Windows.Forms.Label();
            this.settingTextBoxTimeout = new DalleVex.Components.SettingTextBox();
            this.settingComboBoxNoiseTolerance = new DalleVex.Components.SettingComboBox();
            this.labelNoiseTolerance = new System.Windows.Forms.Label();
            this.apTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // apTableLayoutPanel1
            // 
            resources.ApplyResources(this.apTableLayoutPanel1, "apTableLayoutPanel1");
            this.apTableLayoutPanel1.Controls.Add(this.settingComboBoxSampleRateCorrectionTolerance, 1, 3);
            this.apTableLayoutPanel1.Controls.Add(this.settingCheckBoxFrequencyCorrectionEnabled, 0, 2);
            this.apTableLayoutPanel1.Controls.Add(this.labelSampleRateConversionTolerance, 0, 3);
            this.apTableLayoutPanel1.Controls.Add(this.settingCheckBoxTriggerTimeout, 0, 0);
            this.apTableLayoutPanel1.Controls.Add(this.labelTimespan, 2, 0);
            this.apTableLayoutPanel1.Controls.Add(this.settingTextBoxTimeout, 1, 0);
            this.apTableLayoutPanel1.Controls.Add(this.settingComboBoxNoiseTolerance, 1, 1);
            this.apTableLayoutPanel1.Controls.Add(this.labelNoiseTolerance, 0, 1);
            this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
            // 
            // settingComboBoxSampleRateCorrectionTolerance
            // 
            this.apTableLayoutPanel1.SetColumnSpan(this.settingComboBoxSampleRateCorrectionTolerance, 2);
            this.settingComboBoxSampleRateCorrectionTolerance.FormattingEnabled = true;
            this.settingComboBoxSampleRateCorrectionTolerance.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxSampleRateCorrectionTolerance, "settingComboBoxSampleRateCorrectionTolerance");
            this.settingComboBoxSampleRateCorrectionTolerance.Name = "settingComboBoxSampleRateCorrectionTolerance";
            this.settingComboBoxSampleRateCorrectionTolerance.Setting = null;
            this.settingComboBoxSampleRateCorrectionTolerance.ShowUpownButtons = false;
            // 
            // settingCheckBoxFrequencyCorrectionEnabled
            // 
            resources.ApplyResources(this.settingCheckBoxFrequencyCorrectionEnabled, "settingCheckBoxFrequencyCorrectionEnabled");
            this.apTableLayoutPanel1.SetColumnSpan(this.settingCheckBoxFrequencyCorrectionEnabled, 2);
            this.settingCheckBoxFrequencyCorrectionEnabled.Name = "settingCheckBoxFrequencyCorrectionEnabled";
            this.settingCheckBoxFrequencyCorrectionEnabled.Setting = null;
            this.settingCheckBoxFrequencyCorrectionEnabled.UseVisualStyleBackColor = true;
            // 
            // labelSampleRateConversionTolerance
            // 
            resources.ApplyResources(this.labelSampleRateConversionTolerance, "labelSampleRateConversionTolerance");
            this.labelSampleRateConversionTolerance.Name = "labelSampleRateConversionTolerance";
            // 
            // settingCheckBoxTriggerTimeout
            // 
            resources.ApplyResources(this.settingCheckBoxTriggerTimeout, "settingCheckBoxTriggerTimeout");
            this.settingCheckBoxTriggerTimeout.Name = "settingCheckBoxTriggerTimeout";
            this.settingCheckBoxTriggerTimeout.Setting = null;
            this.settingCheckBoxTriggerTimeout.UseVisualStyleBackColor = true;
            // 
            // labelTimespan
            // 
            resources.ApplyResources(this.labelTimespan, "labelTimespan");
            this.labelTimespan.Name = "labelTimespan";
            // 
            // settingTextBoxTimeout
            // 
            this.settingTextBoxTimeout.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingTextBoxTimeout, "settingTextBoxTimeout");
            this.settingTextBoxTimeout.Name = "settingTextBoxTimeout";
            this.settingTextBoxTimeout.Setting = null;
            this.settingTextBoxTimeout.UseDefaultWindowEditingRules = false;
            // 
            // settingComboBoxNoiseTolerance
            // 
            this.apTableLayoutPanel1.SetColumnSpan(this.settingComboBoxNoiseTolerance, 2);
            this.settingComboBoxNoiseTolerance.FormattingEnabled = true;
            this.settingComboBoxNoiseTolerance.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxNoiseTolerance, "settingComboBoxNoiseTolerance");
            this.settingComboBoxNoiseTolerance.Name = "settingComboBoxNoiseTolerance";
            this.settingComboBoxNoiseTolerance.Setting = null;
            this.settingComboBoxNoiseTolerance.ShowUpownButtons = false;
            // 
            // labelNoiseTolerance
            // 
            resources.ApplyResources(this.labelNoiseTolerance, "labelNoiseTolerance");
            this.labelNoiseTolerance.Name = "labelNoiseTolerance";
            // 
            // MultitoneAdvancedSettingsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.apTableLayoutPanel1);
            this.Name = "MultitoneAdvancedSettingsControl";
            this.apTableLayoutPanel1.ResumeLayout(false);
            this.apTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanel1;
        private DalleVex.Components.SettingComboBox settingComboBoxSampleRateCorrectionTolerance;
        private DalleVex.Components.SettingCheckBox settingCheckBoxFrequencyCorrectionEnabled;
        private System.Windows.Forms.Label labelSampleRateConversionTolerance;
        private DalleVex.Components.SettingCheckBox settingCheckBoxTriggerTimeout;
        private System.Windows.Forms.Label labelTimespan;
        private DalleVex.Components.SettingTextBox settingTextBoxTimeout;
        private DalleVex.Components.SettingComboBox settingComboBoxNoiseTolerance;
        private System.Windows.Forms.Label labelNoiseTolerance;
    }
}
