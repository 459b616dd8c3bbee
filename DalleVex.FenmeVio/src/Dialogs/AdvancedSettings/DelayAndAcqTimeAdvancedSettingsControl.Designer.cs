namespace DalleVex.FenmeVio.Dialogs.AdvancedSettings
{
    partial class DelayAndAcqTimeAdvancedSettingsControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DelayAndAcqTimeAdvancedSettingsControl));
            this.apTableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.settingTextBoxAcqTime = new DalleVex.Components.SettingTextBox();
            this.labelDelayTime = new System.Windows.Forms.Label();
            this.acqTimeLabel = new System.Windows.Forms.Label();
            this.settingTextBoxDelayTime = new DalleVex.Components.SettingTextBox();
            this.apTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // apTableLayoutPanel1
            // 
            resources.ApplyResources(this.apTableLayoutPanel1, "apTableLayoutPanel1");
            this.apTableLayoutPanel1.Controls.Add(this.settingTextBoxAcqTime, 1, 1);
            this.apTableLayoutPanel1.Controls.Add(this.labelDelayTime, 0, 0);
            this.apTableLayoutPanel1.Controls.Add(this.acqTimeLabel, 0, 1);
            this.apTableLayoutPanel1.Controls.Add(this.settingTextBoxDelayTime, 1, 0);
            this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
            // 
            // settingTextBoxAcqTime
            // 
            this.settingTextBoxAcqTime.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingTextBoxAcqTime, "settingTextBoxAcqTime");
            this.settingTextBoxAcqTime.Name = "settingTextBoxAcqTime";
            this.settingTextBoxAcqTime.Setting = null;
            this.settingTextBoxAcqTime.UseDefaultWindowEditingRules = false;
            // 
            // labelDelayTime
            // 
            resources.ApplyResources(this.labelDelayTime, "labelDelayTime");
            this.labelDelayTime.Name = "labelDelayTime";
            // 
            // acqTimeLabel
            // 
            resources.ApplyResources(this.acqTimeLabel, "acqTimeLabel");
            this.acqTimeLabel.Name = "acqTimeLabel";
            // 
            // settingTextBoxDelayTime
            // 
            this.settingTextBoxDelayTime.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingTextBoxDelayTime, "settingTextBoxDelayTime");
            this.settingTextBoxDelayTime.Name = "settingTextBoxDelayTime";
            this.settingTextBoxDelayTime.Setting = null;
            this.settingTextBoxDelayTime.UseDefaultWindowEditingRules = false;
            // 
            // DelayAndAcqTimeAdvancedSettingsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.apTableLayoutPanel1);
            this.Name = "DelayAndAcqTimeAdvancedSettingsControl";
            this.apTableLayoutPanel1.ResumeLayout(false);
            this.apTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private Controls.ApTableLayoutPanel apTableLayoutPanel1;
        private Components.SettingTextBox settingTextBoxAcqTime;
        private System.Windows.Forms.Label labelDelayTime;
        private System.Windows.Forms.Label acqTimeLabel;
        private Components.SettingTextBox settingTextBoxDelayTime;
    }
}
