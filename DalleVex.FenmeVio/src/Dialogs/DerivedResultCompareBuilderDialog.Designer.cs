namespace DalleVex.FenmeVio.Dialogs {
    partial class DerivedResultCompareBuilderDialog {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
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
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DerivedResultCompareBuilderDialog));
            this.textBoxSource = new System.Windows.Forms.TextBox();
            this.labelSource = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelName = new System.Windows.Forms.Label();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.comboBoxSourceDataTypeLeft = new System.Windows.Forms.ComboBox();
            this.labelLeftDataSet = new System.Windows.Forms.Label();
            this.numericUpDownDataSetLeft = new System.Windows.Forms.NumericUpDown();
            this.radioButtonSpecificDataSetLeft = new System.Windows.Forms.RadioButton();
            this.radioButtonMostRecentDataLeft = new System.Windows.Forms.RadioButton();
            this.comboBoxLeftChannel = new System.Windows.Forms.ComboBox();
            this.labelLeftChannel = new System.Windows.Forms.Label();
            this.comboBoxSourceDataTypeRight = new System.Windows.Forms.ComboBox();
            this.labelRightDataSet = new System.Windows.Forms.Label();
            this.numericUpDownDataSetRight = new System.Windows.Forms.NumericUpDown();
            this.comboBoxRightChannel = new System.Windows.Forms.ComboBox();
            this.radioButtonSpecificDataSetRight = new System.Windows.Forms.RadioButton();
            this.labelRightChannel = new System.Windows.Forms.Label();
            this.radioButtonMostRecentDataRight = new System.Windows.Forms.RadioButton();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.settingTextBoxResultName = new DalleVex.Components.SettingTextBox();
            this.labelResultName = new System.Windows.Forms.Label();
            this.apTableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.apTableLayoutPanel2 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.apTableLayoutPanelComparison = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.apTableLayoutPanelReference = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.labelReference = new System.Windows.Forms.Label();
            this.labelComparison = new System.Windows.Forms.Label();
            this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.labelComparisonData = new System.Windows.Forms.Label();
            this.textBoxComparisonData = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataSetLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataSetRight)).BeginInit();
            this.apTableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.apTableLayoutPanel2.SuspendLayout();
            this.apTableLayoutPanelComparison.SuspendLayout();
            this.apTableLayoutPanelReference.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxSource
            // 
            this.helpContextProvider1.SetContextId(this.textBoxSource, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            resources.ApplyResources(this.textBoxSource, "textBoxSource");
            this.textBoxSource.Name = "textBoxSource";
            this.textBoxSource.ReadOnly = true;
            // 
            // labelSource
            // 
            resources.ApplyResources(this.labelSource, "labelSource");
            this.helpContextProvider1.SetContextId(this.labelSource, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            this.labelSource.Name = "labelSource";
            // 
            // textBoxName
            // 
            this.helpContextProvider1.SetContextId(this.textBoxName, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            resources.ApplyResources(this.textBoxName, "textBoxName");
            this.textBoxName.Name = "textBoxName";
            // 
            // labelName
            // 
            resources.ApplyResources(this.labelName, "labelName");
            this.helpContextProvider1.SetContextId(this.labelName, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            this.labelName.Name = "labelName";
            // 
            // buttonHelp
            // 
            this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonCancel
            // 
            this.helpContextProvider1.SetContextId(this.buttonCancel, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.helpContextProvider1.SetContextId(this.buttonOK, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // comboBoxSourceDataTypeLeft
            // 
            this.helpContextProvider1.SetContextId(this.comboBoxSourceDataTypeLeft, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            this.comboBoxSourceDataTypeLeft.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSourceDataTypeLeft.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxSourceDataTypeLeft, "comboBoxSourceDataTypeLeft");
            this.comboBoxSourceDataTypeLeft.Name = "comboBoxSourceDataTypeLeft";
            // 
            // labelLeftDataSet
            // 
            resources.ApplyResources(this.labelLeftDataSet, "labelLeftDataSet");
            this.apTableLayoutPanelReference.SetColumnSpan(this.labelLeftDataSet, 2);
            this.helpContextProvider1.SetContextId(this.labelLeftDataSet, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            this.labelLeftDataSet.Name = "labelLeftDataSet";
            // 
            // numericUpDownDataSetLeft
            // 
            this.helpContextProvider1.SetContextId(this.numericUpDownDataSetLeft, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            resources.ApplyResources(this.numericUpDownDataSetLeft, "numericUpDownDataSetLeft");
            this.numericUpDownDataSetLeft.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDownDataSetLeft.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownDataSetLeft.Name = "numericUpDownDataSetLeft";
            this.numericUpDownDataSetLeft.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // radioButtonSpecificDataSetLeft
            // 
            resources.ApplyResources(this.radioButtonSpecificDataSetLeft, "radioButtonSpecificDataSetLeft");
            this.helpContextProvider1.SetContextId(this.radioButtonSpecificDataSetLeft, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            this.radioButtonSpecificDataSetLeft.Name = "radioButtonSpecificDataSetLeft";
            this.radioButtonSpecificDataSetLeft.TabStop = true;
            this.radioButtonSpecificDataSetLeft.UseVisualStyleBackColor = true;
            this.radioButtonSpecificDataSetLeft.CheckedChanged += new System.EventHandler(this.radioButtonMostRecentDataLeft_CheckedChanged);
            // 
            // radioButtonMostRecentDataLeft
            // 
            resources.ApplyResources(this.radioButtonMostRecentDataLeft, "radioButtonMostRecentDataLeft");
            this.helpContextProvider1.SetContextId(this.radioButtonMostRecentDataLeft, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            this.radioButtonMostRecentDataLeft.Name = "radioButtonMostRecentDataLeft";
            this.radioButtonMostRecentDataLeft.TabStop = true;
            this.radioButtonMostRecentDataLeft.UseVisualStyleBackColor = true;
            this.radioButtonMostRecentDataLeft.CheckedChanged += new System.EventHandler(this.radioButtonMostRecentDataLeft_CheckedChanged);
            // 
            // comboBoxLeftChannel
            // 
            this.helpContextProvider1.SetContextId(this.comboBoxLeftChannel, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            this.comboBoxLeftChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLeftChannel.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxLeftChannel, "comboBoxLeftChannel");
            this.comboBoxLeftChannel.Name = "comboBoxLeftChannel";
            // 
            // labelLeftChannel
            // 
            resources.ApplyResources(this.labelLeftChannel, "labelLeftChannel");
            this.helpContextProvider1.SetContextId(this.labelLeftChannel, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            this.labelLeftChannel.Name = "labelLeftChannel";
            // 
            // comboBoxSourceDataTypeRight
            // 
            this.helpContextProvider1.SetContextId(this.comboBoxSourceDataTypeRight, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            this.comboBoxSourceDataTypeRight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSourceDataTypeRight.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxSourceDataTypeRight, "comboBoxSourceDataTypeRight");
            this.comboBoxSourceDataTypeRight.Name = "comboBoxSourceDataTypeRight";
            // 
            // labelRightDataSet
            // 
            resources.ApplyResources(this.labelRightDataSet, "labelRightDataSet");
            this.apTableLayoutPanelComparison.SetColumnSpan(this.labelRightDataSet, 2);
            this.helpContextProvider1.SetContextId(this.labelRightDataSet, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            this.labelRightDataSet.Name = "labelRightDataSet";
            // 
            // numericUpDownDataSetRight
            // 
            this.helpContextProvider1.SetContextId(this.numericUpDownDataSetRight, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            resources.ApplyResources(this.numericUpDownDataSetRight, "numericUpDownDataSetRight");
            this.numericUpDownDataSetRight.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDownDataSetRight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownDataSetRight.Name = "numericUpDownDataSetRight";
            this.numericUpDownDataSetRight.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // comboBoxRightChannel
            // 
            this.helpContextProvider1.SetContextId(this.comboBoxRightChannel, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            this.comboBoxRightChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRightChannel.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxRightChannel, "comboBoxRightChannel");
            this.comboBoxRightChannel.Name = "comboBoxRightChannel";
            // 
            // radioButtonSpecificDataSetRight
            // 
            resources.ApplyResources(this.radioButtonSpecificDataSetRight, "radioButtonSpecificDataSetRight");
            this.helpContextProvider1.SetContextId(this.radioButtonSpecificDataSetRight, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            this.radioButtonSpecificDataSetRight.Name = "radioButtonSpecificDataSetRight";
            this.radioButtonSpecificDataSetRight.TabStop = true;
            this.radioButtonSpecificDataSetRight.UseVisualStyleBackColor = true;
            this.radioButtonSpecificDataSetRight.CheckedChanged += new System.EventHandler(this.radioButtonMostRecentDataSetRight_CheckedChanged);
            // 
            // labelRightChannel
            // 
            resources.ApplyResources(this.labelRightChannel, "labelRightChannel");
            this.helpContextProvider1.SetContextId(this.labelRightChannel, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            this.labelRightChannel.Name = "labelRightChannel";
            // 
            // radioButtonMostRecentDataRight
            // 
            resources.ApplyResources(this.radioButtonMostRecentDataRight, "radioButtonMostRecentDataRight");
            this.helpContextProvider1.SetContextId(this.radioButtonMostRecentDataRight, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            this.radioButtonMostRecentDataRight.Name = "radioButtonMostRecentDataRight";
            this.radioButtonMostRecentDataRight.TabStop = true;
            this.radioButtonMostRecentDataRight.UseVisualStyleBackColor = true;
            this.radioButtonMostRecentDataRight.CheckedChanged += new System.EventHandler(this.radioButtonMostRecentDataSetRight_CheckedChanged);
            // 
            // helpContextProvider1
            // 
            this.helpContextProvider1.CustomHelpFile = null;
            // 
            // settingTextBoxResultName
            // 
            this.helpContextProvider1.SetContextId(this.settingTextBoxResultName, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            this.settingTextBoxResultName.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingTextBoxResultName, "settingTextBoxResultName");
            this.settingTextBoxResultName.Name = "settingTextBoxResultName";
            this.settingTextBoxResultName.ReadOnly = true;
            this.settingTextBoxResultName.UseDefaultWindowEditingRules = false;
            // 
            // labelResultName
            // 
            resources.ApplyResources(this.labelResultName, "labelResultName");
            this.helpContextProvider1.SetContextId(this.labelResultName, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            this.labelResultName.Name = "labelResultName";
            // 
            // apTableLayoutPanel1
            // 
            resources.ApplyResources(this.apTableLayoutPanel1, "apTableLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            this.apTableLayoutPanel1.Controls.Add(this.panel1, 0, 6);
            this.apTableLayoutPanel1.Controls.Add(this.apTableLayoutPanel2, 0, 4);
            this.apTableLayoutPanel1.Controls.Add(this.labelResultName, 0, 0);
            this.apTableLayoutPanel1.Controls.Add(this.settingTextBoxResultName, 1, 0);
            this.apTableLayoutPanel1.Controls.Add(this.labelSource, 0, 1);
            this.apTableLayoutPanel1.Controls.Add(this.textBoxSource, 1, 1);
            this.apTableLayoutPanel1.Controls.Add(this.labelName, 0, 3);
            this.apTableLayoutPanel1.Controls.Add(this.textBoxName, 1, 3);
            this.apTableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 5);
            this.apTableLayoutPanel1.Controls.Add(this.labelComparisonData, 0, 2);
            this.apTableLayoutPanel1.Controls.Add(this.textBoxComparisonData, 1, 2);
            this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.apTableLayoutPanel1.SetColumnSpan(this.panel1, 2);
            this.helpContextProvider1.SetContextId(this.panel1, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.buttonHelp);
            this.panel1.Name = "panel1";
            // 
            // apTableLayoutPanel2
            // 
            resources.ApplyResources(this.apTableLayoutPanel2, "apTableLayoutPanel2");
            this.apTableLayoutPanel1.SetColumnSpan(this.apTableLayoutPanel2, 2);
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanel2, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            this.apTableLayoutPanel2.Controls.Add(this.apTableLayoutPanelComparison, 2, 1);
            this.apTableLayoutPanel2.Controls.Add(this.apTableLayoutPanelReference, 0, 1);
            this.apTableLayoutPanel2.Controls.Add(this.labelReference, 0, 0);
            this.apTableLayoutPanel2.Controls.Add(this.labelComparison, 2, 0);
            this.apTableLayoutPanel2.Name = "apTableLayoutPanel2";
            // 
            // apTableLayoutPanelComparison
            // 
            resources.ApplyResources(this.apTableLayoutPanelComparison, "apTableLayoutPanelComparison");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanelComparison, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            this.apTableLayoutPanelComparison.Controls.Add(this.numericUpDownDataSetRight, 2, 4);
            this.apTableLayoutPanelComparison.Controls.Add(this.comboBoxSourceDataTypeRight, 1, 4);
            this.apTableLayoutPanelComparison.Controls.Add(this.labelRightChannel, 0, 0);
            this.apTableLayoutPanelComparison.Controls.Add(this.labelRightDataSet, 0, 1);
            this.apTableLayoutPanelComparison.Controls.Add(this.radioButtonSpecificDataSetRight, 1, 3);
            this.apTableLayoutPanelComparison.Controls.Add(this.comboBoxRightChannel, 1, 0);
            this.apTableLayoutPanelComparison.Controls.Add(this.radioButtonMostRecentDataRight, 1, 2);
            this.apTableLayoutPanelComparison.Name = "apTableLayoutPanelComparison";
            // 
            // apTableLayoutPanelReference
            // 
            resources.ApplyResources(this.apTableLayoutPanelReference, "apTableLayoutPanelReference");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanelReference, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            this.apTableLayoutPanelReference.Controls.Add(this.numericUpDownDataSetLeft, 2, 4);
            this.apTableLayoutPanelReference.Controls.Add(this.comboBoxSourceDataTypeLeft, 1, 4);
            this.apTableLayoutPanelReference.Controls.Add(this.labelLeftChannel, 0, 0);
            this.apTableLayoutPanelReference.Controls.Add(this.labelLeftDataSet, 0, 1);
            this.apTableLayoutPanelReference.Controls.Add(this.radioButtonSpecificDataSetLeft, 1, 3);
            this.apTableLayoutPanelReference.Controls.Add(this.comboBoxLeftChannel, 1, 0);
            this.apTableLayoutPanelReference.Controls.Add(this.radioButtonMostRecentDataLeft, 1, 2);
            this.apTableLayoutPanelReference.Name = "apTableLayoutPanelReference";
            // 
            // labelReference
            // 
            resources.ApplyResources(this.labelReference, "labelReference");
            this.helpContextProvider1.SetContextId(this.labelReference, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            this.labelReference.Name = "labelReference";
            // 
            // labelComparison
            // 
            resources.ApplyResources(this.labelComparison, "labelComparison");
            this.helpContextProvider1.SetContextId(this.labelComparison, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            this.labelComparison.Name = "labelComparison";
            // 
            // horizontalDivider1
            // 
            this.apTableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 2);
            this.helpContextProvider1.SetContextId(this.horizontalDivider1, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.TabStop = false;
            // 
            // labelComparisonData
            // 
            resources.ApplyResources(this.labelComparisonData, "labelComparisonData");
            this.helpContextProvider1.SetContextId(this.labelComparisonData, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            this.labelComparisonData.Name = "labelComparisonData";
            // 
            // textBoxComparisonData
            // 
            this.helpContextProvider1.SetContextId(this.textBoxComparisonData, DalleVex.FenmeVio.UserModel.HelpContextId.NotSet);
            resources.ApplyResources(this.textBoxComparisonData, "textBoxComparisonData");
            this.textBoxComparisonData.Name = "textBoxComparisonData";
            this.textBoxComparisonData.ReadOnly = true;
            // 
            // DerivedResultCompareBuilderDialog
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.DerivedResultBuilderDialog);
            this.Controls.Add(this.apTableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DerivedResultCompareBuilderDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataSetLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataSetRight)).EndInit();
            this.apTableLayoutPanel1.ResumeLayout(false);
            this.apTableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.apTableLayoutPanel2.ResumeLayout(false);
            this.apTableLayoutPanel2.PerformLayout();
            this.apTableLayoutPanelComparison.ResumeLayout(false);
            this.apTableLayoutPanelComparison.PerformLayout();
            this.apTableLayoutPanelReference.ResumeLayout(false);
            this.apTableLayoutPanelReference.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxSource;
        private System.Windows.Forms.Label labelSource;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label labelLeftDataSet;
        private System.Windows.Forms.NumericUpDown numericUpDownDataSetLeft;
        private System.Windows.Forms.RadioButton radioButtonSpecificDataSetLeft;
        private System.Windows.Forms.RadioButton radioButtonMostRecentDataLeft;
        private System.Windows.Forms.ComboBox comboBoxLeftChannel;
        private System.Windows.Forms.Label labelLeftChannel;
        private System.Windows.Forms.Label labelRightDataSet;
        private System.Windows.Forms.NumericUpDown numericUpDownDataSetRight;
        private System.Windows.Forms.ComboBox comboBoxRightChannel;
        private System.Windows.Forms.RadioButton radioButtonSpecificDataSetRight;
        private System.Windows.Forms.Label labelRightChannel;
        private System.Windows.Forms.RadioButton radioButtonMostRecentDataRight;
        private DalleVex.Components.HelpContextProvider helpContextProvider1;
        private DalleVex.Components.SettingTextBox settingTextBoxResultName;
        private System.Windows.Forms.Label labelResultName;
        private System.Windows.Forms.ComboBox comboBoxSourceDataTypeLeft;
        private System.Windows.Forms.ComboBox comboBoxSourceDataTypeRight;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanelReference;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanelComparison;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanel2;
        private System.Windows.Forms.Label labelReference;
        private System.Windows.Forms.Label labelComparison;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider1;
        private System.Windows.Forms.Label labelComparisonData;
        private System.Windows.Forms.TextBox textBoxComparisonData;
    }
}
