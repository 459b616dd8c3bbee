namespace DalleVex.FenmeVio.AnalysisControls
{
    partial class ModulatedNoiseAnalysisControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Error provider
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider1;

        private DalleVex.Components.SettingTextBox settingTextBoxAcquisitionTime;
        private System.Windows.Forms.Label labelAcquitionTime;
        private DalleVex.Components.SettingTextBox settingHIghpassFilter;
        private System.Windows.Forms.Label labelHighpassFilter;
        private System.Windows.Forms.Label labelLineRejection;
        private DalleVex.Components.SettingComboBox settingLineRejectionComboBox;
        private Controls.ApTableLayoutPanel tableLayoutPanel1;
    }
}
