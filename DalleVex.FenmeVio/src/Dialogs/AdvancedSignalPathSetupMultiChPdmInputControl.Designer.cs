namespace DalleVex.FenmeVio.Dialogs
{
    partial class AdvancedSignalPathSetupMultiChPdmInputControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Releases the unmanaged resources used by the control and optionally releases the managed resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                if (null != _settings)
                {
                    _settings.PowerOnSetting.ValueChanged -= _rateParams_ValueChanged;
                    _settings.DecimationSetting.ValueChanged -= _rateParams_ValueChanged;
                    _settings.BitClkDirSetting.ValueChanged -= _rateParams_ValueChanged;
                    _settings.DecimatedRate.ValueChanged -= _rateParams_ValueChanged;
                    _settings = null;
                }

                if (null != _realTimeStatus)
                {
                    _realTimeStatus.ValueChanged -= _rateParams_ValueChanged;
                    _realTimeStatus = null;
                }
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedSignalPathSetupMultiChPdmInputControl));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.settingComboBoxClockDir = new DalleVex.Components.SettingComboBox();
            this.labelClockDir = new System.Windows.Forms.Label();
            this.settingComboBoxSampleRate = new DalleVex.Components.SettingComboBox();
            this.labelSampleRate = new System.Windows.Forms.Label();
            this.labelDcPower = new System.Windows.Forms.Label();
            this.buttonPowerOn = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.labelFixedInputRate = new System.Windows.Forms.Label();
            this.labelExpectedSampleRate = new System.Windows.Forms.Label();
            this.settingComboBoxSampleRateType = new DalleVex.Components.SettingComboBox();
            this.panelFixedRate = new System.Windows.Forms.Panel();
            this.settingComboBoxFixedRate = new DalleVex.Components.SettingComboBox();
            this.labelOverSampling = new System.Windows.Forms.Label();
            this.panelVdd = new System.Windows.Forms.Panel();
            this.settingComboBoxVdd = new DalleVex.Components.SettingComboBox();
            this.panelLogicLevel = new System.Windows.Forms.Panel();
            this.settingComboBoxLogicLevel = new DalleVex.Components.SettingComboBox();
            this.readingTextBoxBitClkRate = new DalleVex.FenmeVio.Controls.ReadingTextBox();
            this.labelBitClockRate = new System.Windows.Forms.Label();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.labelDcLevel = new System.Windows.Forms.Label();
            this.settingComboBoxOverSampling = new DalleVex.Components.SettingComboBox();
            this.panelSampleRate = new System.Windows.Forms.Panel();
            this.labelVdd = new System.Windows.Forms.Label();
            this.settingCheckBoxVLimit = new DalleVex.Components.SettingCheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelFixedRate.SuspendLayout();
            this.panelVdd.SuspendLayout();
            this.panelLogicLevel.SuspendLayout();
            this.panelSampleRate.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "OutputsOn.png");
            this.imageList1.Images.SetKeyName(1, "OutputsOff.png");
            // 
            // settingComboBoxClockDir
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxClockDir, UserModel.HelpContextId.Empty);
            this.settingComboBoxClockDir.FormattingEnabled = true;
            this.settingComboBoxClockDir.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxClockDir, "settingComboBoxClockDir");
            this.settingComboBoxClockDir.Name = "settingComboBoxClockDir";
            this.settingComboBoxClockDir.ShowUpownButtons = false;
            // 
            // labelClockDir
            // 
            resources.ApplyResources(this.labelClockDir, "labelClockDir");
            this.helpContextProvider1.SetContextId(this.labelClockDir, UserModel.HelpContextId.Empty);
            this.labelClockDir.Name = "labelClockDir";
            // 
            // settingComboBoxSampleRate
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxSampleRate, UserModel.HelpContextId.Empty);
            this.settingComboBoxSampleRate.FormattingEnabled = true;
            this.settingComboBoxSampleRate.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxSampleRate, "settingComboBoxSampleRate");
            this.settingComboBoxSampleRate.Name = "settingComboBoxSampleRate";
            this.settingComboBoxSampleRate.ShowUpownButtons = true;
            // 
            // labelSampleRate
            // 
            resources.ApplyResources(this.labelSampleRate, "labelSampleRate");
            this.helpContextProvider1.SetContextId(this.labelSampleRate, UserModel.HelpContextId.Empty);
            this.labelSampleRate.Name = "labelSampleRate";
            // 
            // labelDcPower
            // 
            resources.ApplyResources(this.labelDcPower, "labelDcPower");
            this.helpContextProvider1.SetContextId(this.labelDcPower, UserModel.HelpContextId.Empty);
            this.labelDcPower.Name = "labelDcPower";
            // 
            // buttonPowerOn
            // 
            resources.ApplyResources(this.buttonPowerOn, "buttonPowerOn");
            this.helpContextProvider1.SetContextId(this.buttonPowerOn, UserModel.HelpContextId.Empty);
            this.buttonPowerOn.Image = global::DalleVex.FenmeVio.Properties.Resources.toggle_switch_OFF;
            this.buttonPowerOn.Name = "buttonPowerOn";
            this.buttonPowerOn.UseVisualStyleBackColor = true;
            this.buttonPowerOn.Click += new System.EventHandler(this.buttonPowerOn_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.tableLayoutPanel1, UserModel.HelpContextId.Empty);
            this.tableLayoutPanel1.Controls.Add(this.labelFixedInputRate, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.labelExpectedSampleRate, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxSampleRateType, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.panelFixedRate, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.labelOverSampling, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panelVdd, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.panelLogicLevel, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.readingTextBoxBitClkRate, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelBitClockRate, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelClockDir, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonPowerOn, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.labelDcPower, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxClockDir, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelSampleRate, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelDcLevel, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxOverSampling, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panelSampleRate, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelVdd, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.settingCheckBoxVLimit, 1, 6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labelFixedInputRate
            // 
            resources.ApplyResources(this.labelFixedInputRate, "labelFixedInputRate");
            this.helpContextProvider1.SetContextId(this.labelFixedInputRate, UserModel.HelpContextId.Empty);
            this.labelFixedInputRate.Name = "labelFixedInputRate";
            // 
            // labelExpectedSampleRate
            // 
            resources.ApplyResources(this.labelExpectedSampleRate, "labelExpectedSampleRate");
            this.helpContextProvider1.SetContextId(this.labelExpectedSampleRate, UserModel.HelpContextId.Empty);
            this.labelExpectedSampleRate.Name = "labelExpectedSampleRate";
            // 
            // settingComboBoxSampleRateType
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxSampleRateType, UserModel.HelpContextId.Empty);
            this.settingComboBoxSampleRateType.FormattingEnabled = true;
            this.settingComboBoxSampleRateType.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxSampleRateType, "settingComboBoxSampleRateType");
            this.settingComboBoxSampleRateType.Name = "settingComboBoxSampleRateType";
            this.settingComboBoxSampleRateType.ShowUpownButtons = false;
            // 
            // panelFixedRate
            // 
            resources.ApplyResources(this.panelFixedRate, "panelFixedRate");
            this.helpContextProvider1.SetContextId(this.panelFixedRate, UserModel.HelpContextId.Empty);
            this.panelFixedRate.Controls.Add(this.settingComboBoxFixedRate);
            this.panelFixedRate.Name = "panelFixedRate";
            // 
            // settingComboBoxFixedRate
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxFixedRate, UserModel.HelpContextId.Empty);
            this.settingComboBoxFixedRate.FormattingEnabled = true;
            this.settingComboBoxFixedRate.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxFixedRate, "settingComboBoxFixedRate");
            this.settingComboBoxFixedRate.Name = "settingComboBoxFixedRate";
            this.settingComboBoxFixedRate.ShowUpownButtons = true;
            // 
            // labelOverSampling
            // 
            resources.ApplyResources(this.labelOverSampling, "labelOverSampling");
            this.helpContextProvider1.SetContextId(this.labelOverSampling, UserModel.HelpContextId.Empty);
            this.labelOverSampling.Name = "labelOverSampling";
            // 
            // panelVdd
            // 
            resources.ApplyResources(this.panelVdd, "panelVdd");
            this.helpContextProvider1.SetContextId(this.panelVdd, UserModel.HelpContextId.Empty);
            this.panelVdd.Controls.Add(this.settingComboBoxVdd);
            this.panelVdd.Name = "panelVdd";
            // 
            // settingComboBoxVdd
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxVdd, UserModel.HelpContextId.Empty);
            this.settingComboBoxVdd.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxVdd, "settingComboBoxVdd");
            this.settingComboBoxVdd.Name = "settingComboBoxVdd";
            this.settingComboBoxVdd.ShowUpownButtons = true;
            // 
            // panelLogicLevel
            // 
            resources.ApplyResources(this.panelLogicLevel, "panelLogicLevel");
            this.helpContextProvider1.SetContextId(this.panelLogicLevel, UserModel.HelpContextId.Empty);
            this.panelLogicLevel.Controls.Add(this.settingComboBoxLogicLevel);
            this.panelLogicLevel.Name = "panelLogicLevel";
            // 
            // settingComboBoxLogicLevel
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxLogicLevel, UserModel.HelpContextId.Empty);
            this.settingComboBoxLogicLevel.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxLogicLevel, "settingComboBoxLogicLevel");
            this.settingComboBoxLogicLevel.Name = "settingComboBoxLogicLevel";
            this.settingComboBoxLogicLevel.ShowUpownButtons = true;
            // 
            // readingTextBoxBitClkRate
            // 
            this.readingTextBoxBitClkRate.BackColor = System.Drawing.Color.Black;
            this.helpContextProvider1.SetContextId(this.readingTextBoxBitClkRate, UserModel.HelpContextId.Empty);
            this.readingTextBoxBitClkRate.ForeColor = System.Drawing.Color.Lime;
            resources.ApplyResources(this.readingTextBoxBitClkRate, "readingTextBoxBitClkRate");
            this.readingTextBoxBitClkRate.Name = "readingTextBoxBitClkRate";
            this.readingTextBoxBitClkRate.ReadOnly = true;
            this.readingTextBoxBitClkRate.ShowDisabled = false;
            // 
            // labelBitClockRate
            // 
            resources.ApplyResources(this.labelBitClockRate, "labelBitClockRate");
            this.helpContextProvider1.SetContextId(this.labelBitClockRate, UserModel.HelpContextId.Empty);
            this.labelBitClockRate.Name = "labelBitClockRate";
            // 
            // labelDcLevel
            // 
            resources.ApplyResources(this.labelDcLevel, "labelDcLevel");
            this.helpContextProvider1.SetContextId(this.labelDcLevel, UserModel.HelpContextId.Empty);
            this.labelDcLevel.Name = "labelDcLevel";
            // 
            // settingComboBoxOverSampling
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxOverSampling, UserModel.HelpContextId.Empty);
            this.settingComboBoxOverSampling.DropDownHeight = 600;
            this.settingComboBoxOverSampling.FormattingEnabled = true;
            this.settingComboBoxOverSampling.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxOverSampling, "settingComboBoxOverSampling");
            this.settingComboBoxOverSampling.Name = "settingComboBoxOverSampling";
            this.settingComboBoxOverSampling.ShowUpownButtons = false;
            // 
            // panelSampleRate
            // 
            resources.ApplyResources(this.panelSampleRate, "panelSampleRate");
            this.helpContextProvider1.SetContextId(this.panelSampleRate, UserModel.HelpContextId.Empty);
            this.panelSampleRate.Controls.Add(this.settingComboBoxSampleRate);
            this.panelSampleRate.Name = "panelSampleRate";
            // 
            // labelVdd
            // 
            resources.ApplyResources(this.labelVdd, "labelVdd");
            this.helpContextProvider1.SetContextId(this.labelVdd, UserModel.HelpContextId.Empty);
            this.labelVdd.Name = "labelVdd";
            // 
            // settingCheckBoxVLimit
            // 
            resources.ApplyResources(this.settingCheckBoxVLimit, "settingCheckBoxVLimit");
            this.helpContextProvider1.SetContextId(this.settingCheckBoxVLimit, UserModel.HelpContextId.Empty);
            this.settingCheckBoxVLimit.Name = "settingCheckBoxVLimit";
            this.settingCheckBoxVLimit.UseVisualStyleBackColor = true;
            // 
            // helpContextProvider1
            // 
            this.helpContextProvider1.CustomHelpFile = null;
            // 
            // AdvancedSignalPathSetupMultiChPdmInputControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.helpContextProvider1.SetContextId(this, UserModel.HelpContextId.MultiChInput_Pdm);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "AdvancedSignalPathSetupMultiChPdmInputControl";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panelFixedRate.ResumeLayout(false);
            this.panelVdd.ResumeLayout(false);
            this.panelLogicLevel.ResumeLayout(false);
            this.panelSampleRate.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ImageList imageList1;
        private Components.SettingComboBox settingComboBoxClockDir;
        private System.Windows.Forms.Label labelClockDir;
        private Components.SettingComboBox settingComboBoxSampleRate;
        private System.Windows.Forms.Label labelSampleRate;
        private System.Windows.Forms.Label labelDcPower;
        private System.Windows.Forms.Button buttonPowerOn;
        private Controls.ReadingTextBox readingTextBoxBitClkRate;
        private System.Windows.Forms.Label labelBitClockRate;
        private Components.HelpContextProvider helpContextProvider1;
        private System.Windows.Forms.Label labelDcLevel;
        private System.Windows.Forms.Panel panelLogicLevel;
        private Components.SettingComboBox settingComboBoxLogicLevel;
        private System.Windows.Forms.Panel panelVdd;
        private Components.SettingComboBox settingComboBoxVdd;
        private System.Windows.Forms.Label labelOverSampling;
        private Components.SettingComboBox settingComboBoxOverSampling;
        private System.Windows.Forms.Panel panelSampleRate;
        private Controls.ApTableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelVdd;
        private Components.SettingCheckBox settingCheckBoxVLimit;
        private System.Windows.Forms.Label labelFixedInputRate;
        private System.Windows.Forms.Label labelExpectedSampleRate;
        private Components.SettingComboBox settingComboBoxSampleRateType;
        private System.Windows.Forms.Panel panelFixedRate;
        private Components.SettingComboBox settingComboBoxFixedRate;
    }
}
