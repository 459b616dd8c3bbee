namespace DalleVex.FenmeVio.Dialogs
{
    partial class GraphPropertiesDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphPropertiesDialog));
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.buttonClose = new System.Windows.Forms.Button();
            this.tabPageLeftAxis = new System.Windows.Forms.TabPage();
            this.apTableLayoutPanelYAxis = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.flowLayoutPanelYAxisLogLin = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonYAxisLog = new System.Windows.Forms.RadioButton();
            this.radioButtonYAxisLin = new System.Windows.Forms.RadioButton();
            this.settingComboBoxMinYAxis = new DalleVex.Components.SettingComboBox();
            this.labelUpperY = new System.Windows.Forms.Label();
            this.settingComboBoxMaxYAxis = new DalleVex.Components.SettingComboBox();
            this.labelLowerY = new System.Windows.Forms.Label();
            this.labelYAxisRange = new System.Windows.Forms.Label();
            this.textLeftAxisTitle = new DalleVex.Components.SettingTextBox();
            this.labelYAxisTitle = new System.Windows.Forms.Label();
            this.flowLayoutPanelYAxisTitle = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBoxLeftAutoTitle = new DalleVex.Components.SettingCheckBox();
            this.checkLeftAxisTitleVisible = new DalleVex.Components.SettingCheckBox();
            this.settingRadioGroupYAxisRangeType = new DalleVex.Components.SettingRadioGroup();
            this.horizontalDividerYAxisLogLin = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.apTableLayoutPanelGeneral = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.settingComboBoxIndicators = new DalleVex.Components.SettingComboBox();
            this.labelIndicators = new System.Windows.Forms.Label();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.settingComboBoxTitleAlignment = new DalleVex.Components.SettingComboBox();
            this.buttonTitleFont = new System.Windows.Forms.Button();
            this.labelTitleAlignment = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.settingCheckBoxShowMarkers = new DalleVex.Components.SettingCheckBox();
            this.settingCheckBoxXLabels = new DalleVex.Components.SettingCheckBox();
            this.settingCheckBoxYLabels = new DalleVex.Components.SettingCheckBox();
            this.settingCheckBoxLegendVisible = new DalleVex.Components.SettingCheckBox();
            this.labelTitleGraph = new System.Windows.Forms.Label();
            this.labelMiscGraph = new System.Windows.Forms.Label();
            this.settingTextBoxTitle = new DalleVex.Components.SettingTextBox();
            this.flowLayoutPanelTitle = new System.Windows.Forms.FlowLayoutPanel();
            this.settingCheckBoxAutoTitle = new DalleVex.Components.SettingCheckBox();
            this.settingCheckBoxTitleVisible = new DalleVex.Components.SettingCheckBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageXAxis = new System.Windows.Forms.TabPage();
            this.apTableLayoutPanelXAxis = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.settingComboBoxRangeX = new DalleVex.Components.SettingComboBox();
            this.settingCheckBoxCenterAtZero = new DalleVex.Components.SettingCheckBox();
            this.settingComboBoxMinXaxis = new DalleVex.Components.SettingComboBox();
            this.labelRangeX = new System.Windows.Forms.Label();
            this.settingComboBoxMaxXAxis = new DalleVex.Components.SettingComboBox();
            this.labelLowerX = new System.Windows.Forms.Label();
            this.labelUpperX = new System.Windows.Forms.Label();
            this.labelXAxisTitle = new System.Windows.Forms.Label();
            this.labelXAxisRange = new System.Windows.Forms.Label();
            this.textBottomAxisTitle = new DalleVex.Components.SettingTextBox();
            this.flowLayoutPanelXAxisTitle = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBoxBottomAutoTitle = new DalleVex.Components.SettingCheckBox();
            this.checkBottomAxisTitleVisible = new DalleVex.Components.SettingCheckBox();
            this.settingRadioGroupXAxisRangeType = new DalleVex.Components.SettingRadioGroup();
            this.labelTransitions = new System.Windows.Forms.Label();
            this.settingNumericUpDownTransitions = new DalleVex.Components.SettingNumericUpDown();
            this.horizontalDividerXAxisLogLin = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.flowLayoutPanelXAxisLogLin = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonXAxisLog = new System.Windows.Forms.RadioButton();
            this.radioButtonXAxisLin = new System.Windows.Forms.RadioButton();
            this.tabPageRightAxis = new System.Windows.Forms.TabPage();
            this.apTableLayoutPanelRightAxis = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.flowLayoutPanelRightAxisLogLin = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonRightAxisLog = new System.Windows.Forms.RadioButton();
            this.radioButtonRightAxisLin = new System.Windows.Forms.RadioButton();
            this.textRightAxisTitle = new DalleVex.Components.SettingTextBox();
            this.settingComboBoxMinRightAxis = new DalleVex.Components.SettingComboBox();
            this.settingComboBoxMaxRightAxis = new DalleVex.Components.SettingComboBox();
            this.labelLowerRight = new System.Windows.Forms.Label();
            this.labelRightAxisTitle = new System.Windows.Forms.Label();
            this.buttonChooseRightAxisData = new System.Windows.Forms.Button();
            this.horizontalDividerRightAxisData = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.labelUpperRight = new System.Windows.Forms.Label();
            this.textBoxRightAxisData = new System.Windows.Forms.TextBox();
            this.labelRightAxisRange = new System.Windows.Forms.Label();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBoxRightAutoTitle = new DalleVex.Components.SettingCheckBox();
            this.checkRightAxisTitleVisible = new DalleVex.Components.SettingCheckBox();
            this.settingRadioGroupRightAxisRangeType = new DalleVex.Components.SettingRadioGroup();
            this.horizontalDividerRightAxisLogLin = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.tabPageTraces = new System.Windows.Forms.TabPage();
            this.traceStylesControl1 = new DalleVex.FenmeVio.Controls.TraceStylesControl();
            this.apToolStrip1 = new DalleVex.Components.APToolStrip();
            this.toolStripButtonReset = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabelDisplayChannel = new System.Windows.Forms.ToolStripLabel();
            this.tabPageCustomData = new System.Windows.Forms.TabPage();
            this.filePathSelectorTextBox1 = new DalleVex.FenmeVio.Controls.FilePathSelectorTextBox();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.buttonHelp = new System.Windows.Forms.Button();
            this.contextMenuStripRightAxisResult = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.imageManager1 = new DalleVex.Components.ImageManager(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.flowLayoutPanelInterpolation = new System.Windows.Forms.FlowLayoutPanel();
            this.labelInterpolation = new System.Windows.Forms.Label();
            this.settingRadioGroupInterpolation = new DalleVex.Components.SettingRadioGroup();
            this.tabPageLeftAxis.SuspendLayout();
            this.apTableLayoutPanelYAxis.SuspendLayout();
            this.flowLayoutPanelYAxisLogLin.SuspendLayout();
            this.flowLayoutPanelYAxisTitle.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.apTableLayoutPanelGeneral.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelTitle.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanelTitle.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageXAxis.SuspendLayout();
            this.apTableLayoutPanelXAxis.SuspendLayout();
            this.flowLayoutPanelXAxisTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.settingNumericUpDownTransitions)).BeginInit();
            this.flowLayoutPanelXAxisLogLin.SuspendLayout();
            this.tabPageRightAxis.SuspendLayout();
            this.apTableLayoutPanelRightAxis.SuspendLayout();
            this.flowLayoutPanelRightAxisLogLin.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.tabPageTraces.SuspendLayout();
            this.apToolStrip1.SuspendLayout();
            this.tabPageCustomData.SuspendLayout();
            this.flowLayoutPanelInterpolation.SuspendLayout();
            this.SuspendLayout();
            // 
            // fontDialog
            // 
            this.fontDialog.Color = System.Drawing.SystemColors.ControlText;
            this.fontDialog.FontMustExist = true;
            this.fontDialog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.fontDialog.MaxSize = 36;
            this.fontDialog.MinSize = 8;
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.imageManager1.SetAPImageList(this.buttonClose, "(none)");
            this.helpContextProvider1.SetContextId(this.buttonClose, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // tabPageLeftAxis
            // 
            this.helpContextProvider1.SetContextId(this.tabPageLeftAxis, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.tabPageLeftAxis.Controls.Add(this.apTableLayoutPanelYAxis);
            resources.ApplyResources(this.tabPageLeftAxis, "tabPageLeftAxis");
            this.tabPageLeftAxis.Name = "tabPageLeftAxis";
            this.tabPageLeftAxis.UseVisualStyleBackColor = true;
            // 
            // apTableLayoutPanelYAxis
            // 
            resources.ApplyResources(this.apTableLayoutPanelYAxis, "apTableLayoutPanelYAxis");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanelYAxis, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apTableLayoutPanelYAxis.Controls.Add(this.flowLayoutPanelYAxisLogLin, 1, 8);
            this.apTableLayoutPanelYAxis.Controls.Add(this.settingComboBoxMinYAxis, 1, 6);
            this.apTableLayoutPanelYAxis.Controls.Add(this.labelUpperY, 0, 5);
            this.apTableLayoutPanelYAxis.Controls.Add(this.settingComboBoxMaxYAxis, 1, 5);
            this.apTableLayoutPanelYAxis.Controls.Add(this.labelLowerY, 0, 6);
            this.apTableLayoutPanelYAxis.Controls.Add(this.labelYAxisRange, 0, 3);
            this.apTableLayoutPanelYAxis.Controls.Add(this.textLeftAxisTitle, 1, 2);
            this.apTableLayoutPanelYAxis.Controls.Add(this.labelYAxisTitle, 0, 0);
            this.apTableLayoutPanelYAxis.Controls.Add(this.flowLayoutPanelYAxisTitle, 1, 1);
            this.apTableLayoutPanelYAxis.Controls.Add(this.settingRadioGroupYAxisRangeType, 1, 4);
            this.apTableLayoutPanelYAxis.Controls.Add(this.horizontalDividerYAxisLogLin, 1, 7);
            this.apTableLayoutPanelYAxis.Name = "apTableLayoutPanelYAxis";
            // 
            // flowLayoutPanelYAxisLogLin
            // 
            resources.ApplyResources(this.flowLayoutPanelYAxisLogLin, "flowLayoutPanelYAxisLogLin");
            this.helpContextProvider1.SetContextId(this.flowLayoutPanelYAxisLogLin, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.flowLayoutPanelYAxisLogLin.Controls.Add(this.radioButtonYAxisLog);
            this.flowLayoutPanelYAxisLogLin.Controls.Add(this.radioButtonYAxisLin);
            this.flowLayoutPanelYAxisLogLin.Name = "flowLayoutPanelYAxisLogLin";
            // 
            // radioButtonYAxisLog
            // 
            this.imageManager1.SetAPImageList(this.radioButtonYAxisLog, "(none)");
            resources.ApplyResources(this.radioButtonYAxisLog, "radioButtonYAxisLog");
            this.helpContextProvider1.SetContextId(this.radioButtonYAxisLog, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.radioButtonYAxisLog.Name = "radioButtonYAxisLog";
            this.radioButtonYAxisLog.TabStop = true;
            this.radioButtonYAxisLog.UseVisualStyleBackColor = true;
            // 
            // radioButtonYAxisLin
            // 
            this.imageManager1.SetAPImageList(this.radioButtonYAxisLin, "(none)");
            resources.ApplyResources(this.radioButtonYAxisLin, "radioButtonYAxisLin");
            this.helpContextProvider1.SetContextId(this.radioButtonYAxisLin, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.radioButtonYAxisLin.Name = "radioButtonYAxisLin";
            this.radioButtonYAxisLin.TabStop = true;
            this.radioButtonYAxisLin.UseVisualStyleBackColor = true;
            // 
            // settingComboBoxMinYAxis
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxMinYAxis, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingComboBoxMinYAxis.FormattingEnabled = true;
            this.settingComboBoxMinYAxis.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxMinYAxis, "settingComboBoxMinYAxis");
            this.settingComboBoxMinYAxis.Name = "settingComboBoxMinYAxis";
            this.settingComboBoxMinYAxis.Setting = null;
            this.settingComboBoxMinYAxis.ShowUpownButtons = false;
            // 
            // labelUpperY
            // 
            this.imageManager1.SetAPImageList(this.labelUpperY, "(none)");
            resources.ApplyResources(this.labelUpperY, "labelUpperY");
            this.helpContextProvider1.SetContextId(this.labelUpperY, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelUpperY.Name = "labelUpperY";
            // 
            // settingComboBoxMaxYAxis
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxMaxYAxis, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingComboBoxMaxYAxis.FormattingEnabled = true;
            this.settingComboBoxMaxYAxis.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxMaxYAxis, "settingComboBoxMaxYAxis");
            this.settingComboBoxMaxYAxis.Name = "settingComboBoxMaxYAxis";
            this.settingComboBoxMaxYAxis.Setting = null;
            this.settingComboBoxMaxYAxis.ShowUpownButtons = false;
            // 
            // labelLowerY
            // 
            this.imageManager1.SetAPImageList(this.labelLowerY, "(none)");
            resources.ApplyResources(this.labelLowerY, "labelLowerY");
            this.helpContextProvider1.SetContextId(this.labelLowerY, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelLowerY.Name = "labelLowerY";
            // 
            // labelYAxisRange
            // 
            this.imageManager1.SetAPImageList(this.labelYAxisRange, "(none)");
            resources.ApplyResources(this.labelYAxisRange, "labelYAxisRange");
            this.helpContextProvider1.SetContextId(this.labelYAxisRange, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelYAxisRange.Name = "labelYAxisRange";
            // 
            // textLeftAxisTitle
            // 
            this.helpContextProvider1.SetContextId(this.textLeftAxisTitle, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.textLeftAxisTitle.HideTextWhenDisabled = false;
            resources.ApplyResources(this.textLeftAxisTitle, "textLeftAxisTitle");
            this.textLeftAxisTitle.Name = "textLeftAxisTitle";
            this.textLeftAxisTitle.Setting = null;
            this.textLeftAxisTitle.UseDefaultWindowEditingRules = false;
            // 
            // labelYAxisTitle
            // 
            this.imageManager1.SetAPImageList(this.labelYAxisTitle, "(none)");
            resources.ApplyResources(this.labelYAxisTitle, "labelYAxisTitle");
            this.helpContextProvider1.SetContextId(this.labelYAxisTitle, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelYAxisTitle.Name = "labelYAxisTitle";
            // 
            // flowLayoutPanelYAxisTitle
            // 
            resources.ApplyResources(this.flowLayoutPanelYAxisTitle, "flowLayoutPanelYAxisTitle");
            this.helpContextProvider1.SetContextId(this.flowLayoutPanelYAxisTitle, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.flowLayoutPanelYAxisTitle.Controls.Add(this.checkBoxLeftAutoTitle);
            this.flowLayoutPanelYAxisTitle.Controls.Add(this.checkLeftAxisTitleVisible);
            this.flowLayoutPanelYAxisTitle.Name = "flowLayoutPanelYAxisTitle";
            // 
            // checkBoxLeftAutoTitle
            // 
            this.imageManager1.SetAPImageList(this.checkBoxLeftAutoTitle, "(none)");
            resources.ApplyResources(this.checkBoxLeftAutoTitle, "checkBoxLeftAutoTitle");
            this.helpContextProvider1.SetContextId(this.checkBoxLeftAutoTitle, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.checkBoxLeftAutoTitle.Name = "checkBoxLeftAutoTitle";
            this.checkBoxLeftAutoTitle.Setting = null;
            // 
            // checkLeftAxisTitleVisible
            // 
            this.imageManager1.SetAPImageList(this.checkLeftAxisTitleVisible, "(none)");
            resources.ApplyResources(this.checkLeftAxisTitleVisible, "checkLeftAxisTitleVisible");
            this.helpContextProvider1.SetContextId(this.checkLeftAxisTitleVisible, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.checkLeftAxisTitleVisible.Name = "checkLeftAxisTitleVisible";
            this.checkLeftAxisTitleVisible.Setting = null;
            // 
            // settingRadioGroupYAxisRangeType
            // 
            resources.ApplyResources(this.settingRadioGroupYAxisRangeType, "settingRadioGroupYAxisRangeType");
            this.helpContextProvider1.SetContextId(this.settingRadioGroupYAxisRangeType, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingRadioGroupYAxisRangeType.Name = "settingRadioGroupYAxisRangeType";
            this.settingRadioGroupYAxisRangeType.Setting = null;
            // 
            // horizontalDividerYAxisLogLin
            // 
            this.helpContextProvider1.SetContextId(this.horizontalDividerYAxisLogLin, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.horizontalDividerYAxisLogLin, "horizontalDividerYAxisLogLin");
            this.horizontalDividerYAxisLogLin.Label = null;
            this.horizontalDividerYAxisLogLin.Name = "horizontalDividerYAxisLogLin";
            this.horizontalDividerYAxisLogLin.TabStop = false;
            // 
            // tabPageGeneral
            // 
            this.helpContextProvider1.SetContextId(this.tabPageGeneral, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.tabPageGeneral.Controls.Add(this.apTableLayoutPanelGeneral);
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // apTableLayoutPanelGeneral
            // 
            resources.ApplyResources(this.apTableLayoutPanelGeneral, "apTableLayoutPanelGeneral");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanelGeneral, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apTableLayoutPanelGeneral.Controls.Add(this.panel2, 1, 7);
            this.apTableLayoutPanelGeneral.Controls.Add(this.panelTitle, 1, 3);
            this.apTableLayoutPanelGeneral.Controls.Add(this.panel1, 1, 6);
            this.apTableLayoutPanelGeneral.Controls.Add(this.settingCheckBoxLegendVisible, 1, 5);
            this.apTableLayoutPanelGeneral.Controls.Add(this.labelTitleGraph, 0, 0);
            this.apTableLayoutPanelGeneral.Controls.Add(this.labelMiscGraph, 0, 4);
            this.apTableLayoutPanelGeneral.Controls.Add(this.settingTextBoxTitle, 1, 2);
            this.apTableLayoutPanelGeneral.Controls.Add(this.flowLayoutPanelTitle, 1, 1);
            this.apTableLayoutPanelGeneral.Controls.Add(this.flowLayoutPanelInterpolation, 1, 8);
            this.apTableLayoutPanelGeneral.Name = "apTableLayoutPanelGeneral";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.helpContextProvider1.SetContextId(this.panel2, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.panel2.Controls.Add(this.settingComboBoxIndicators);
            this.panel2.Controls.Add(this.labelIndicators);
            this.panel2.Name = "panel2";
            // 
            // settingComboBoxIndicators
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxIndicators, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingComboBoxIndicators.FormattingEnabled = true;
            this.settingComboBoxIndicators.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxIndicators, "settingComboBoxIndicators");
            this.settingComboBoxIndicators.Name = "settingComboBoxIndicators";
            this.settingComboBoxIndicators.Setting = null;
            this.settingComboBoxIndicators.ShowUpownButtons = false;
            // 
            // labelIndicators
            // 
            this.imageManager1.SetAPImageList(this.labelIndicators, "(none)");
            this.helpContextProvider1.SetContextId(this.labelIndicators, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.labelIndicators, "labelIndicators");
            this.labelIndicators.Name = "labelIndicators";
            // 
            // panelTitle
            // 
            resources.ApplyResources(this.panelTitle, "panelTitle");
            this.helpContextProvider1.SetContextId(this.panelTitle, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.panelTitle.Controls.Add(this.settingComboBoxTitleAlignment);
            this.panelTitle.Controls.Add(this.buttonTitleFont);
            this.panelTitle.Controls.Add(this.labelTitleAlignment);
            this.panelTitle.Name = "panelTitle";
            // 
            // settingComboBoxTitleAlignment
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxTitleAlignment, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingComboBoxTitleAlignment.FormattingEnabled = true;
            this.settingComboBoxTitleAlignment.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxTitleAlignment, "settingComboBoxTitleAlignment");
            this.settingComboBoxTitleAlignment.Name = "settingComboBoxTitleAlignment";
            this.settingComboBoxTitleAlignment.Setting = null;
            this.settingComboBoxTitleAlignment.ShowUpownButtons = false;
            // 
            // buttonTitleFont
            // 
            this.imageManager1.SetAPImageList(this.buttonTitleFont, "ImageManager");
            resources.ApplyResources(this.buttonTitleFont, "buttonTitleFont");
            this.helpContextProvider1.SetContextId(this.buttonTitleFont, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonTitleFont.Name = "buttonTitleFont";
            this.toolTip1.SetToolTip(this.buttonTitleFont, resources.GetString("buttonTitleFont.ToolTip"));
            this.buttonTitleFont.Click += new System.EventHandler(this.buttonTitleFont_Click);
            // 
            // labelTitleAlignment
            // 
            this.imageManager1.SetAPImageList(this.labelTitleAlignment, "(none)");
            this.helpContextProvider1.SetContextId(this.labelTitleAlignment, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.labelTitleAlignment, "labelTitleAlignment");
            this.labelTitleAlignment.Name = "labelTitleAlignment";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.helpContextProvider1.SetContextId(this.panel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.panel1.Controls.Add(this.settingCheckBoxShowMarkers);
            this.panel1.Controls.Add(this.settingCheckBoxXLabels);
            this.panel1.Controls.Add(this.settingCheckBoxYLabels);
            this.panel1.Name = "panel1";
            // 
            // settingCheckBoxShowMarkers
            // 
            this.imageManager1.SetAPImageList(this.settingCheckBoxShowMarkers, "(none)");
            resources.ApplyResources(this.settingCheckBoxShowMarkers, "settingCheckBoxShowMarkers");
            this.helpContextProvider1.SetContextId(this.settingCheckBoxShowMarkers, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingCheckBoxShowMarkers.Name = "settingCheckBoxShowMarkers";
            this.settingCheckBoxShowMarkers.Setting = null;
            this.settingCheckBoxShowMarkers.UseVisualStyleBackColor = true;
            // 
            // settingCheckBoxXLabels
            // 
            this.imageManager1.SetAPImageList(this.settingCheckBoxXLabels, "(none)");
            resources.ApplyResources(this.settingCheckBoxXLabels, "settingCheckBoxXLabels");
            this.helpContextProvider1.SetContextId(this.settingCheckBoxXLabels, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingCheckBoxXLabels.Name = "settingCheckBoxXLabels";
            this.settingCheckBoxXLabels.Setting = null;
            this.settingCheckBoxXLabels.UseVisualStyleBackColor = true;
            // 
            // settingCheckBoxYLabels
            // 
            this.imageManager1.SetAPImageList(this.settingCheckBoxYLabels, "(none)");
            resources.ApplyResources(this.settingCheckBoxYLabels, "settingCheckBoxYLabels");
            this.helpContextProvider1.SetContextId(this.settingCheckBoxYLabels, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingCheckBoxYLabels.Name = "settingCheckBoxYLabels";
            this.settingCheckBoxYLabels.Setting = null;
            this.settingCheckBoxYLabels.UseVisualStyleBackColor = true;
            // 
            // settingCheckBoxLegendVisible
            // 
            this.imageManager1.SetAPImageList(this.settingCheckBoxLegendVisible, "(none)");
            resources.ApplyResources(this.settingCheckBoxLegendVisible, "settingCheckBoxLegendVisible");
            this.helpContextProvider1.SetContextId(this.settingCheckBoxLegendVisible, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingCheckBoxLegendVisible.Name = "settingCheckBoxLegendVisible";
            this.settingCheckBoxLegendVisible.Setting = null;
            this.settingCheckBoxLegendVisible.UseVisualStyleBackColor = true;
            // 
            // labelTitleGraph
            // 
            this.imageManager1.SetAPImageList(this.labelTitleGraph, "(none)");
            resources.ApplyResources(this.labelTitleGraph, "labelTitleGraph");
            this.helpContextProvider1.SetContextId(this.labelTitleGraph, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelTitleGraph.Name = "labelTitleGraph";
            // 
            // labelMiscGraph
            // 
            this.imageManager1.SetAPImageList(this.labelMiscGraph, "(none)");
            resources.ApplyResources(this.labelMiscGraph, "labelMiscGraph");
            this.helpContextProvider1.SetContextId(this.labelMiscGraph, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelMiscGraph.Name = "labelMiscGraph";
            // 
            // settingTextBoxTitle
            // 
            this.helpContextProvider1.SetContextId(this.settingTextBoxTitle, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingTextBoxTitle.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingTextBoxTitle, "settingTextBoxTitle");
            this.settingTextBoxTitle.Name = "settingTextBoxTitle";
            this.settingTextBoxTitle.Setting = null;
            this.settingTextBoxTitle.UseDefaultWindowEditingRules = false;
            // 
            // flowLayoutPanelTitle
            // 
            resources.ApplyResources(this.flowLayoutPanelTitle, "flowLayoutPanelTitle");
            this.helpContextProvider1.SetContextId(this.flowLayoutPanelTitle, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.flowLayoutPanelTitle.Controls.Add(this.settingCheckBoxAutoTitle);
            this.flowLayoutPanelTitle.Controls.Add(this.settingCheckBoxTitleVisible);
            this.flowLayoutPanelTitle.Name = "flowLayoutPanelTitle";
            // 
            // settingCheckBoxAutoTitle
            // 
            this.imageManager1.SetAPImageList(this.settingCheckBoxAutoTitle, "(none)");
            resources.ApplyResources(this.settingCheckBoxAutoTitle, "settingCheckBoxAutoTitle");
            this.helpContextProvider1.SetContextId(this.settingCheckBoxAutoTitle, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingCheckBoxAutoTitle.Name = "settingCheckBoxAutoTitle";
            this.settingCheckBoxAutoTitle.Setting = null;
            this.settingCheckBoxAutoTitle.UseVisualStyleBackColor = true;
            // 
            // settingCheckBoxTitleVisible
            // 
            this.imageManager1.SetAPImageList(this.settingCheckBoxTitleVisible, "(none)");
            resources.ApplyResources(this.settingCheckBoxTitleVisible, "settingCheckBoxTitleVisible");
            this.helpContextProvider1.SetContextId(this.settingCheckBoxTitleVisible, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingCheckBoxTitleVisible.Name = "settingCheckBoxTitleVisible";
            this.settingCheckBoxTitleVisible.Setting = null;
            this.settingCheckBoxTitleVisible.UseVisualStyleBackColor = true;
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.imageManager1.SetAPImageList(this.tabControl, "(none)");
            this.helpContextProvider1.SetContextId(this.tabControl, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.tabControl.Controls.Add(this.tabPageGeneral);
            this.tabControl.Controls.Add(this.tabPageXAxis);
            this.tabControl.Controls.Add(this.tabPageLeftAxis);
            this.tabControl.Controls.Add(this.tabPageRightAxis);
            this.tabControl.Controls.Add(this.tabPageTraces);
            this.tabControl.Controls.Add(this.tabPageCustomData);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // tabPageXAxis
            // 
            this.helpContextProvider1.SetContextId(this.tabPageXAxis, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.tabPageXAxis.Controls.Add(this.apTableLayoutPanelXAxis);
            resources.ApplyResources(this.tabPageXAxis, "tabPageXAxis");
            this.tabPageXAxis.Name = "tabPageXAxis";
            this.tabPageXAxis.UseVisualStyleBackColor = true;
            // 
            // apTableLayoutPanelXAxis
            // 
            resources.ApplyResources(this.apTableLayoutPanelXAxis, "apTableLayoutPanelXAxis");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanelXAxis, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apTableLayoutPanelXAxis.Controls.Add(this.settingComboBoxRangeX, 1, 7);
            this.apTableLayoutPanelXAxis.Controls.Add(this.settingCheckBoxCenterAtZero, 1, 11);
            this.apTableLayoutPanelXAxis.Controls.Add(this.settingComboBoxMinXaxis, 1, 5);
            this.apTableLayoutPanelXAxis.Controls.Add(this.labelRangeX, 0, 7);
            this.apTableLayoutPanelXAxis.Controls.Add(this.settingComboBoxMaxXAxis, 1, 6);
            this.apTableLayoutPanelXAxis.Controls.Add(this.labelLowerX, 0, 5);
            this.apTableLayoutPanelXAxis.Controls.Add(this.labelUpperX, 0, 6);
            this.apTableLayoutPanelXAxis.Controls.Add(this.labelXAxisTitle, 0, 0);
            this.apTableLayoutPanelXAxis.Controls.Add(this.labelXAxisRange, 0, 3);
            this.apTableLayoutPanelXAxis.Controls.Add(this.textBottomAxisTitle, 1, 2);
            this.apTableLayoutPanelXAxis.Controls.Add(this.flowLayoutPanelXAxisTitle, 1, 1);
            this.apTableLayoutPanelXAxis.Controls.Add(this.settingRadioGroupXAxisRangeType, 1, 4);
            this.apTableLayoutPanelXAxis.Controls.Add(this.labelTransitions, 0, 8);
            this.apTableLayoutPanelXAxis.Controls.Add(this.settingNumericUpDownTransitions, 1, 8);
            this.apTableLayoutPanelXAxis.Controls.Add(this.horizontalDividerXAxisLogLin, 1, 9);
            this.apTableLayoutPanelXAxis.Controls.Add(this.flowLayoutPanelXAxisLogLin, 1, 10);
            this.apTableLayoutPanelXAxis.Name = "apTableLayoutPanelXAxis";
            // 
            // settingComboBoxRangeX
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxRangeX, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingComboBoxRangeX.FormattingEnabled = true;
            this.settingComboBoxRangeX.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxRangeX, "settingComboBoxRangeX");
            this.settingComboBoxRangeX.Name = "settingComboBoxRangeX";
            this.settingComboBoxRangeX.Setting = null;
            this.settingComboBoxRangeX.ShowUpownButtons = false;
            // 
            // settingCheckBoxCenterAtZero
            // 
            this.imageManager1.SetAPImageList(this.settingCheckBoxCenterAtZero, "(none)");
            resources.ApplyResources(this.settingCheckBoxCenterAtZero, "settingCheckBoxCenterAtZero");
            this.helpContextProvider1.SetContextId(this.settingCheckBoxCenterAtZero, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingCheckBoxCenterAtZero.Name = "settingCheckBoxCenterAtZero";
            this.settingCheckBoxCenterAtZero.Setting = null;
            this.settingCheckBoxCenterAtZero.UseVisualStyleBackColor = true;
            // 
            // settingComboBoxMinXaxis
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxMinXaxis, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingComboBoxMinXaxis.FormattingEnabled = true;
            this.settingComboBoxMinXaxis.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxMinXaxis, "settingComboBoxMinXaxis");
            this.settingComboBoxMinXaxis.Name = "settingComboBoxMinXaxis";
            this.settingComboBoxMinXaxis.Setting = null;
            this.settingComboBoxMinXaxis.ShowUpownButtons = false;
            // 
            // labelRangeX
            // 
            this.imageManager1.SetAPImageList(this.labelRangeX, "(none)");
            resources.ApplyResources(this.labelRangeX, "labelRangeX");
            this.helpContextProvider1.SetContextId(this.labelRangeX, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelRangeX.Name = "labelRangeX";
            // 
            // settingComboBoxMaxXAxis
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxMaxXAxis, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingComboBoxMaxXAxis.FormattingEnabled = true;
            this.settingComboBoxMaxXAxis.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxMaxXAxis, "settingComboBoxMaxXAxis");
            this.settingComboBoxMaxXAxis.Name = "settingComboBoxMaxXAxis";
            this.settingComboBoxMaxXAxis.Setting = null;
            this.settingComboBoxMaxXAxis.ShowUpownButtons = false;
            // 
            // labelLowerX
            // 
            this.imageManager1.SetAPImageList(this.labelLowerX, "(none)");
            resources.ApplyResources(this.labelLowerX, "labelLowerX");
            this.helpContextProvider1.SetContextId(this.labelLowerX, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelLowerX.Name = "labelLowerX";
            // 
            // labelUpperX
            // 
            this.imageManager1.SetAPImageList(this.labelUpperX, "(none)");
            resources.ApplyResources(this.labelUpperX, "labelUpperX");
            this.helpContextProvider1.SetContextId(this.labelUpperX, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelUpperX.Name = "labelUpperX";
            // 
            // labelXAxisTitle
            // 
            this.imageManager1.SetAPImageList(this.labelXAxisTitle, "(none)");
            resources.ApplyResources(this.labelXAxisTitle, "labelXAxisTitle");
            this.helpContextProvider1.SetContextId(this.labelXAxisTitle, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelXAxisTitle.Name = "labelXAxisTitle";
            // 
            // labelXAxisRange
            // 
            this.imageManager1.SetAPImageList(this.labelXAxisRange, "(none)");
            resources.ApplyResources(this.labelXAxisRange, "labelXAxisRange");
            this.helpContextProvider1.SetContextId(this.labelXAxisRange, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelXAxisRange.Name = "labelXAxisRange";
            // 
            // textBottomAxisTitle
            // 
            this.helpContextProvider1.SetContextId(this.textBottomAxisTitle, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.textBottomAxisTitle.HideTextWhenDisabled = false;
            resources.ApplyResources(this.textBottomAxisTitle, "textBottomAxisTitle");
            this.textBottomAxisTitle.Name = "textBottomAxisTitle";
            this.textBottomAxisTitle.Setting = null;
            this.textBottomAxisTitle.UseDefaultWindowEditingRules = false;
            // 
            // flowLayoutPanelXAxisTitle
            // 
            resources.ApplyResources(this.flowLayoutPanelXAxisTitle, "flowLayoutPanelXAxisTitle");
            this.helpContextProvider1.SetContextId(this.flowLayoutPanelXAxisTitle, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.flowLayoutPanelXAxisTitle.Controls.Add(this.checkBoxBottomAutoTitle);
            this.flowLayoutPanelXAxisTitle.Controls.Add(this.checkBottomAxisTitleVisible);
            this.flowLayoutPanelXAxisTitle.Name = "flowLayoutPanelXAxisTitle";
            // 
            // checkBoxBottomAutoTitle
            // 
            this.imageManager1.SetAPImageList(this.checkBoxBottomAutoTitle, "(none)");
            resources.ApplyResources(this.checkBoxBottomAutoTitle, "checkBoxBottomAutoTitle");
            this.helpContextProvider1.SetContextId(this.checkBoxBottomAutoTitle, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.checkBoxBottomAutoTitle.Name = "checkBoxBottomAutoTitle";
            this.checkBoxBottomAutoTitle.Setting = null;
            // 
            // checkBottomAxisTitleVisible
            // 
            this.imageManager1.SetAPImageList(this.checkBottomAxisTitleVisible, "(none)");
            resources.ApplyResources(this.checkBottomAxisTitleVisible, "checkBottomAxisTitleVisible");
            this.helpContextProvider1.SetContextId(this.checkBottomAxisTitleVisible, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.checkBottomAxisTitleVisible.Name = "checkBottomAxisTitleVisible";
            this.checkBottomAxisTitleVisible.Setting = null;
            // 
            // settingRadioGroupXAxisRangeType
            // 
            resources.ApplyResources(this.settingRadioGroupXAxisRangeType, "settingRadioGroupXAxisRangeType");
            this.helpContextProvider1.SetContextId(this.settingRadioGroupXAxisRangeType, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingRadioGroupXAxisRangeType.Name = "settingRadioGroupXAxisRangeType";
            this.settingRadioGroupXAxisRangeType.Setting = null;
            // 
            // labelTransitions
            // 
            this.imageManager1.SetAPImageList(this.labelTransitions, "(none)");
            resources.ApplyResources(this.labelTransitions, "labelTransitions");
            this.helpContextProvider1.SetContextId(this.labelTransitions, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelTransitions.Name = "labelTransitions";
            // 
            // settingNumericUpDownTransitions
            // 
            this.helpContextProvider1.SetContextId(this.settingNumericUpDownTransitions, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingNumericUpDownTransitions.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingNumericUpDownTransitions, "settingNumericUpDownTransitions");
            this.settingNumericUpDownTransitions.Name = "settingNumericUpDownTransitions";
            // 
            // horizontalDividerXAxisLogLin
            // 
            this.helpContextProvider1.SetContextId(this.horizontalDividerXAxisLogLin, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.horizontalDividerXAxisLogLin, "horizontalDividerXAxisLogLin");
            this.horizontalDividerXAxisLogLin.Label = null;
            this.horizontalDividerXAxisLogLin.Name = "horizontalDividerXAxisLogLin";
            this.horizontalDividerXAxisLogLin.TabStop = false;
            // 
            // flowLayoutPanelXAxisLogLin
            // 
            resources.ApplyResources(this.flowLayoutPanelXAxisLogLin, "flowLayoutPanelXAxisLogLin");
            this.helpContextProvider1.SetContextId(this.flowLayoutPanelXAxisLogLin, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.flowLayoutPanelXAxisLogLin.Controls.Add(this.radioButtonXAxisLog);
            this.flowLayoutPanelXAxisLogLin.Controls.Add(this.radioButtonXAxisLin);
            this.flowLayoutPanelXAxisLogLin.Name = "flowLayoutPanelXAxisLogLin";
            // 
            // radioButtonXAxisLog
            // 
            this.imageManager1.SetAPImageList(this.radioButtonXAxisLog, "(none)");
            resources.ApplyResources(this.radioButtonXAxisLog, "radioButtonXAxisLog");
            this.helpContextProvider1.SetContextId(this.radioButtonXAxisLog, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.radioButtonXAxisLog.Name = "radioButtonXAxisLog";
            this.radioButtonXAxisLog.TabStop = true;
            this.radioButtonXAxisLog.UseVisualStyleBackColor = true;
            // 
            // radioButtonXAxisLin
            // 
            this.imageManager1.SetAPImageList(this.radioButtonXAxisLin, "(none)");
            resources.ApplyResources(this.radioButtonXAxisLin, "radioButtonXAxisLin");
            this.helpContextProvider1.SetContextId(this.radioButtonXAxisLin, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.radioButtonXAxisLin.Name = "radioButtonXAxisLin";
            this.radioButtonXAxisLin.TabStop = true;
            this.radioButtonXAxisLin.UseVisualStyleBackColor = true;
            // 
            // tabPageRightAxis
            // 
            this.helpContextProvider1.SetContextId(this.tabPageRightAxis, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.tabPageRightAxis.Controls.Add(this.apTableLayoutPanelRightAxis);
            resources.ApplyResources(this.tabPageRightAxis, "tabPageRightAxis");
            this.tabPageRightAxis.Name = "tabPageRightAxis";
            this.tabPageRightAxis.UseVisualStyleBackColor = true;
            // 
            // apTableLayoutPanelRightAxis
            // 
            resources.ApplyResources(this.apTableLayoutPanelRightAxis, "apTableLayoutPanelRightAxis");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanelRightAxis, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apTableLayoutPanelRightAxis.Controls.Add(this.flowLayoutPanelRightAxisLogLin, 1, 10);
            this.apTableLayoutPanelRightAxis.Controls.Add(this.textRightAxisTitle, 1, 4);
            this.apTableLayoutPanelRightAxis.Controls.Add(this.settingComboBoxMinRightAxis, 1, 8);
            this.apTableLayoutPanelRightAxis.Controls.Add(this.settingComboBoxMaxRightAxis, 1, 7);
            this.apTableLayoutPanelRightAxis.Controls.Add(this.labelLowerRight, 0, 8);
            this.apTableLayoutPanelRightAxis.Controls.Add(this.labelRightAxisTitle, 0, 2);
            this.apTableLayoutPanelRightAxis.Controls.Add(this.buttonChooseRightAxisData, 0, 0);
            this.apTableLayoutPanelRightAxis.Controls.Add(this.horizontalDividerRightAxisData, 0, 1);
            this.apTableLayoutPanelRightAxis.Controls.Add(this.labelUpperRight, 0, 7);
            this.apTableLayoutPanelRightAxis.Controls.Add(this.textBoxRightAxisData, 1, 0);
            this.apTableLayoutPanelRightAxis.Controls.Add(this.labelRightAxisRange, 0, 5);
            this.apTableLayoutPanelRightAxis.Controls.Add(this.flowLayoutPanel3, 1, 3);
            this.apTableLayoutPanelRightAxis.Controls.Add(this.settingRadioGroupRightAxisRangeType, 1, 6);
            this.apTableLayoutPanelRightAxis.Controls.Add(this.horizontalDividerRightAxisLogLin, 1, 9);
            this.apTableLayoutPanelRightAxis.Name = "apTableLayoutPanelRightAxis";
            // 
            // flowLayoutPanelRightAxisLogLin
            // 
            resources.ApplyResources(this.flowLayoutPanelRightAxisLogLin, "flowLayoutPanelRightAxisLogLin");
            this.helpContextProvider1.SetContextId(this.flowLayoutPanelRightAxisLogLin, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.flowLayoutPanelRightAxisLogLin.Controls.Add(this.radioButtonRightAxisLog);
            this.flowLayoutPanelRightAxisLogLin.Controls.Add(this.radioButtonRightAxisLin);
            this.flowLayoutPanelRightAxisLogLin.Name = "flowLayoutPanelRightAxisLogLin";
            // 
            // radioButtonRightAxisLog
            // 
            this.imageManager1.SetAPImageList(this.radioButtonRightAxisLog, "(none)");
            resources.ApplyResources(this.radioButtonRightAxisLog, "radioButtonRightAxisLog");
            this.helpContextProvider1.SetContextId(this.radioButtonRightAxisLog, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.radioButtonRightAxisLog.Name = "radioButtonRightAxisLog";
            this.radioButtonRightAxisLog.TabStop = true;
            this.radioButtonRightAxisLog.UseVisualStyleBackColor = true;
            // 
            // radioButtonRightAxisLin
            // 
            this.imageManager1.SetAPImageList(this.radioButtonRightAxisLin, "(none)");
            resources.ApplyResources(this.radioButtonRightAxisLin, "radioButtonRightAxisLin");
            this.helpContextProvider1.SetContextId(this.radioButtonRightAxisLin, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.radioButtonRightAxisLin.Name = "radioButtonRightAxisLin";
            this.radioButtonRightAxisLin.TabStop = true;
            this.radioButtonRightAxisLin.UseVisualStyleBackColor = true;
            // 
            // textRightAxisTitle
            // 
            this.helpContextProvider1.SetContextId(this.textRightAxisTitle, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.textRightAxisTitle.HideTextWhenDisabled = false;
            resources.ApplyResources(this.textRightAxisTitle, "textRightAxisTitle");
            this.textRightAxisTitle.Name = "textRightAxisTitle";
            this.textRightAxisTitle.Setting = null;
            this.textRightAxisTitle.UseDefaultWindowEditingRules = false;
            // 
            // settingComboBoxMinRightAxis
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxMinRightAxis, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingComboBoxMinRightAxis.FormattingEnabled = true;
            this.settingComboBoxMinRightAxis.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxMinRightAxis, "settingComboBoxMinRightAxis");
            this.settingComboBoxMinRightAxis.Name = "settingComboBoxMinRightAxis";
            this.settingComboBoxMinRightAxis.Setting = null;
            this.settingComboBoxMinRightAxis.ShowUpownButtons = false;
            // 
            // settingComboBoxMaxRightAxis
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxMaxRightAxis, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingComboBoxMaxRightAxis.FormattingEnabled = true;
            this.settingComboBoxMaxRightAxis.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxMaxRightAxis, "settingComboBoxMaxRightAxis");
            this.settingComboBoxMaxRightAxis.Name = "settingComboBoxMaxRightAxis";
            this.settingComboBoxMaxRightAxis.Setting = null;
            this.settingComboBoxMaxRightAxis.ShowUpownButtons = false;
            // 
            // labelLowerRight
            // 
            this.imageManager1.SetAPImageList(this.labelLowerRight, "(none)");
            resources.ApplyResources(this.labelLowerRight, "labelLowerRight");
            this.helpContextProvider1.SetContextId(this.labelLowerRight, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelLowerRight.Name = "labelLowerRight";
            // 
            // labelRightAxisTitle
            // 
            this.imageManager1.SetAPImageList(this.labelRightAxisTitle, "(none)");
            resources.ApplyResources(this.labelRightAxisTitle, "labelRightAxisTitle");
            this.helpContextProvider1.SetContextId(this.labelRightAxisTitle, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelRightAxisTitle.Name = "labelRightAxisTitle";
            // 
            // buttonChooseRightAxisData
            // 
            this.imageManager1.SetAPImageList(this.buttonChooseRightAxisData, "(none)");
            resources.ApplyResources(this.buttonChooseRightAxisData, "buttonChooseRightAxisData");
            this.helpContextProvider1.SetContextId(this.buttonChooseRightAxisData, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonChooseRightAxisData.Name = "buttonChooseRightAxisData";
            this.buttonChooseRightAxisData.UseVisualStyleBackColor = true;
            this.buttonChooseRightAxisData.Click += new System.EventHandler(this.buttonChooseRightAxisData_Click);
            // 
            // horizontalDividerRightAxisData
            // 
            resources.ApplyResources(this.horizontalDividerRightAxisData, "horizontalDividerRightAxisData");
            this.apTableLayoutPanelRightAxis.SetColumnSpan(this.horizontalDividerRightAxisData, 2);
            this.helpContextProvider1.SetContextId(this.horizontalDividerRightAxisData, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.horizontalDividerRightAxisData.Label = null;
            this.horizontalDividerRightAxisData.Name = "horizontalDividerRightAxisData";
            this.horizontalDividerRightAxisData.TabStop = false;
            // 
            // labelUpperRight
            // 
            this.imageManager1.SetAPImageList(this.labelUpperRight, "(none)");
            resources.ApplyResources(this.labelUpperRight, "labelUpperRight");
            this.helpContextProvider1.SetContextId(this.labelUpperRight, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelUpperRight.Name = "labelUpperRight";
            // 
            // textBoxRightAxisData
            // 
            this.helpContextProvider1.SetContextId(this.textBoxRightAxisData, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.textBoxRightAxisData, "textBoxRightAxisData");
            this.textBoxRightAxisData.Name = "textBoxRightAxisData";
            this.textBoxRightAxisData.ReadOnly = true;
            // 
            // labelRightAxisRange
            // 
            this.imageManager1.SetAPImageList(this.labelRightAxisRange, "(none)");
            resources.ApplyResources(this.labelRightAxisRange, "labelRightAxisRange");
            this.helpContextProvider1.SetContextId(this.labelRightAxisRange, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelRightAxisRange.Name = "labelRightAxisRange";
            // 
            // flowLayoutPanel3
            // 
            resources.ApplyResources(this.flowLayoutPanel3, "flowLayoutPanel3");
            this.helpContextProvider1.SetContextId(this.flowLayoutPanel3, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.flowLayoutPanel3.Controls.Add(this.checkBoxRightAutoTitle);
            this.flowLayoutPanel3.Controls.Add(this.checkRightAxisTitleVisible);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            // 
            // checkBoxRightAutoTitle
            // 
            this.imageManager1.SetAPImageList(this.checkBoxRightAutoTitle, "(none)");
            resources.ApplyResources(this.checkBoxRightAutoTitle, "checkBoxRightAutoTitle");
            this.helpContextProvider1.SetContextId(this.checkBoxRightAutoTitle, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.checkBoxRightAutoTitle.Name = "checkBoxRightAutoTitle";
            this.checkBoxRightAutoTitle.Setting = null;
            // 
            // checkRightAxisTitleVisible
            // 
            this.imageManager1.SetAPImageList(this.checkRightAxisTitleVisible, "(none)");
            resources.ApplyResources(this.checkRightAxisTitleVisible, "checkRightAxisTitleVisible");
            this.helpContextProvider1.SetContextId(this.checkRightAxisTitleVisible, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.checkRightAxisTitleVisible.Name = "checkRightAxisTitleVisible";
            this.checkRightAxisTitleVisible.Setting = null;
            // 
            // settingRadioGroupRightAxisRangeType
            // 
            resources.ApplyResources(this.settingRadioGroupRightAxisRangeType, "settingRadioGroupRightAxisRangeType");
            this.helpContextProvider1.SetContextId(this.settingRadioGroupRightAxisRangeType, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingRadioGroupRightAxisRangeType.Name = "settingRadioGroupRightAxisRangeType";
            this.settingRadioGroupRightAxisRangeType.Setting = null;
            // 
            // horizontalDividerRightAxisLogLin
            // 
            this.helpContextProvider1.SetContextId(this.horizontalDividerRightAxisLogLin, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.horizontalDividerRightAxisLogLin, "horizontalDividerRightAxisLogLin");
            this.horizontalDividerRightAxisLogLin.Label = null;
            this.horizontalDividerRightAxisLogLin.Name = "horizontalDividerRightAxisLogLin";
            this.horizontalDividerRightAxisLogLin.TabStop = false;
            // 
            // tabPageTraces
            // 
            this.helpContextProvider1.SetContextId(this.tabPageTraces, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.tabPageTraces.Controls.Add(this.traceStylesControl1);
            this.tabPageTraces.Controls.Add(this.apToolStrip1);
            resources.ApplyResources(this.tabPageTraces, "tabPageTraces");
            this.tabPageTraces.Name = "tabPageTraces";
            this.tabPageTraces.UseVisualStyleBackColor = true;
            // 
            // traceStylesControl1
            // 
            this.traceStylesControl1.ActiveRowIndex = 0;
            this.helpContextProvider1.SetContextId(this.traceStylesControl1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.traceStylesControl1, "traceStylesControl1");
            this.traceStylesControl1.Name = "traceStylesControl1";
            // 
            // apToolStrip1
            // 
            this.imageManager1.SetAPImageList(this.apToolStrip1, null);
            this.apToolStrip1.CheckedGradientEndColor = System.Drawing.Color.Empty;
            this.apToolStrip1.CheckedGradientStartColor = System.Drawing.Color.Empty;
            this.apToolStrip1.ClickThrough = true;
            this.apToolStrip1.ColorMode = DalleVex.Components.APColorMode.Normal;
            this.helpContextProvider1.SetContextId(this.apToolStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apToolStrip1.CustomImageList = null;
            this.apToolStrip1.GradientEndColor = System.Drawing.SystemColors.ButtonFace;
            this.apToolStrip1.GradientStartColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.apToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.apToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonReset,
            this.toolStripLabelDisplayChannel});
            resources.ApplyResources(this.apToolStrip1, "apToolStrip1");
            this.apToolStrip1.Name = "apToolStrip1";
            this.apToolStrip1.SelectedGradientEndColor = System.Drawing.Color.FromArgb(194, 224, 255);
            this.apToolStrip1.SelectedGradientStartColor = System.Drawing.Color.FromArgb(194, 224, 255);
            // 
            // toolStripButtonReset
            // 
            this.toolStripButtonReset.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.toolStripButtonReset, "toolStripButtonReset");
            this.apToolStrip1.SetImageIndex(this.toolStripButtonReset, 158);
            this.toolStripButtonReset.Name = "toolStripButtonReset";
            this.toolStripButtonReset.Click += new System.EventHandler(this.buttonItemReset_Activate);
            // 
            // toolStripLabelDisplayChannel
            // 
            this.apToolStrip1.SetImageIndex(this.toolStripLabelDisplayChannel, -1);
            this.toolStripLabelDisplayChannel.Name = "toolStripLabelDisplayChannel";
            resources.ApplyResources(this.toolStripLabelDisplayChannel, "toolStripLabelDisplayChannel");
            // 
            // tabPageCustomData
            // 
            this.helpContextProvider1.SetContextId(this.tabPageCustomData, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.tabPageCustomData.Controls.Add(this.filePathSelectorTextBox1);
            resources.ApplyResources(this.tabPageCustomData, "tabPageCustomData");
            this.tabPageCustomData.Name = "tabPageCustomData";
            this.tabPageCustomData.UseVisualStyleBackColor = true;
            // 
            // filePathSelectorTextBox1
            // 
            resources.ApplyResources(this.filePathSelectorTextBox1, "filePathSelectorTextBox1");
            this.helpContextProvider1.SetContextId(this.filePathSelectorTextBox1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.filePathSelectorTextBox1.Label = "label1";
            this.filePathSelectorTextBox1.Name = "filePathSelectorTextBox1";
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.imageManager1.SetAPImageList(this.buttonHelp, "(none)");
            this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // contextMenuStripRightAxisResult
            // 
            this.imageManager1.SetAPImageList(this.contextMenuStripRightAxisResult, "(none)");
            this.helpContextProvider1.SetContextId(this.contextMenuStripRightAxisResult, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.contextMenuStripRightAxisResult.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripRightAxisResult.Name = "contextMenuStripRightAxisResult";
            resources.ApplyResources(this.contextMenuStripRightAxisResult, "contextMenuStripRightAxisResult");
            // 
            // flowLayoutPanelInterpolation
            // 
            resources.ApplyResources(this.flowLayoutPanelInterpolation, "flowLayoutPanelInterpolation");
            this.helpContextProvider1.SetContextId(this.flowLayoutPanelInterpolation, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.flowLayoutPanelInterpolation.Controls.Add(this.labelInterpolation);
            this.flowLayoutPanelInterpolation.Controls.Add(this.settingRadioGroupInterpolation);
            this.flowLayoutPanelInterpolation.Name = "flowLayoutPanelInterpolation";
            // 
            // labelInterpolation
            // 
            this.imageManager1.SetAPImageList(this.labelInterpolation, "(none)");
            this.helpContextProvider1.SetContextId(this.labelInterpolation, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.labelInterpolation, "labelInterpolation");
            this.labelInterpolation.Name = "labelInterpolation";
            // 
            // settingRadioGroupInterpolation
            // 
            resources.ApplyResources(this.settingRadioGroupInterpolation, "settingRadioGroupInterpolation");
            this.helpContextProvider1.SetContextId(this.settingRadioGroupInterpolation, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingRadioGroupInterpolation.Name = "settingRadioGroupInterpolation";
            this.settingRadioGroupInterpolation.Setting = null;
            // 
            // GraphPropertiesDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.GraphPropertiesDialog);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GraphPropertiesDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.tabPageLeftAxis.ResumeLayout(false);
            this.tabPageLeftAxis.PerformLayout();
            this.apTableLayoutPanelYAxis.ResumeLayout(false);
            this.apTableLayoutPanelYAxis.PerformLayout();
            this.flowLayoutPanelYAxisLogLin.ResumeLayout(false);
            this.flowLayoutPanelYAxisLogLin.PerformLayout();
            this.flowLayoutPanelYAxisTitle.ResumeLayout(false);
            this.flowLayoutPanelYAxisTitle.PerformLayout();
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageGeneral.PerformLayout();
            this.apTableLayoutPanelGeneral.ResumeLayout(false);
            this.apTableLayoutPanelGeneral.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanelTitle.ResumeLayout(false);
            this.flowLayoutPanelTitle.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPageXAxis.ResumeLayout(false);
            this.tabPageXAxis.PerformLayout();
            this.apTableLayoutPanelXAxis.ResumeLayout(false);
            this.apTableLayoutPanelXAxis.PerformLayout();
            this.flowLayoutPanelXAxisTitle.ResumeLayout(false);
            this.flowLayoutPanelXAxisTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.settingNumericUpDownTransitions)).EndInit();
            this.flowLayoutPanelXAxisLogLin.ResumeLayout(false);
            this.flowLayoutPanelXAxisLogLin.PerformLayout();
            this.tabPageRightAxis.ResumeLayout(false);
            this.tabPageRightAxis.PerformLayout();
            this.apTableLayoutPanelRightAxis.ResumeLayout(false);
            this.apTableLayoutPanelRightAxis.PerformLayout();
            this.flowLayoutPanelRightAxisLogLin.ResumeLayout(false);
            this.flowLayoutPanelRightAxisLogLin.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.tabPageTraces.ResumeLayout(false);
            this.tabPageTraces.PerformLayout();
            this.apToolStrip1.ResumeLayout(false);
            this.apToolStrip1.PerformLayout();
            this.tabPageCustomData.ResumeLayout(false);
            this.flowLayoutPanelInterpolation.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.FontDialog fontDialog;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.TabPage tabPageLeftAxis;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.Label labelTitleAlignment;
        private System.Windows.Forms.Button buttonTitleFont;

        private System.Windows.Forms.TabControl tabControl;
        private DalleVex.Components.SettingCheckBox checkLeftAxisTitleVisible;
        private DalleVex.Components.SettingTextBox textLeftAxisTitle;
        private System.Windows.Forms.TabPage tabPageXAxis;
        private DalleVex.Components.SettingCheckBox checkBottomAxisTitleVisible;
        private DalleVex.Components.SettingTextBox textBottomAxisTitle;
        private DalleVex.Components.SettingCheckBox checkBoxLeftAutoTitle;
        private DalleVex.Components.SettingCheckBox checkBoxBottomAutoTitle;
        private System.Windows.Forms.Label labelLowerY;
        private System.Windows.Forms.Label labelUpperY;
        private System.Windows.Forms.Label labelLowerX;
        private System.Windows.Forms.Label labelUpperX;
        private DalleVex.Components.SettingComboBox settingComboBoxMaxXAxis;
        private DalleVex.Components.SettingComboBox settingComboBoxMinXaxis;
        private DalleVex.Components.SettingComboBox settingComboBoxMaxYAxis;
        private DalleVex.Components.SettingComboBox settingComboBoxMinYAxis;
        private DalleVex.Components.HelpContextProvider helpContextProvider1;
        private System.Windows.Forms.Button buttonHelp;
        private DalleVex.Components.SettingCheckBox settingCheckBoxLegendVisible;
        private DalleVex.Components.SettingCheckBox settingCheckBoxTitleVisible;
        private DalleVex.Components.SettingComboBox settingComboBoxTitleAlignment;
        private System.Windows.Forms.TabPage tabPageTraces;
        private FenmeVio.Controls.TraceStylesControl traceStylesControl1;
        private DalleVex.Components.ImageManager imageManager1;
        private DalleVex.Components.SettingCheckBox settingCheckBoxYLabels;
        private DalleVex.Components.SettingCheckBox settingCheckBoxXLabels;
        private DalleVex.Components.SettingCheckBox settingCheckBoxShowMarkers;
        private DalleVex.Components.APToolStrip apToolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonReset;
        private DalleVex.Components.SettingCheckBox settingCheckBoxCenterAtZero;
        private FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanelGeneral;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelTitleGraph;
        private System.Windows.Forms.Panel panelTitle;
        private DalleVex.Components.SettingCheckBox settingCheckBoxAutoTitle;
        private DalleVex.Components.SettingTextBox settingTextBoxTitle;
        private System.Windows.Forms.TabPage tabPageCustomData;
        private System.Windows.Forms.TabPage tabPageRightAxis;
        private DalleVex.Components.SettingComboBox settingComboBoxMaxRightAxis;
        private DalleVex.Components.SettingComboBox settingComboBoxMinRightAxis;
        private System.Windows.Forms.Label labelLowerRight;
        private System.Windows.Forms.Label labelUpperRight;
        private DalleVex.Components.SettingCheckBox checkBoxRightAutoTitle;
        private DalleVex.Components.SettingCheckBox checkRightAxisTitleVisible;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripRightAxisResult;
        private System.Windows.Forms.Button buttonChooseRightAxisData;
        private System.Windows.Forms.TextBox textBoxRightAxisData;
        private FenmeVio.Controls.HorizontalDivider horizontalDividerRightAxisData;
        private FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanelRightAxis;
        private System.Windows.Forms.Label labelXAxisRange;
        private FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanelXAxis;
        private System.Windows.Forms.Label labelXAxisTitle;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label labelMiscGraph;
        private System.Windows.Forms.Label labelYAxisRange;
        private FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanelYAxis;
        private System.Windows.Forms.Label labelYAxisTitle;
        private System.Windows.Forms.Label labelRightAxisTitle;
        private System.Windows.Forms.Label labelRightAxisRange;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelTitle;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelYAxisTitle;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelXAxisTitle;
        private DalleVex.Components.SettingTextBox textRightAxisTitle;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.ToolStripLabel toolStripLabelDisplayChannel;
        private System.Windows.Forms.Label labelRangeX;
        private DalleVex.Components.SettingComboBox settingComboBoxRangeX;

        private System.Windows.Forms.Label labelIndicators;
        private DalleVex.Components.SettingComboBox settingComboBoxIndicators;
        private System.Windows.Forms.Panel panel2;
        private Components.SettingRadioGroup settingRadioGroupXAxisRangeType;
        private Components.SettingRadioGroup settingRadioGroupYAxisRangeType;
        private Components.SettingRadioGroup settingRadioGroupRightAxisRangeType;

        private System.Windows.Forms.Label labelTransitions;

        private DalleVex.Components.SettingNumericUpDown settingNumericUpDownTransitions;
        private FenmeVio.Controls.HorizontalDivider horizontalDividerXAxisLogLin;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelXAxisLogLin;
        private System.Windows.Forms.RadioButton radioButtonXAxisLog;
        private System.Windows.Forms.RadioButton radioButtonXAxisLin;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelYAxisLogLin;
        private System.Windows.Forms.RadioButton radioButtonYAxisLog;
        private System.Windows.Forms.RadioButton radioButtonYAxisLin;
        private FenmeVio.Controls.HorizontalDivider horizontalDividerYAxisLogLin;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelRightAxisLogLin;
        private System.Windows.Forms.RadioButton radioButtonRightAxisLog;
        private System.Windows.Forms.RadioButton radioButtonRightAxisLin;
        private FenmeVio.Controls.HorizontalDivider horizontalDividerRightAxisLogLin;

        private FenmeVio.Controls.FilePathSelectorTextBox filePathSelectorTextBox1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelInterpolation;
        private System.Windows.Forms.Label labelInterpolation;
        private Components.SettingRadioGroup settingRadioGroupInterpolation;
        #endregion
    }
}
