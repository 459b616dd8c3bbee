namespace DalleVex.FenmeVio.Dialogs
{
    partial class TriggerSettingDialog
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TriggerSettingDialog));
            this.labelOutputSource = new System.Windows.Forms.Label();
            this.labelOutputLevel = new System.Windows.Forms.Label();
            this.labelInputLevel = new System.Windows.Forms.Label();
            this.labelInputEdge = new System.Windows.Forms.Label();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.settingComboBoxOutputSource = new DalleVex.Components.SettingComboBox();
            this.settingComboBoxOutputLevel = new DalleVex.Components.SettingComboBox();
            this.settingComboBoxInputLevel = new DalleVex.Components.SettingComboBox();
            this.settingComboBoxTriggerInputEdge = new DalleVex.Components.SettingComboBox();
            this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.labelInput = new System.Windows.Forms.Label();
            this.panelInputLevel = new System.Windows.Forms.Panel();
            this.panelOutputLevel = new System.Windows.Forms.Panel();
            this.labelOutput = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelInputLevel.SuspendLayout();
            this.panelOutputLevel.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelOutputSource
            // 
            resources.ApplyResources(this.labelOutputSource, "labelOutputSource");
            this.helpContextProvider1.SetContextId(this.labelOutputSource, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            this.labelOutputSource.Name = "labelOutputSource";
            // 
            // labelOutputLevel
            // 
            resources.ApplyResources(this.labelOutputLevel, "labelOutputLevel");
            this.helpContextProvider1.SetContextId(this.labelOutputLevel, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            this.labelOutputLevel.Name = "labelOutputLevel";
            // 
            // labelInputLevel
            // 
            resources.ApplyResources(this.labelInputLevel, "labelInputLevel");
            this.helpContextProvider1.SetContextId(this.labelInputLevel, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            this.labelInputLevel.Name = "labelInputLevel";
            // 
            // labelInputEdge
            // 
            resources.ApplyResources(this.labelInputEdge, "labelInputEdge");
            this.helpContextProvider1.SetContextId(this.labelInputEdge, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            this.labelInputEdge.Name = "labelInputEdge";
            // 
            // settingComboBoxOutputSource
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxOutputSource, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            this.settingComboBoxOutputSource.FormattingEnabled = true;
            this.settingComboBoxOutputSource.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxOutputSource, "settingComboBoxOutputSource");
            this.settingComboBoxOutputSource.Name = "settingComboBoxOutputSource";
            this.settingComboBoxOutputSource.Setting = null;
            this.settingComboBoxOutputSource.ShowUpownButtons = false;
            this.settingComboBoxOutputSource.SelectedValueChanged += new System.EventHandler(this.settingComboBoxOutputSrouce_SelectedValueChanged);
            // 
            // settingComboBoxOutputLevel
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxOutputLevel, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            this.settingComboBoxOutputLevel.FormattingEnabled = true;
            this.settingComboBoxOutputLevel.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxOutputLevel, "settingComboBoxOutputLevel");
            this.settingComboBoxOutputLevel.Name = "settingComboBoxOutputLevel";
            this.settingComboBoxOutputLevel.Setting = null;
            this.settingComboBoxOutputLevel.ShowUpownButtons = true;
            // 
            // settingComboBoxInputLevel
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxInputLevel, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            this.settingComboBoxInputLevel.FormattingEnabled = true;
            this.settingComboBoxInputLevel.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxInputLevel, "settingComboBoxInputLevel");
            this.settingComboBoxInputLevel.Name = "settingComboBoxInputLevel";
            this.settingComboBoxInputLevel.Setting = null;
            this.settingComboBoxInputLevel.ShowUpownButtons = true;
            // 
            // settingComboBoxTriggerInputEdge
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxTriggerInputEdge, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            this.settingComboBoxTriggerInputEdge.FormattingEnabled = true;
            this.settingComboBoxTriggerInputEdge.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxTriggerInputEdge, "settingComboBoxTriggerInputEdge");
            this.settingComboBoxTriggerInputEdge.Name = "settingComboBoxTriggerInputEdge";
            this.settingComboBoxTriggerInputEdge.Setting = null;
            this.settingComboBoxTriggerInputEdge.ShowUpownButtons = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.tableLayoutPanel1, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            this.tableLayoutPanel1.Controls.Add(this.labelInput, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.panelInputLevel, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.panelOutputLevel, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxTriggerInputEdge, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelOutputSource, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelOutputLevel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxOutputSource, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelInputEdge, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelInputLevel, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelOutput, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labelInput
            // 
            resources.ApplyResources(this.labelInput, "labelInput");
            this.tableLayoutPanel1.SetColumnSpan(this.labelInput, 2);
            this.helpContextProvider1.SetContextId(this.labelInput, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            this.labelInput.Name = "labelInput";
            // 
            // panelInputLevel
            // 
            resources.ApplyResources(this.panelInputLevel, "panelInputLevel");
            this.helpContextProvider1.SetContextId(this.panelInputLevel, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            this.panelInputLevel.Controls.Add(this.settingComboBoxInputLevel);
            this.panelInputLevel.Name = "panelInputLevel";
            // 
            // panelOutputLevel
            // 
            resources.ApplyResources(this.panelOutputLevel, "panelOutputLevel");
            this.helpContextProvider1.SetContextId(this.panelOutputLevel, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            this.panelOutputLevel.Controls.Add(this.settingComboBoxOutputLevel);
            this.panelOutputLevel.Name = "panelOutputLevel";
            // 
            // labelOutput
            // 
            resources.ApplyResources(this.labelOutput, "labelOutput");
            this.tableLayoutPanel1.SetColumnSpan(this.labelOutput, 2);
            this.helpContextProvider1.SetContextId(this.labelOutput, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            this.labelOutput.Name = "labelOutput";
            // 
            // TriggerSettingDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.helpContextProvider1.SetContextId(this, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "TriggerSettingDialog";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panelInputLevel.ResumeLayout(false);
            this.panelOutputLevel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label labelOutputSource;
        private System.Windows.Forms.Label labelOutputLevel;
        private System.Windows.Forms.Label labelInputLevel;
        private System.Windows.Forms.Label labelInputEdge;
        private DalleVex.Components.HelpContextProvider helpContextProvider1;
        private DalleVex.Components.SettingComboBox settingComboBoxOutputSource;
        private DalleVex.Components.SettingComboBox settingComboBoxOutputLevel;
        private DalleVex.Components.SettingComboBox settingComboBoxInputLevel;
        private DalleVex.Components.SettingComboBox settingComboBoxTriggerInputEdge;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panelInputLevel;
        private System.Windows.Forms.Panel panelOutputLevel;
        private System.Windows.Forms.Label labelInput;
        private System.Windows.Forms.Label labelOutput;
    }
}
