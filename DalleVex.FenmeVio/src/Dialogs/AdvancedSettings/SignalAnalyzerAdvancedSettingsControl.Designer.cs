namespace DalleVex.FenmeVio.Dialogs.AdvancedSettings
{
    partial class SignalAnalyzerAdvancedSettingsControl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SignalAnalyzerAdvancedSettingsControl));
            this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.labelFFTBandwidth = new System.Windows.Forms.Label();
            this.settingComboBoxFFTBandwidth = new DalleVex.Components.SettingComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labelFFTBandwidth, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxFFTBandwidth, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labelFFTBandwidth
            // 
            resources.ApplyResources(this.labelFFTBandwidth, "labelFFTBandwidth");
            this.labelFFTBandwidth.Name = "labelFFTBandwidth";
            this.toolTip1.SetToolTip(this.labelFFTBandwidth, resources.GetString("labelFFTBandwidth.ToolTip"));
            // 
            // settingComboBoxFFTBandwidth
            // 
            this.settingComboBoxFFTBandwidth.FormattingEnabled = true;
            this.settingComboBoxFFTBandwidth.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxFFTBandwidth, "settingComboBoxFFTBandwidth");
            this.settingComboBoxFFTBandwidth.Name = "settingComboBoxFFTBandwidth";
            this.settingComboBoxFFTBandwidth.ShowUpownButtons = false;
            // 
            // SignalAnalyzerAdvancedSettingsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "SignalAnalyzerAdvancedSettingsControl";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private Controls.ApTableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelFFTBandwidth;
        private Components.SettingComboBox settingComboBoxFFTBandwidth;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
