namespace DalleVex.FenmeVio.Dialogs
{
    internal partial class DerivedResultTraceBuilderDialog
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.CheckedListBox checkedListBoxChannels;
        private System.Windows.Forms.RadioButton radioButtonSpecifyChannels;
        private System.Windows.Forms.RadioButton radioButtonAllChannels;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.RadioButton radioButtonAppendedData;
        private System.Windows.Forms.RadioButton radioButtonMostRecentData;
        private System.Windows.Forms.RadioButton radioButtonAllDataSets;
        private System.Windows.Forms.Button buttonUncheckAll;
        private System.Windows.Forms.Button buttonCheckAll;
        private DalleVex.Components.HelpContextProvider helpContextProvider1;
        private System.Windows.Forms.CheckedListBox checkedListBoxHarmonics;
        private DalleVex.Components.SettingTextBox settingTextBoxResultName;
        private System.Windows.Forms.Label labelResultName;
        private System.Windows.Forms.TextBox textBoxSource;
        private System.Windows.Forms.Label labelSource;
        private System.Windows.Forms.ComboBox comboBoxSourceDataType;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanelChannels;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanel1;
        private System.Windows.Forms.Panel panelChannelButtons;
        private System.Windows.Forms.Label labelChannels;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider1;
        private System.Windows.Forms.Panel panel1;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanel2;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanelHarmonics;
        private System.Windows.Forms.Label labelHarmonics;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider2;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanelDataSet;
        private System.Windows.Forms.Label labelDataSet;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider3;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider4;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DerivedResultTraceBuilderDialog));
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.buttonUncheckAll = new System.Windows.Forms.Button();
            this.buttonCheckAll = new System.Windows.Forms.Button();
            this.checkedListBoxChannels = new System.Windows.Forms.CheckedListBox();
            this.radioButtonSpecifyChannels = new System.Windows.Forms.RadioButton();
            this.radioButtonAllChannels = new System.Windows.Forms.RadioButton();
            this.comboBoxSourceDataType = new System.Windows.Forms.ComboBox();
            this.radioButtonAllDataSets = new System.Windows.Forms.RadioButton();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.radioButtonAppendedData = new System.Windows.Forms.RadioButton();
            this.radioButtonMostRecentData = new System.Windows.Forms.RadioButton();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.checkedListBoxHarmonics = new System.Windows.Forms.CheckedListBox();
            this.settingTextBoxResultName = new DalleVex.Components.SettingTextBox();
            this.labelResultName = new System.Windows.Forms.Label();
            this.textBoxSource = new System.Windows.Forms.TextBox();
            this.labelSource = new System.Windows.Forms.Label();
            this.apTableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.apTableLayoutPanel2 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.apTableLayoutPanelHarmonics = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.labelHarmonics = new System.Windows.Forms.Label();
            this.horizontalDivider2 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.apTableLayoutPanelDataSet = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.labelDataSet = new System.Windows.Forms.Label();
            this.horizontalDivider3 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.apTableLayoutPanelChannels = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.panelChannelButtons = new System.Windows.Forms.Panel();
            this.labelChannels = new System.Windows.Forms.Label();
            this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.horizontalDivider4 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.apTableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.apTableLayoutPanel2.SuspendLayout();
            this.apTableLayoutPanelHarmonics.SuspendLayout();
            this.apTableLayoutPanelDataSet.SuspendLayout();
            this.apTableLayoutPanelChannels.SuspendLayout();
            this.panelChannelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonHelp
            // 
            this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonCancel
            // 
            this.helpContextProvider1.SetContextId(this.buttonCancel, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.helpContextProvider1.SetContextId(this.buttonOK, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelName
            // 
            resources.ApplyResources(this.labelName, "labelName");
            this.helpContextProvider1.SetContextId(this.labelName, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelName.Name = "labelName";
            // 
            // textBoxName
            // 
            this.helpContextProvider1.SetContextId(this.textBoxName, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.textBoxName, "textBoxName");
            this.textBoxName.Name = "textBoxName";
            // 
            // buttonUncheckAll
            // 
            this.helpContextProvider1.SetContextId(this.buttonUncheckAll, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.buttonUncheckAll, "buttonUncheckAll");
            this.buttonUncheckAll.Name = "buttonUncheckAll";
            this.buttonUncheckAll.UseVisualStyleBackColor = true;
            this.buttonUncheckAll.Click += new System.EventHandler(this.buttonUncheckAll_Click);
            // 
            // buttonCheckAll
            // 
            this.helpContextProvider1.SetContextId(this.buttonCheckAll, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.buttonCheckAll, "buttonCheckAll");
            this.buttonCheckAll.Name = "buttonCheckAll";
            this.buttonCheckAll.UseVisualStyleBackColor = true;
            this.buttonCheckAll.Click += new System.EventHandler(this.buttonCheckAll_Click);
            // 
            // checkedListBoxChannels
            // 
            this.checkedListBoxChannels.CheckOnClick = true;
            this.apTableLayoutPanelChannels.SetColumnSpan(this.checkedListBoxChannels, 2);
            this.helpContextProvider1.SetContextId(this.checkedListBoxChannels, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.checkedListBoxChannels.FormattingEnabled = true;
            resources.ApplyResources(this.checkedListBoxChannels, "checkedListBoxChannels");
            this.checkedListBoxChannels.MultiColumn = true;
            this.checkedListBoxChannels.Name = "checkedListBoxChannels";
            // 
            // radioButtonSpecifyChannels
            // 
            resources.ApplyResources(this.radioButtonSpecifyChannels, "radioButtonSpecifyChannels");
            this.helpContextProvider1.SetContextId(this.radioButtonSpecifyChannels, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.radioButtonSpecifyChannels.Name = "radioButtonSpecifyChannels";
            this.radioButtonSpecifyChannels.TabStop = true;
            this.radioButtonSpecifyChannels.UseVisualStyleBackColor = true;
            // 
            // radioButtonAllChannels
            // 
            resources.ApplyResources(this.radioButtonAllChannels, "radioButtonAllChannels");
            this.helpContextProvider1.SetContextId(this.radioButtonAllChannels, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.radioButtonAllChannels.Name = "radioButtonAllChannels";
            this.radioButtonAllChannels.TabStop = true;
            this.radioButtonAllChannels.UseVisualStyleBackColor = true;
            this.radioButtonAllChannels.CheckedChanged += new System.EventHandler(this.radioButtonAllChannels_CheckedChanged);
            // 
            // comboBoxSourceDataType
            // 
            this.helpContextProvider1.SetContextId(this.comboBoxSourceDataType, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.comboBoxSourceDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSourceDataType.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxSourceDataType, "comboBoxSourceDataType");
            this.comboBoxSourceDataType.Name = "comboBoxSourceDataType";
            // 
            // radioButtonAllDataSets
            // 
            resources.ApplyResources(this.radioButtonAllDataSets, "radioButtonAllDataSets");
            this.apTableLayoutPanelDataSet.SetColumnSpan(this.radioButtonAllDataSets, 2);
            this.helpContextProvider1.SetContextId(this.radioButtonAllDataSets, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.radioButtonAllDataSets.Name = "radioButtonAllDataSets";
            this.radioButtonAllDataSets.TabStop = true;
            this.radioButtonAllDataSets.UseVisualStyleBackColor = true;
            this.radioButtonAllDataSets.CheckedChanged += new System.EventHandler(this.radioButtonAllDataSets_CheckedChanged);
            // 
            // numericUpDown1
            // 
            this.helpContextProvider1.SetContextId(this.numericUpDown1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.numericUpDown1, "numericUpDown1");
            this.numericUpDown1.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // radioButtonAppendedData
            // 
            resources.ApplyResources(this.radioButtonAppendedData, "radioButtonAppendedData");
            this.helpContextProvider1.SetContextId(this.radioButtonAppendedData, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.radioButtonAppendedData.Name = "radioButtonAppendedData";
            this.radioButtonAppendedData.TabStop = true;
            this.radioButtonAppendedData.UseVisualStyleBackColor = true;
            this.radioButtonAppendedData.CheckedChanged += new System.EventHandler(this.radioButtonAppendedData_CheckedChanged);
            // 
            // radioButtonMostRecentData
            // 
            resources.ApplyResources(this.radioButtonMostRecentData, "radioButtonMostRecentData");
            this.helpContextProvider1.SetContextId(this.radioButtonMostRecentData, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.radioButtonMostRecentData.Name = "radioButtonMostRecentData";
            this.radioButtonMostRecentData.TabStop = true;
            this.radioButtonMostRecentData.UseVisualStyleBackColor = true;
            this.radioButtonMostRecentData.CheckedChanged += new System.EventHandler(this.radioButtonMostRecentData_CheckedChanged);
            // 
            // helpContextProvider1
            // 
            this.helpContextProvider1.CustomHelpFile = null;
            // 
            // checkedListBoxHarmonics
            // 
            resources.ApplyResources(this.checkedListBoxHarmonics, "checkedListBoxHarmonics");
            this.checkedListBoxHarmonics.CheckOnClick = true;
            this.apTableLayoutPanelHarmonics.SetColumnSpan(this.checkedListBoxHarmonics, 2);
            this.helpContextProvider1.SetContextId(this.checkedListBoxHarmonics, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.checkedListBoxHarmonics.FormattingEnabled = true;
            this.checkedListBoxHarmonics.Name = "checkedListBoxHarmonics";
            // 
            // settingTextBoxResultName
            // 
            this.helpContextProvider1.SetContextId(this.settingTextBoxResultName, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingTextBoxResultName.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingTextBoxResultName, "settingTextBoxResultName");
            this.settingTextBoxResultName.Name = "settingTextBoxResultName";
            this.settingTextBoxResultName.ReadOnly = true;
            this.settingTextBoxResultName.UseDefaultWindowEditingRules = false;
            // 
            // labelResultName
            // 
            resources.ApplyResources(this.labelResultName, "labelResultName");
            this.helpContextProvider1.SetContextId(this.labelResultName, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelResultName.Name = "labelResultName";
            // 
            // textBoxSource
            // 
            this.helpContextProvider1.SetContextId(this.textBoxSource, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.textBoxSource, "textBoxSource");
            this.textBoxSource.Name = "textBoxSource";
            this.textBoxSource.ReadOnly = true;
            // 
            // labelSource
            // 
            resources.ApplyResources(this.labelSource, "labelSource");
            this.helpContextProvider1.SetContextId(this.labelSource, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelSource.Name = "labelSource";
            // 
            // apTableLayoutPanel1
            // 
            resources.ApplyResources(this.apTableLayoutPanel1, "apTableLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apTableLayoutPanel1.Controls.Add(this.panel1, 0, 6);
            this.apTableLayoutPanel1.Controls.Add(this.apTableLayoutPanel2, 0, 4);
            this.apTableLayoutPanel1.Controls.Add(this.apTableLayoutPanelChannels, 0, 3);
            this.apTableLayoutPanel1.Controls.Add(this.labelResultName, 0, 0);
            this.apTableLayoutPanel1.Controls.Add(this.textBoxSource, 1, 1);
            this.apTableLayoutPanel1.Controls.Add(this.settingTextBoxResultName, 1, 0);
            this.apTableLayoutPanel1.Controls.Add(this.labelSource, 0, 1);
            this.apTableLayoutPanel1.Controls.Add(this.textBoxName, 1, 2);
            this.apTableLayoutPanel1.Controls.Add(this.labelName, 0, 2);
            this.apTableLayoutPanel1.Controls.Add(this.horizontalDivider4, 0, 5);
            this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.apTableLayoutPanel1.SetColumnSpan(this.panel1, 2);
            this.helpContextProvider1.SetContextId(this.panel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.buttonHelp);
            this.panel1.Name = "panel1";
            // 
            // apTableLayoutPanel2
            // 
            resources.ApplyResources(this.apTableLayoutPanel2, "apTableLayoutPanel2");
            this.apTableLayoutPanel1.SetColumnSpan(this.apTableLayoutPanel2, 2);
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanel2, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apTableLayoutPanel2.Controls.Add(this.apTableLayoutPanelHarmonics, 0, 0);
            this.apTableLayoutPanel2.Controls.Add(this.apTableLayoutPanelDataSet, 2, 0);
            this.apTableLayoutPanel2.Name = "apTableLayoutPanel2";
            // 
            // apTableLayoutPanelHarmonics
            // 
            resources.ApplyResources(this.apTableLayoutPanelHarmonics, "apTableLayoutPanelHarmonics");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanelHarmonics, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apTableLayoutPanelHarmonics.Controls.Add(this.checkedListBoxHarmonics, 0, 2);
            this.apTableLayoutPanelHarmonics.Controls.Add(this.labelHarmonics, 0, 0);
            this.apTableLayoutPanelHarmonics.Controls.Add(this.horizontalDivider2, 0, 1);
            this.apTableLayoutPanelHarmonics.Name = "apTableLayoutPanelHarmonics";
            // 
            // labelHarmonics
            // 
            resources.ApplyResources(this.labelHarmonics, "labelHarmonics");
            this.helpContextProvider1.SetContextId(this.labelHarmonics, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelHarmonics.Name = "labelHarmonics";
            // 
            // horizontalDivider2
            // 
            resources.ApplyResources(this.horizontalDivider2, "horizontalDivider2");
            this.apTableLayoutPanelHarmonics.SetColumnSpan(this.horizontalDivider2, 2);
            this.helpContextProvider1.SetContextId(this.horizontalDivider2, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.horizontalDivider2.Label = null;
            this.horizontalDivider2.Name = "horizontalDivider2";
            this.horizontalDivider2.TabStop = false;
            // 
            // apTableLayoutPanelDataSet
            // 
            resources.ApplyResources(this.apTableLayoutPanelDataSet, "apTableLayoutPanelDataSet");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanelDataSet, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apTableLayoutPanelDataSet.Controls.Add(this.radioButtonAllDataSets, 0, 5);
            this.apTableLayoutPanelDataSet.Controls.Add(this.comboBoxSourceDataType, 0, 4);
            this.apTableLayoutPanelDataSet.Controls.Add(this.numericUpDown1, 1, 4);
            this.apTableLayoutPanelDataSet.Controls.Add(this.labelDataSet, 0, 0);
            this.apTableLayoutPanelDataSet.Controls.Add(this.horizontalDivider3, 0, 1);
            this.apTableLayoutPanelDataSet.Controls.Add(this.radioButtonMostRecentData, 0, 2);
            this.apTableLayoutPanelDataSet.Controls.Add(this.radioButtonAppendedData, 0, 3);
            this.apTableLayoutPanelDataSet.Name = "apTableLayoutPanelDataSet";
            // 
            // labelDataSet
            // 
            resources.ApplyResources(this.labelDataSet, "labelDataSet");
            this.apTableLayoutPanelDataSet.SetColumnSpan(this.labelDataSet, 2);
            this.helpContextProvider1.SetContextId(this.labelDataSet, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelDataSet.Name = "labelDataSet";
            // 
            // horizontalDivider3
            // 
            resources.ApplyResources(this.horizontalDivider3, "horizontalDivider3");
            this.apTableLayoutPanelDataSet.SetColumnSpan(this.horizontalDivider3, 2);
            this.helpContextProvider1.SetContextId(this.horizontalDivider3, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.horizontalDivider3.Label = null;
            this.horizontalDivider3.Name = "horizontalDivider3";
            this.horizontalDivider3.TabStop = false;
            // 
            // apTableLayoutPanelChannels
            // 
            resources.ApplyResources(this.apTableLayoutPanelChannels, "apTableLayoutPanelChannels");
            this.apTableLayoutPanel1.SetColumnSpan(this.apTableLayoutPanelChannels, 2);
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanelChannels, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apTableLayoutPanelChannels.Controls.Add(this.panelChannelButtons, 0, 5);
            this.apTableLayoutPanelChannels.Controls.Add(this.labelChannels, 0, 0);
            this.apTableLayoutPanelChannels.Controls.Add(this.horizontalDivider1, 0, 1);
            this.apTableLayoutPanelChannels.Controls.Add(this.checkedListBoxChannels, 0, 4);
            this.apTableLayoutPanelChannels.Controls.Add(this.radioButtonAllChannels, 0, 2);
            this.apTableLayoutPanelChannels.Controls.Add(this.radioButtonSpecifyChannels, 0, 3);
            this.apTableLayoutPanelChannels.Name = "apTableLayoutPanelChannels";
            // 
            // panelChannelButtons
            // 
            resources.ApplyResources(this.panelChannelButtons, "panelChannelButtons");
            this.apTableLayoutPanelChannels.SetColumnSpan(this.panelChannelButtons, 2);
            this.helpContextProvider1.SetContextId(this.panelChannelButtons, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.panelChannelButtons.Controls.Add(this.buttonUncheckAll);
            this.panelChannelButtons.Controls.Add(this.buttonCheckAll);
            this.panelChannelButtons.Name = "panelChannelButtons";
            // 
            // labelChannels
            // 
            resources.ApplyResources(this.labelChannels, "labelChannels");
            this.helpContextProvider1.SetContextId(this.labelChannels, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelChannels.Name = "labelChannels";
            // 
            // horizontalDivider1
            // 
            this.apTableLayoutPanelChannels.SetColumnSpan(this.horizontalDivider1, 2);
            this.helpContextProvider1.SetContextId(this.horizontalDivider1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.TabStop = false;
            // 
            // horizontalDivider4
            // 
            resources.ApplyResources(this.horizontalDivider4, "horizontalDivider4");
            this.apTableLayoutPanel1.SetColumnSpan(this.horizontalDivider4, 2);
            this.helpContextProvider1.SetContextId(this.horizontalDivider4, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.horizontalDivider4.Label = null;
            this.horizontalDivider4.Name = "horizontalDivider4";
            this.horizontalDivider4.TabStop = false;
            // 
            // DerivedResultTraceBuilderDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.ResultTraceBuilderDerivedDialog);
            this.Controls.Add(this.apTableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DerivedResultTraceBuilderDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.apTableLayoutPanel1.ResumeLayout(false);
            this.apTableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.apTableLayoutPanel2.ResumeLayout(false);
            this.apTableLayoutPanel2.PerformLayout();
            this.apTableLayoutPanelHarmonics.ResumeLayout(false);
            this.apTableLayoutPanelHarmonics.PerformLayout();
            this.apTableLayoutPanelDataSet.ResumeLayout(false);
            this.apTableLayoutPanelDataSet.PerformLayout();
            this.apTableLayoutPanelChannels.ResumeLayout(false);
            this.apTableLayoutPanelChannels.PerformLayout();
            this.panelChannelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
