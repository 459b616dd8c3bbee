namespace DalleVex.FenmeVio.Dialogs.SequenceSteps
{
    partial class SetVddOutputStepDialog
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
            // helpContextProvider1 was created with this container, so disposing the container
            // also releases it.
            if (disposing && (components != null)) {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetVddOutputStepDialog));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.labelItemName = new System.Windows.Forms.Label();
            this.textBoxItemName = new System.Windows.Forms.TextBox();
            this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.labelVdd = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.settingComboBoxVdd = new DalleVex.Components.SettingComboBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonOn = new System.Windows.Forms.RadioButton();
            this.radioButtonOff = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel2 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.ModuleSelection = new System.Windows.Forms.ComboBox();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.helpContextProvider1.SetContextId(this.buttonOK, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.helpContextProvider1.SetContextId(this.buttonCancel, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            // 
            // buttonHelp
            // 
            this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // helpContextProvider1
            // 
            this.helpContextProvider1.CustomHelpFile = null;
            // 
            // labelItemName
            // 
            resources.ApplyResources(this.labelItemName, "labelItemName");
            this.helpContextProvider1.SetContextId(this.labelItemName, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelItemName.Name = "labelItemName";
            // 
            // textBoxItemName
            // 
            this.helpContextProvider1.SetContextId(this.textBoxItemName, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.textBoxItemName, "textBoxItemName");
            this.textBoxItemName.Name = "textBoxItemName";
            // 
            // horizontalDivider1
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.horizontalDivider1, 2);
            this.helpContextProvider1.SetContextId(this.horizontalDivider1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.TabStop = false;
            // 
            // labelVdd
            // 
            resources.ApplyResources(this.labelVdd, "labelVdd");
            this.helpContextProvider1.SetContextId(this.labelVdd, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelVdd.Name = "labelVdd";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.helpContextProvider1.SetContextId(this.panel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.panel1.Controls.Add(this.buttonHelp);
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Name = "panel1";
            // 
            // settingComboBoxVdd
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxVdd, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingComboBoxVdd.FormattingEnabled = true;
            this.settingComboBoxVdd.HideTextWhenDisabled = true;
            resources.ApplyResources(this.settingComboBoxVdd, "settingComboBoxVdd");
            this.settingComboBoxVdd.Name = "settingComboBoxVdd";
            this.settingComboBoxVdd.ShowUpownButtons = false;
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.flowLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.flowLayoutPanel1.Controls.Add(this.radioButtonOn);
            this.flowLayoutPanel1.Controls.Add(this.radioButtonOff);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // radioButtonOn
            // 
            resources.ApplyResources(this.radioButtonOn, "radioButtonOn");
            this.helpContextProvider1.SetContextId(this.radioButtonOn, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.radioButtonOn.Name = "radioButtonOn";
            this.radioButtonOn.TabStop = true;
            this.radioButtonOn.UseVisualStyleBackColor = true;
            // 
            // radioButtonOff
            // 
            resources.ApplyResources(this.radioButtonOff, "radioButtonOff");
            this.helpContextProvider1.SetContextId(this.radioButtonOff, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.radioButtonOff.Name = "radioButtonOff";
            this.radioButtonOff.TabStop = true;
            this.radioButtonOff.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.helpContextProvider1.SetContextId(this.tableLayoutPanel2, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.tableLayoutPanel2.Controls.Add(this.panel1, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.horizontalDivider1, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.labelItemName, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelVdd, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel1, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.textBoxItemName, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.settingComboBoxVdd, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.ModuleSelection, 1, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.helpContextProvider1.SetContextId(this.label1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.label1.Name = "label1";
            // 
            // ModuleSelection
            // 
            this.helpContextProvider1.SetContextId(this.ModuleSelection, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.ModuleSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ModuleSelection.FormattingEnabled = true;
            resources.ApplyResources(this.ModuleSelection, "ModuleSelection");
            this.ModuleSelection.Name = "ModuleSelection";
            // 
            // SetVddOutputStepDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.SetVddOutputStep);
            this.Controls.Add(this.tableLayoutPanel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetVddOutputStepDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.panel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private Controls.HorizontalDivider horizontalDivider1;
        private Components.HelpContextProvider helpContextProvider1;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Label labelItemName;
        /// <summary>
        /// Public, so code outside the dialog can read or set the name text directly.
        /// </summary>
        public System.Windows.Forms.TextBox textBoxItemName;
        private System.Windows.Forms.Label labelVdd;
        /// <summary>
        /// Its Setting is assigned in the constructor, not here.
        /// </summary>
        private Components.SettingComboBox settingComboBoxVdd;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// radioButtonOn and radioButtonOff share flowLayoutPanel1, so checking one unchecks the
        /// other.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonOn;
        private System.Windows.Forms.RadioButton radioButtonOff;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// The constructor fills this with one entry per PdmVddSelection value. DropDownList stops
        /// free text, so a selection is always one of those entries.
        /// </summary>
        private System.Windows.Forms.ComboBox ModuleSelection;
    }
}
