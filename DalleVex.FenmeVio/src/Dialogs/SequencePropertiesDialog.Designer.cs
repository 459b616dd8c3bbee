namespace DalleVex.FenmeVio.Dialogs
{
    partial class SequencePropertiesDialog
    {
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SequencePropertiesDialog));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageProductionTest = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelProductionTest = new System.Windows.Forms.TableLayoutPanel();
            this.imageBrowserComboBox1 = new DalleVex.FenmeVio.Controls.ImageBrowserComboBox();
            this.labelBannerImage = new System.Windows.Forms.Label();
            this.labelInstructions = new System.Windows.Forms.Label();
            this.panelMessage = new System.Windows.Forms.Panel();
            this.richTextBoxPrompt = new System.Windows.Forms.RichTextBox();
            this.apToolStrip1 = new DalleVex.Components.APToolStrip();
            this.toolStripButtonAlignLeft = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAlignCenter = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAlignRight = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonItemFont = new System.Windows.Forms.ToolStripButton();
            this.tabPageDelay = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.settingTextBoxCloseScoDelay = new DalleVex.Components.SettingTextBox();
            this.labelOpenScoDelay = new System.Windows.Forms.Label();
            this.labelDigitalSyncDelay = new System.Windows.Forms.Label();
            this.settingTextBoxSampleRateChangeDelay = new DalleVex.Components.SettingTextBox();
            this.settingTextBoxDigitalSyncDelay = new DalleVex.Components.SettingTextBox();
            this.labelSampleRateChangeDelay = new System.Windows.Forms.Label();
            this.labelCloseScoDelay = new System.Windows.Forms.Label();
            this.settingTextBoxOpenScoDelay = new DalleVex.Components.SettingTextBox();
            this.labelDelaySettingsNotAvailable = new System.Windows.Forms.Label();
            this.tabPagePassFail = new System.Windows.Forms.TabPage();
            this.apTableLayoutPanelPassFail = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.richTextBoxFailed = new System.Windows.Forms.RichTextBox();
            this.imageBrowserComboBoxFail = new DalleVex.FenmeVio.Controls.ImageBrowserComboBox();
            this.labelFailMessage = new System.Windows.Forms.Label();
            this.labelPassMessage = new System.Windows.Forms.Label();
            this.labelFailImage = new System.Windows.Forms.Label();
            this.imageBrowserComboBoxPass = new DalleVex.FenmeVio.Controls.ImageBrowserComboBox();
            this.labelPass = new System.Windows.Forms.Label();
            this.labelPassImage = new System.Windows.Forms.Label();
            this.settingCheckBoxShowPassFail = new DalleVex.Components.SettingCheckBox();
            this.horizontalDividerPass = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.richTextBoxPassed = new System.Windows.Forms.RichTextBox();
            this.labelFail = new System.Windows.Forms.Label();
            this.horizontalDividerFail = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.tabPageAuxControl = new System.Windows.Forms.TabPage();
            this.apTableLayoutPanel2 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.auxSwitchControlInputIgnore = new DalleVex.FenmeVio.Controls.AuxSwitchControl();
            this.auxSwitchControlInputRetry = new DalleVex.FenmeVio.Controls.AuxSwitchControl();
            this.checkBoxAuxInputEnabledIgnore = new System.Windows.Forms.CheckBox();
            this.auxSwitchControlInputCancel = new DalleVex.FenmeVio.Controls.AuxSwitchControl();
            this.checkBoxAuxInputEnabledRetry = new System.Windows.Forms.CheckBox();
            this.auxSwitchControlInputOk = new DalleVex.FenmeVio.Controls.AuxSwitchControl();
            this.checkBoxAuxInputEnabledCancel = new System.Windows.Forms.CheckBox();
            this.labelAuxOkPass = new System.Windows.Forms.Label();
            this.checkBoxAuxInputEnabledOk = new System.Windows.Forms.CheckBox();
            this.horizontalDividerOkPass = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.labelCancelAbort = new System.Windows.Forms.Label();
            this.horizontalDividerCancelAbort = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.labelRetry = new System.Windows.Forms.Label();
            this.horizontalDividerRetry = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.labelFailIgnore = new System.Windows.Forms.Label();
            this.horizontalDividerFailIgnore = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonProjectProperties = new System.Windows.Forms.Button();
            this.imageManager1 = new DalleVex.Components.ImageManager(this.components);
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.tabControl1.SuspendLayout();
            this.tabPageProductionTest.SuspendLayout();
            this.tableLayoutPanelProductionTest.SuspendLayout();
            this.panelMessage.SuspendLayout();
            this.apToolStrip1.SuspendLayout();
            this.tabPageDelay.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabPagePassFail.SuspendLayout();
            this.apTableLayoutPanelPassFail.SuspendLayout();
            this.tabPageAuxControl.SuspendLayout();
            this.apTableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.imageManager1.SetAPImageList(this.buttonOK, "(none)");
            this.helpContextProvider1.SetContextId(this.buttonOK, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.imageManager1.SetAPImageList(this.buttonHelp, "(none)");
            this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.imageManager1.SetAPImageList(this.tabControl1, "(none)");
            this.helpContextProvider1.SetContextId(this.tabControl1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.tabControl1.Controls.Add(this.tabPageProductionTest);
            this.tabControl1.Controls.Add(this.tabPageDelay);
            this.tabControl1.Controls.Add(this.tabPagePassFail);
            this.tabControl1.Controls.Add(this.tabPageAuxControl);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPageProductionTest
            // 
            this.helpContextProvider1.SetContextId(this.tabPageProductionTest, DalleVex.FenmeVio.UserModel.HelpContextId.SequencePropertiesProductionTest);
            this.tabPageProductionTest.Controls.Add(this.tableLayoutPanelProductionTest);
            resources.ApplyResources(this.tabPageProductionTest, "tabPageProductionTest");
            this.tabPageProductionTest.Name = "tabPageProductionTest";
            this.tabPageProductionTest.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelProductionTest
            // 
            resources.ApplyResources(this.tableLayoutPanelProductionTest, "tableLayoutPanelProductionTest");
            this.helpContextProvider1.SetContextId(this.tableLayoutPanelProductionTest, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.tableLayoutPanelProductionTest.Controls.Add(this.imageBrowserComboBox1, 1, 0);
            this.tableLayoutPanelProductionTest.Controls.Add(this.labelBannerImage, 0, 0);
            this.tableLayoutPanelProductionTest.Controls.Add(this.labelInstructions, 0, 1);
            this.tableLayoutPanelProductionTest.Controls.Add(this.panelMessage, 1, 1);
            this.tableLayoutPanelProductionTest.Name = "tableLayoutPanelProductionTest";
            // 
            // imageBrowserComboBox1
            // 
            this.helpContextProvider1.SetContextId(this.imageBrowserComboBox1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.imageBrowserComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.imageBrowserComboBox1.FormattingEnabled = true;
            resources.ApplyResources(this.imageBrowserComboBox1, "imageBrowserComboBox1");
            this.imageBrowserComboBox1.Name = "imageBrowserComboBox1";
            // 
            // labelBannerImage
            // 
            this.imageManager1.SetAPImageList(this.labelBannerImage, "(none)");
            resources.ApplyResources(this.labelBannerImage, "labelBannerImage");
            this.helpContextProvider1.SetContextId(this.labelBannerImage, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelBannerImage.Name = "labelBannerImage";
            // 
            // labelInstructions
            // 
            this.imageManager1.SetAPImageList(this.labelInstructions, "(none)");
            resources.ApplyResources(this.labelInstructions, "labelInstructions");
            this.helpContextProvider1.SetContextId(this.labelInstructions, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelInstructions.Name = "labelInstructions";
            // 
            // panelMessage
            // 
            this.panelMessage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.helpContextProvider1.SetContextId(this.panelMessage, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.panelMessage.Controls.Add(this.richTextBoxPrompt);
            this.panelMessage.Controls.Add(this.apToolStrip1);
            resources.ApplyResources(this.panelMessage, "panelMessage");
            this.panelMessage.Name = "panelMessage";
            // 
            // richTextBoxPrompt
            // 
            this.richTextBoxPrompt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.helpContextProvider1.SetContextId(this.richTextBoxPrompt, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.richTextBoxPrompt, "richTextBoxPrompt");
            this.richTextBoxPrompt.HideSelection = false;
            this.richTextBoxPrompt.Name = "richTextBoxPrompt";
            // 
            // apToolStrip1
            // 
            this.imageManager1.SetAPImageList(this.apToolStrip1, null);
            this.apToolStrip1.CheckedGradientEndColor = System.Drawing.Color.FromArgb(218, 226, 230);
            this.apToolStrip1.CheckedGradientStartColor = System.Drawing.Color.FromArgb(218, 226, 230);
            this.apToolStrip1.ClickThrough = true;
            this.apToolStrip1.ColorMode = DalleVex.Components.APColorMode.Custom;
            this.helpContextProvider1.SetContextId(this.apToolStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apToolStrip1.CustomImageList = null;
            this.apToolStrip1.GradientEndColor = System.Drawing.Color.FromArgb(218, 226, 230);
            this.apToolStrip1.GradientStartColor = System.Drawing.Color.FromArgb(218, 226, 230);
            this.apToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.apToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAlignLeft,
            this.toolStripButtonAlignCenter,
            this.toolStripButtonAlignRight,
            this.toolStripSeparator1,
            this.toolStripButtonItemFont});
            resources.ApplyResources(this.apToolStrip1, "apToolStrip1");
            this.apToolStrip1.Name = "apToolStrip1";
            this.apToolStrip1.SelectedGradientEndColor = System.Drawing.Color.FromArgb(60, 88, 104);
            this.apToolStrip1.SelectedGradientStartColor = System.Drawing.Color.FromArgb(60, 88, 104);
            // 
            // toolStripButtonAlignLeft
            // 
            this.toolStripButtonAlignLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAlignLeft.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.toolStripButtonAlignLeft, "toolStripButtonAlignLeft");
            this.apToolStrip1.SetImageIndex(this.toolStripButtonAlignLeft, 90);
            this.toolStripButtonAlignLeft.Name = "toolStripButtonAlignLeft";
            this.toolStripButtonAlignLeft.Click += new System.EventHandler(this.toolStripButtonAlignLeft_Click);
            // 
            // toolStripButtonAlignCenter
            // 
            this.toolStripButtonAlignCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAlignCenter.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.toolStripButtonAlignCenter, "toolStripButtonAlignCenter");
            this.apToolStrip1.SetImageIndex(this.toolStripButtonAlignCenter, 91);
            this.toolStripButtonAlignCenter.Name = "toolStripButtonAlignCenter";
            this.toolStripButtonAlignCenter.Click += new System.EventHandler(this.toolStripButtonAlignCenter_Click);
            // 
            // toolStripButtonAlignRight
            // 
            this.toolStripButtonAlignRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAlignRight.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.toolStripButtonAlignRight, "toolStripButtonAlignRight");
            this.apToolStrip1.SetImageIndex(this.toolStripButtonAlignRight, 92);
            this.toolStripButtonAlignRight.Name = "toolStripButtonAlignRight";
            this.toolStripButtonAlignRight.Click += new System.EventHandler(this.toolStripButtonAlignRight_Click);
            // 
            // toolStripSeparator1
            // 
            this.apToolStrip1.SetImageIndex(this.toolStripSeparator1, -1);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripButtonItemFont
            // 
            this.toolStripButtonItemFont.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonItemFont.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.toolStripButtonItemFont, "toolStripButtonItemFont");
            this.apToolStrip1.SetImageIndex(this.toolStripButtonItemFont, 25);
            this.toolStripButtonItemFont.Name = "toolStripButtonItemFont";
            this.toolStripButtonItemFont.Click += new System.EventHandler(this.toolStripButtonItemFont_Click);
            // 
            // tabPageDelay
            // 
            this.helpContextProvider1.SetContextId(this.tabPageDelay, DalleVex.FenmeVio.UserModel.HelpContextId.SequencePropertiesDelay);
            this.tabPageDelay.Controls.Add(this.tableLayoutPanel1);
            this.tabPageDelay.Controls.Add(this.labelDelaySettingsNotAvailable);
            resources.ApplyResources(this.tabPageDelay, "tabPageDelay");
            this.tabPageDelay.Name = "tabPageDelay";
            this.tabPageDelay.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.tableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.tableLayoutPanel1.Controls.Add(this.settingTextBoxCloseScoDelay, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelOpenScoDelay, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelDigitalSyncDelay, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.settingTextBoxSampleRateChangeDelay, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.settingTextBoxDigitalSyncDelay, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelSampleRateChangeDelay, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelCloseScoDelay, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.settingTextBoxOpenScoDelay, 1, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // settingTextBoxCloseScoDelay
            // 
            this.helpContextProvider1.SetContextId(this.settingTextBoxCloseScoDelay, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingTextBoxCloseScoDelay.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingTextBoxCloseScoDelay, "settingTextBoxCloseScoDelay");
            this.settingTextBoxCloseScoDelay.Name = "settingTextBoxCloseScoDelay";
            this.settingTextBoxCloseScoDelay.Setting = null;
            this.settingTextBoxCloseScoDelay.UseDefaultWindowEditingRules = false;
            this.settingTextBoxCloseScoDelay.Validated += new System.EventHandler(this.settingTextBoxCloseScoDelay_Validated);
            // 
            // labelOpenScoDelay
            // 
            resources.ApplyResources(this.labelOpenScoDelay, "labelOpenScoDelay");
            this.imageManager1.SetAPImageList(this.labelOpenScoDelay, "(none)");
            this.helpContextProvider1.SetContextId(this.labelOpenScoDelay, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelOpenScoDelay.Name = "labelOpenScoDelay";
            // 
            // labelDigitalSyncDelay
            // 
            resources.ApplyResources(this.labelDigitalSyncDelay, "labelDigitalSyncDelay");
            this.imageManager1.SetAPImageList(this.labelDigitalSyncDelay, "(none)");
            this.helpContextProvider1.SetContextId(this.labelDigitalSyncDelay, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelDigitalSyncDelay.Name = "labelDigitalSyncDelay";
            // 
            // settingTextBoxSampleRateChangeDelay
            // 
            this.helpContextProvider1.SetContextId(this.settingTextBoxSampleRateChangeDelay, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingTextBoxSampleRateChangeDelay.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingTextBoxSampleRateChangeDelay, "settingTextBoxSampleRateChangeDelay");
            this.settingTextBoxSampleRateChangeDelay.Name = "settingTextBoxSampleRateChangeDelay";
            this.settingTextBoxSampleRateChangeDelay.Setting = null;
            this.settingTextBoxSampleRateChangeDelay.UseDefaultWindowEditingRules = false;
            this.settingTextBoxSampleRateChangeDelay.Validated += new System.EventHandler(this.settingTextBoxSampleRateChangeDelay_Validated);
            // 
            // settingTextBoxDigitalSyncDelay
            // 
            this.helpContextProvider1.SetContextId(this.settingTextBoxDigitalSyncDelay, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingTextBoxDigitalSyncDelay.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingTextBoxDigitalSyncDelay, "settingTextBoxDigitalSyncDelay");
            this.settingTextBoxDigitalSyncDelay.Name = "settingTextBoxDigitalSyncDelay";
            this.settingTextBoxDigitalSyncDelay.Setting = null;
            this.settingTextBoxDigitalSyncDelay.UseDefaultWindowEditingRules = false;
            this.settingTextBoxDigitalSyncDelay.Validated += new System.EventHandler(this.settingTextBoxHdmiSyncDelay_Validated);
            // 
            // labelSampleRateChangeDelay
            // 
            resources.ApplyResources(this.labelSampleRateChangeDelay, "labelSampleRateChangeDelay");
            this.imageManager1.SetAPImageList(this.labelSampleRateChangeDelay, "(none)");
            this.helpContextProvider1.SetContextId(this.labelSampleRateChangeDelay, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelSampleRateChangeDelay.Name = "labelSampleRateChangeDelay";
            // 
            // labelCloseScoDelay
            // 
            resources.ApplyResources(this.labelCloseScoDelay, "labelCloseScoDelay");
            this.imageManager1.SetAPImageList(this.labelCloseScoDelay, "(none)");
            this.helpContextProvider1.SetContextId(this.labelCloseScoDelay, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelCloseScoDelay.Name = "labelCloseScoDelay";
            // 
            // settingTextBoxOpenScoDelay
            // 
            this.helpContextProvider1.SetContextId(this.settingTextBoxOpenScoDelay, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingTextBoxOpenScoDelay.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingTextBoxOpenScoDelay, "settingTextBoxOpenScoDelay");
            this.settingTextBoxOpenScoDelay.Name = "settingTextBoxOpenScoDelay";
            this.settingTextBoxOpenScoDelay.Setting = null;
            this.settingTextBoxOpenScoDelay.UseDefaultWindowEditingRules = false;
            this.settingTextBoxOpenScoDelay.Validated += new System.EventHandler(this.settingTextBoxOpenScoDelay_Validated);
            // 
            // labelDelaySettingsNotAvailable
            // 
            this.imageManager1.SetAPImageList(this.labelDelaySettingsNotAvailable, "(none)");
            this.helpContextProvider1.SetContextId(this.labelDelaySettingsNotAvailable, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.labelDelaySettingsNotAvailable, "labelDelaySettingsNotAvailable");
            this.labelDelaySettingsNotAvailable.Name = "labelDelaySettingsNotAvailable";
            // 
            // tabPagePassFail
            // 
            this.helpContextProvider1.SetContextId(this.tabPagePassFail, DalleVex.FenmeVio.UserModel.HelpContextId.SequencePropertiesPassFail);
            this.tabPagePassFail.Controls.Add(this.apTableLayoutPanelPassFail);
            resources.ApplyResources(this.tabPagePassFail, "tabPagePassFail");
            this.tabPagePassFail.Name = "tabPagePassFail";
            this.tabPagePassFail.UseVisualStyleBackColor = true;
            // 
            // apTableLayoutPanelPassFail
            // 
            resources.ApplyResources(this.apTableLayoutPanelPassFail, "apTableLayoutPanelPassFail");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanelPassFail, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apTableLayoutPanelPassFail.Controls.Add(this.richTextBoxFailed, 2, 8);
            this.apTableLayoutPanelPassFail.Controls.Add(this.imageBrowserComboBoxFail, 2, 7);
            this.apTableLayoutPanelPassFail.Controls.Add(this.labelFailMessage, 1, 8);
            this.apTableLayoutPanelPassFail.Controls.Add(this.labelPassMessage, 1, 4);
            this.apTableLayoutPanelPassFail.Controls.Add(this.labelFailImage, 1, 7);
            this.apTableLayoutPanelPassFail.Controls.Add(this.imageBrowserComboBoxPass, 2, 3);
            this.apTableLayoutPanelPassFail.Controls.Add(this.labelPass, 1, 1);
            this.apTableLayoutPanelPassFail.Controls.Add(this.labelPassImage, 1, 3);
            this.apTableLayoutPanelPassFail.Controls.Add(this.settingCheckBoxShowPassFail, 0, 0);
            this.apTableLayoutPanelPassFail.Controls.Add(this.horizontalDividerPass, 1, 2);
            this.apTableLayoutPanelPassFail.Controls.Add(this.richTextBoxPassed, 2, 4);
            this.apTableLayoutPanelPassFail.Controls.Add(this.labelFail, 1, 5);
            this.apTableLayoutPanelPassFail.Controls.Add(this.horizontalDividerFail, 1, 6);
            this.apTableLayoutPanelPassFail.Name = "apTableLayoutPanelPassFail";
            // 
            // richTextBoxFailed
            // 
            resources.ApplyResources(this.richTextBoxFailed, "richTextBoxFailed");
            this.helpContextProvider1.SetContextId(this.richTextBoxFailed, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.richTextBoxFailed.Name = "richTextBoxFailed";
            // 
            // imageBrowserComboBoxFail
            // 
            this.helpContextProvider1.SetContextId(this.imageBrowserComboBoxFail, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.imageBrowserComboBoxFail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.imageBrowserComboBoxFail.FormattingEnabled = true;
            resources.ApplyResources(this.imageBrowserComboBoxFail, "imageBrowserComboBoxFail");
            this.imageBrowserComboBoxFail.Name = "imageBrowserComboBoxFail";
            this.imageBrowserComboBoxFail.SelectedImageChanged += new System.EventHandler(this.imageBrowserComboBoxFail_SelectedImageChanged);
            // 
            // labelFailMessage
            // 
            this.imageManager1.SetAPImageList(this.labelFailMessage, "(none)");
            resources.ApplyResources(this.labelFailMessage, "labelFailMessage");
            this.helpContextProvider1.SetContextId(this.labelFailMessage, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelFailMessage.Name = "labelFailMessage";
            // 
            // labelPassMessage
            // 
            this.imageManager1.SetAPImageList(this.labelPassMessage, "(none)");
            resources.ApplyResources(this.labelPassMessage, "labelPassMessage");
            this.helpContextProvider1.SetContextId(this.labelPassMessage, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelPassMessage.Name = "labelPassMessage";
            // 
            // labelFailImage
            // 
            this.imageManager1.SetAPImageList(this.labelFailImage, "(none)");
            resources.ApplyResources(this.labelFailImage, "labelFailImage");
            this.helpContextProvider1.SetContextId(this.labelFailImage, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelFailImage.Name = "labelFailImage";
            // 
            // imageBrowserComboBoxPass
            // 
            this.helpContextProvider1.SetContextId(this.imageBrowserComboBoxPass, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.imageBrowserComboBoxPass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.imageBrowserComboBoxPass.FormattingEnabled = true;
            resources.ApplyResources(this.imageBrowserComboBoxPass, "imageBrowserComboBoxPass");
            this.imageBrowserComboBoxPass.Name = "imageBrowserComboBoxPass";
            this.imageBrowserComboBoxPass.SelectedImageChanged += new System.EventHandler(this.imageBrowserComboBoxPass_SelectedImageChanged);
            // 
            // labelPass
            // 
            this.imageManager1.SetAPImageList(this.labelPass, "(none)");
            resources.ApplyResources(this.labelPass, "labelPass");
            this.helpContextProvider1.SetContextId(this.labelPass, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelPass.Name = "labelPass";
            // 
            // labelPassImage
            // 
            this.imageManager1.SetAPImageList(this.labelPassImage, "(none)");
            resources.ApplyResources(this.labelPassImage, "labelPassImage");
            this.helpContextProvider1.SetContextId(this.labelPassImage, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelPassImage.Name = "labelPassImage";
            // 
            // settingCheckBoxShowPassFail
            // 
            this.imageManager1.SetAPImageList(this.settingCheckBoxShowPassFail, "(none)");
            resources.ApplyResources(this.settingCheckBoxShowPassFail, "settingCheckBoxShowPassFail");
            this.apTableLayoutPanelPassFail.SetColumnSpan(this.settingCheckBoxShowPassFail, 3);
            this.helpContextProvider1.SetContextId(this.settingCheckBoxShowPassFail, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingCheckBoxShowPassFail.Name = "settingCheckBoxShowPassFail";
            this.settingCheckBoxShowPassFail.Setting = null;
            this.settingCheckBoxShowPassFail.UseVisualStyleBackColor = true;
            this.settingCheckBoxShowPassFail.CheckedChanged += new System.EventHandler(this.settingCheckBoxShowPassFail_CheckedChanged);
            // 
            // horizontalDividerPass
            // 
            this.apTableLayoutPanelPassFail.SetColumnSpan(this.horizontalDividerPass, 2);
            this.helpContextProvider1.SetContextId(this.horizontalDividerPass, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.horizontalDividerPass, "horizontalDividerPass");
            this.horizontalDividerPass.Label = null;
            this.horizontalDividerPass.Name = "horizontalDividerPass";
            this.horizontalDividerPass.TabStop = false;
            // 
            // richTextBoxPassed
            // 
            resources.ApplyResources(this.richTextBoxPassed, "richTextBoxPassed");
            this.helpContextProvider1.SetContextId(this.richTextBoxPassed, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.richTextBoxPassed.Name = "richTextBoxPassed";
            // 
            // labelFail
            // 
            this.imageManager1.SetAPImageList(this.labelFail, "(none)");
            resources.ApplyResources(this.labelFail, "labelFail");
            this.helpContextProvider1.SetContextId(this.labelFail, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelFail.Name = "labelFail";
            // 
            // horizontalDividerFail
            // 
            this.apTableLayoutPanelPassFail.SetColumnSpan(this.horizontalDividerFail, 2);
            this.helpContextProvider1.SetContextId(this.horizontalDividerFail, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.horizontalDividerFail, "horizontalDividerFail");
            this.horizontalDividerFail.Label = null;
            this.horizontalDividerFail.Name = "horizontalDividerFail";
            this.horizontalDividerFail.TabStop = false;
            // 
            // tabPageAuxControl
            // 
            this.helpContextProvider1.SetContextId(this.tabPageAuxControl, DalleVex.FenmeVio.UserModel.HelpContextId.SequencePropertiesAuxControl);
            this.tabPageAuxControl.Controls.Add(this.apTableLayoutPanel2);
            resources.ApplyResources(this.tabPageAuxControl, "tabPageAuxControl");
            this.tabPageAuxControl.Name = "tabPageAuxControl";
            this.tabPageAuxControl.UseVisualStyleBackColor = true;
            // 
            // apTableLayoutPanel2
            // 
            resources.ApplyResources(this.apTableLayoutPanel2, "apTableLayoutPanel2");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanel2, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apTableLayoutPanel2.Controls.Add(this.auxSwitchControlInputIgnore, 1, 8);
            this.apTableLayoutPanel2.Controls.Add(this.auxSwitchControlInputRetry, 0, 8);
            this.apTableLayoutPanel2.Controls.Add(this.checkBoxAuxInputEnabledIgnore, 1, 7);
            this.apTableLayoutPanel2.Controls.Add(this.auxSwitchControlInputCancel, 1, 3);
            this.apTableLayoutPanel2.Controls.Add(this.checkBoxAuxInputEnabledRetry, 0, 7);
            this.apTableLayoutPanel2.Controls.Add(this.auxSwitchControlInputOk, 0, 3);
            this.apTableLayoutPanel2.Controls.Add(this.checkBoxAuxInputEnabledCancel, 1, 2);
            this.apTableLayoutPanel2.Controls.Add(this.labelAuxOkPass, 0, 0);
            this.apTableLayoutPanel2.Controls.Add(this.checkBoxAuxInputEnabledOk, 0, 2);
            this.apTableLayoutPanel2.Controls.Add(this.horizontalDividerOkPass, 0, 1);
            this.apTableLayoutPanel2.Controls.Add(this.labelCancelAbort, 1, 0);
            this.apTableLayoutPanel2.Controls.Add(this.horizontalDividerCancelAbort, 1, 1);
            this.apTableLayoutPanel2.Controls.Add(this.labelRetry, 0, 5);
            this.apTableLayoutPanel2.Controls.Add(this.horizontalDividerRetry, 0, 6);
            this.apTableLayoutPanel2.Controls.Add(this.labelFailIgnore, 1, 5);
            this.apTableLayoutPanel2.Controls.Add(this.horizontalDividerFailIgnore, 1, 6);
            this.apTableLayoutPanel2.Name = "apTableLayoutPanel2";
            // 
            // auxSwitchControlInputIgnore
            // 
            this.auxSwitchControlInputIgnore.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.auxSwitchControlInputIgnore.BackColor = System.Drawing.Color.Transparent;
            this.helpContextProvider1.SetContextId(this.auxSwitchControlInputIgnore, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.auxSwitchControlInputIgnore, "auxSwitchControlInputIgnore");
            this.auxSwitchControlInputIgnore.Name = "auxSwitchControlInputIgnore";
            // 
            // auxSwitchControlInputRetry
            // 
            this.auxSwitchControlInputRetry.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.auxSwitchControlInputRetry.BackColor = System.Drawing.Color.Transparent;
            this.helpContextProvider1.SetContextId(this.auxSwitchControlInputRetry, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.auxSwitchControlInputRetry, "auxSwitchControlInputRetry");
            this.auxSwitchControlInputRetry.Name = "auxSwitchControlInputRetry";
            // 
            // checkBoxAuxInputEnabledIgnore
            // 
            this.imageManager1.SetAPImageList(this.checkBoxAuxInputEnabledIgnore, "(none)");
            resources.ApplyResources(this.checkBoxAuxInputEnabledIgnore, "checkBoxAuxInputEnabledIgnore");
            this.helpContextProvider1.SetContextId(this.checkBoxAuxInputEnabledIgnore, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.checkBoxAuxInputEnabledIgnore.Name = "checkBoxAuxInputEnabledIgnore";
            this.checkBoxAuxInputEnabledIgnore.UseVisualStyleBackColor = true;
            // 
            // auxSwitchControlInputCancel
            // 
            this.auxSwitchControlInputCancel.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.auxSwitchControlInputCancel.BackColor = System.Drawing.Color.Transparent;
            this.helpContextProvider1.SetContextId(this.auxSwitchControlInputCancel, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.auxSwitchControlInputCancel, "auxSwitchControlInputCancel");
            this.auxSwitchControlInputCancel.Name = "auxSwitchControlInputCancel";
            // 
            // checkBoxAuxInputEnabledRetry
            // 
            this.imageManager1.SetAPImageList(this.checkBoxAuxInputEnabledRetry, "(none)");
            resources.ApplyResources(this.checkBoxAuxInputEnabledRetry, "checkBoxAuxInputEnabledRetry");
            this.helpContextProvider1.SetContextId(this.checkBoxAuxInputEnabledRetry, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.checkBoxAuxInputEnabledRetry.Name = "checkBoxAuxInputEnabledRetry";
            this.checkBoxAuxInputEnabledRetry.UseVisualStyleBackColor = true;
            // 
            // auxSwitchControlInputOk
            // 
            this.auxSwitchControlInputOk.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.auxSwitchControlInputOk.BackColor = System.Drawing.Color.Transparent;
            this.helpContextProvider1.SetContextId(this.auxSwitchControlInputOk, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.auxSwitchControlInputOk, "auxSwitchControlInputOk");
            this.auxSwitchControlInputOk.Name = "auxSwitchControlInputOk";
            // 
            // checkBoxAuxInputEnabledCancel
            // 
            this.imageManager1.SetAPImageList(this.checkBoxAuxInputEnabledCancel, "(none)");
            resources.ApplyResources(this.checkBoxAuxInputEnabledCancel, "checkBoxAuxInputEnabledCancel");
            this.helpContextProvider1.SetContextId(this.checkBoxAuxInputEnabledCancel, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.checkBoxAuxInputEnabledCancel.Name = "checkBoxAuxInputEnabledCancel";
            this.checkBoxAuxInputEnabledCancel.UseVisualStyleBackColor = true;
            // 
            // labelAuxOkPass
            // 
            this.imageManager1.SetAPImageList(this.labelAuxOkPass, "(none)");
            resources.ApplyResources(this.labelAuxOkPass, "labelAuxOkPass");
            this.helpContextProvider1.SetContextId(this.labelAuxOkPass, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelAuxOkPass.Name = "labelAuxOkPass";
            // 
            // checkBoxAuxInputEnabledOk
            // 
            this.imageManager1.SetAPImageList(this.checkBoxAuxInputEnabledOk, "(none)");
            resources.ApplyResources(this.checkBoxAuxInputEnabledOk, "checkBoxAuxInputEnabledOk");
            this.helpContextProvider1.SetContextId(this.checkBoxAuxInputEnabledOk, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.checkBoxAuxInputEnabledOk.Name = "checkBoxAuxInputEnabledOk";
            this.checkBoxAuxInputEnabledOk.UseVisualStyleBackColor = true;
            // 
            // horizontalDividerOkPass
            // 
            this.helpContextProvider1.SetContextId(this.horizontalDividerOkPass, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.horizontalDividerOkPass, "horizontalDividerOkPass");
            this.horizontalDividerOkPass.Label = null;
            this.horizontalDividerOkPass.Name = "horizontalDividerOkPass";
            this.horizontalDividerOkPass.TabStop = false;
            // 
            // labelCancelAbort
            // 
            this.imageManager1.SetAPImageList(this.labelCancelAbort, "(none)");
            resources.ApplyResources(this.labelCancelAbort, "labelCancelAbort");
            this.helpContextProvider1.SetContextId(this.labelCancelAbort, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelCancelAbort.Name = "labelCancelAbort";
            // 
            // horizontalDividerCancelAbort
            // 
            this.helpContextProvider1.SetContextId(this.horizontalDividerCancelAbort, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.horizontalDividerCancelAbort, "horizontalDividerCancelAbort");
            this.horizontalDividerCancelAbort.Label = null;
            this.horizontalDividerCancelAbort.Name = "horizontalDividerCancelAbort";
            this.horizontalDividerCancelAbort.TabStop = false;
            // 
            // labelRetry
            // 
            this.imageManager1.SetAPImageList(this.labelRetry, "(none)");
            resources.ApplyResources(this.labelRetry, "labelRetry");
            this.helpContextProvider1.SetContextId(this.labelRetry, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelRetry.Name = "labelRetry";
            // 
            // horizontalDividerRetry
            // 
            this.helpContextProvider1.SetContextId(this.horizontalDividerRetry, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.horizontalDividerRetry, "horizontalDividerRetry");
            this.horizontalDividerRetry.Label = null;
            this.horizontalDividerRetry.Name = "horizontalDividerRetry";
            this.horizontalDividerRetry.TabStop = false;
            // 
            // labelFailIgnore
            // 
            this.imageManager1.SetAPImageList(this.labelFailIgnore, "(none)");
            resources.ApplyResources(this.labelFailIgnore, "labelFailIgnore");
            this.helpContextProvider1.SetContextId(this.labelFailIgnore, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelFailIgnore.Name = "labelFailIgnore";
            // 
            // horizontalDividerFailIgnore
            // 
            this.helpContextProvider1.SetContextId(this.horizontalDividerFailIgnore, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.horizontalDividerFailIgnore, "horizontalDividerFailIgnore");
            this.horizontalDividerFailIgnore.Label = null;
            this.horizontalDividerFailIgnore.Name = "horizontalDividerFailIgnore";
            this.horizontalDividerFailIgnore.TabStop = false;
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.imageManager1.SetAPImageList(this.buttonCancel, "(none)");
            this.helpContextProvider1.SetContextId(this.buttonCancel, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            // 
            // buttonProjectProperties
            // 
            resources.ApplyResources(this.buttonProjectProperties, "buttonProjectProperties");
            this.imageManager1.SetAPImageList(this.buttonProjectProperties, "(none)");
            this.helpContextProvider1.SetContextId(this.buttonProjectProperties, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonProjectProperties.Name = "buttonProjectProperties";
            this.buttonProjectProperties.UseVisualStyleBackColor = true;
            this.buttonProjectProperties.Click += new System.EventHandler(this.buttonProjectProperties_Click);
            // 
            // fontDialog1
            // 
            this.fontDialog1.Color = System.Drawing.SystemColors.ControlText;
            this.fontDialog1.ShowColor = true;
            // 
            // SequencePropertiesDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.Controls.Add(this.buttonProjectProperties);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonHelp);
            this.Name = "SequencePropertiesDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.tabControl1.ResumeLayout(false);
            this.tabPageProductionTest.ResumeLayout(false);
            this.tabPageProductionTest.PerformLayout();
            this.tableLayoutPanelProductionTest.ResumeLayout(false);
            this.tableLayoutPanelProductionTest.PerformLayout();
            this.panelMessage.ResumeLayout(false);
            this.panelMessage.PerformLayout();
            this.apToolStrip1.ResumeLayout(false);
            this.apToolStrip1.PerformLayout();
            this.tabPageDelay.ResumeLayout(false);
            this.tabPageDelay.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tabPagePassFail.ResumeLayout(false);
            this.tabPagePassFail.PerformLayout();
            this.apTableLayoutPanelPassFail.ResumeLayout(false);
            this.apTableLayoutPanelPassFail.PerformLayout();
            this.tabPageAuxControl.ResumeLayout(false);
            this.tabPageAuxControl.PerformLayout();
            this.apTableLayoutPanel2.ResumeLayout(false);
            this.apTableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        protected System.Windows.Forms.Button buttonOK;
        protected System.Windows.Forms.Button buttonHelp;
        private DalleVex.Components.SettingTextBox settingTextBoxSampleRateChangeDelay;
        private System.Windows.Forms.Label labelDigitalSyncDelay;
        private System.Windows.Forms.Label labelSampleRateChangeDelay;
        private DalleVex.Components.SettingTextBox settingTextBoxDigitalSyncDelay;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageDelay;
        private DalleVex.Components.HelpContextProvider helpContextProvider1;
        private System.Windows.Forms.TabPage tabPagePassFail;
        private DalleVex.Components.SettingCheckBox settingCheckBoxShowPassFail;
        private System.Windows.Forms.Label labelPassMessage;
        private System.Windows.Forms.RichTextBox richTextBoxFailed;
        private System.Windows.Forms.RichTextBox richTextBoxPassed;
        private System.Windows.Forms.Label labelFailMessage;
        private System.Windows.Forms.Label labelDelaySettingsNotAvailable;
        protected System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelPassImage;
        private System.Windows.Forms.Label labelFailImage;
        private DalleVex.FenmeVio.Controls.ImageBrowserComboBox imageBrowserComboBoxFail;
        private DalleVex.FenmeVio.Controls.ImageBrowserComboBox imageBrowserComboBoxPass;
        private System.Windows.Forms.TabPage tabPageAuxControl;
        private System.Windows.Forms.CheckBox checkBoxAuxInputEnabledOk;
        private DalleVex.FenmeVio.Controls.AuxSwitchControl auxSwitchControlInputCancel;
        private System.Windows.Forms.CheckBox checkBoxAuxInputEnabledCancel;
        private DalleVex.FenmeVio.Controls.AuxSwitchControl auxSwitchControlInputOk;
        private DalleVex.FenmeVio.Controls.AuxSwitchControl auxSwitchControlInputRetry;
        private System.Windows.Forms.CheckBox checkBoxAuxInputEnabledRetry;
        private DalleVex.FenmeVio.Controls.AuxSwitchControl auxSwitchControlInputIgnore;
        private System.Windows.Forms.CheckBox checkBoxAuxInputEnabledIgnore;
        private DalleVex.Components.SettingTextBox settingTextBoxCloseScoDelay;
        private System.Windows.Forms.Label labelOpenScoDelay;
        private System.Windows.Forms.Label labelCloseScoDelay;
        private DalleVex.Components.SettingTextBox settingTextBoxOpenScoDelay;
        private DalleVex.Components.ImageManager imageManager1;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel tableLayoutPanel1;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanelPassFail;
        private System.Windows.Forms.Label labelPass;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDividerPass;
        private System.Windows.Forms.Label labelFail;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDividerFail;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanel2;
        private System.Windows.Forms.Label labelAuxOkPass;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDividerOkPass;
        private System.Windows.Forms.Label labelCancelAbort;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDividerCancelAbort;
        private System.Windows.Forms.Label labelRetry;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDividerRetry;
        private System.Windows.Forms.Label labelFailIgnore;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDividerFailIgnore;
        private System.Windows.Forms.TabPage tabPageProductionTest;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelProductionTest;
        private System.Windows.Forms.Label labelBannerImage;
        private DalleVex.FenmeVio.Controls.ImageBrowserComboBox imageBrowserComboBox1;
        private System.Windows.Forms.Label labelInstructions;
        private System.Windows.Forms.Panel panelMessage;
        private System.Windows.Forms.RichTextBox richTextBoxPrompt;
        private DalleVex.Components.APToolStrip apToolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonAlignLeft;
        private System.Windows.Forms.ToolStripButton toolStripButtonAlignCenter;
        private System.Windows.Forms.ToolStripButton toolStripButtonAlignRight;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonItemFont;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.Button buttonProjectProperties;
    }
}
