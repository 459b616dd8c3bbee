namespace DalleVex.FenmeVio.Dialogs.AdvancedSettings
{
    partial class MeasurementRecorderAdvancedSettingsControl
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
            if(disposing && ( components != null ))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasurementRecorderAdvancedSettingsControl));
            this.apTableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.settingComboBoxBandwidth = new DalleVex.Components.SettingComboBox();
            this.labelBandwidth = new System.Windows.Forms.Label();
            this.apTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // apTableLayoutPanel1
            // 
            resources.ApplyResources(this.apTableLayoutPanel1, "apTableLayoutPanel1");
            this.apTableLayoutPanel1.Controls.Add(this.settingComboBoxBandwidth, 1, 0);
            this.apTableLayoutPanel1.Controls.Add(this.labelBandwidth, 0, 0);
            this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
            // 
            // settingComboBoxBandwidth
            // 
            this.settingComboBoxBandwidth.FormattingEnabled = true;
            this.settingComboBoxBandwidth.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxBandwidth, "settingComboBoxBandwidth");
            this.settingComboBoxBandwidth.Name = "settingComboBoxBandwidth";
            this.settingComboBoxBandwidth.Setting = null;
            this.settingComboBoxBandwidth.ShowUpownButtons = false;
            // 
            // labelBandwidth
            // 
            resources.ApplyResources(this.labelBandwidth, "labelBandwidth");
            this.labelBandwidth.Name = "labelBandwidth";
            // 
            // MeasurementRecorderAdvancedSettingsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.apTableLayoutPanel1);
            this.Name = "MeasurementRecorderAdvancedSettingsControl";
            this.apTableLayoutPanel1.ResumeLayout(false);
            this.apTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private Controls.ApTableLayoutPanel apTableLayoutPanel1;
        private Components.SettingComboBox settingComboBoxBandwidth;
        private System.Windows.Forms.Label labelBandwidth;
    }
}
