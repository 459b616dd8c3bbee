namespace DalleVex.FenmeVio.Controls
{
    partial class SwitcherSweepControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SwitcherSweepControl));
            this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.labelSwitcher = new System.Windows.Forms.Label();
            this.labelChannels = new System.Windows.Forms.Label();
            this.labelChannelOffset = new System.Windows.Forms.Label();
            this.labelStart = new System.Windows.Forms.Label();
            this.labelStop = new System.Windows.Forms.Label();
            this.labelStepSize = new System.Windows.Forms.Label();
            this.settingComboBoxSwitcher = new DalleVex.Components.SettingComboBox();
            this.settingComboBoxChannels = new DalleVex.Components.SettingComboBox();
            this.settingNumericUpDownChannelOffset = new DalleVex.Components.SettingNumericUpDown();
            this.settingNumericUpDownStart = new DalleVex.Components.SettingNumericUpDown();
            this.settingNumericUpDownStop = new DalleVex.Components.SettingNumericUpDown();
            this.settingNumericUpDownStepSize = new DalleVex.Components.SettingNumericUpDown();
            this.settingCheckBoxResetStatus = new DalleVex.Components.SettingCheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.settingNumericUpDownChannelOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingNumericUpDownStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingNumericUpDownStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingNumericUpDownStepSize)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labelSwitcher, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelChannels, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelChannelOffset, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelStart, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelStop, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelStepSize, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxSwitcher, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxChannels, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.settingNumericUpDownChannelOffset, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.settingNumericUpDownStart, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.settingNumericUpDownStop, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.settingNumericUpDownStepSize, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.settingCheckBoxResetStatus, 1, 6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labelSwitcher
            // 
            resources.ApplyResources(this.labelSwitcher, "labelSwitcher");
            this.labelSwitcher.Name = "labelSwitcher";
            // 
            // labelChannels
            // 
            resources.ApplyResources(this.labelChannels, "labelChannels");
            this.labelChannels.Name = "labelChannels";
            // 
            // labelChannelOffset
            // 
            resources.ApplyResources(this.labelChannelOffset, "labelChannelOffset");
            this.labelChannelOffset.Name = "labelChannelOffset";
            // 
            // labelStart
            // 
            resources.ApplyResources(this.labelStart, "labelStart");
            this.labelStart.Name = "labelStart";
            // 
            // labelStop
            // 
            resources.ApplyResources(this.labelStop, "labelStop");
            this.labelStop.Name = "labelStop";
            // 
            // labelStepSize
            // 
            resources.ApplyResources(this.labelStepSize, "labelStepSize");
            this.labelStepSize.Name = "labelStepSize";
            // 
            // settingComboBoxSwitcher
            // 
            this.settingComboBoxSwitcher.FormattingEnabled = true;
            this.settingComboBoxSwitcher.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxSwitcher, "settingComboBoxSwitcher");
            this.settingComboBoxSwitcher.Name = "settingComboBoxSwitcher";
            this.settingComboBoxSwitcher.Setting = null;
            this.settingComboBoxSwitcher.ShowUpownButtons = false;
            // 
            // settingComboBoxChannels
            // 
            this.settingComboBoxChannels.FormattingEnabled = true;
            this.settingComboBoxChannels.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxChannels, "settingComboBoxChannels");
            this.settingComboBoxChannels.Name = "settingComboBoxChannels";
            this.settingComboBoxChannels.Setting = null;
            this.settingComboBoxChannels.ShowUpownButtons = false;
            // 
            // settingNumericUpDownChannelOffset
            // 
            this.settingNumericUpDownChannelOffset.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingNumericUpDownChannelOffset, "settingNumericUpDownChannelOffset");
            this.settingNumericUpDownChannelOffset.Name = "settingNumericUpDownChannelOffset";
            // 
            // settingNumericUpDownStart
            // 
            this.settingNumericUpDownStart.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingNumericUpDownStart, "settingNumericUpDownStart");
            this.settingNumericUpDownStart.Name = "settingNumericUpDownStart";
            // 
            // settingNumericUpDownStop
            // 
            this.settingNumericUpDownStop.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingNumericUpDownStop, "settingNumericUpDownStop");
            this.settingNumericUpDownStop.Name = "settingNumericUpDownStop";
            // 
            // settingNumericUpDownStepSize
            // 
            this.settingNumericUpDownStepSize.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingNumericUpDownStepSize, "settingNumericUpDownStepSize");
            this.settingNumericUpDownStepSize.Name = "settingNumericUpDownStepSize";
            // 
            // settingCheckBoxResetStatus
            // 
            resources.ApplyResources(this.settingCheckBoxResetStatus, "settingCheckBoxResetStatus");
            this.settingCheckBoxResetStatus.Name = "settingCheckBoxResetStatus";
            this.settingCheckBoxResetStatus.Setting = null;
            this.settingCheckBoxResetStatus.UseVisualStyleBackColor = true;
            // 
            // SwitcherSweepControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "SwitcherSweepControl";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.settingNumericUpDownChannelOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingNumericUpDownStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingNumericUpDownStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingNumericUpDownStepSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelSwitcher;
        private System.Windows.Forms.Label labelChannels;
        private System.Windows.Forms.Label labelChannelOffset;
        private System.Windows.Forms.Label labelStart;
        private System.Windows.Forms.Label labelStop;
        private System.Windows.Forms.Label labelStepSize;
        private DalleVex.Components.SettingComboBox settingComboBoxSwitcher;
        private DalleVex.Components.SettingComboBox settingComboBoxChannels;
        private DalleVex.Components.SettingNumericUpDown settingNumericUpDownChannelOffset;
        private DalleVex.Components.SettingNumericUpDown settingNumericUpDownStart;
        private DalleVex.Components.SettingNumericUpDown settingNumericUpDownStop;
        private DalleVex.Components.SettingNumericUpDown settingNumericUpDownStepSize;
        private DalleVex.Components.SettingCheckBox settingCheckBoxResetStatus;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel tableLayoutPanel1;
    }
}
