namespace DalleVex.FenmeVio.Dialogs {
	partial class AdvancedSignalPathSetupAnalogOutput {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedSignalPathSetupAnalogOutput));
            this.settingNumericUpDownOutputChannels = new DalleVex.Components.SettingNumericUpDown();
            this.labelOutputChannels = new System.Windows.Forms.Label();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.apTableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.groupBoxOutputRange = new System.Windows.Forms.GroupBox();
            this.advancedAcquisitionControl1 = new DalleVex.FenmeVio.Forms.AdvancedAcquisitionControl();
            this.analogOutputConfigurationControl1 = new DalleVex.FenmeVio.Controls.AnalogOutputConfigurationControl();
            ((System.ComponentModel.ISupportInitialize)(this.settingNumericUpDownOutputChannels)).BeginInit();
            this.apTableLayoutPanel1.SuspendLayout();
            this.groupBoxOutputRange.SuspendLayout();
            this.SuspendLayout();
            // 
            // settingNumericUpDownOutputChannels
            // 
            this.helpContextProvider1.SetContextId(this.settingNumericUpDownOutputChannels, 0);
            this.settingNumericUpDownOutputChannels.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingNumericUpDownOutputChannels, "settingNumericUpDownOutputChannels");
            this.settingNumericUpDownOutputChannels.Name = "settingNumericUpDownOutputChannels";
            // 
            // labelOutputChannels
            // 
            resources.ApplyResources(this.labelOutputChannels, "labelOutputChannels");
            this.helpContextProvider1.SetContextId(this.labelOutputChannels, 0);
            this.labelOutputChannels.Name = "labelOutputChannels";
            // 
            // helpContextProvider1
            // 
            this.helpContextProvider1.CustomHelpFile = null;
            // 
            // apTableLayoutPanel1
            // 
            resources.ApplyResources(this.apTableLayoutPanel1, "apTableLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanel1, 0);
            this.apTableLayoutPanel1.Controls.Add(this.groupBoxOutputRange, 0, 2);
            this.apTableLayoutPanel1.Controls.Add(this.labelOutputChannels, 0, 0);
            this.apTableLayoutPanel1.Controls.Add(this.settingNumericUpDownOutputChannels, 1, 0);
            this.apTableLayoutPanel1.Controls.Add(this.analogOutputConfigurationControl1, 0, 1);
            this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
            // 
            // groupBoxOutputRange
            // 
            resources.ApplyResources(this.groupBoxOutputRange, "groupBoxOutputRange");
            this.apTableLayoutPanel1.SetColumnSpan(this.groupBoxOutputRange, 2);
            this.helpContextProvider1.SetContextId(this.groupBoxOutputRange, 0);
            this.groupBoxOutputRange.Controls.Add(this.advancedAcquisitionControl1);
            this.groupBoxOutputRange.Name = "groupBoxOutputRange";
            this.groupBoxOutputRange.TabStop = false;
            // 
            // advancedAcquisitionControl1
            // 
            resources.ApplyResources(this.advancedAcquisitionControl1, "advancedAcquisitionControl1");
            this.helpContextProvider1.SetContextId(this.advancedAcquisitionControl1, 0);
            this.advancedAcquisitionControl1.Name = "advancedAcquisitionControl1";
            // 
            // analogOutputConfigurationControl1
            // 
            resources.ApplyResources(this.analogOutputConfigurationControl1, "analogOutputConfigurationControl1");
            this.apTableLayoutPanel1.SetColumnSpan(this.analogOutputConfigurationControl1, 2);
            this.helpContextProvider1.SetContextId(this.analogOutputConfigurationControl1, 0);
            this.analogOutputConfigurationControl1.Name = "analogOutputConfigurationControl1";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.helpContextProvider1.SetContextId(this, 0);
            this.Controls.Add(this.apTableLayoutPanel1);
            this.Name = "AdvancedSignalPathSetupAnalogOutput";
            ((System.ComponentModel.ISupportInitialize)(this.settingNumericUpDownOutputChannels)).EndInit();
            this.apTableLayoutPanel1.ResumeLayout(false);
            this.apTableLayoutPanel1.PerformLayout();
            this.groupBoxOutputRange.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DalleVex.Components.SettingNumericUpDown settingNumericUpDownOutputChannels;
        protected System.Windows.Forms.Label labelOutputChannels;
        private DalleVex.Components.HelpContextProvider helpContextProvider1;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanel1;
        private DalleVex.FenmeVio.Controls.AnalogOutputConfigurationControl analogOutputConfigurationControl1;
        private System.Windows.Forms.GroupBox groupBoxOutputRange;
        private Forms.AdvancedAcquisitionControl advancedAcquisitionControl1;
    }
}
