namespace DalleVex.FenmeVio.Controls
{
  partial class BenchModeMeterMonitorPropertiesDialog
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DalleVex.FenmeVio.Controls.BenchModeMeterMonitorPropertiesDialog));
      this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
      this.flowLayoutPanelXAxisLogLin = new System.Windows.Forms.FlowLayoutPanel();
      this.radioButtonXAxisLog = new System.Windows.Forms.RadioButton();
      this.radioButtonXAxisLin = new System.Windows.Forms.RadioButton();
      this.labelTitleY = new System.Windows.Forms.Label();
      this.labelUpperY = new System.Windows.Forms.Label();
      this.labelLowerY = new System.Windows.Forms.Label();
      this.settingComboBoxMaxYAxis = new DalleVex.Components.SettingComboBox();
      this.settingComboBoxMinYAxis = new DalleVex.Components.SettingComboBox();
      this.labelMonitorName = new System.Windows.Forms.Label();
      this.buttonResetMinMax = new System.Windows.Forms.Button();
      this.panel1 = new System.Windows.Forms.Panel();
      this.buttonHelp = new System.Windows.Forms.Button();
      this.buttonClose = new System.Windows.Forms.Button();
      this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
      this.settingRadioGroupRangeType = new DalleVex.Components.SettingRadioGroup();
      this.horizontalDividerLogLin = new DalleVex.FenmeVio.Controls.HorizontalDivider();
      this.labelXAxisRange = new System.Windows.Forms.Label();
      this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
      this.tableLayoutPanel1.SuspendLayout();
      this.flowLayoutPanelXAxisLogLin.SuspendLayout();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // tableLayoutPanel1
      // 
      resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
      this.helpContextProvider1.SetContextId(this.tableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
      this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanelXAxisLogLin, 1, 7);
      this.tableLayoutPanel1.Controls.Add(this.labelTitleY, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.labelUpperY, 0, 4);
      this.tableLayoutPanel1.Controls.Add(this.labelLowerY, 0, 5);
      this.tableLayoutPanel1.Controls.Add(this.settingComboBoxMaxYAxis, 1, 4);
      this.tableLayoutPanel1.Controls.Add(this.settingComboBoxMinYAxis, 1, 5);
      this.tableLayoutPanel1.Controls.Add(this.labelMonitorName, 1, 1);
      this.tableLayoutPanel1.Controls.Add(this.buttonResetMinMax, 1, 8);
      this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 10);
      this.tableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 9);
      this.tableLayoutPanel1.Controls.Add(this.settingRadioGroupRangeType, 1, 3);
      this.tableLayoutPanel1.Controls.Add(this.horizontalDividerLogLin, 1, 6);
      this.tableLayoutPanel1.Controls.Add(this.labelXAxisRange, 0, 2);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      // 
      // flowLayoutPanelXAxisLogLin
      // 
      resources.ApplyResources(this.flowLayoutPanelXAxisLogLin, "flowLayoutPanelXAxisLogLin");
      this.helpContextProvider1.SetContextId(this.flowLayoutPanelXAxisLogLin, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
      this.flowLayoutPanelXAxisLogLin.Controls.Add(this.radioButtonXAxisLog);
      this.flowLayoutPanelXAxisLogLin.Controls.Add(this.radioButtonXAxisLin);
      this.flowLayoutPanelXAxisLogLin.Name = "flowLayoutPanelXAxisLogLin";
      // 
      // radioButtonXAxisLog
      // 
      resources.ApplyResources(this.radioButtonXAxisLog, "radioButtonXAxisLog");
      this.helpContextProvider1.SetContextId(this.radioButtonXAxisLog, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
      this.radioButtonXAxisLog.Name = "radioButtonXAxisLog";
      this.radioButtonXAxisLog.TabStop = true;
      this.radioButtonXAxisLog.UseVisualStyleBackColor = true;
      // 
      // radioButtonXAxisLin
      // 
      resources.ApplyResources(this.radioButtonXAxisLin, "radioButtonXAxisLin");
      this.helpContextProvider1.SetContextId(this.radioButtonXAxisLin, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
      this.radioButtonXAxisLin.Name = "radioButtonXAxisLin";
      this.radioButtonXAxisLin.TabStop = true;
      this.radioButtonXAxisLin.UseVisualStyleBackColor = true;
      // 
      // labelTitleY
      // 
      resources.ApplyResources(this.labelTitleY, "labelTitleY");
      this.tableLayoutPanel1.SetColumnSpan(this.labelTitleY, 2);
      this.helpContextProvider1.SetContextId(this.labelTitleY, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
      this.labelTitleY.Name = "labelTitleY";
      // 
      // labelUpperY
      // 
      resources.ApplyResources(this.labelUpperY, "labelUpperY");
      this.helpContextProvider1.SetContextId(this.labelUpperY, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
      this.labelUpperY.Name = "labelUpperY";
      // 
      // labelLowerY
      // 
      resources.ApplyResources(this.labelLowerY, "labelLowerY");
      this.helpContextProvider1.SetContextId(this.labelLowerY, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
      this.labelLowerY.Name = "labelLowerY";
      // 
      // settingComboBoxMaxYAxis
      // 
      this.helpContextProvider1.SetContextId(this.settingComboBoxMaxYAxis, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
      this.settingComboBoxMaxYAxis.FormattingEnabled = true;
      this.settingComboBoxMaxYAxis.HideTextWhenDisabled = false;
      resources.ApplyResources(this.settingComboBoxMaxYAxis, "settingComboBoxMaxYAxis");
      this.settingComboBoxMaxYAxis.Name = "settingComboBoxMaxYAxis";
      this.settingComboBoxMaxYAxis.Setting = null;
      this.settingComboBoxMaxYAxis.ShowUpownButtons = false;
      // 
      // settingComboBoxMinYAxis
      // 
      this.helpContextProvider1.SetContextId(this.settingComboBoxMinYAxis, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
      this.settingComboBoxMinYAxis.FormattingEnabled = true;
      this.settingComboBoxMinYAxis.HideTextWhenDisabled = false;
      resources.ApplyResources(this.settingComboBoxMinYAxis, "settingComboBoxMinYAxis");
      this.settingComboBoxMinYAxis.Name = "settingComboBoxMinYAxis";
      this.settingComboBoxMinYAxis.Setting = null;
      this.settingComboBoxMinYAxis.ShowUpownButtons = false;
      // 
      // labelMonitorName
      // 
      resources.ApplyResources(this.labelMonitorName, "labelMonitorName");
      this.helpContextProvider1.SetContextId(this.labelMonitorName, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
      this.labelMonitorName.Name = "labelMonitorName";
      // 
      // buttonResetMinMax
      // 
      this.helpContextProvider1.SetContextId(this.buttonResetMinMax, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
      resources.ApplyResources(this.buttonResetMinMax, "buttonResetMinMax");
      this.buttonResetMinMax.Name = "buttonResetMinMax";
      this.buttonResetMinMax.UseVisualStyleBackColor = true;
      this.buttonResetMinMax.Click += new System.EventHandler(this.buttonResetMinMax_Click);
      // 
      // panel1
      // 
      resources.ApplyResources(this.panel1, "panel1");
      this.helpContextProvider1.SetContextId(this.panel1, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
      this.panel1.Controls.Add(this.buttonHelp);
      this.panel1.Controls.Add(this.buttonClose);
      this.panel1.Name = "panel1";
      // 
      // buttonHelp
      // 
      this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
      resources.ApplyResources(this.buttonHelp, "buttonHelp");
      this.buttonHelp.Name = "buttonHelp";
      this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
      // 
      // buttonClose
      // 
      this.helpContextProvider1.SetContextId(this.buttonClose, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
      this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
      resources.ApplyResources(this.buttonClose, "buttonClose");
      this.buttonClose.Name = "buttonClose";
      this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
      // 
      // horizontalDivider1
      // 
      this.tableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 2);
      this.helpContextProvider1.SetContextId(this.horizontalDivider1, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
      resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
      this.horizontalDivider1.Label = null;
      this.horizontalDivider1.Name = "horizontalDivider1";
      this.horizontalDivider1.TabStop = false;
      // 
      // settingRadioGroupRangeType
      // 
      resources.ApplyResources(this.settingRadioGroupRangeType, "settingRadioGroupRangeType");
      this.helpContextProvider1.SetContextId(this.settingRadioGroupRangeType, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
      this.settingRadioGroupRangeType.Name = "settingRadioGroupRangeType";
      this.settingRadioGroupRangeType.Setting = null;
      // 
      // horizontalDividerLogLin
      // 
      this.helpContextProvider1.SetContextId(this.horizontalDividerLogLin, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
      resources.ApplyResources(this.horizontalDividerLogLin, "horizontalDividerLogLin");
      this.horizontalDividerLogLin.Label = null;
      this.horizontalDividerLogLin.Name = "horizontalDividerLogLin";
      this.horizontalDividerLogLin.TabStop = false;
      // 
      // labelXAxisRange
      // 
      resources.ApplyResources(this.labelXAxisRange, "labelXAxisRange");
      this.tableLayoutPanel1.SetColumnSpan(this.labelXAxisRange, 2);
      this.helpContextProvider1.SetContextId(this.labelXAxisRange, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
      this.labelXAxisRange.Name = "labelXAxisRange";
      // 
      // this
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.Background_Meters);
      this.Controls.Add(this.tableLayoutPanel1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "BenchModeMeterMonitorPropertiesDialog";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.flowLayoutPanelXAxisLogLin.ResumeLayout(false);
      this.flowLayoutPanelXAxisLogLin.PerformLayout();
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
    private System.Windows.Forms.Label labelTitleY;
    private System.Windows.Forms.Label labelUpperY;
    private System.Windows.Forms.Label labelLowerY;
    private DalleVex.Components.SettingComboBox settingComboBoxMaxYAxis;
    private DalleVex.Components.SettingComboBox settingComboBoxMinYAxis;
    private System.Windows.Forms.Label labelMonitorName;
    private DalleVex.Components.HelpContextProvider helpContextProvider1;
    private System.Windows.Forms.Button buttonHelp;
    private System.Windows.Forms.Button buttonClose;
    private System.Windows.Forms.Button buttonResetMinMax;
    private System.Windows.Forms.Panel panel1;
    private HorizontalDivider horizontalDivider1;
    private DalleVex.Components.SettingRadioGroup settingRadioGroupRangeType;
    private ApTableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelXAxisLogLin;
    private System.Windows.Forms.RadioButton radioButtonXAxisLog;
    private System.Windows.Forms.RadioButton radioButtonXAxisLin;
    private HorizontalDivider horizontalDividerLogLin;
    private System.Windows.Forms.Label labelXAxisRange;
  }
}
