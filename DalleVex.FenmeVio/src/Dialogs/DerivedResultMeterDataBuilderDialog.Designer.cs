using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.UserModel;
using DalleVex.Components;

namespace DalleVex.FenmeVio.Dialogs
{
    partial class DerivedResultMeterDataBuilderDialog
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DerivedResultMeterDataBuilderDialog));
            this.comboBoxSourceDataType = new System.Windows.Forms.ComboBox();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.radioButtonSpecificDataSet = new System.Windows.Forms.RadioButton();
            this.radioButtonMostRecentData = new System.Windows.Forms.RadioButton();
            this.buttonUncheckAll = new System.Windows.Forms.Button();
            this.buttonCheckAll = new System.Windows.Forms.Button();
            this.checkedListBoxChannels = new System.Windows.Forms.CheckedListBox();
            this.radioButtonSpecifyChannels = new System.Windows.Forms.RadioButton();
            this.radioButtonAllChannels = new System.Windows.Forms.RadioButton();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.buttonOK = new System.Windows.Forms.Button();
            this.textBoxSource = new System.Windows.Forms.TextBox();
            this.labelSource = new System.Windows.Forms.Label();
            this.settingTextBoxResultName = new DalleVex.Components.SettingTextBox();
            this.labelResultName = new System.Windows.Forms.Label();
            this.textBoxSpecName = new System.Windows.Forms.TextBox();
            this.labelSpecName = new System.Windows.Forms.Label();
            this.comboBoxTrace = new System.Windows.Forms.ComboBox();
            this.comboBoxChannel = new System.Windows.Forms.ComboBox();
            this.labelTrace = new System.Windows.Forms.Label();
            this.labelChannel = new System.Windows.Forms.Label();
            this.radioButtonOneTrace = new System.Windows.Forms.RadioButton();
            this.radioButtonOneChannel = new System.Windows.Forms.RadioButton();
            this.apTableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.apTableLayoutPanelTraceData = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.labelTraceData = new System.Windows.Forms.Label();
            this.horizontalDividerTraceData = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.apTableLayoutPanelDataSet = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.labelDataSet = new System.Windows.Forms.Label();
            this.horizontalDividerDataSet = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.apTableLayoutPanelChannels = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.panelChannelButtons = new System.Windows.Forms.Panel();
            this.labelChannels = new System.Windows.Forms.Label();
            this.horizontalDividerChannels = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.apTableLayoutPanel1.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.apTableLayoutPanelTraceData.SuspendLayout();
            this.apTableLayoutPanelDataSet.SuspendLayout();
            this.apTableLayoutPanelChannels.SuspendLayout();
            this.panelChannelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxSourceDataType
            // 
            this.helpContextProvider1.SetContextId(this.comboBoxSourceDataType, HelpContextId.None);
            this.comboBoxSourceDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSourceDataType.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxSourceDataType, "comboBoxSourceDataType");
            this.comboBoxSourceDataType.Name = "comboBoxSourceDataType";
            // 
            // numericUpDown1
            // 
            this.helpContextProvider1.SetContextId(this.numericUpDown1, HelpContextId.None);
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
            // radioButtonSpecificDataSet
            // 
            resources.ApplyResources(this.radioButtonSpecificDataSet, "radioButtonSpecificDataSet");
            this.helpContextProvider1.SetContextId(this.radioButtonSpecificDataSet, HelpContextId.None);
            this.radioButtonSpecificDataSet.Name = "radioButtonSpecificDataSet";
            this.radioButtonSpecificDataSet.TabStop = true;
            this.radioButtonSpecificDataSet.UseVisualStyleBackColor = true;
            this.radioButtonSpecificDataSet.CheckedChanged += new System.EventHandler(this.radioButtonDataSet_CheckedChanged);
            // 
            // radioButtonMostRecentData
            // 
            resources.ApplyResources(this.radioButtonMostRecentData, "radioButtonMostRecentData");
            this.helpContextProvider1.SetContextId(this.radioButtonMostRecentData, HelpContextId.None);
            this.radioButtonMostRecentData.Name = "radioButtonMostRecentData";
            this.radioButtonMostRecentData.TabStop = true;
            this.radioButtonMostRecentData.UseVisualStyleBackColor = true;
            this.radioButtonMostRecentData.CheckedChanged += new System.EventHandler(this.radioButtonDataSet_CheckedChanged);
            // 
            // buttonUncheckAll
            // 
            this.helpContextProvider1.SetContextId(this.buttonUncheckAll, HelpContextId.None);
            resources.ApplyResources(this.buttonUncheckAll, "buttonUncheckAll");
            this.buttonUncheckAll.Name = "buttonUncheckAll";
            this.buttonUncheckAll.UseVisualStyleBackColor = true;
            this.buttonUncheckAll.Click += new System.EventHandler(this.buttonUncheckAll_Click);
            // 
            // buttonCheckAll
            // 
            this.helpContextProvider1.SetContextId(this.buttonCheckAll, HelpContextId.None);
            resources.ApplyResources(this.buttonCheckAll, "buttonCheckAll");
            this.buttonCheckAll.Name = "buttonCheckAll";
            this.buttonCheckAll.UseVisualStyleBackColor = true;
            this.buttonCheckAll.Click += new System.EventHandler(this.buttonCheckAll_Click);
            // 
            // checkedListBoxChannels
            // 
            resources.ApplyResources(this.checkedListBoxChannels, "checkedListBoxChannels");
            this.checkedListBoxChannels.CheckOnClick = true;
            this.apTableLayoutPanelChannels.SetColumnSpan(this.checkedListBoxChannels, 2);
            this.helpContextProvider1.SetContextId(this.checkedListBoxChannels, HelpContextId.None);
            this.checkedListBoxChannels.FormattingEnabled = true;
            this.checkedListBoxChannels.MultiColumn = true;
            this.checkedListBoxChannels.Name = "checkedListBoxChannels";
            // 
            // radioButtonSpecifyChannels
            // 
            resources.ApplyResources(this.radioButtonSpecifyChannels, "radioButtonSpecifyChannels");
            this.helpContextProvider1.SetContextId(this.radioButtonSpecifyChannels, HelpContextId.None);
            this.radioButtonSpecifyChannels.Name = "radioButtonSpecifyChannels";
            this.radioButtonSpecifyChannels.TabStop = true;
            this.radioButtonSpecifyChannels.UseVisualStyleBackColor = true;
            this.radioButtonSpecifyChannels.CheckedChanged += new System.EventHandler(this.radioButtonChannels_CheckedChanged);
            // 
            // radioButtonAllChannels
            // 
            resources.ApplyResources(this.radioButtonAllChannels, "radioButtonAllChannels");
            this.helpContextProvider1.SetContextId(this.radioButtonAllChannels, HelpContextId.None);
            this.radioButtonAllChannels.Name = "radioButtonAllChannels";
            this.radioButtonAllChannels.TabStop = true;
            this.radioButtonAllChannels.UseVisualStyleBackColor = true;
            this.radioButtonAllChannels.CheckedChanged += new System.EventHandler(this.radioButtonChannels_CheckedChanged);
            // 
            // buttonHelp
            // 
            this.helpContextProvider1.SetContextId(this.buttonHelp, HelpContextId.None);
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonCancel
            // 
            this.helpContextProvider1.SetContextId(this.buttonCancel, HelpContextId.None);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.helpContextProvider1.SetContextId(this.buttonOK, HelpContextId.None);
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // textBoxSource
            // 
            this.helpContextProvider1.SetContextId(this.textBoxSource, HelpContextId.None);
            resources.ApplyResources(this.textBoxSource, "textBoxSource");
            this.textBoxSource.Name = "textBoxSource";
            this.textBoxSource.ReadOnly = true;
            // 
            // labelSource
            // 
            resources.ApplyResources(this.labelSource, "labelSource");
            this.helpContextProvider1.SetContextId(this.labelSource, HelpContextId.None);
            this.labelSource.Name = "labelSource";
            // 
            // settingTextBoxResultName
            // 
            this.helpContextProvider1.SetContextId(this.settingTextBoxResultName, HelpContextId.None);
            this.settingTextBoxResultName.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingTextBoxResultName, "settingTextBoxResultName");
            this.settingTextBoxResultName.Name = "settingTextBoxResultName";
            this.settingTextBoxResultName.ReadOnly = true;
            this.settingTextBoxResultName.Setting = null;
            this.settingTextBoxResultName.UseDefaultWindowEditingRules = false;
            // 
            // labelResultName
            // 
            resources.ApplyResources(this.labelResultName, "labelResultName");
            this.helpContextProvider1.SetContextId(this.labelResultName, HelpContextId.None);
            this.labelResultName.Name = "labelResultName";
            // 
            // textBoxSpecName
            // 
            this.helpContextProvider1.SetContextId(this.textBoxSpecName, HelpContextId.None);
            resources.ApplyResources(this.textBoxSpecName, "textBoxSpecName");
            this.textBoxSpecName.Name = "textBoxSpecName";
            // 
            // labelSpecName
            // 
            resources.ApplyResources(this.labelSpecName, "labelSpecName");
            this.helpContextProvider1.SetContextId(this.labelSpecName, HelpContextId.None);
            this.labelSpecName.Name = "labelSpecName";
            // 
            // comboBoxTrace
            // 
            this.helpContextProvider1.SetContextId(this.comboBoxTrace, HelpContextId.None);
            this.comboBoxTrace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTrace.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxTrace, "comboBoxTrace");
            this.comboBoxTrace.Name = "comboBoxTrace";
            // 
            // comboBoxChannel
            // 
            this.helpContextProvider1.SetContextId(this.comboBoxChannel, HelpContextId.None);
            this.comboBoxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChannel.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxChannel, "comboBoxChannel");
            this.comboBoxChannel.Name = "comboBoxChannel";
            // 
            // labelTrace
            // 
            resources.ApplyResources(this.labelTrace, "labelTrace");
            this.helpContextProvider1.SetContextId(this.labelTrace, HelpContextId.None);
            this.labelTrace.Name = "labelTrace";
            // 
            // labelChannel
            // 
            resources.ApplyResources(this.labelChannel, "labelChannel");
            this.helpContextProvider1.SetContextId(this.labelChannel, HelpContextId.None);
            this.labelChannel.Name = "labelChannel";
            // 
            // radioButtonOneTrace
            // 
            resources.ApplyResources(this.radioButtonOneTrace, "radioButtonOneTrace");
            this.apTableLayoutPanelTraceData.SetColumnSpan(this.radioButtonOneTrace, 2);
            this.helpContextProvider1.SetContextId(this.radioButtonOneTrace, HelpContextId.None);
            this.radioButtonOneTrace.Name = "radioButtonOneTrace";
            this.radioButtonOneTrace.TabStop = true;
            this.radioButtonOneTrace.UseVisualStyleBackColor = true;
            this.radioButtonOneTrace.CheckedChanged += new System.EventHandler(this.radioButtonOneTrace_CheckedChanged);
            // 
            // radioButtonOneChannel
            // 
            resources.ApplyResources(this.radioButtonOneChannel, "radioButtonOneChannel");
            this.apTableLayoutPanelTraceData.SetColumnSpan(this.radioButtonOneChannel, 2);
            this.helpContextProvider1.SetContextId(this.radioButtonOneChannel, HelpContextId.None);
            this.radioButtonOneChannel.Name = "radioButtonOneChannel";
            this.radioButtonOneChannel.TabStop = true;
            this.radioButtonOneChannel.UseVisualStyleBackColor = true;
            this.radioButtonOneChannel.CheckedChanged += new System.EventHandler(this.radioButtonOneChannel_CheckedChanged);
            // 
            // apTableLayoutPanel1
            // 
            resources.ApplyResources(this.apTableLayoutPanel1, "apTableLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanel1, HelpContextId.None);
            this.apTableLayoutPanel1.Controls.Add(this.panelButtons, 0, 7);
            this.apTableLayoutPanel1.Controls.Add(this.apTableLayoutPanelTraceData, 0, 5);
            this.apTableLayoutPanel1.Controls.Add(this.apTableLayoutPanelDataSet, 0, 4);
            this.apTableLayoutPanel1.Controls.Add(this.apTableLayoutPanelChannels, 0, 3);
            this.apTableLayoutPanel1.Controls.Add(this.labelResultName, 0, 0);
            this.apTableLayoutPanel1.Controls.Add(this.settingTextBoxResultName, 1, 0);
            this.apTableLayoutPanel1.Controls.Add(this.textBoxSpecName, 1, 2);
            this.apTableLayoutPanel1.Controls.Add(this.labelSource, 0, 1);
            this.apTableLayoutPanel1.Controls.Add(this.labelSpecName, 0, 2);
            this.apTableLayoutPanel1.Controls.Add(this.textBoxSource, 1, 1);
            this.apTableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 6);
            this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
            // 
            // panelButtons
            // 
            resources.ApplyResources(this.panelButtons, "panelButtons");
            this.apTableLayoutPanel1.SetColumnSpan(this.panelButtons, 2);
            this.helpContextProvider1.SetContextId(this.panelButtons, HelpContextId.None);
            this.panelButtons.Controls.Add(this.buttonOK);
            this.panelButtons.Controls.Add(this.buttonCancel);
            this.panelButtons.Controls.Add(this.buttonHelp);
            this.panelButtons.Name = "panelButtons";
            // 
            // apTableLayoutPanelTraceData
            // 
            resources.ApplyResources(this.apTableLayoutPanelTraceData, "apTableLayoutPanelTraceData");
            this.apTableLayoutPanel1.SetColumnSpan(this.apTableLayoutPanelTraceData, 2);
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanelTraceData, HelpContextId.None);
            this.apTableLayoutPanelTraceData.Controls.Add(this.comboBoxTrace, 1, 5);
            this.apTableLayoutPanelTraceData.Controls.Add(this.labelTraceData, 0, 0);
            this.apTableLayoutPanelTraceData.Controls.Add(this.labelTrace, 0, 5);
            this.apTableLayoutPanelTraceData.Controls.Add(this.horizontalDividerTraceData, 0, 1);
            this.apTableLayoutPanelTraceData.Controls.Add(this.radioButtonOneTrace, 0, 4);
            this.apTableLayoutPanelTraceData.Controls.Add(this.radioButtonOneChannel, 0, 2);
            this.apTableLayoutPanelTraceData.Controls.Add(this.labelChannel, 0, 3);
            this.apTableLayoutPanelTraceData.Controls.Add(this.comboBoxChannel, 1, 3);
            this.apTableLayoutPanelTraceData.Name = "apTableLayoutPanelTraceData";
            // 
            // labelTraceData
            // 
            resources.ApplyResources(this.labelTraceData, "labelTraceData");
            this.apTableLayoutPanelTraceData.SetColumnSpan(this.labelTraceData, 2);
            this.helpContextProvider1.SetContextId(this.labelTraceData, HelpContextId.None);
            this.labelTraceData.Name = "labelTraceData";
            // 
            // horizontalDividerTraceData
            // 
            this.apTableLayoutPanelTraceData.SetColumnSpan(this.horizontalDividerTraceData, 2);
            this.helpContextProvider1.SetContextId(this.horizontalDividerTraceData, HelpContextId.None);
            resources.ApplyResources(this.horizontalDividerTraceData, "horizontalDividerTraceData");
            this.horizontalDividerTraceData.Label = null;
            this.horizontalDividerTraceData.Name = "horizontalDividerTraceData";
            this.horizontalDividerTraceData.TabStop = false;
            // 
            // apTableLayoutPanelDataSet
            // 
            resources.ApplyResources(this.apTableLayoutPanelDataSet, "apTableLayoutPanelDataSet");
            this.apTableLayoutPanel1.SetColumnSpan(this.apTableLayoutPanelDataSet, 2);
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanelDataSet, HelpContextId.None);
            this.apTableLayoutPanelDataSet.Controls.Add(this.numericUpDown1, 1, 4);
            this.apTableLayoutPanelDataSet.Controls.Add(this.comboBoxSourceDataType, 0, 4);
            this.apTableLayoutPanelDataSet.Controls.Add(this.labelDataSet, 0, 0);
            this.apTableLayoutPanelDataSet.Controls.Add(this.horizontalDividerDataSet, 0, 1);
            this.apTableLayoutPanelDataSet.Controls.Add(this.radioButtonSpecificDataSet, 0, 3);
            this.apTableLayoutPanelDataSet.Controls.Add(this.radioButtonMostRecentData, 0, 2);
            this.apTableLayoutPanelDataSet.Name = "apTableLayoutPanelDataSet";
            // 
            // labelDataSet
            // 
            resources.ApplyResources(this.labelDataSet, "labelDataSet");
            this.apTableLayoutPanelDataSet.SetColumnSpan(this.labelDataSet, 2);
            this.helpContextProvider1.SetContextId(this.labelDataSet, HelpContextId.None);
            this.labelDataSet.Name = "labelDataSet";
            // 
            // horizontalDividerDataSet
            // 
            this.apTableLayoutPanelDataSet.SetColumnSpan(this.horizontalDividerDataSet, 2);
            this.helpContextProvider1.SetContextId(this.horizontalDividerDataSet, HelpContextId.None);
            resources.ApplyResources(this.horizontalDividerDataSet, "horizontalDividerDataSet");
            this.horizontalDividerDataSet.Label = null;
            this.horizontalDividerDataSet.Name = "horizontalDividerDataSet";
            this.horizontalDividerDataSet.TabStop = false;
            // 
            // apTableLayoutPanelChannels
            // 
            resources.ApplyResources(this.apTableLayoutPanelChannels, "apTableLayoutPanelChannels");
            this.apTableLayoutPanel1.SetColumnSpan(this.apTableLayoutPanelChannels, 2);
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanelChannels, HelpContextId.None);
            this.apTableLayoutPanelChannels.Controls.Add(this.panelChannelButtons, 0, 5);
            this.apTableLayoutPanelChannels.Controls.Add(this.labelChannels, 0, 0);
            this.apTableLayoutPanelChannels.Controls.Add(this.horizontalDividerChannels, 0, 1);
            this.apTableLayoutPanelChannels.Controls.Add(this.checkedListBoxChannels, 0, 4);
            this.apTableLayoutPanelChannels.Controls.Add(this.radioButtonAllChannels, 0, 2);
            this.apTableLayoutPanelChannels.Controls.Add(this.radioButtonSpecifyChannels, 0, 3);
            this.apTableLayoutPanelChannels.Name = "apTableLayoutPanelChannels";
            // 
            // panelChannelButtons
            // 
            resources.ApplyResources(this.panelChannelButtons, "panelChannelButtons");
            this.apTableLayoutPanelChannels.SetColumnSpan(this.panelChannelButtons, 2);
            this.helpContextProvider1.SetContextId(this.panelChannelButtons, HelpContextId.None);
            this.panelChannelButtons.Controls.Add(this.buttonUncheckAll);
            this.panelChannelButtons.Controls.Add(this.buttonCheckAll);
            this.panelChannelButtons.Name = "panelChannelButtons";
            // 
            // labelChannels
            // 
            resources.ApplyResources(this.labelChannels, "labelChannels");
            this.helpContextProvider1.SetContextId(this.labelChannels, HelpContextId.None);
            this.labelChannels.Name = "labelChannels";
            // 
            // horizontalDividerChannels
            // 
            this.apTableLayoutPanelChannels.SetColumnSpan(this.horizontalDividerChannels, 2);
            this.helpContextProvider1.SetContextId(this.horizontalDividerChannels, HelpContextId.None);
            resources.ApplyResources(this.horizontalDividerChannels, "horizontalDividerChannels");
            this.horizontalDividerChannels.Label = null;
            this.horizontalDividerChannels.Name = "horizontalDividerChannels";
            this.horizontalDividerChannels.TabStop = false;
            // 
            // horizontalDivider1
            // 
            this.apTableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 2);
            this.helpContextProvider1.SetContextId(this.horizontalDivider1, HelpContextId.None);
            resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.TabStop = false;
            // 
            // DerivedResultMeterDataBuilderDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.helpContextProvider1.SetContextId(this, HelpContextId.None);
            this.Controls.Add(this.apTableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DerivedResultMeterDataBuilderDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.apTableLayoutPanel1.ResumeLayout(false);
            this.apTableLayoutPanel1.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.apTableLayoutPanelTraceData.ResumeLayout(false);
            this.apTableLayoutPanelTraceData.PerformLayout();
            this.apTableLayoutPanelDataSet.ResumeLayout(false);
            this.apTableLayoutPanelDataSet.PerformLayout();
            this.apTableLayoutPanelChannels.ResumeLayout(false);
            this.apTableLayoutPanelChannels.PerformLayout();
            this.panelChannelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DalleVex.Components.HelpContextProvider helpContextProvider1;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.RadioButton radioButtonSpecificDataSet;
        private System.Windows.Forms.RadioButton radioButtonMostRecentData;
        private System.Windows.Forms.Button buttonUncheckAll;
        private System.Windows.Forms.Button buttonCheckAll;
        private System.Windows.Forms.CheckedListBox checkedListBoxChannels;
        private System.Windows.Forms.RadioButton radioButtonSpecifyChannels;
        private System.Windows.Forms.RadioButton radioButtonAllChannels;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.TextBox textBoxSource;
        private System.Windows.Forms.Label labelSource;
        private DalleVex.Components.SettingTextBox settingTextBoxResultName;
        private System.Windows.Forms.Label labelResultName;
        private System.Windows.Forms.TextBox textBoxSpecName;
        private System.Windows.Forms.Label labelSpecName;
        private System.Windows.Forms.ComboBox comboBoxSourceDataType;
        private System.Windows.Forms.ComboBox comboBoxTrace;
        private System.Windows.Forms.ComboBox comboBoxChannel;
        private System.Windows.Forms.Label labelTrace;
        private System.Windows.Forms.Label labelChannel;
        private System.Windows.Forms.RadioButton radioButtonOneTrace;
        private System.Windows.Forms.RadioButton radioButtonOneChannel;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanel1;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanelChannels;
        private System.Windows.Forms.Panel panelChannelButtons;
        private System.Windows.Forms.Label labelChannels;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDividerChannels;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanelDataSet;
        private System.Windows.Forms.Label labelDataSet;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDividerDataSet;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanelTraceData;
        private System.Windows.Forms.Label labelTraceData;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDividerTraceData;
        private System.Windows.Forms.Panel panelButtons;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider1;
    }
}
