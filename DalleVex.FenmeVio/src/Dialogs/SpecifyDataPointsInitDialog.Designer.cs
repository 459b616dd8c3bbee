namespace DalleVex.FenmeVio.Dialogs
{
    partial class SpecifyDataPointsInitDialog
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
            if (disposing)
            {
                settingComboBoxFrom.Setting = null;
                settingComboBoxStepType.Setting = null;
                settingComboBoxTo.Setting = null;
                settingNumericUpDownPoints.Setting = null;
                settingComboBoxIsoSpacing.Setting = null;

                DalleVex.FenmeVio.Controls.EventBindings.Clear(labelIsoSpacing);
                DalleVex.FenmeVio.Controls.EventBindings.Clear(settingComboBoxIsoSpacing);

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpecifyDataPointsInitDialog));
            this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.settingComboBoxIsoSpacing = new DalleVex.Components.SettingComboBox();
            this.labelIsoSpacing = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.panelPoints = new System.Windows.Forms.Panel();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.settingNumericUpDownPoints = new DalleVex.Components.SettingNumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.settingComboBoxFrom = new DalleVex.Components.SettingComboBox();
            this.settingComboBoxTo = new DalleVex.Components.SettingComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.settingComboBoxStepType = new DalleVex.Components.SettingComboBox();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.panelFrom = new System.Windows.Forms.Panel();
            this.panelTo = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelPoints.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.settingNumericUpDownPoints)).BeginInit();
            this.panelFrom.SuspendLayout();
            this.panelTo.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.tableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.tableLayoutPanel1.Controls.Add(this.panelTo, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panelFrom, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxIsoSpacing, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelIsoSpacing, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.panelPoints, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxStepType, 1, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // settingComboBoxIsoSpacing
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxIsoSpacing, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingComboBoxIsoSpacing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.settingComboBoxIsoSpacing.FormattingEnabled = true;
            this.settingComboBoxIsoSpacing.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxIsoSpacing, "settingComboBoxIsoSpacing");
            this.settingComboBoxIsoSpacing.Name = "settingComboBoxIsoSpacing";
            this.settingComboBoxIsoSpacing.ShowUpownButtons = false;
            // 
            // labelIsoSpacing
            // 
            resources.ApplyResources(this.labelIsoSpacing, "labelIsoSpacing");
            this.helpContextProvider1.SetContextId(this.labelIsoSpacing, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelIsoSpacing.Name = "labelIsoSpacing";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 2);
            this.helpContextProvider1.SetContextId(this.panel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonHelp);
            this.panel1.Name = "panel1";
            // 
            // buttonOK
            // 
            this.helpContextProvider1.SetContextId(this.buttonOK, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonHelp
            // 
            this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // horizontalDivider1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 2);
            this.helpContextProvider1.SetContextId(this.horizontalDivider1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.TabStop = false;
            // 
            // panelPoints
            // 
            resources.ApplyResources(this.panelPoints, "panelPoints");
            this.helpContextProvider1.SetContextId(this.panelPoints, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.panelPoints.Controls.Add(this.buttonEdit);
            this.panelPoints.Controls.Add(this.settingNumericUpDownPoints);
            this.panelPoints.Name = "panelPoints";
            // 
            // buttonEdit
            // 
            this.helpContextProvider1.SetContextId(this.buttonEdit, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.buttonEdit, "buttonEdit");
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // settingNumericUpDownPoints
            // 
            this.helpContextProvider1.SetContextId(this.settingNumericUpDownPoints, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingNumericUpDownPoints.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingNumericUpDownPoints, "settingNumericUpDownPoints");
            this.settingNumericUpDownPoints.Name = "settingNumericUpDownPoints";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.helpContextProvider1.SetContextId(this.label1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.label1.Name = "label1";
            // 
            // settingComboBoxFrom
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxFrom, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingComboBoxFrom.FormattingEnabled = true;
            this.settingComboBoxFrom.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxFrom, "settingComboBoxFrom");
            this.settingComboBoxFrom.Name = "settingComboBoxFrom";
            this.settingComboBoxFrom.ShowUpownButtons = true;
            // 
            // settingComboBoxTo
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxTo, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingComboBoxTo.FormattingEnabled = true;
            this.settingComboBoxTo.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxTo, "settingComboBoxTo");
            this.settingComboBoxTo.Name = "settingComboBoxTo";
            this.settingComboBoxTo.ShowUpownButtons = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.helpContextProvider1.SetContextId(this.label2, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.helpContextProvider1.SetContextId(this.label3, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.helpContextProvider1.SetContextId(this.label4, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.label4.Name = "label4";
            // 
            // settingComboBoxStepType
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxStepType, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingComboBoxStepType.FormattingEnabled = true;
            this.settingComboBoxStepType.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxStepType, "settingComboBoxStepType");
            this.settingComboBoxStepType.Name = "settingComboBoxStepType";
            this.settingComboBoxStepType.ShowUpownButtons = false;
            // 
            // helpContextProvider1
            // 
            this.helpContextProvider1.CustomHelpFile = null;
            // 
            // panelFrom
            // 
            resources.ApplyResources(this.panelFrom, "panelFrom");
            this.helpContextProvider1.SetContextId(this.panelFrom, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.panelFrom.Controls.Add(this.settingComboBoxFrom);
            this.panelFrom.Name = "panelFrom";
            // 
            // panelTo
            // 
            resources.ApplyResources(this.panelTo, "panelTo");
            this.helpContextProvider1.SetContextId(this.panelTo, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.panelTo.Controls.Add(this.settingComboBoxTo);
            this.panelTo.Name = "panelTo";
            // 
            // SpecifyDataPointsInitDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.Sweep_SpecifyDataPoints_InitDialog);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SpecifyDataPointsInitDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panelPoints.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.settingNumericUpDownPoints)).EndInit();
            this.panelFrom.ResumeLayout(false);
            this.panelTo.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Controls.HorizontalDivider horizontalDivider1;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonOK;
        private Components.HelpContextProvider helpContextProvider1;
        private System.Windows.Forms.Label label1;
        private Components.SettingComboBox settingComboBoxFrom;
        private Components.SettingComboBox settingComboBoxTo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private Components.SettingComboBox settingComboBoxStepType;
        private Components.SettingNumericUpDown settingNumericUpDownPoints;
        private System.Windows.Forms.Panel panelPoints;
        private System.Windows.Forms.Button buttonEdit;
        private System.Windows.Forms.Panel panel1;
        private Controls.ApTableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelIsoSpacing;
        private Components.SettingComboBox settingComboBoxIsoSpacing;
        private System.Windows.Forms.Panel panelFrom;
        private System.Windows.Forms.Panel panelTo;
    }
}
