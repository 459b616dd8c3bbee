namespace DalleVex.FenmeVio.AnalysisControls
{
    partial class DelayChirpCalibrationAnalysisControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DalleVex.Components.SettingCheckBox settingCheckBoxInputTracksOutputRate;
        private DalleVex.Components.SettingComboBox settingComboBoxOutputSampleRate;
        private System.Windows.Forms.Label labelOutputSampleRate;
        private Controls.ApTableLayoutPanel tableLayoutPanel1;
    }
}
