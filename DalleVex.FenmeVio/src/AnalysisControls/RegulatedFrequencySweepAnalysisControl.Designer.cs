using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using ApControls = DalleVex.FenmeVio.Controls;

namespace DalleVex.FenmeVio.AnalysisControls
{
    internal class RegulatedFrequencySweepAnalysisControl : UserControl, IConnectableControl, IColumnControl
    {
        private RegulatedFrequencySweepContext _contextRecord;
        private RegulatedFrequencySweepMeasurement _measurement;
        private SignalPathSetupContext _setupContext;

        public RegulatedFrequencySweepAnalysisControl()
        {
            InitializeComponent();
            toolTip1.SetToolTip(labelHighpass, UserModelResources.TooltipHpAllResults);
            toolTip1.SetToolTip(labelWeighting, UserModelResources.TooltipWeighting);
            toolTip1.SetToolTip(labelLowpass, UserModelResources.TooltipLpAllResults);
        }

        public void Connect(RegulatedFrequencySweepMeasurement meas)
        {
            _contextRecord = meas.ContextRecord;

            ((DalleVex.Om.Common.IScalarKind)_contextRecord.Settings.MeasureAllChannels).ValueChanged += MeasureAllChannelsOnValueChanged;

            _measurement = meas;

            _setupContext = _contextRecord.SetupContext;
            _setupContext.InputConnectorChanged += EffectiveInputConnectorOnValueChanged;

            UpdateChannelRadioButtons();

            ApControls.EventBindings.Set(labelRegulationChannelLevel, meas.InternalRegulationSettings.MeasureAllChannelsSetting, ApControls.EventBindings.Type.Visible);
            ApControls.EventBindings.Set(apTableLayoutPanelRegulationChannelLevel, meas.InternalRegulationSettings.MeasureAllChannelsSetting, ApControls.EventBindings.Type.Visible);

            ApControls.EventBindings.Set(labelMeasuredChannelThdN, meas.InternalRegulationSettings.MeasureAllChannelsSetting, ApControls.EventBindings.Type.WhenFalse | ApControls.EventBindings.Type.Visible);
            ApControls.EventBindings.Set(inputChannelSelectorComboMeasuredChannelThdN, meas.InternalRegulationSettings.MeasureAllChannelsSetting, ApControls.EventBindings.Type.WhenFalse | ApControls.EventBindings.Type.Visible);

            inputChannelSelectorComboRegulationChannelLevel.Initialize(_contextRecord.SetupContext, _measurement.InternalRegulationSettings.MeasuredChannelSetting);
            inputChannelSelectorComboMeasuredChannelThdN.Initialize(_contextRecord.SetupContext, _measurement.InternalRegulationSettings.MeasuredChannelSetting);

            settingComboBoxRegulationTarget.Setting = meas.InternalRegulationSettings.TargetTypeSetting;
            settingComboBoxTargetLevel.Setting = ((ITargetChannelRegulationSettings)_measurement.RegulationSettings).TargetValue;
            settingComboBoxWeighting.Setting = _measurement.WeightingFilterSetting;
            settingTextBoxLowpass.Setting = _measurement.LowpassFilterFrequency;
            settingComboBoxLowpass.Setting = _measurement.LowpassFilterTypeSetting;
            settingComboBoxHighpass.Setting = _measurement.HighpassFilterTypeSetting;
            settingTextBoxHighpass.Setting = _measurement.HighpassFilterFrequency;
            ApControls.EventBindings.Set(settingTextBoxLowpass, _measurement.LowpassFilterFrequency, ApControls.EventBindings.Type.Visible);
            ApControls.EventBindings.Set(settingTextBoxHighpass, _measurement.HighpassFilterFrequency, ApControls.EventBindings.Type.Visible);
        }

        private void UpdateChannelRadioButtons()
        {
            radioButtonAllChannelsLevel.Checked = _contextRecord.Settings.MeasureAllChannels.Value;
            radioButtonSpecificChannelLevel.Checked = !_contextRecord.Settings.MeasureAllChannels.Value;
        }

        private void MeasureAllChannelsOnValueChanged(object sender, EventArgs eventArgs)
        {
            UpdateChannelRadioButtons();
        }

        private void EffectiveInputConnectorOnValueChanged(object sender, EventArgs eventArgs)
        {
            RegulatedFrequencySweepMeasurement temp = _measurement;
            Disconnect();
            Connect(temp);
        }

        public void Disconnect()
        {
            inputChannelSelectorComboRegulationChannelLevel.DisconnectSetting();
            inputChannelSelectorComboMeasuredChannelThdN.DisconnectSetting();

            if (_contextRecord != null)
            {
                ((DalleVex.Om.Common.IScalarKind)_contextRecord.Settings.MeasureAllChannels).ValueChanged -= MeasureAllChannelsOnValueChanged;
                _contextRecord = null;
            }

            if (_setupContext != null)
            {
                _setupContext.InputConnectorChanged -= EffectiveInputConnectorOnValueChanged;
                _setupContext = null;
            }

            ApControls.EventBindings.Clear(labelRegulationChannelLevel);
            ApControls.EventBindings.Clear(apTableLayoutPanelRegulationChannelLevel);

            ApControls.EventBindings.Clear(labelMeasuredChannelThdN);
            ApControls.EventBindings.Clear(inputChannelSelectorComboMeasuredChannelThdN);

            settingComboBoxRegulationTarget.Setting = null;
            settingComboBoxTargetLevel.Setting = null;
            settingComboBoxWeighting.Setting = null;
            settingTextBoxLowpass.Setting = null;
            settingComboBoxLowpass.Setting = null;
            settingComboBoxHighpass.Setting = null;
            settingTextBoxHighpass.Setting = null;
            ApControls.EventBindings.Clear(settingTextBoxHighpass);
            ApControls.EventBindings.Clear(settingTextBoxLowpass);
            _measurement = null;
        }

        public Control UserControl
        {
            get { return this; }
        }

        public int ColumnCount
        {
            get { return tableLayoutPanel1.ColumnCount; }
        }

        public int GetColumnWidth(int col)
        {
            if (col >= ColumnCount)
            {
                return -1;
            }
            return tableLayoutPanel1.GetColumnWidths()[col];
        }

        public void SetColumnWidth(int col, int width)
        {
            if (col < ColumnCount)
            {
                tableLayoutPanel1.LayoutSettings.ColumnStyles[col].SizeType = SizeType.Absolute;
                tableLayoutPanel1.LayoutSettings.ColumnStyles[col].Width = width;
            }
        }

        private void radioButtonAllChannelsLevel_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonAllChannelsLevel.Checked && !_contextRecord.Settings.MeasureAllChannels.Value)
            {
                _contextRecord.Settings.MeasureAllChannels.Value = true;
            }
        }

        private void radioButtonSpecificChannelLevel_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonSpecificChannelLevel.Checked && _contextRecord.Settings.MeasureAllChannels.Value)
            {
                _contextRecord.Settings.MeasureAllChannels.Value = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Disconnect();

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new ApControls.ApTableLayoutPanel();
            this.labelWeighting = new System.Windows.Forms.Label();
            this.labelLowpass = new System.Windows.Forms.Label();
            this.inputChannelSelectorComboMeasuredChannelThdN = new DalleVex.Common.Controls.InputChannelSelectorCombo();
            this.labelHighpass = new System.Windows.Forms.Label();
            this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.settingComboBoxTargetLevel = new DalleVex.Components.SettingComboBox();
            this.labelRegulationChannelLevel = new System.Windows.Forms.Label();
            this.labelTargetValue = new System.Windows.Forms.Label();
            this.settingComboBoxWeighting = new DalleVex.Components.SettingComboBox();
            this.settingTextBoxHighpass = new DalleVex.Components.SettingTextBox();
            this.settingTextBoxLowpass = new DalleVex.Components.SettingTextBox();
            this.settingComboBoxHighpass = new DalleVex.Components.SettingComboBox();
            this.settingComboBoxLowpass = new DalleVex.Components.SettingComboBox();
            this.settingComboBoxRegulationTarget = new DalleVex.Components.SettingComboBox();
            this.labelRegulationTarget = new System.Windows.Forms.Label();
            this.apTableLayoutPanelRegulationChannelLevel = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.radioButtonSpecificChannelLevel = new System.Windows.Forms.RadioButton();
            this.radioButtonAllChannelsLevel = new System.Windows.Forms.RadioButton();
            this.inputChannelSelectorComboRegulationChannelLevel = new DalleVex.Common.Controls.InputChannelSelectorCombo();
            this.labelMeasuredChannelThdN = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.apTableLayoutPanelRegulationChannelLevel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelWeighting, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.labelLowpass, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.inputChannelSelectorComboMeasuredChannelThdN, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelHighpass, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxTargetLevel, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelRegulationChannelLevel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelTargetValue, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxWeighting, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.settingTextBoxHighpass, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.settingTextBoxLowpass, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxHighpass, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxLowpass, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxRegulationTarget, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelRegulationTarget, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.apTableLayoutPanelRegulationChannelLevel, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelMeasuredChannelThdN, 0, 3);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(348, 271);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelWeighting
            // 
            this.labelWeighting.AutoSize = true;
            this.labelWeighting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelWeighting.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelWeighting.Location = new System.Drawing.Point(3, 242);
            this.labelWeighting.Name = "labelWeighting";
            this.labelWeighting.Size = new System.Drawing.Size(109, 29);
            this.labelWeighting.TabIndex = 15;
            this.labelWeighting.Text = "Weighting:";
            this.labelWeighting.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelLowpass
            // 
            this.labelLowpass.AutoSize = true;
            this.labelLowpass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelLowpass.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelLowpass.Location = new System.Drawing.Point(3, 213);
            this.labelLowpass.Name = "labelLowpass";
            this.labelLowpass.Size = new System.Drawing.Size(109, 29);
            this.labelLowpass.TabIndex = 12;
            this.labelLowpass.Text = "Low-pass Filter:";
            this.labelLowpass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // inputChannelSelectorComboMeasuredChannelThdN
            // 
            this.inputChannelSelectorComboMeasuredChannelThdN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.inputChannelSelectorComboMeasuredChannelThdN.FormattingEnabled = true;
            this.inputChannelSelectorComboMeasuredChannelThdN.Location = new System.Drawing.Point(118, 146);
            this.inputChannelSelectorComboMeasuredChannelThdN.Name = "inputChannelSelectorComboMeasuredChannelThdN";
            this.inputChannelSelectorComboMeasuredChannelThdN.Size = new System.Drawing.Size(139, 23);
            this.inputChannelSelectorComboMeasuredChannelThdN.TabIndex = 7;
            // 
            // labelHighpass
            // 
            this.labelHighpass.AutoSize = true;
            this.labelHighpass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelHighpass.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelHighpass.Location = new System.Drawing.Point(3, 184);
            this.labelHighpass.Name = "labelHighpass";
            this.labelHighpass.Size = new System.Drawing.Size(109, 29);
            this.labelHighpass.TabIndex = 9;
            this.labelHighpass.Text = "High-pass Filter:";
            this.labelHighpass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // horizontalDivider1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 3);
            this.horizontalDivider1.Dock = System.Windows.Forms.DockStyle.Top;
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Location = new System.Drawing.Point(3, 179);
            this.horizontalDivider1.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.Size = new System.Drawing.Size(342, 2);
            this.horizontalDivider1.TabIndex = 8;
            this.horizontalDivider1.TabStop = false;
            // 
            // settingComboBoxTargetLevel
            // 
            this.settingComboBoxTargetLevel.CustomIncFunc = null;
            this.settingComboBoxTargetLevel.FormattingEnabled = true;
            this.settingComboBoxTargetLevel.HideTextWhenDisabled = false;
            this.settingComboBoxTargetLevel.Location = new System.Drawing.Point(118, 32);
            this.settingComboBoxTargetLevel.Name = "settingComboBoxTargetLevel";
            this.settingComboBoxTargetLevel.ShowUpownButtons = false;
            this.settingComboBoxTargetLevel.Size = new System.Drawing.Size(140, 23);
            this.settingComboBoxTargetLevel.TabIndex = 3;
            // 
            // labelRegulationChannelLevel
            // 
            this.labelRegulationChannelLevel.AutoSize = true;
            this.labelRegulationChannelLevel.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelRegulationChannelLevel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelRegulationChannelLevel.Location = new System.Drawing.Point(3, 64);
            this.labelRegulationChannelLevel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.labelRegulationChannelLevel.Name = "labelRegulationChannelLevel";
            this.labelRegulationChannelLevel.Size = new System.Drawing.Size(109, 15);
            this.labelRegulationChannelLevel.TabIndex = 4;
            this.labelRegulationChannelLevel.Text = "Measured Channel:";
            this.labelRegulationChannelLevel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTargetValue
            // 
            this.labelTargetValue.AutoSize = true;
            this.labelTargetValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTargetValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTargetValue.Location = new System.Drawing.Point(3, 29);
            this.labelTargetValue.Name = "labelTargetValue";
            this.labelTargetValue.Size = new System.Drawing.Size(109, 29);
            this.labelTargetValue.TabIndex = 2;
            this.labelTargetValue.Text = "Target Value:";
            this.labelTargetValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // settingComboBoxWeighting
            // 
            this.settingComboBoxWeighting.CustomIncFunc = null;
            this.settingComboBoxWeighting.FormattingEnabled = true;
            this.settingComboBoxWeighting.HideTextWhenDisabled = false;
            this.settingComboBoxWeighting.Location = new System.Drawing.Point(118, 245);
            this.settingComboBoxWeighting.Name = "settingComboBoxWeighting";
            this.settingComboBoxWeighting.ShowUpownButtons = false;
            this.settingComboBoxWeighting.Size = new System.Drawing.Size(139, 23);
            this.settingComboBoxWeighting.TabIndex = 16;
            // 
            // settingTextBoxHighpass
            // 
            this.settingTextBoxHighpass.HideTextWhenDisabled = false;
            this.settingTextBoxHighpass.Location = new System.Drawing.Point(264, 187);
            this.settingTextBoxHighpass.Name = "settingTextBoxHighpass";
            this.settingTextBoxHighpass.Size = new System.Drawing.Size(81, 23);
            this.settingTextBoxHighpass.TabIndex = 11;
            this.settingTextBoxHighpass.UseDefaultWindowEditingRules = false;
            // 
            // settingTextBoxLowpass
            // 
            this.settingTextBoxLowpass.HideTextWhenDisabled = false;
            this.settingTextBoxLowpass.Location = new System.Drawing.Point(264, 216);
            this.settingTextBoxLowpass.Name = "settingTextBoxLowpass";
            this.settingTextBoxLowpass.Size = new System.Drawing.Size(81, 23);
            this.settingTextBoxLowpass.TabIndex = 14;
            this.settingTextBoxLowpass.UseDefaultWindowEditingRules = false;
            // 
            // settingComboBoxHighpass
            // 
            this.settingComboBoxHighpass.CustomIncFunc = null;
            this.settingComboBoxHighpass.FormattingEnabled = true;
            this.settingComboBoxHighpass.HideTextWhenDisabled = false;
            this.settingComboBoxHighpass.Location = new System.Drawing.Point(118, 186);
            this.settingComboBoxHighpass.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.settingComboBoxHighpass.Name = "settingComboBoxHighpass";
            this.settingComboBoxHighpass.ShowUpownButtons = false;
            this.settingComboBoxHighpass.Size = new System.Drawing.Size(139, 23);
            this.settingComboBoxHighpass.TabIndex = 10;
            // 
            // settingComboBoxLowpass
            // 
            this.settingComboBoxLowpass.CustomIncFunc = null;
            this.settingComboBoxLowpass.FormattingEnabled = true;
            this.settingComboBoxLowpass.HideTextWhenDisabled = false;
            this.settingComboBoxLowpass.Location = new System.Drawing.Point(118, 215);
            this.settingComboBoxLowpass.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.settingComboBoxLowpass.Name = "settingComboBoxLowpass";
            this.settingComboBoxLowpass.ShowUpownButtons = false;
            this.settingComboBoxLowpass.Size = new System.Drawing.Size(139, 23);
            this.settingComboBoxLowpass.TabIndex = 13;
            // 
            // settingComboBoxRegulationTarget
            // 
            this.settingComboBoxRegulationTarget.CustomIncFunc = null;
            this.settingComboBoxRegulationTarget.FormattingEnabled = true;
            this.settingComboBoxRegulationTarget.HideTextWhenDisabled = false;
            this.settingComboBoxRegulationTarget.Location = new System.Drawing.Point(118, 3);
            this.settingComboBoxRegulationTarget.Name = "settingComboBoxRegulationTarget";
            this.settingComboBoxRegulationTarget.ShowUpownButtons = false;
            this.settingComboBoxRegulationTarget.Size = new System.Drawing.Size(140, 23);
            this.settingComboBoxRegulationTarget.TabIndex = 1;
            // 
            // labelRegulationTarget
            // 
            this.labelRegulationTarget.AutoSize = true;
            this.labelRegulationTarget.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelRegulationTarget.Location = new System.Drawing.Point(3, 0);
            this.labelRegulationTarget.Name = "labelRegulationTarget";
            this.labelRegulationTarget.Size = new System.Drawing.Size(109, 29);
            this.labelRegulationTarget.TabIndex = 0;
            this.labelRegulationTarget.Text = "Regulate:";
            this.labelRegulationTarget.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // apTableLayoutPanelRegulationChannelLevel
            // 
            this.apTableLayoutPanelRegulationChannelLevel.AutoSize = true;
            this.apTableLayoutPanelRegulationChannelLevel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.apTableLayoutPanelRegulationChannelLevel.ColumnCount = 1;
            this.tableLayoutPanel1.SetColumnSpan(this.apTableLayoutPanelRegulationChannelLevel, 2);
            this.apTableLayoutPanelRegulationChannelLevel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.apTableLayoutPanelRegulationChannelLevel.Controls.Add(this.radioButtonSpecificChannelLevel, 0, 1);
            this.apTableLayoutPanelRegulationChannelLevel.Controls.Add(this.radioButtonAllChannelsLevel, 0, 0);
            this.apTableLayoutPanelRegulationChannelLevel.Controls.Add(this.inputChannelSelectorComboRegulationChannelLevel, 0, 2);
            this.apTableLayoutPanelRegulationChannelLevel.Location = new System.Drawing.Point(118, 61);
            this.apTableLayoutPanelRegulationChannelLevel.Name = "apTableLayoutPanelRegulationChannelLevel";
            this.apTableLayoutPanelRegulationChannelLevel.RowCount = 3;
            this.apTableLayoutPanelRegulationChannelLevel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.apTableLayoutPanelRegulationChannelLevel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.apTableLayoutPanelRegulationChannelLevel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.apTableLayoutPanelRegulationChannelLevel.Size = new System.Drawing.Size(166, 79);
            this.apTableLayoutPanelRegulationChannelLevel.TabIndex = 5;
            // 
            // radioButtonSpecificChannelLevel
            // 
            this.radioButtonSpecificChannelLevel.AutoSize = true;
            this.radioButtonSpecificChannelLevel.Location = new System.Drawing.Point(3, 28);
            this.radioButtonSpecificChannelLevel.Name = "radioButtonSpecificChannelLevel";
            this.radioButtonSpecificChannelLevel.Size = new System.Drawing.Size(113, 19);
            this.radioButtonSpecificChannelLevel.TabIndex = 1;
            this.radioButtonSpecificChannelLevel.TabStop = true;
            this.radioButtonSpecificChannelLevel.Text = "Specific Channel";
            this.radioButtonSpecificChannelLevel.UseVisualStyleBackColor = true;
            this.radioButtonSpecificChannelLevel.CheckedChanged += new System.EventHandler(this.radioButtonSpecificChannelLevel_CheckedChanged);
            // 
            // radioButtonAllChannelsLevel
            // 
            this.radioButtonAllChannelsLevel.AutoSize = true;
            this.radioButtonAllChannelsLevel.Location = new System.Drawing.Point(3, 3);
            this.radioButtonAllChannelsLevel.Name = "radioButtonAllChannelsLevel";
            this.radioButtonAllChannelsLevel.Size = new System.Drawing.Size(91, 19);
            this.radioButtonAllChannelsLevel.TabIndex = 0;
            this.radioButtonAllChannelsLevel.TabStop = true;
            this.radioButtonAllChannelsLevel.Text = "All Channels";
            this.radioButtonAllChannelsLevel.UseVisualStyleBackColor = true;
            this.radioButtonAllChannelsLevel.CheckedChanged += new System.EventHandler(this.radioButtonAllChannelsLevel_CheckedChanged);
            // 
            // inputChannelSelectorComboRegulationChannelLevel
            // 
            this.inputChannelSelectorComboRegulationChannelLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.inputChannelSelectorComboRegulationChannelLevel.FormattingEnabled = true;
            this.inputChannelSelectorComboRegulationChannelLevel.Location = new System.Drawing.Point(24, 53);
            this.inputChannelSelectorComboRegulationChannelLevel.Margin = new System.Windows.Forms.Padding(24, 3, 3, 3);
            this.inputChannelSelectorComboRegulationChannelLevel.Name = "inputChannelSelectorComboRegulationChannelLevel";
            this.inputChannelSelectorComboRegulationChannelLevel.Size = new System.Drawing.Size(139, 23);
            this.inputChannelSelectorComboRegulationChannelLevel.TabIndex = 2;
            // 
            // labelMeasuredChannelThdN
            // 
            this.labelMeasuredChannelThdN.AutoSize = true;
            this.labelMeasuredChannelThdN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelMeasuredChannelThdN.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelMeasuredChannelThdN.Location = new System.Drawing.Point(3, 149);
            this.labelMeasuredChannelThdN.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.labelMeasuredChannelThdN.Name = "labelMeasuredChannelThdN";
            this.labelMeasuredChannelThdN.Size = new System.Drawing.Size(109, 23);
            this.labelMeasuredChannelThdN.TabIndex = 6;
            this.labelMeasuredChannelThdN.Text = "Measured Channel:";
            this.labelMeasuredChannelThdN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // RegulatedFrequencySweepAnalysisControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = "RegulatedFrequencySweepAnalysisControl";
            this.Size = new System.Drawing.Size(354, 277);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.apTableLayoutPanelRegulationChannelLevel.ResumeLayout(false);
            this.apTableLayoutPanelRegulationChannelLevel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private ApControls.ApTableLayoutPanel tableLayoutPanel1;
        private SettingComboBox settingComboBoxHighpass;
        private SettingComboBox settingComboBoxLowpass;
        private System.Windows.Forms.Label labelHighpass;
        private System.Windows.Forms.Label labelLowpass;
        private System.Windows.Forms.Label labelWeighting;
        private SettingComboBox settingComboBoxWeighting;
        private SettingTextBox settingTextBoxHighpass;
        private SettingTextBox settingTextBoxLowpass;
        private DalleVex.Components.SettingComboBox settingComboBoxRegulationTarget;
        private System.Windows.Forms.Label labelRegulationTarget;
        private System.Windows.Forms.RadioButton radioButtonAllChannelsLevel;
        private System.Windows.Forms.RadioButton radioButtonSpecificChannelLevel;
        private DalleVex.Common.Controls.InputChannelSelectorCombo inputChannelSelectorComboRegulationChannelLevel;
        private FenmeVio.Controls.HorizontalDivider horizontalDivider1;
        private DalleVex.Common.Controls.InputChannelSelectorCombo inputChannelSelectorComboMeasuredChannelThdN;
        private DalleVex.Components.SettingComboBox settingComboBoxTargetLevel;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanelRegulationChannelLevel;
        private System.Windows.Forms.Label labelRegulationChannelLevel;
        private System.Windows.Forms.Label labelTargetValue;
        private System.Windows.Forms.Label labelMeasuredChannelThdN;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.ToolTip toolTip1;

        #endregion
    }
}
