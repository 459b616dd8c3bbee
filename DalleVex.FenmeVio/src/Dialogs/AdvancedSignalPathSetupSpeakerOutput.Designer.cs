namespace DalleVex.FenmeVio.Dialogs
{
    partial class AdvancedSignalPathSetupSpeakerOutput
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedSignalPathSetupSpeakerOutput));
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.settingTextBox1 = new DalleVex.Components.SettingTextBox();
            this.labelBatteryVoltage = new System.Windows.Forms.Label();
            this.buttonBatteryPowerOn = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.labelBattery = new System.Windows.Forms.Label();
            this.groupBoxOutputRange = new System.Windows.Forms.GroupBox();
            this.advancedAcquisitionControl1 = new DalleVex.FenmeVio.Forms.AdvancedAcquisitionControl();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBoxOutputRange.SuspendLayout();
            this.SuspendLayout();
            // 
            // helpContextProvider1
            // 
            this.helpContextProvider1.CustomHelpFile = null;
            // 
            // settingTextBox1
            // 
            this.helpContextProvider1.SetContextId(this.settingTextBox1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingTextBox1.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingTextBox1, "settingTextBox1");
            this.settingTextBox1.Name = "settingTextBox1";
            this.settingTextBox1.UseDefaultWindowEditingRules = false;
            // 
            // labelBatteryVoltage
            // 
            resources.ApplyResources(this.labelBatteryVoltage, "labelBatteryVoltage");
            this.helpContextProvider1.SetContextId(this.labelBatteryVoltage, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelBatteryVoltage.Name = "labelBatteryVoltage";
            // 
            // buttonBatteryPowerOn
            // 
            resources.ApplyResources(this.buttonBatteryPowerOn, "buttonBatteryPowerOn");
            this.helpContextProvider1.SetContextId(this.buttonBatteryPowerOn, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonBatteryPowerOn.Image = DalleVex.FenmeVio.Properties.Resources.toggle_switch_OFF;
            this.buttonBatteryPowerOn.Name = "buttonBatteryPowerOn";
            this.buttonBatteryPowerOn.UseVisualStyleBackColor = true;
            this.buttonBatteryPowerOn.Click += new System.EventHandler(this.buttonBatteryPowerOn_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.tableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.tableLayoutPanel1.Controls.Add(this.labelBatteryVoltage, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonBatteryPowerOn, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.settingTextBox1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelBattery, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labelBattery
            // 
            resources.ApplyResources(this.labelBattery, "labelBattery");
            this.helpContextProvider1.SetContextId(this.labelBattery, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelBattery.Name = "labelBattery";
            // 
            // groupBoxOutputRange
            // 
            resources.ApplyResources(this.groupBoxOutputRange, "groupBoxOutputRange");
            this.helpContextProvider1.SetContextId(this.groupBoxOutputRange, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.groupBoxOutputRange.Controls.Add(this.advancedAcquisitionControl1);
            this.groupBoxOutputRange.Name = "groupBoxOutputRange";
            this.groupBoxOutputRange.TabStop = false;
            // 
            // advancedAcquisitionControl1
            // 
            this.helpContextProvider1.SetContextId(this.advancedAcquisitionControl1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.advancedAcquisitionControl1, "advancedAcquisitionControl1");
            this.advancedAcquisitionControl1.Name = "advancedAcquisitionControl1";
            // 
            // AdvancedSignalPathSetupSpeakerOutput
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.AdvancedSignalPathSetupSpeakerOutput);
            this.Controls.Add(this.groupBoxOutputRange);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "AdvancedSignalPathSetupSpeakerOutput";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBoxOutputRange.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DalleVex.Components.HelpContextProvider helpContextProvider1;
        private DalleVex.Components.SettingTextBox settingTextBox1;
        private System.Windows.Forms.Label labelBatteryVoltage;
        private System.Windows.Forms.Button buttonBatteryPowerOn;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelBattery;
        private System.Windows.Forms.GroupBox groupBoxOutputRange;
        private DalleVex.FenmeVio.Forms.AdvancedAcquisitionControl advancedAcquisitionControl1;
    }
}
