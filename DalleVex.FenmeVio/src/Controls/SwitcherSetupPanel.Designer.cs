namespace DalleVex.FenmeVio.Controls
{
    partial class SwitcherSetupPanel 
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SwitcherSetupPanel));
            this.switcherSettingsControlOutput = new DalleVex.FenmeVio.Controls.SwitcherSettingsControl();
            this.settingCheckBoxUseOutputSwitcher = new DalleVex.Components.SettingCheckBox();
            this.settingTextBoxOutputSwitcherName = new DalleVex.Components.SettingTextBox();
            this.labelOutputSwitcherName = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // switcherSettingsControlOutput
            // 
            resources.ApplyResources(this.switcherSettingsControlOutput, "switcherSettingsControlOutput");
            this.tableLayoutPanel1.SetColumnSpan(this.switcherSettingsControlOutput, 2);
            this.switcherSettingsControlOutput.Name = "switcherSettingsControlOutput";
            this.switcherSettingsControlOutput.SizeChanged += new System.EventHandler(this.switcherSettingsControlOutput_SizeChanged);
            // 
            // settingCheckBoxUseOutputSwitcher
            // 
            resources.ApplyResources(this.settingCheckBoxUseOutputSwitcher, "settingCheckBoxUseOutputSwitcher");
            this.tableLayoutPanel1.SetColumnSpan(this.settingCheckBoxUseOutputSwitcher, 2);
            this.settingCheckBoxUseOutputSwitcher.Name = "settingCheckBoxUseOutputSwitcher";
            this.settingCheckBoxUseOutputSwitcher.Setting = null;
            this.settingCheckBoxUseOutputSwitcher.UseVisualStyleBackColor = true;
            // 
            // settingTextBoxOutputSwitcherName
            // 
            this.settingTextBoxOutputSwitcherName.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingTextBoxOutputSwitcherName, "settingTextBoxOutputSwitcherName");
            this.settingTextBoxOutputSwitcherName.Name = "settingTextBoxOutputSwitcherName";
            this.settingTextBoxOutputSwitcherName.Setting = null;
            this.settingTextBoxOutputSwitcherName.UseDefaultWindowEditingRules = false;
            // 
            // labelOutputSwitcherName
            // 
            resources.ApplyResources(this.labelOutputSwitcherName, "labelOutputSwitcherName");
            this.labelOutputSwitcherName.Name = "labelOutputSwitcherName";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.settingCheckBoxUseOutputSwitcher, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.switcherSettingsControlOutput, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelOutputSwitcherName, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.settingTextBoxOutputSwitcherName, 1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // SwitcherSetupPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "SwitcherSetupPanel";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SwitcherSettingsControl switcherSettingsControlOutput;
        private DalleVex.Components.SettingCheckBox settingCheckBoxUseOutputSwitcher;
        private DalleVex.Components.SettingTextBox settingTextBoxOutputSwitcherName;
        private System.Windows.Forms.Label labelOutputSwitcherName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
