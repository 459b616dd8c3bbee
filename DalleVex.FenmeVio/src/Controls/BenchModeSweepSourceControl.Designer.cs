using DalleVex.FenmeVio.GeneratorControls;
using DalleVex.Common.Controls;
using DalleVex.Components;

namespace DalleVex.FenmeVio.Controls
{
    partial class BenchModeSweepSourceControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                Disconnect();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BenchModeSweepSourceControl));
            this.buttonEditPoints = new System.Windows.Forms.Button();
            this.labelPoints = new System.Windows.Forms.Label();
            this.settingNumericUpDownPoints = new DalleVex.Components.SettingNumericUpDown();
            this.labelStart = new System.Windows.Forms.Label();
            this.labelStop = new System.Windows.Forms.Label();
            this.settingComboBoxStop = new DalleVex.Components.SettingComboBox();
            this.settingComboBoxStart = new DalleVex.Components.SettingComboBox();
            this.labelSweepType = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new ApTableLayoutPanel();
            this.settingTextBoxStepSize = new DalleVex.Components.SettingTextBox();
            this.signalSelectorComboBox1 = new DalleVex.FenmeVio.GeneratorControls.SignalSelectorComboBox();
            this.panelPoints = new System.Windows.Forms.Panel();
            this.horizontalDivider1 = new HorizontalDivider();
            this.labelDelay = new System.Windows.Forms.Label();
            this.settingComboBoxDelay = new DalleVex.Components.SettingComboBox();
            this.labelSweepTable = new System.Windows.Forms.Label();
            this.labelExternalTrackChannel = new System.Windows.Forms.Label();
            this.inputChannelSelectorComboExternalTrackChannel = new DalleVex.Common.Controls.InputChannelSelectorCombo();
            this.labelReadingRate = new System.Windows.Forms.Label();
            this.settingComboBoxReadingRate = new DalleVex.Components.SettingComboBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonRegulationSettings = new System.Windows.Forms.Button();
            this.settingCheckBoxRegulate = new DalleVex.Components.SettingCheckBox();
            this.labelStepSize = new System.Windows.Forms.Label();
            this.panelStop = new System.Windows.Forms.Panel();
            this.panelStart = new System.Windows.Forms.Panel();
            this.labelTrackInput = new System.Windows.Forms.Label();
            this.settingComboBoxTrackInput = new DalleVex.Components.SettingComboBox();
            this.imageManager1 = new DalleVex.Components.ImageManager(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.settingComboBoxStepType = new DalleVex.Components.SettingComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.settingNumericUpDownPoints)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelPoints.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panelStop.SuspendLayout();
            this.panelStart.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonEditPoints
            // 
            this.imageManager1.SetAPImageList(this.buttonEditPoints, "(none)");
            resources.ApplyResources(this.buttonEditPoints, "buttonEditPoints");
            this.buttonEditPoints.Name = "buttonEditPoints";
            this.buttonEditPoints.UseVisualStyleBackColor = true;
            this.buttonEditPoints.Click += new System.EventHandler(this.buttonEditPoints_Click);
            // 
            // labelPoints
            // 
            this.imageManager1.SetAPImageList(this.labelPoints, "(none)");
            resources.ApplyResources(this.labelPoints, "labelPoints");
            this.labelPoints.Name = "labelPoints";
            // 
            // settingNumericUpDownPoints
            // 
            this.settingNumericUpDownPoints.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingNumericUpDownPoints, "settingNumericUpDownPoints");
            this.settingNumericUpDownPoints.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.settingNumericUpDownPoints.Name = "settingNumericUpDownPoints";
            // 
            // labelStart
            // 
            this.imageManager1.SetAPImageList(this.labelStart, "(none)");
            resources.ApplyResources(this.labelStart, "labelStart");
            this.labelStart.Name = "labelStart";
            // 
            // labelStop
            // 
            this.imageManager1.SetAPImageList(this.labelStop, "(none)");
            resources.ApplyResources(this.labelStop, "labelStop");
            this.labelStop.Name = "labelStop";
            // 
            // settingComboBoxStop
            // 
            this.settingComboBoxStop.FormattingEnabled = true;
            this.settingComboBoxStop.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxStop, "settingComboBoxStop");
            this.settingComboBoxStop.Name = "settingComboBoxStop";
            this.settingComboBoxStop.ShowUpownButtons = true;
            // 
            // settingComboBoxStart
            // 
            this.settingComboBoxStart.FormattingEnabled = true;
            this.settingComboBoxStart.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxStart, "settingComboBoxStart");
            this.settingComboBoxStart.Name = "settingComboBoxStart";
            this.settingComboBoxStart.ShowUpownButtons = true;
            // 
            // labelSweepType
            // 
            this.imageManager1.SetAPImageList(this.labelSweepType, "(none)");
            resources.ApplyResources(this.labelSweepType, "labelSweepType");
            this.labelSweepType.Name = "labelSweepType";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.settingTextBoxStepSize, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.signalSelectorComboBox1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelPoints, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelStart, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelStop, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelPoints, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelSweepType, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.labelDelay, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxDelay, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.labelSweepTable, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelExternalTrackChannel, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.inputChannelSelectorComboExternalTrackChannel, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.labelReadingRate, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxReadingRate, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.labelStepSize, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.panelStop, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.panelStart, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelTrackInput, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxTrackInput, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxStepType, 1, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // settingTextBoxStepSize
            // 
            this.settingTextBoxStepSize.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingTextBoxStepSize, "settingTextBoxStepSize");
            this.settingTextBoxStepSize.Name = "settingTextBoxStepSize";
            this.settingTextBoxStepSize.UseDefaultWindowEditingRules = false;
            // 
            // signalSelectorComboBox1
            // 
            this.signalSelectorComboBox1.FormattingEnabled = true;
            resources.ApplyResources(this.signalSelectorComboBox1, "signalSelectorComboBox1");
            this.signalSelectorComboBox1.Name = "signalSelectorComboBox1";
            // 
            // panelPoints
            // 
            resources.ApplyResources(this.panelPoints, "panelPoints");
            this.panelPoints.Controls.Add(this.settingNumericUpDownPoints);
            this.panelPoints.Controls.Add(this.buttonEditPoints);
            this.panelPoints.Name = "panelPoints";
            // 
            // horizontalDivider1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 2);
            resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.TabStop = false;
            // 
            // labelDelay
            // 
            this.imageManager1.SetAPImageList(this.labelDelay, "(none)");
            resources.ApplyResources(this.labelDelay, "labelDelay");
            this.labelDelay.Name = "labelDelay";
            // 
            // settingComboBoxDelay
            // 
            this.settingComboBoxDelay.FormattingEnabled = true;
            this.settingComboBoxDelay.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxDelay, "settingComboBoxDelay");
            this.settingComboBoxDelay.Name = "settingComboBoxDelay";
            this.settingComboBoxDelay.ShowUpownButtons = false;
            // 
            // labelSweepTable
            // 
            this.imageManager1.SetAPImageList(this.labelSweepTable, "(none)");
            resources.ApplyResources(this.labelSweepTable, "labelSweepTable");
            this.labelSweepTable.Name = "labelSweepTable";
            // 
            // labelExternalTrackChannel
            // 
            this.imageManager1.SetAPImageList(this.labelExternalTrackChannel, "(none)");
            resources.ApplyResources(this.labelExternalTrackChannel, "labelExternalTrackChannel");
            this.labelExternalTrackChannel.Name = "labelExternalTrackChannel";
            // 
            // inputChannelSelectorComboExternalTrackChannel
            // 
            this.inputChannelSelectorComboExternalTrackChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.inputChannelSelectorComboExternalTrackChannel.FormattingEnabled = true;
            resources.ApplyResources(this.inputChannelSelectorComboExternalTrackChannel, "inputChannelSelectorComboExternalTrackChannel");
            this.inputChannelSelectorComboExternalTrackChannel.Name = "inputChannelSelectorComboExternalTrackChannel";
            // 
            // labelReadingRate
            // 
            this.imageManager1.SetAPImageList(this.labelReadingRate, "(none)");
            resources.ApplyResources(this.labelReadingRate, "labelReadingRate");
            this.labelReadingRate.Name = "labelReadingRate";
            // 
            // settingComboBoxReadingRate
            // 
            this.settingComboBoxReadingRate.FormattingEnabled = true;
            this.settingComboBoxReadingRate.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxReadingRate, "settingComboBoxReadingRate");
            this.settingComboBoxReadingRate.Name = "settingComboBoxReadingRate";
            this.settingComboBoxReadingRate.ShowUpownButtons = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.buttonRegulationSettings, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.settingCheckBoxRegulate, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // buttonRegulationSettings
            // 
            this.imageManager1.SetAPImageList(this.buttonRegulationSettings, "ImageManager");
            resources.ApplyResources(this.buttonRegulationSettings, "buttonRegulationSettings");
            this.buttonRegulationSettings.Name = "buttonRegulationSettings";
            this.toolTip1.SetToolTip(this.buttonRegulationSettings, resources.GetString("buttonRegulationSettings.ToolTip"));
            this.buttonRegulationSettings.UseVisualStyleBackColor = true;
            this.buttonRegulationSettings.Click += new System.EventHandler(this.buttonRegulationSettings_Click);
            // 
            // settingCheckBoxRegulate
            // 
            this.imageManager1.SetAPImageList(this.settingCheckBoxRegulate, "(none)");
            resources.ApplyResources(this.settingCheckBoxRegulate, "settingCheckBoxRegulate");
            this.settingCheckBoxRegulate.Name = "settingCheckBoxRegulate";
            this.settingCheckBoxRegulate.UseVisualStyleBackColor = true;
            // 
            // labelStepSize
            // 
            this.imageManager1.SetAPImageList(this.labelStepSize, "(none)");
            resources.ApplyResources(this.labelStepSize, "labelStepSize");
            this.labelStepSize.Name = "labelStepSize";
            // 
            // panelStop
            // 
            resources.ApplyResources(this.panelStop, "panelStop");
            this.panelStop.Controls.Add(this.settingComboBoxStop);
            this.panelStop.Name = "panelStop";
            // 
            // panelStart
            // 
            resources.ApplyResources(this.panelStart, "panelStart");
            this.panelStart.Controls.Add(this.settingComboBoxStart);
            this.panelStart.Name = "panelStart";
            // 
            // labelTrackInput
            // 
            this.imageManager1.SetAPImageList(this.labelTrackInput, "(none)");
            resources.ApplyResources(this.labelTrackInput, "labelTrackInput");
            this.labelTrackInput.Name = "labelTrackInput";
            // 
            // settingComboBoxTrackInput
            // 
            this.settingComboBoxTrackInput.FormattingEnabled = true;
            this.settingComboBoxTrackInput.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxTrackInput, "settingComboBoxTrackInput");
            this.settingComboBoxTrackInput.Name = "settingComboBoxTrackInput";
            this.settingComboBoxTrackInput.ShowUpownButtons = false;
            // 
            // settingComboBoxStepType
            // 
            this.settingComboBoxStepType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.settingComboBoxStepType.FormattingEnabled = true;
            this.settingComboBoxStepType.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxStepType, "settingComboBoxStepType");
            this.settingComboBoxStepType.Name = "settingComboBoxStepType";
            this.settingComboBoxStepType.ShowUpownButtons = false;
            // 
            // BenchModeSweepSourceControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "BenchModeSweepSourceControl";
            ((System.ComponentModel.ISupportInitialize)(this.settingNumericUpDownPoints)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panelPoints.ResumeLayout(false);
            this.panelPoints.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panelStop.ResumeLayout(false);
            this.panelStart.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button buttonEditPoints;
        private System.Windows.Forms.Label labelPoints;
        private DalleVex.Components.SettingNumericUpDown settingNumericUpDownPoints;
        private System.Windows.Forms.Label labelStart;
        private System.Windows.Forms.Label labelStop;
        private DalleVex.Components.SettingComboBox settingComboBoxStop;
        private DalleVex.Components.SettingComboBox settingComboBoxStart;
        private System.Windows.Forms.Label labelSweepType;
        private System.Windows.Forms.Panel panelPoints;
        private HorizontalDivider horizontalDivider1;
        private System.Windows.Forms.Label labelDelay;
        private DalleVex.Components.SettingComboBox settingComboBoxDelay;
        private System.Windows.Forms.Label labelSweepTable;
        private DalleVex.FenmeVio.GeneratorControls.SignalSelectorComboBox signalSelectorComboBox1;
        private System.Windows.Forms.Label labelExternalTrackChannel;
        private DalleVex.Common.Controls.InputChannelSelectorCombo inputChannelSelectorComboExternalTrackChannel;
        private System.Windows.Forms.Label labelReadingRate;
        private DalleVex.Components.SettingComboBox settingComboBoxReadingRate;
        private ApTableLayoutPanel tableLayoutPanel1;
        private DalleVex.Components.ImageManager imageManager1;
        private DalleVex.Components.SettingCheckBox settingCheckBoxRegulate;
        private System.Windows.Forms.Button buttonRegulationSettings;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DalleVex.Components.SettingTextBox settingTextBoxStepSize;
        private System.Windows.Forms.Label labelStepSize;
        private System.Windows.Forms.Panel panelStop;
        private System.Windows.Forms.Panel panelStart;
        private System.Windows.Forms.Label labelTrackInput;
        private DalleVex.Components.SettingComboBox settingComboBoxTrackInput;
        private DalleVex.Components.SettingComboBox settingComboBoxStepType;
    }
}
