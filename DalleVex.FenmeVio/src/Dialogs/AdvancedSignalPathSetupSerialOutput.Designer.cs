using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel;
using DalleVex.AppServices;
using DalleVex.API;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Common.Controls;
using System;
using DalleVex.FenmeVio.Forms;

namespace DalleVex.FenmeVio.Dialogs
{
    internal partial class AdvancedSignalPathSetupSerialOutput
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DalleVex.FenmeVio.Dialogs.AdvancedSignalPathSetupSerialOutput));
            this.labelFormat = new System.Windows.Forms.Label();
            this.settingComboBoxMckRate = new DalleVex.Components.SettingComboBox();
            this.settingComboBoxDirection = new DalleVex.Components.SettingComboBox();
            this.labelDirection = new System.Windows.Forms.Label();
            this.labelMasterClockOn = new System.Windows.Forms.Label();
            this.settingComboBoxClockDirection = new DalleVex.Components.SettingComboBox();
            this.labelSampleRate = new System.Windows.Forms.Label();
            this.labelClockDirection = new System.Windows.Forms.Label();
            this.checkBoxMckOn = new System.Windows.Forms.CheckBox();
            this.labelSerialInputMultiplier = new System.Windows.Forms.Label();
            this.labelMckRate = new System.Windows.Forms.Label();
            this.settingCheckBoxInvertMck = new DalleVex.Components.SettingCheckBox();
            this.settingTextBoxMultiplier = new DalleVex.Components.SettingTextBox();
            this.settingComboBoxSampleRate = new DalleVex.Components.SettingComboBox();
            this.settingCheckBoxInvertFck = new DalleVex.Components.SettingCheckBox();
            this.settingComboBoxScaleByFixed = new DalleVex.Components.SettingComboBox();
            this.labelScaleFreqBy = new System.Windows.Forms.Label();
            this.settingComboBoxScaleFreqBy = new DalleVex.Components.SettingComboBox();
            this.labelSerialInputWordWidth = new System.Windows.Forms.Label();
            this.labelBitDepth = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.labelChannels = new System.Windows.Forms.Label();
            this.radioButtonSingleDataLine = new System.Windows.Forms.RadioButton();
            this.radioButtonMultipleDataLines = new System.Windows.Forms.RadioButton();
            this.settingComboBoxReceiveEdgeSync = new DalleVex.Components.SettingComboBox();
            this.labelBitClkReceiveEdgeSync = new System.Windows.Forms.Label();
            this.settingComboBoxBitClkEdgeSync = new DalleVex.Components.SettingComboBox();
            this.labelBitClkEdgeSync = new System.Windows.Forms.Label();
            this.labelLogicLevel = new System.Windows.Forms.Label();
            this.buttonEnableOutputs = new System.Windows.Forms.Button();
            this.labelConfigName = new System.Windows.Forms.Label();
            this.buttonSaveConfig = new System.Windows.Forms.Button();
            this.buttonOpenConfig = new System.Windows.Forms.Button();
            this.settingTextBoxConfigName = new DalleVex.Components.SettingTextBox();
            this.settingComboBoxLogicLevel = new DalleVex.Components.SettingComboBox();
            this.settingCheckBoxDither = new DalleVex.Components.SettingCheckBox();
            this.settingNumericUpDownBitDepth = new DalleVex.Components.SettingNumericUpDown();
            this.settingComboBoxChannels = new DalleVex.Components.SettingComboBox();
            this.settingComboBoxFormat = new DalleVex.Components.SettingComboBox();
            this.settingNumericUpDownSerialInputWordWidth = new DalleVex.Components.SettingNumericUpDown();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.settingCheckBoxFckShiftLeft = new DalleVex.Components.SettingCheckBox();
            this.labelFck = new System.Windows.Forms.Label();
            this.settingComboBoxJustification = new DalleVex.Components.SettingComboBox();
            this.settingComboBoxFckPulseWidth = new DalleVex.Components.SettingComboBox();
            this.settingCheckBoxMsbFirst = new DalleVex.Components.SettingCheckBox();
            this.chOnOffCheckbox4 = new DalleVex.Components.ChOnOffCheckbox();
            this.chOnOffCheckbox3 = new DalleVex.Components.ChOnOffCheckbox();
            this.chOnOffCheckbox2 = new DalleVex.Components.ChOnOffCheckbox();
            this.chOnOffCheckbox1 = new DalleVex.Components.ChOnOffCheckbox();
            this.labelFramePulse = new System.Windows.Forms.Label();
            this.labelJustification = new System.Windows.Forms.Label();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.labelFixedRate = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.timingDiagramControl1 = new DalleVex.FenmeVio.Controls.TimingDiagramControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonShowLarger = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonZoomIn = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonZoomOut = new System.Windows.Forms.ToolStripButton();
            this.apTableLayoutPanelDataLines = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.panelSingleDataLineCheckBoxes = new System.Windows.Forms.Panel();
            this.apTableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanelFrameClock = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanelChannels = new System.Windows.Forms.FlowLayoutPanel();
            this.labelAudio = new System.Windows.Forms.Label();
            this.horizontalDividerAudio = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.apTableLayoutPanelClocks = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.panelFrameClockRate = new System.Windows.Forms.Panel();
            this.flowLayoutPanelMclk = new System.Windows.Forms.FlowLayoutPanel();
            this.labelClocks = new System.Windows.Forms.Label();
            this.horizontalDividerClocks = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.readingTextBoxMasterClockRate = new DalleVex.FenmeVio.Controls.ReadingTextBox();
            this.readingTextBoxFrameClkRate = new DalleVex.FenmeVio.Controls.ReadingTextBox();
            this.readingTextBoxMultiplier = new DalleVex.FenmeVio.Controls.ReadingTextBox();
            this.labelFrequency = new System.Windows.Forms.Label();
            this.horizontalDividerFrequency = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.apTableLayoutPanelBitClock = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.labelBitClock = new System.Windows.Forms.Label();
            this.horizontalDividerBitClock = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.labelLogic = new System.Windows.Forms.Label();
            this.horizontalDividerLogic = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.labelOutputs = new System.Windows.Forms.Label();
            this.apTableLayoutPanel2 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingNumericUpDownBitDepth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingNumericUpDownSerialInputWordWidth)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.apTableLayoutPanelDataLines.SuspendLayout();
            this.panelSingleDataLineCheckBoxes.SuspendLayout();
            this.apTableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanelFrameClock.SuspendLayout();
            this.flowLayoutPanelChannels.SuspendLayout();
            this.apTableLayoutPanelClocks.SuspendLayout();
            this.panelFrameClockRate.SuspendLayout();
            this.flowLayoutPanelMclk.SuspendLayout();
            this.apTableLayoutPanelBitClock.SuspendLayout();
            this.apTableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelFormat
            // 
            resources.ApplyResources(this.labelFormat, "labelFormat");
            this.helpContextProvider1.SetContextId(this.labelFormat, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelFormat.Name = "labelFormat";
            // 
            // settingComboBoxMckRate
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxMckRate, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingComboBoxMckRate.FormattingEnabled = true;
            this.settingComboBoxMckRate.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxMckRate, "settingComboBoxMckRate");
            this.settingComboBoxMckRate.Name = "settingComboBoxMckRate";
            this.settingComboBoxMckRate.Setting = null;
            this.settingComboBoxMckRate.ShowUpownButtons = false;
            // 
            // settingComboBoxDirection
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxDirection, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingComboBoxDirection.FormattingEnabled = true;
            this.settingComboBoxDirection.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxDirection, "settingComboBoxDirection");
            this.settingComboBoxDirection.Name = "settingComboBoxDirection";
            this.settingComboBoxDirection.Setting = null;
            this.settingComboBoxDirection.ShowUpownButtons = false;
            // 
            // labelDirection
            // 
            resources.ApplyResources(this.labelDirection, "labelDirection");
            this.helpContextProvider1.SetContextId(this.labelDirection, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelDirection.Name = "labelDirection";
            // 
            // labelMasterClockOn
            // 
            resources.ApplyResources(this.labelMasterClockOn, "labelMasterClockOn");
            this.helpContextProvider1.SetContextId(this.labelMasterClockOn, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelMasterClockOn.Name = "labelMasterClockOn";
            // 
            // settingComboBoxClockDirection
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxClockDirection, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingComboBoxClockDirection.FormattingEnabled = true;
            this.settingComboBoxClockDirection.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxClockDirection, "settingComboBoxClockDirection");
            this.settingComboBoxClockDirection.Name = "settingComboBoxClockDirection";
            this.settingComboBoxClockDirection.Setting = null;
            this.settingComboBoxClockDirection.ShowUpownButtons = false;
            // 
            // labelSampleRate
            // 
            resources.ApplyResources(this.labelSampleRate, "labelSampleRate");
            this.helpContextProvider1.SetContextId(this.labelSampleRate, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelSampleRate.Name = "labelSampleRate";
            this.apTableLayoutPanelClocks.SetRowSpan(this.labelSampleRate, 2);
            // 
            // labelClockDirection
            // 
            resources.ApplyResources(this.labelClockDirection, "labelClockDirection");
            this.helpContextProvider1.SetContextId(this.labelClockDirection, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelClockDirection.Name = "labelClockDirection";
            this.labelClockDirection.UseMnemonic = false;
            // 
            // checkBoxMckOn
            // 
            resources.ApplyResources(this.checkBoxMckOn, "checkBoxMckOn");
            this.helpContextProvider1.SetContextId(this.checkBoxMckOn, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.checkBoxMckOn.Name = "checkBoxMckOn";
            this.checkBoxMckOn.UseVisualStyleBackColor = true;
            this.checkBoxMckOn.CheckedChanged += new System.EventHandler(this.checkBoxMckOn_CheckedChanged);
            // 
            // labelSerialInputMultiplier
            // 
            resources.ApplyResources(this.labelSerialInputMultiplier, "labelSerialInputMultiplier");
            this.helpContextProvider1.SetContextId(this.labelSerialInputMultiplier, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelSerialInputMultiplier.Name = "labelSerialInputMultiplier";
            this.apTableLayoutPanelClocks.SetRowSpan(this.labelSerialInputMultiplier, 2);
            // 
            // labelMckRate
            // 
            resources.ApplyResources(this.labelMckRate, "labelMckRate");
            this.helpContextProvider1.SetContextId(this.labelMckRate, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelMckRate.Name = "labelMckRate";
            this.apTableLayoutPanelClocks.SetRowSpan(this.labelMckRate, 2);
            // 
            // settingCheckBoxInvertMck
            // 
            resources.ApplyResources(this.settingCheckBoxInvertMck, "settingCheckBoxInvertMck");
            this.helpContextProvider1.SetContextId(this.settingCheckBoxInvertMck, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingCheckBoxInvertMck.Name = "settingCheckBoxInvertMck";
            this.settingCheckBoxInvertMck.Setting = null;
            this.settingCheckBoxInvertMck.UseVisualStyleBackColor = true;
            // 
            // settingTextBoxMultiplier
            // 
            this.helpContextProvider1.SetContextId(this.settingTextBoxMultiplier, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingTextBoxMultiplier.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingTextBoxMultiplier, "settingTextBoxMultiplier");
            this.settingTextBoxMultiplier.Name = "settingTextBoxMultiplier";
            this.settingTextBoxMultiplier.Setting = null;
            this.settingTextBoxMultiplier.UseDefaultWindowEditingRules = false;
            // 
            // settingComboBoxSampleRate
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxSampleRate, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingComboBoxSampleRate.FormattingEnabled = true;
            this.settingComboBoxSampleRate.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxSampleRate, "settingComboBoxSampleRate");
            this.settingComboBoxSampleRate.Name = "settingComboBoxSampleRate";
            this.settingComboBoxSampleRate.Setting = null;
            this.settingComboBoxSampleRate.ShowUpownButtons = true;
            // 
            // settingCheckBoxInvertFck
            // 
            resources.ApplyResources(this.settingCheckBoxInvertFck, "settingCheckBoxInvertFck");
            this.helpContextProvider1.SetContextId(this.settingCheckBoxInvertFck, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingCheckBoxInvertFck.Name = "settingCheckBoxInvertFck";
            this.settingCheckBoxInvertFck.Setting = null;
            this.settingCheckBoxInvertFck.UseVisualStyleBackColor = true;
            // 
            // settingComboBoxScaleByFixed
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxScaleByFixed, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingComboBoxScaleByFixed.FormattingEnabled = true;
            this.settingComboBoxScaleByFixed.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxScaleByFixed, "settingComboBoxScaleByFixed");
            this.settingComboBoxScaleByFixed.Name = "settingComboBoxScaleByFixed";
            this.settingComboBoxScaleByFixed.Setting = null;
            this.settingComboBoxScaleByFixed.ShowUpownButtons = false;
            // 
            // labelScaleFreqBy
            // 
            this.helpContextProvider1.SetContextId(this.labelScaleFreqBy, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.labelScaleFreqBy, "labelScaleFreqBy");
            this.labelScaleFreqBy.Name = "labelScaleFreqBy";
            // 
            // settingComboBoxScaleFreqBy
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxScaleFreqBy, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingComboBoxScaleFreqBy.FormattingEnabled = true;
            this.settingComboBoxScaleFreqBy.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxScaleFreqBy, "settingComboBoxScaleFreqBy");
            this.settingComboBoxScaleFreqBy.Name = "settingComboBoxScaleFreqBy";
            this.settingComboBoxScaleFreqBy.Setting = null;
            this.settingComboBoxScaleFreqBy.ShowUpownButtons = false;
            // 
            // labelSerialInputWordWidth
            // 
            resources.ApplyResources(this.labelSerialInputWordWidth, "labelSerialInputWordWidth");
            this.helpContextProvider1.SetContextId(this.labelSerialInputWordWidth, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelSerialInputWordWidth.Name = "labelSerialInputWordWidth";
            // 
            // labelBitDepth
            // 
            resources.ApplyResources(this.labelBitDepth, "labelBitDepth");
            this.helpContextProvider1.SetContextId(this.labelBitDepth, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelBitDepth.Name = "labelBitDepth";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // labelChannels
            // 
            resources.ApplyResources(this.labelChannels, "labelChannels");
            this.helpContextProvider1.SetContextId(this.labelChannels, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelChannels.Name = "labelChannels";
            // 
            // radioButtonSingleDataLine
            // 
            resources.ApplyResources(this.radioButtonSingleDataLine, "radioButtonSingleDataLine");
            this.helpContextProvider1.SetContextId(this.radioButtonSingleDataLine, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.radioButtonSingleDataLine.Name = "radioButtonSingleDataLine";
            this.radioButtonSingleDataLine.TabStop = true;
            this.radioButtonSingleDataLine.UseVisualStyleBackColor = true;
            this.radioButtonSingleDataLine.CheckedChanged += new System.EventHandler(this.radioButtonSingleDataLine_CheckedChanged);
            // 
            // radioButtonMultipleDataLines
            // 
            resources.ApplyResources(this.radioButtonMultipleDataLines, "radioButtonMultipleDataLines");
            this.helpContextProvider1.SetContextId(this.radioButtonMultipleDataLines, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.radioButtonMultipleDataLines.Name = "radioButtonMultipleDataLines";
            this.radioButtonMultipleDataLines.TabStop = true;
            this.radioButtonMultipleDataLines.UseVisualStyleBackColor = true;
            // 
            // settingComboBoxReceiveEdgeSync
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxReceiveEdgeSync, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingComboBoxReceiveEdgeSync.FormattingEnabled = true;
            this.settingComboBoxReceiveEdgeSync.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxReceiveEdgeSync, "settingComboBoxReceiveEdgeSync");
            this.settingComboBoxReceiveEdgeSync.Name = "settingComboBoxReceiveEdgeSync";
            this.settingComboBoxReceiveEdgeSync.Setting = null;
            this.settingComboBoxReceiveEdgeSync.ShowUpownButtons = false;
            // 
            // labelBitClkReceiveEdgeSync
            // 
            resources.ApplyResources(this.labelBitClkReceiveEdgeSync, "labelBitClkReceiveEdgeSync");
            this.helpContextProvider1.SetContextId(this.labelBitClkReceiveEdgeSync, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelBitClkReceiveEdgeSync.Name = "labelBitClkReceiveEdgeSync";
            // 
            // settingComboBoxBitClkEdgeSync
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxBitClkEdgeSync, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingComboBoxBitClkEdgeSync.FormattingEnabled = true;
            this.settingComboBoxBitClkEdgeSync.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxBitClkEdgeSync, "settingComboBoxBitClkEdgeSync");
            this.settingComboBoxBitClkEdgeSync.Name = "settingComboBoxBitClkEdgeSync";
            this.settingComboBoxBitClkEdgeSync.Setting = null;
            this.settingComboBoxBitClkEdgeSync.ShowUpownButtons = false;
            // 
            // labelBitClkEdgeSync
            // 
            resources.ApplyResources(this.labelBitClkEdgeSync, "labelBitClkEdgeSync");
            this.helpContextProvider1.SetContextId(this.labelBitClkEdgeSync, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelBitClkEdgeSync.Name = "labelBitClkEdgeSync";
            // 
            // labelLogicLevel
            // 
            resources.ApplyResources(this.labelLogicLevel, "labelLogicLevel");
            this.helpContextProvider1.SetContextId(this.labelLogicLevel, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelLogicLevel.Name = "labelLogicLevel";
            // 
            // buttonEnableOutputs
            // 
            resources.ApplyResources(this.buttonEnableOutputs, "buttonEnableOutputs");
            this.helpContextProvider1.SetContextId(this.buttonEnableOutputs, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonEnableOutputs.Image = DalleVex.FenmeVio.Properties.Resources.toggle_switch_OFF;
            this.buttonEnableOutputs.Name = "buttonEnableOutputs";
            this.buttonEnableOutputs.UseVisualStyleBackColor = true;
            this.buttonEnableOutputs.EnabledChanged += new System.EventHandler(this.buttonEnableOutputs_EnabledChanged);
            this.buttonEnableOutputs.Click += new System.EventHandler(this.buttonEnableOutputs_Click);
            // 
            // labelConfigName
            // 
            resources.ApplyResources(this.labelConfigName, "labelConfigName");
            this.helpContextProvider1.SetContextId(this.labelConfigName, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelConfigName.Name = "labelConfigName";
            // 
            // buttonSaveConfig
            // 
            resources.ApplyResources(this.buttonSaveConfig, "buttonSaveConfig");
            this.helpContextProvider1.SetContextId(this.buttonSaveConfig, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonSaveConfig.Name = "buttonSaveConfig";
            this.buttonSaveConfig.UseVisualStyleBackColor = true;
            this.buttonSaveConfig.Click += new System.EventHandler(this.buttonSaveConfig_Click);
            // 
            // buttonOpenConfig
            // 
            resources.ApplyResources(this.buttonOpenConfig, "buttonOpenConfig");
            this.helpContextProvider1.SetContextId(this.buttonOpenConfig, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonOpenConfig.Name = "buttonOpenConfig";
            this.buttonOpenConfig.UseVisualStyleBackColor = true;
            this.buttonOpenConfig.Click += new System.EventHandler(this.buttonOpenConfig_Click);
            // 
            // settingTextBoxConfigName
            // 
            this.helpContextProvider1.SetContextId(this.settingTextBoxConfigName, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingTextBoxConfigName.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingTextBoxConfigName, "settingTextBoxConfigName");
            this.settingTextBoxConfigName.Name = "settingTextBoxConfigName";
            this.settingTextBoxConfigName.Setting = null;
            this.settingTextBoxConfigName.UseDefaultWindowEditingRules = false;
            // 
            // settingComboBoxLogicLevel
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxLogicLevel, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingComboBoxLogicLevel.FormattingEnabled = true;
            this.settingComboBoxLogicLevel.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxLogicLevel, "settingComboBoxLogicLevel");
            this.settingComboBoxLogicLevel.Name = "settingComboBoxLogicLevel";
            this.settingComboBoxLogicLevel.Setting = null;
            this.settingComboBoxLogicLevel.ShowUpownButtons = false;
            // 
            // settingCheckBoxDither
            // 
            resources.ApplyResources(this.settingCheckBoxDither, "settingCheckBoxDither");
            this.helpContextProvider1.SetContextId(this.settingCheckBoxDither, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingCheckBoxDither.Name = "settingCheckBoxDither";
            this.settingCheckBoxDither.Setting = null;
            this.settingCheckBoxDither.UseVisualStyleBackColor = true;
            // 
            // settingNumericUpDownBitDepth
            // 
            this.helpContextProvider1.SetContextId(this.settingNumericUpDownBitDepth, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingNumericUpDownBitDepth.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingNumericUpDownBitDepth, "settingNumericUpDownBitDepth");
            this.settingNumericUpDownBitDepth.Name = "settingNumericUpDownBitDepth";
            // 
            // settingComboBoxChannels
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxChannels, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingComboBoxChannels.FormattingEnabled = true;
            this.settingComboBoxChannels.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxChannels, "settingComboBoxChannels");
            this.settingComboBoxChannels.Name = "settingComboBoxChannels";
            this.settingComboBoxChannels.Setting = null;
            this.settingComboBoxChannels.ShowUpownButtons = false;
            // 
            // settingComboBoxFormat
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxFormat, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingComboBoxFormat.FormattingEnabled = true;
            this.settingComboBoxFormat.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxFormat, "settingComboBoxFormat");
            this.settingComboBoxFormat.Name = "settingComboBoxFormat";
            this.settingComboBoxFormat.Setting = null;
            this.settingComboBoxFormat.ShowUpownButtons = false;
            // 
            // settingNumericUpDownSerialInputWordWidth
            // 
            this.helpContextProvider1.SetContextId(this.settingNumericUpDownSerialInputWordWidth, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingNumericUpDownSerialInputWordWidth.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingNumericUpDownSerialInputWordWidth, "settingNumericUpDownSerialInputWordWidth");
            this.settingNumericUpDownSerialInputWordWidth.Maximum = new decimal(new int[] {
            1152,
            0,
            0,
            0});
            this.settingNumericUpDownSerialInputWordWidth.Name = "settingNumericUpDownSerialInputWordWidth";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "stx";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "stx";
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // settingCheckBoxFckShiftLeft
            // 
            resources.ApplyResources(this.settingCheckBoxFckShiftLeft, "settingCheckBoxFckShiftLeft");
            this.helpContextProvider1.SetContextId(this.settingCheckBoxFckShiftLeft, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingCheckBoxFckShiftLeft.Name = "settingCheckBoxFckShiftLeft";
            this.settingCheckBoxFckShiftLeft.Setting = null;
            this.settingCheckBoxFckShiftLeft.UseVisualStyleBackColor = true;
            // 
            // labelFck
            // 
            resources.ApplyResources(this.labelFck, "labelFck");
            this.helpContextProvider1.SetContextId(this.labelFck, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelFck.Name = "labelFck";
            // 
            // settingComboBoxJustification
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxJustification, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingComboBoxJustification.FormattingEnabled = true;
            this.settingComboBoxJustification.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxJustification, "settingComboBoxJustification");
            this.settingComboBoxJustification.Name = "settingComboBoxJustification";
            this.settingComboBoxJustification.Setting = null;
            this.settingComboBoxJustification.ShowUpownButtons = false;
            // 
            // settingComboBoxFckPulseWidth
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxFckPulseWidth, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingComboBoxFckPulseWidth.FormattingEnabled = true;
            this.settingComboBoxFckPulseWidth.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxFckPulseWidth, "settingComboBoxFckPulseWidth");
            this.settingComboBoxFckPulseWidth.Name = "settingComboBoxFckPulseWidth";
            this.settingComboBoxFckPulseWidth.Setting = null;
            this.settingComboBoxFckPulseWidth.ShowUpownButtons = false;
            // 
            // settingCheckBoxMsbFirst
            // 
            resources.ApplyResources(this.settingCheckBoxMsbFirst, "settingCheckBoxMsbFirst");
            this.helpContextProvider1.SetContextId(this.settingCheckBoxMsbFirst, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingCheckBoxMsbFirst.Name = "settingCheckBoxMsbFirst";
            this.settingCheckBoxMsbFirst.Setting = null;
            this.settingCheckBoxMsbFirst.UseVisualStyleBackColor = true;
            // 
            // chOnOffCheckbox4
            // 
            resources.ApplyResources(this.chOnOffCheckbox4, "chOnOffCheckbox4");
            this.chOnOffCheckbox4.Channel = 3;
            this.helpContextProvider1.SetContextId(this.chOnOffCheckbox4, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.chOnOffCheckbox4.ImageChecked = DalleVex.FenmeVio.Properties.Resources.DSIO_LN4_on;
            this.chOnOffCheckbox4.ImageUnchecked = DalleVex.FenmeVio.Properties.Resources.DSIO_LN4_NA;
            this.chOnOffCheckbox4.Name = "chOnOffCheckbox4";
            this.chOnOffCheckbox4.Setting = null;
            this.chOnOffCheckbox4.UseVisualStyleBackColor = true;
            // 
            // chOnOffCheckbox3
            // 
            resources.ApplyResources(this.chOnOffCheckbox3, "chOnOffCheckbox3");
            this.chOnOffCheckbox3.Channel = 2;
            this.helpContextProvider1.SetContextId(this.chOnOffCheckbox3, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.chOnOffCheckbox3.ImageChecked = DalleVex.FenmeVio.Properties.Resources.DSIO_LN3_on;
            this.chOnOffCheckbox3.ImageUnchecked = DalleVex.FenmeVio.Properties.Resources.DSIO_LN3_NA;
            this.chOnOffCheckbox3.Name = "chOnOffCheckbox3";
            this.chOnOffCheckbox3.Setting = null;
            this.chOnOffCheckbox3.UseVisualStyleBackColor = true;
            // 
            // chOnOffCheckbox2
            // 
            resources.ApplyResources(this.chOnOffCheckbox2, "chOnOffCheckbox2");
            this.chOnOffCheckbox2.Channel = 1;
            this.helpContextProvider1.SetContextId(this.chOnOffCheckbox2, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.chOnOffCheckbox2.ImageChecked = DalleVex.FenmeVio.Properties.Resources.DSIO_LN2_on;
            this.chOnOffCheckbox2.ImageUnchecked = DalleVex.FenmeVio.Properties.Resources.DSIO_LN2_NA;
            this.chOnOffCheckbox2.Name = "chOnOffCheckbox2";
            this.chOnOffCheckbox2.Setting = null;
            this.chOnOffCheckbox2.UseVisualStyleBackColor = true;
            // 
            // chOnOffCheckbox1
            // 
            resources.ApplyResources(this.chOnOffCheckbox1, "chOnOffCheckbox1");
            this.chOnOffCheckbox1.Channel = 0;
            this.chOnOffCheckbox1.Checked = true;
            this.chOnOffCheckbox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.helpContextProvider1.SetContextId(this.chOnOffCheckbox1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.chOnOffCheckbox1.ImageChecked = DalleVex.FenmeVio.Properties.Resources.DSIO_LN1_on;
            this.chOnOffCheckbox1.ImageUnchecked = DalleVex.FenmeVio.Properties.Resources.DSIO_LN1_NA;
            this.chOnOffCheckbox1.Name = "chOnOffCheckbox1";
            this.chOnOffCheckbox1.Setting = null;
            this.chOnOffCheckbox1.UseVisualStyleBackColor = true;
            // 
            // labelFramePulse
            // 
            resources.ApplyResources(this.labelFramePulse, "labelFramePulse");
            this.helpContextProvider1.SetContextId(this.labelFramePulse, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelFramePulse.Name = "labelFramePulse";
            // 
            // labelJustification
            // 
            resources.ApplyResources(this.labelJustification, "labelJustification");
            this.helpContextProvider1.SetContextId(this.labelJustification, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelJustification.Name = "labelJustification";
            // 
            // labelFixedRate
            // 
            this.helpContextProvider1.SetContextId(this.labelFixedRate, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.labelFixedRate, "labelFixedRate");
            this.labelFixedRate.Name = "labelFixedRate";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.apTableLayoutPanel2.SetColumnSpan(this.tableLayoutPanel1, 3);
            this.helpContextProvider1.SetContextId(this.tableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.tableLayoutPanel1.Controls.Add(this.labelConfigName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.settingTextBoxConfigName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonOpenConfig, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonSaveConfig, 3, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.apTableLayoutPanel2.SetColumnSpan(this.panel1, 3);
            this.helpContextProvider1.SetContextId(this.panel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.panel1.Controls.Add(this.timingDiagramControl1);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.toolStrip1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // timingDiagramControl1
            // 
            resources.ApplyResources(this.timingDiagramControl1, "timingDiagramControl1");
            this.helpContextProvider1.SetContextId(this.timingDiagramControl1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.timingDiagramControl1.Name = "timingDiagramControl1";
            this.timingDiagramControl1.ZoomChanged += new System.EventHandler(this.timingDiagramControl1_ZoomChanged);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.helpContextProvider1.SetContextId(this.panel2, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // toolStrip1
            // 
            this.helpContextProvider1.SetContextId(this.toolStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonShowLarger,
            this.toolStripButtonZoomIn,
            this.toolStripButtonZoomOut});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripButtonShowLarger
            // 
            this.toolStripButtonShowLarger.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonShowLarger.Image = DalleVex.FenmeVio.Properties.Resources.undock3;
            resources.ApplyResources(this.toolStripButtonShowLarger, "toolStripButtonShowLarger");
            this.toolStripButtonShowLarger.Name = "toolStripButtonShowLarger";
            this.toolStripButtonShowLarger.Click += new System.EventHandler(this.toolStripButtonShowLarger_Click);
            // 
            // toolStripButtonZoomIn
            // 
            this.toolStripButtonZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonZoomIn.Image = DalleVex.FenmeVio.Properties.Resources.zoom;
            resources.ApplyResources(this.toolStripButtonZoomIn, "toolStripButtonZoomIn");
            this.toolStripButtonZoomIn.Name = "toolStripButtonZoomIn";
            this.toolStripButtonZoomIn.Click += new System.EventHandler(this.toolStripButtonZoomIn_Click);
            // 
            // toolStripButtonZoomOut
            // 
            this.toolStripButtonZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonZoomOut.Image = DalleVex.FenmeVio.Properties.Resources.unzoom;
            resources.ApplyResources(this.toolStripButtonZoomOut, "toolStripButtonZoomOut");
            this.toolStripButtonZoomOut.Name = "toolStripButtonZoomOut";
            this.toolStripButtonZoomOut.Click += new System.EventHandler(this.toolStripButtonZoomOut_Click);
            // 
            // apTableLayoutPanelDataLines
            // 
            resources.ApplyResources(this.apTableLayoutPanelDataLines, "apTableLayoutPanelDataLines");
            this.apTableLayoutPanel1.SetColumnSpan(this.apTableLayoutPanelDataLines, 2);
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanelDataLines, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apTableLayoutPanelDataLines.Controls.Add(this.radioButtonMultipleDataLines, 0, 2);
            this.apTableLayoutPanelDataLines.Controls.Add(this.panelSingleDataLineCheckBoxes, 0, 1);
            this.apTableLayoutPanelDataLines.Controls.Add(this.radioButtonSingleDataLine, 0, 0);
            this.apTableLayoutPanelDataLines.Name = "apTableLayoutPanelDataLines";
            // 
            // panelSingleDataLineCheckBoxes
            // 
            resources.ApplyResources(this.panelSingleDataLineCheckBoxes, "panelSingleDataLineCheckBoxes");
            this.helpContextProvider1.SetContextId(this.panelSingleDataLineCheckBoxes, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.panelSingleDataLineCheckBoxes.Controls.Add(this.chOnOffCheckbox1);
            this.panelSingleDataLineCheckBoxes.Controls.Add(this.chOnOffCheckbox4);
            this.panelSingleDataLineCheckBoxes.Controls.Add(this.chOnOffCheckbox2);
            this.panelSingleDataLineCheckBoxes.Controls.Add(this.chOnOffCheckbox3);
            this.panelSingleDataLineCheckBoxes.Name = "panelSingleDataLineCheckBoxes";
            // 
            // apTableLayoutPanel1
            // 
            resources.ApplyResources(this.apTableLayoutPanel1, "apTableLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apTableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 9);
            this.apTableLayoutPanel1.Controls.Add(this.apTableLayoutPanelDataLines, 0, 2);
            this.apTableLayoutPanel1.Controls.Add(this.settingNumericUpDownSerialInputWordWidth, 1, 8);
            this.apTableLayoutPanel1.Controls.Add(this.labelBitDepth, 0, 9);
            this.apTableLayoutPanel1.Controls.Add(this.labelSerialInputWordWidth, 0, 8);
            this.apTableLayoutPanel1.Controls.Add(this.flowLayoutPanelFrameClock, 1, 7);
            this.apTableLayoutPanel1.Controls.Add(this.flowLayoutPanelChannels, 1, 3);
            this.apTableLayoutPanel1.Controls.Add(this.labelFck, 0, 7);
            this.apTableLayoutPanel1.Controls.Add(this.labelAudio, 0, 0);
            this.apTableLayoutPanel1.Controls.Add(this.horizontalDividerAudio, 0, 1);
            this.apTableLayoutPanel1.Controls.Add(this.settingComboBoxFckPulseWidth, 1, 6);
            this.apTableLayoutPanel1.Controls.Add(this.settingComboBoxJustification, 1, 5);
            this.apTableLayoutPanel1.Controls.Add(this.labelFramePulse, 0, 6);
            this.apTableLayoutPanel1.Controls.Add(this.labelChannels, 0, 3);
            this.apTableLayoutPanel1.Controls.Add(this.labelFormat, 0, 4);
            this.apTableLayoutPanel1.Controls.Add(this.settingComboBoxFormat, 1, 4);
            this.apTableLayoutPanel1.Controls.Add(this.labelJustification, 0, 5);
            this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.flowLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.flowLayoutPanel1.Controls.Add(this.settingNumericUpDownBitDepth);
            this.flowLayoutPanel1.Controls.Add(this.settingCheckBoxDither);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // flowLayoutPanelFrameClock
            // 
            resources.ApplyResources(this.flowLayoutPanelFrameClock, "flowLayoutPanelFrameClock");
            this.helpContextProvider1.SetContextId(this.flowLayoutPanelFrameClock, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.flowLayoutPanelFrameClock.Controls.Add(this.settingCheckBoxInvertFck);
            this.flowLayoutPanelFrameClock.Controls.Add(this.settingCheckBoxFckShiftLeft);
            this.flowLayoutPanelFrameClock.Name = "flowLayoutPanelFrameClock";
            // 
            // flowLayoutPanelChannels
            // 
            resources.ApplyResources(this.flowLayoutPanelChannels, "flowLayoutPanelChannels");
            this.helpContextProvider1.SetContextId(this.flowLayoutPanelChannels, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.flowLayoutPanelChannels.Controls.Add(this.settingComboBoxChannels);
            this.flowLayoutPanelChannels.Controls.Add(this.settingCheckBoxMsbFirst);
            this.flowLayoutPanelChannels.Name = "flowLayoutPanelChannels";
            // 
            // labelAudio
            // 
            resources.ApplyResources(this.labelAudio, "labelAudio");
            this.apTableLayoutPanel1.SetColumnSpan(this.labelAudio, 2);
            this.helpContextProvider1.SetContextId(this.labelAudio, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelAudio.Name = "labelAudio";
            // 
            // horizontalDividerAudio
            // 
            this.apTableLayoutPanel1.SetColumnSpan(this.horizontalDividerAudio, 2);
            this.helpContextProvider1.SetContextId(this.horizontalDividerAudio, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.horizontalDividerAudio, "horizontalDividerAudio");
            this.horizontalDividerAudio.Label = null;
            this.horizontalDividerAudio.Name = "horizontalDividerAudio";
            this.horizontalDividerAudio.TabStop = false;
            // 
            // apTableLayoutPanelClocks
            // 
            resources.ApplyResources(this.apTableLayoutPanelClocks, "apTableLayoutPanelClocks");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanelClocks, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apTableLayoutPanelClocks.Controls.Add(this.settingComboBoxScaleByFixed, 1, 14);
            this.apTableLayoutPanelClocks.Controls.Add(this.settingComboBoxScaleFreqBy, 1, 13);
            this.apTableLayoutPanelClocks.Controls.Add(this.labelFixedRate, 0, 14);
            this.apTableLayoutPanelClocks.Controls.Add(this.settingTextBoxMultiplier, 1, 9);
            this.apTableLayoutPanelClocks.Controls.Add(this.labelSerialInputMultiplier, 0, 9);
            this.apTableLayoutPanelClocks.Controls.Add(this.labelScaleFreqBy, 0, 13);
            this.apTableLayoutPanelClocks.Controls.Add(this.panelFrameClockRate, 1, 7);
            this.apTableLayoutPanelClocks.Controls.Add(this.labelSampleRate, 0, 7);
            this.apTableLayoutPanelClocks.Controls.Add(this.settingComboBoxClockDirection, 1, 6);
            this.apTableLayoutPanelClocks.Controls.Add(this.flowLayoutPanelMclk, 1, 5);
            this.apTableLayoutPanelClocks.Controls.Add(this.labelMasterClockOn, 0, 5);
            this.apTableLayoutPanelClocks.Controls.Add(this.labelClockDirection, 0, 6);
            this.apTableLayoutPanelClocks.Controls.Add(this.settingComboBoxMckRate, 1, 3);
            this.apTableLayoutPanelClocks.Controls.Add(this.labelClocks, 0, 0);
            this.apTableLayoutPanelClocks.Controls.Add(this.settingComboBoxDirection, 1, 2);
            this.apTableLayoutPanelClocks.Controls.Add(this.horizontalDividerClocks, 0, 1);
            this.apTableLayoutPanelClocks.Controls.Add(this.labelDirection, 0, 2);
            this.apTableLayoutPanelClocks.Controls.Add(this.labelMckRate, 0, 3);
            this.apTableLayoutPanelClocks.Controls.Add(this.readingTextBoxMasterClockRate, 1, 4);
            this.apTableLayoutPanelClocks.Controls.Add(this.readingTextBoxFrameClkRate, 1, 8);
            this.apTableLayoutPanelClocks.Controls.Add(this.readingTextBoxMultiplier, 1, 10);
            this.apTableLayoutPanelClocks.Controls.Add(this.labelFrequency, 0, 11);
            this.apTableLayoutPanelClocks.Controls.Add(this.horizontalDividerFrequency, 0, 12);
            this.apTableLayoutPanelClocks.Name = "apTableLayoutPanelClocks";
            // 
            // panelFrameClockRate
            // 
            resources.ApplyResources(this.panelFrameClockRate, "panelFrameClockRate");
            this.helpContextProvider1.SetContextId(this.panelFrameClockRate, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.panelFrameClockRate.Controls.Add(this.settingComboBoxSampleRate);
            this.panelFrameClockRate.Name = "panelFrameClockRate";
            // 
            // flowLayoutPanelMclk
            // 
            resources.ApplyResources(this.flowLayoutPanelMclk, "flowLayoutPanelMclk");
            this.helpContextProvider1.SetContextId(this.flowLayoutPanelMclk, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.flowLayoutPanelMclk.Controls.Add(this.checkBoxMckOn);
            this.flowLayoutPanelMclk.Controls.Add(this.settingCheckBoxInvertMck);
            this.flowLayoutPanelMclk.Name = "flowLayoutPanelMclk";
            // 
            // labelClocks
            // 
            resources.ApplyResources(this.labelClocks, "labelClocks");
            this.apTableLayoutPanelClocks.SetColumnSpan(this.labelClocks, 2);
            this.helpContextProvider1.SetContextId(this.labelClocks, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelClocks.Name = "labelClocks";
            // 
            // horizontalDividerClocks
            // 
            this.apTableLayoutPanelClocks.SetColumnSpan(this.horizontalDividerClocks, 2);
            this.helpContextProvider1.SetContextId(this.horizontalDividerClocks, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.horizontalDividerClocks, "horizontalDividerClocks");
            this.horizontalDividerClocks.Label = null;
            this.horizontalDividerClocks.Name = "horizontalDividerClocks";
            this.horizontalDividerClocks.TabStop = false;
            // 
            // readingTextBoxMasterClockRate
            // 
            this.readingTextBoxMasterClockRate.BackColor = System.Drawing.Color.Black;
            this.helpContextProvider1.SetContextId(this.readingTextBoxMasterClockRate, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.readingTextBoxMasterClockRate.ForeColor = System.Drawing.Color.Lime;
            resources.ApplyResources(this.readingTextBoxMasterClockRate, "readingTextBoxMasterClockRate");
            this.readingTextBoxMasterClockRate.Name = "readingTextBoxMasterClockRate";
            this.readingTextBoxMasterClockRate.ReadOnly = true;
            this.readingTextBoxMasterClockRate.ShowDisabled = false;
            // 
            // readingTextBoxFrameClkRate
            // 
            this.readingTextBoxFrameClkRate.BackColor = System.Drawing.Color.Black;
            this.helpContextProvider1.SetContextId(this.readingTextBoxFrameClkRate, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.readingTextBoxFrameClkRate.ForeColor = System.Drawing.Color.Lime;
            resources.ApplyResources(this.readingTextBoxFrameClkRate, "readingTextBoxFrameClkRate");
            this.readingTextBoxFrameClkRate.Name = "readingTextBoxFrameClkRate";
            this.readingTextBoxFrameClkRate.ReadOnly = true;
            this.readingTextBoxFrameClkRate.ShowDisabled = false;
            // 
            // readingTextBoxMultiplier
            // 
            this.readingTextBoxMultiplier.BackColor = System.Drawing.Color.Black;
            this.helpContextProvider1.SetContextId(this.readingTextBoxMultiplier, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.readingTextBoxMultiplier.ForeColor = System.Drawing.Color.Lime;
            resources.ApplyResources(this.readingTextBoxMultiplier, "readingTextBoxMultiplier");
            this.readingTextBoxMultiplier.Name = "readingTextBoxMultiplier";
            this.readingTextBoxMultiplier.ReadOnly = true;
            this.readingTextBoxMultiplier.ShowDisabled = false;
            // 
            // labelFrequency
            // 
            resources.ApplyResources(this.labelFrequency, "labelFrequency");
            this.helpContextProvider1.SetContextId(this.labelFrequency, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelFrequency.Name = "labelFrequency";
            // 
            // horizontalDividerFrequency
            // 
            this.apTableLayoutPanelClocks.SetColumnSpan(this.horizontalDividerFrequency, 2);
            this.helpContextProvider1.SetContextId(this.horizontalDividerFrequency, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.horizontalDividerFrequency, "horizontalDividerFrequency");
            this.horizontalDividerFrequency.Label = null;
            this.horizontalDividerFrequency.Name = "horizontalDividerFrequency";
            this.horizontalDividerFrequency.TabStop = false;
            // 
            // apTableLayoutPanelBitClock
            // 
            resources.ApplyResources(this.apTableLayoutPanelBitClock, "apTableLayoutPanelBitClock");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanelBitClock, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apTableLayoutPanelBitClock.Controls.Add(this.settingComboBoxReceiveEdgeSync, 1, 3);
            this.apTableLayoutPanelBitClock.Controls.Add(this.labelBitClock, 0, 0);
            this.apTableLayoutPanelBitClock.Controls.Add(this.labelBitClkReceiveEdgeSync, 0, 3);
            this.apTableLayoutPanelBitClock.Controls.Add(this.horizontalDividerBitClock, 0, 1);
            this.apTableLayoutPanelBitClock.Controls.Add(this.settingComboBoxBitClkEdgeSync, 1, 2);
            this.apTableLayoutPanelBitClock.Controls.Add(this.buttonEnableOutputs, 1, 7);
            this.apTableLayoutPanelBitClock.Controls.Add(this.labelBitClkEdgeSync, 0, 2);
            this.apTableLayoutPanelBitClock.Controls.Add(this.settingComboBoxLogicLevel, 1, 6);
            this.apTableLayoutPanelBitClock.Controls.Add(this.labelLogicLevel, 0, 6);
            this.apTableLayoutPanelBitClock.Controls.Add(this.labelLogic, 0, 4);
            this.apTableLayoutPanelBitClock.Controls.Add(this.horizontalDividerLogic, 0, 5);
            this.apTableLayoutPanelBitClock.Controls.Add(this.labelOutputs, 0, 7);
            this.apTableLayoutPanelBitClock.Name = "apTableLayoutPanelBitClock";
            // 
            // labelBitClock
            // 
            resources.ApplyResources(this.labelBitClock, "labelBitClock");
            this.apTableLayoutPanelBitClock.SetColumnSpan(this.labelBitClock, 2);
            this.helpContextProvider1.SetContextId(this.labelBitClock, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelBitClock.Name = "labelBitClock";
            // 
            // horizontalDividerBitClock
            // 
            this.apTableLayoutPanelBitClock.SetColumnSpan(this.horizontalDividerBitClock, 2);
            this.helpContextProvider1.SetContextId(this.horizontalDividerBitClock, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.horizontalDividerBitClock, "horizontalDividerBitClock");
            this.horizontalDividerBitClock.Label = null;
            this.horizontalDividerBitClock.Name = "horizontalDividerBitClock";
            this.horizontalDividerBitClock.TabStop = false;
            // 
            // labelLogic
            // 
            resources.ApplyResources(this.labelLogic, "labelLogic");
            this.apTableLayoutPanelBitClock.SetColumnSpan(this.labelLogic, 2);
            this.helpContextProvider1.SetContextId(this.labelLogic, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelLogic.Name = "labelLogic";
            // 
            // horizontalDividerLogic
            // 
            this.apTableLayoutPanelBitClock.SetColumnSpan(this.horizontalDividerLogic, 2);
            this.helpContextProvider1.SetContextId(this.horizontalDividerLogic, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.horizontalDividerLogic, "horizontalDividerLogic");
            this.horizontalDividerLogic.Label = null;
            this.horizontalDividerLogic.Name = "horizontalDividerLogic";
            this.horizontalDividerLogic.TabStop = false;
            // 
            // labelOutputs
            // 
            resources.ApplyResources(this.labelOutputs, "labelOutputs");
            this.helpContextProvider1.SetContextId(this.labelOutputs, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelOutputs.Name = "labelOutputs";
            // 
            // apTableLayoutPanel2
            // 
            resources.ApplyResources(this.apTableLayoutPanel2, "apTableLayoutPanel2");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanel2, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apTableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.apTableLayoutPanel2.Controls.Add(this.panel1, 0, 2);
            this.apTableLayoutPanel2.Controls.Add(this.apTableLayoutPanelBitClock, 2, 1);
            this.apTableLayoutPanel2.Controls.Add(this.apTableLayoutPanel1, 0, 1);
            this.apTableLayoutPanel2.Controls.Add(this.apTableLayoutPanelClocks, 1, 1);
            this.apTableLayoutPanel2.Name = "apTableLayoutPanel2";
            // 
            // AdvancedSignalPathSetupSerialOutput
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.SettingsDialogs_SignalPathSetup_Serial);
            this.Controls.Add(this.apTableLayoutPanel2);
            this.Name = "AdvancedSignalPathSetupSerialOutput";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingNumericUpDownBitDepth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingNumericUpDownSerialInputWordWidth)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.apTableLayoutPanelDataLines.ResumeLayout(false);
            this.apTableLayoutPanelDataLines.PerformLayout();
            this.panelSingleDataLineCheckBoxes.ResumeLayout(false);
            this.apTableLayoutPanel1.ResumeLayout(false);
            this.apTableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanelFrameClock.ResumeLayout(false);
            this.flowLayoutPanelFrameClock.PerformLayout();
            this.flowLayoutPanelChannels.ResumeLayout(false);
            this.flowLayoutPanelChannels.PerformLayout();
            this.apTableLayoutPanelClocks.ResumeLayout(false);
            this.apTableLayoutPanelClocks.PerformLayout();
            this.panelFrameClockRate.ResumeLayout(false);
            this.flowLayoutPanelMclk.ResumeLayout(false);
            this.flowLayoutPanelMclk.PerformLayout();
            this.apTableLayoutPanelBitClock.ResumeLayout(false);
            this.apTableLayoutPanelBitClock.PerformLayout();
            this.apTableLayoutPanel2.ResumeLayout(false);
            this.apTableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DalleVex.Components.SettingComboBox settingComboBoxFormat;
        private System.Windows.Forms.Label labelFormat;
        private DalleVex.Components.SettingTextBox settingTextBoxMultiplier;
        private DalleVex.Components.SettingComboBox settingComboBoxSampleRate;
        private System.Windows.Forms.Label labelSerialInputMultiplier;
        private System.Windows.Forms.Label labelSampleRate;
        private DalleVex.Components.SettingNumericUpDown settingNumericUpDownSerialInputWordWidth;
        private System.Windows.Forms.Label labelSerialInputWordWidth;
        private System.Windows.Forms.Label labelBitDepth;
        private DalleVex.Components.SettingNumericUpDown settingNumericUpDownBitDepth;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private DalleVex.Components.SettingCheckBox settingCheckBoxDither;
        private DalleVex.Components.SettingComboBox settingComboBoxChannels;
        private System.Windows.Forms.Label labelChannels;
        private System.Windows.Forms.RadioButton radioButtonMultipleDataLines;
        private System.Windows.Forms.RadioButton radioButtonSingleDataLine;
        private DalleVex.Components.SettingComboBox settingComboBoxBitClkEdgeSync;
        private System.Windows.Forms.Label labelBitClkEdgeSync;
        private DalleVex.Components.SettingCheckBox settingCheckBoxInvertMck;
        private System.Windows.Forms.Label labelLogicLevel;
        private DalleVex.Components.SettingComboBox settingComboBoxLogicLevel;
        private System.Windows.Forms.Button buttonEnableOutputs;
        private DalleVex.Components.SettingTextBox settingTextBoxConfigName;
        private System.Windows.Forms.Label labelConfigName;
        private System.Windows.Forms.Button buttonSaveConfig;
        private System.Windows.Forms.Button buttonOpenConfig;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Label labelMckRate;
        private DalleVex.FenmeVio.Controls.TimingDiagramControl timingDiagramControl1;
        private DalleVex.Components.HelpContextProvider helpContextProvider1;
        private System.Windows.Forms.CheckBox checkBoxMckOn;
        private DalleVex.Components.SettingComboBox settingComboBoxReceiveEdgeSync;
        private System.Windows.Forms.Label labelBitClkReceiveEdgeSync;
        private DalleVex.Components.SettingComboBox settingComboBoxClockDirection;
        private System.Windows.Forms.Label labelClockDirection;
        private DalleVex.Components.SettingComboBox settingComboBoxScaleByFixed;
        private System.Windows.Forms.Label labelMasterClockOn;
        private DalleVex.Components.SettingComboBox settingComboBoxScaleFreqBy;
        private System.Windows.Forms.Label labelScaleFreqBy;
        private System.Windows.Forms.Label labelFixedRate;
        private DalleVex.Components.ChOnOffCheckbox chOnOffCheckbox4;
        private DalleVex.Components.ChOnOffCheckbox chOnOffCheckbox3;
        private DalleVex.Components.ChOnOffCheckbox chOnOffCheckbox2;
        private DalleVex.Components.ChOnOffCheckbox chOnOffCheckbox1;
        private DalleVex.Components.SettingCheckBox settingCheckBoxMsbFirst;
        private DalleVex.Components.SettingCheckBox settingCheckBoxInvertFck;
        private DalleVex.Components.SettingComboBox settingComboBoxFckPulseWidth;
        private DalleVex.Components.SettingComboBox settingComboBoxJustification;
        private System.Windows.Forms.Label labelFramePulse;
        private System.Windows.Forms.Label labelJustification;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonShowLarger;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStripButton toolStripButtonZoomIn;
        private System.Windows.Forms.ToolStripButton toolStripButtonZoomOut;
        private DalleVex.Components.SettingCheckBox settingCheckBoxFckShiftLeft;
        private System.Windows.Forms.Label labelFck;
        private DalleVex.Components.SettingComboBox settingComboBoxDirection;
        private System.Windows.Forms.Label labelDirection;
        private DalleVex.Components.SettingComboBox settingComboBoxMckRate;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel tableLayoutPanel1;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanelDataLines;
        private System.Windows.Forms.Panel panelSingleDataLineCheckBoxes;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelChannels;
        private System.Windows.Forms.Label labelAudio;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDividerAudio;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelFrameClock;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanelClocks;
        private System.Windows.Forms.Label labelClocks;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDividerClocks;
        private System.Windows.Forms.Panel panelFrameClockRate;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelMclk;
        private DalleVex.FenmeVio.Controls.ReadingTextBox readingTextBoxMasterClockRate;
        private DalleVex.FenmeVio.Controls.ReadingTextBox readingTextBoxFrameClkRate;
        private DalleVex.FenmeVio.Controls.ReadingTextBox readingTextBoxMultiplier;
        private System.Windows.Forms.Label labelFrequency;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDividerFrequency;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanelBitClock;
        private System.Windows.Forms.Label labelBitClock;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDividerBitClock;
        private System.Windows.Forms.Label labelLogic;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDividerLogic;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanel2;
        private System.Windows.Forms.Label labelOutputs;
    }
}
