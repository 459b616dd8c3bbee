namespace DalleVex.FenmeVio.AnalysisControls
{
    partial class TimeSweepAnalysisControl
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeSweepAnalysisControl));
            this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.labelDelay = new System.Windows.Forms.Label();
            this.settingComboBoxDelay = new DalleVex.Components.SettingComboBox();
            this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.labelSweepTime = new System.Windows.Forms.Label();
            this.settingComboBoxSweepTime = new DalleVex.Components.SettingComboBox();
            this.settingRadioGroupTimeSweep = new DalleVex.Components.SettingRadioGroup();
            this.labelReadingRate = new System.Windows.Forms.Label();
            this.settingComboBoxReadingRate = new DalleVex.Components.SettingComboBox();
            this.settingCheckBoxSettledReadings = new DalleVex.Components.SettingCheckBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.fileRecordSettingsControl = new DalleVex.FenmeVio.Controls.FileRecordSettingsControl();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labelDelay, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxDelay, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelSweepTime, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxSweepTime, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.settingRadioGroupTimeSweep, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelReadingRate, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxReadingRate, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.settingCheckBoxSettledReadings, 1, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labelDelay
            // 
            resources.ApplyResources(this.labelDelay, "labelDelay");
            this.labelDelay.Name = "labelDelay";
            // 
            // settingComboBoxDelay
            // 
            this.settingComboBoxDelay.CustomIncFunc = null;
            this.settingComboBoxDelay.FormattingEnabled = true;
            this.settingComboBoxDelay.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxDelay, "settingComboBoxDelay");
            this.settingComboBoxDelay.Name = "settingComboBoxDelay";
            this.settingComboBoxDelay.ShowUpownButtons = false;
            // 
            // horizontalDivider1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 2);
            resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.TabStop = false;
            // 
            // labelSweepTime
            // 
            resources.ApplyResources(this.labelSweepTime, "labelSweepTime");
            this.labelSweepTime.Name = "labelSweepTime";
            // 
            // settingComboBoxSweepTime
            // 
            this.settingComboBoxSweepTime.CustomIncFunc = null;
            this.settingComboBoxSweepTime.FormattingEnabled = true;
            this.settingComboBoxSweepTime.HideTextWhenDisabled = true;
            resources.ApplyResources(this.settingComboBoxSweepTime, "settingComboBoxSweepTime");
            this.settingComboBoxSweepTime.Name = "settingComboBoxSweepTime";
            this.settingComboBoxSweepTime.ShowUpownButtons = false;
            // 
            // settingRadioGroupTimeSweep
            // 
            resources.ApplyResources(this.settingRadioGroupTimeSweep, "settingRadioGroupTimeSweep");
            this.tableLayoutPanel1.SetColumnSpan(this.settingRadioGroupTimeSweep, 2);
            this.settingRadioGroupTimeSweep.Name = "settingRadioGroupTimeSweep";
            // 
            // labelReadingRate
            // 
            resources.ApplyResources(this.labelReadingRate, "labelReadingRate");
            this.labelReadingRate.Name = "labelReadingRate";
            // 
            // settingComboBoxReadingRate
            // 
            this.settingComboBoxReadingRate.CustomIncFunc = null;
            this.settingComboBoxReadingRate.FormattingEnabled = true;
            this.settingComboBoxReadingRate.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxReadingRate, "settingComboBoxReadingRate");
            this.settingComboBoxReadingRate.Name = "settingComboBoxReadingRate";
            this.settingComboBoxReadingRate.ShowUpownButtons = false;
            // 
            // settingCheckBoxSettledReadings
            // 
            resources.ApplyResources(this.settingCheckBoxSettledReadings, "settingCheckBoxSettledReadings");
            this.settingCheckBoxSettledReadings.Name = "settingCheckBoxSettledReadings";
            this.settingCheckBoxSettledReadings.UseVisualStyleBackColor = true;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // fileRecordSettingsControl
            // 
            resources.ApplyResources(this.fileRecordSettingsControl, "fileRecordSettingsControl");
            this.fileRecordSettingsControl.Name = "fileRecordSettingsControl";
            // 
            // TimeSweepAnalysisControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.fileRecordSettingsControl);
            this.Name = "TimeSweepAnalysisControl";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider1;
        private System.Windows.Forms.Label labelSweepTime;
        private DalleVex.Components.SettingComboBox settingComboBoxSweepTime;
        private DalleVex.Components.SettingRadioGroup settingRadioGroupTimeSweep;
        private System.Windows.Forms.Label labelDelay;
        private DalleVex.Components.SettingComboBox settingComboBoxDelay;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Label labelReadingRate;
        private DalleVex.Components.SettingComboBox settingComboBoxReadingRate;
        private DalleVex.Components.SettingCheckBox settingCheckBoxSettledReadings;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel tableLayoutPanel1;
        private DalleVex.FenmeVio.Controls.FileRecordSettingsControl fileRecordSettingsControl;
    }
}
