/*
 * A WinForms panel that binds a PdmOutputSettings object's settings to combo boxes, a check box
 * and read-only readouts. The constructor attaches each control to its setting and subscribes one
 * handler to six of the settings and to the shared real-time status. Each of these change events
 * runs UpdateControls. UpdateControls recomputes the power button image, the channel count, the
 * bit clock rate and the measured decimated rate. Dispose detaches the same handlers, and the
 * oversampling list is owner-drawn so that whole powers of two appear in bold.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.Csm;

namespace DalleVex.FenmeVio.Dialogs
{
    internal class AdvancedSignalPathSetupPdmOutputControl : UserControl
    {
        /// <summary>
        /// Assigned in the constructor and set to null in Dispose once its handlers are detached,
        /// so a second Dispose skips the unsubscribe block.
        /// </summary>
        private PdmOutputSettings _settings;

        /// <summary>
        /// Kept only so that Dispose can detach from the same object it subscribed to;
        /// UpdateControls reads the status through OmManager instead.
        /// </summary>
        private ICustomKind_ReadOnly<RealTimeStatusInfo> _realTimeStatus;

        public AdvancedSignalPathSetupPdmOutputControl(PdmOutputSettings settings)
        {
            InitializeComponent();

            _settings = settings;

            // Each subscription here has a matching removal in Dispose; adding one without the
            // other leaves the settings holding a handler that calls UpdateControls on a disposed
            // control.
            _settings.PowerOnSetting.ValueChanged += _rateParams_ValueChanged;
            _settings.DataEdgeSetting.ValueChanged += _rateParams_ValueChanged;
            _settings.ScaleBySetting.ValueChanged += _rateParams_ValueChanged;
            _settings.BitClkDirSetting.ValueChanged += _rateParams_ValueChanged;
            _settings.InterpolationSetting.ValueChanged += _rateParams_ValueChanged;
            _settings.DecimatedRate.ValueChanged += _rateParams_ValueChanged;

            settingCheckBoxVLimit.Setting = _settings.VLimitOnSetting;
            settingComboBoxClockDir.Setting = settings.BitClkDirSetting;
            settingComboBoxModulation.Setting = settings.DataEdgeSetting;
            settingComboBoxFreqScaling.Setting = settings.ScaleBySetting;
            settingComboBoxFixedRate.Setting = settings.FixedRate;
            EventBindings.Set(labelFixedRate, settings.FixedRate, EventBindings.Type.Visible);
            EventBindings.Set(settingComboBoxFixedRate, settings.FixedRate, EventBindings.Type.Visible);
            settingComboBoxLogicLevel.Setting = settings.LogicLevel;
            settingComboBoxVdd.Setting = settings.VddLevel;
            settingComboBoxOverSampling.Setting = settings.InterpolationSetting;
            settingComboBoxModulatorOrder.Setting = settings.ModulatorOrderSetting;
            settingComboBoxModulatorOrder.SetAutoSize();
            settingComboBoxModulatorOsr.Setting = settings.ModulatorOsrSetting;
            settingComboBoxModulatorOsr.SetAutoSize();
            settingComboBoxSampleRate.Setting = settings.DecimatedRate;

            // Created here rather than in InitializeComponent, at the same location and tab index
            // as the sample rate combo inside the same panel. Both are bound to DecimatedRate, the
            // text box with WhenFalse added, so the two sit in one spot with opposite bindings.
            readingTextBoxDecimatedRate = new ReadingTextBox
            {
                Location = settingComboBoxSampleRate.Location,
                Size = new Size(100, 20),
                TabIndex = settingComboBoxSampleRate.TabIndex,
            };
            panelSampleRate.Controls.Add(readingTextBoxDecimatedRate);
            EventBindings.Set(readingTextBoxDecimatedRate, settings.DecimatedRate, EventBindings.Type.WhenFalse | EventBindings.Type.Visible);
            EventBindings.Set(settingComboBoxSampleRate, settings.DecimatedRate, EventBindings.Type.Visible);

            EventBindings.Set(labelScaleFreq, settings.ScaleBySetting, EventBindings.Type.Visible);
            EventBindings.Set(settingComboBoxFreqScaling, settings.ScaleBySetting, EventBindings.Type.Visible);

            _realTimeStatus = OmManager.Instance.Statebase.RealTimeStatus;
            // Measured sample rate changes also drive a refresh, because the bit clock and
            // decimated rate readouts depend on them.
            _realTimeStatus.ValueChanged += _rateParams_ValueChanged;

            // DrawItem is only raised once the combo is owner-drawn, so the handler below then
            // paints every item.
            settingComboBoxOverSampling.DrawMode = DrawMode.OwnerDrawFixed;
            settingComboBoxOverSampling.DrawItem += SettingComboBoxOverSamplingDrawItem;

            // Paints the initial state; the subscribed events only fire on later changes.
            UpdateControls();
        }

        private static void SettingComboBoxOverSamplingDrawItem(object sender, DrawItemEventArgs e)
        {
            // An index of -1 means there is no item to draw, for example the edit area with
            // nothing selected.
            if (e.Index == -1)
                return;

            var dd = (ComboBox) sender;
            using var brush = new SolidBrush(e.ForeColor);
            var font = e.Font;
            var text = dd.Items[e.Index].ToString();

            // Draw power of two as bold.
            if ((e.State & DrawItemState.ComboBoxEdit) != DrawItemState.ComboBoxEdit && IsAPowerOfTwo(text))
            {
                font = new Font(font, FontStyle.Bold);
            }

            e.DrawBackground();
            e.Graphics.DrawString(text, font, brush, e.Bounds);
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Removes letters and parentheses before parsing, so "64x" becomes 64 and counts, "3" does
        /// not, and a text that fails to parse leaves 0, which is rejected by the &gt; 0 test.
        /// </summary>
        private static bool IsAPowerOfTwo(string text)
        {
            var cleaned = Regex.Replace(text.ToLower(), @"[a-z\(\)]", "");
            double.TryParse(cleaned, out var value);
            var integerValue = (int)value;

            // A whole power of two has one set bit, so x & (x - 1) is zero: 8 (1000) & 7 (0111) =
            // 0. The equality check rejects fractions, since for 0.5 the cast gives 0, which
            // differs from 0.5.
            return (integerValue == value && integerValue > 0 && (integerValue & (integerValue - 1)) == 0);
        }

        /// <summary>
        /// Shared handler for the six settings and the real-time status; it ignores which one fired
        /// and redraws everything.
        /// </summary>
        void _rateParams_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        void UpdateControls()
        {
            // Layout is suspended so that the several property changes below cause a single
            // relayout.
            SuspendLayout();

            buttonPowerOn.Image = _settings.VddOn ? StaticResources.SignMonOn2 : StaticResources.SignMonOff2;
            numericUpDownChannels.Value = Enums.NumChannels(_settings.DataEdge);

            var value = OmManager.Instance.Statebase.RealTimeStatus.Value.MeasuredOutputSampleRate;
            // In Master mode the measured output rate is used; otherwise the DecimatedRate setting
            // is used. Either rate is scaled by the interpolation ratio, so 48000 Hz with a ratio
            // of 64 shows 3072000 Hz.
            var bitClockRate = (_settings.BitClkDir == ClockDirection.Master ? value : _settings.DecimatedRate.Value) *
                               _settings.Interpolation.ToRatio();
            readingTextBoxBitClkRate.Text = UnitServices.GetString(ReferencedValues.Empty, bitClockRate, Unit.Hertz, Unit.Hertz);
            // Always shows the measured rate, whatever the clock direction is.
            readingTextBoxDecimatedRate.Text = UnitServices.GetString(null, value, Unit.Hertz, Unit.Hertz);

            ResumeLayout();
        }

        private void buttonPowerOn_Click(object sender, EventArgs e)
        {
            // Only flips the value; the button image is changed in UpdateControls when a
            // subscribed change event runs.
            _settings.VddOn = !_settings.VddOn;
        }

        public Control GetControl(RegulationSource source)
        {
            // Only OutputSampleRate maps to a control; every other source returns null, which
            // callers must allow for.
            switch (source)
            {
                case RegulationSource.OutputSampleRate:
                    return settingComboBoxSampleRate;
            }
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                // Detaches exactly the six handlers that the constructor attached.
                if (_settings != null)
                {
                    _settings.PowerOnSetting.ValueChanged -= _rateParams_ValueChanged;
                    _settings.DataEdgeSetting.ValueChanged -= _rateParams_ValueChanged;
                    _settings.ScaleBySetting.ValueChanged -= _rateParams_ValueChanged;
                    _settings.BitClkDirSetting.ValueChanged -= _rateParams_ValueChanged;
                    _settings.InterpolationSetting.ValueChanged -= _rateParams_ValueChanged;
                    _settings.DecimatedRate.ValueChanged -= _rateParams_ValueChanged;
                    _settings = null;
                }

                if (_realTimeStatus != null)
                {
                    _realTimeStatus.ValueChanged -= _rateParams_ValueChanged;
                    _realTimeStatus = null;
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedSignalPathSetupPdmOutputControl));
            this.settingComboBoxClockDir = new DalleVex.Components.SettingComboBox();
            this.labelClockDir = new System.Windows.Forms.Label();
            this.settingComboBoxFixedRate = new DalleVex.Components.SettingComboBox();
            this.labelFixedRate = new System.Windows.Forms.Label();
            this.settingComboBoxFreqScaling = new DalleVex.Components.SettingComboBox();
            this.labelScaleFreq = new System.Windows.Forms.Label();
            this.labelDcPower = new System.Windows.Forms.Label();
            this.settingComboBoxModulation = new DalleVex.Components.SettingComboBox();
            this.labelModulation = new System.Windows.Forms.Label();
            this.labelChannels = new System.Windows.Forms.Label();
            this.numericUpDownChannels = new System.Windows.Forms.NumericUpDown();
            this.buttonPowerOn = new System.Windows.Forms.Button();
            this.labelSampleRate = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.tableLayoutPanelModulator = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.settingComboBoxModulatorOrder = new DalleVex.Components.SettingComboBox();
            this.settingComboBoxModulatorOsr = new DalleVex.Components.SettingComboBox();
            this.panelFixedRate = new System.Windows.Forms.Panel();
            this.labelModulator = new System.Windows.Forms.Label();
            this.labelOverSampling = new System.Windows.Forms.Label();
            this.settingComboBoxOverSampling = new DalleVex.Components.SettingComboBox();
            this.panelVdd = new System.Windows.Forms.Panel();
            this.settingComboBoxVdd = new DalleVex.Components.SettingComboBox();
            this.panelLogicLevel = new System.Windows.Forms.Panel();
            this.settingComboBoxLogicLevel = new DalleVex.Components.SettingComboBox();
            this.labelBitClockRate = new System.Windows.Forms.Label();
            this.readingTextBoxBitClkRate = new DalleVex.FenmeVio.Controls.ReadingTextBox();
            this.labelVddLevel = new System.Windows.Forms.Label();
            this.panelSampleRate = new System.Windows.Forms.Panel();
            this.settingComboBoxSampleRate = new DalleVex.Components.SettingComboBox();
            this.labelVdd = new System.Windows.Forms.Label();
            this.settingCheckBoxVLimit = new DalleVex.Components.SettingCheckBox();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownChannels)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanelModulator.SuspendLayout();
            this.panelFixedRate.SuspendLayout();
            this.panelVdd.SuspendLayout();
            this.panelLogicLevel.SuspendLayout();
            this.panelSampleRate.SuspendLayout();
            this.SuspendLayout();
            // 
            // settingComboBoxClockDir
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxClockDir, DalleVex.FenmeVio.UserModel.HelpContextId.eHelpTopicInvalid);
            this.settingComboBoxClockDir.FormattingEnabled = true;
            this.settingComboBoxClockDir.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxClockDir, "settingComboBoxClockDir");
            this.settingComboBoxClockDir.Name = "settingComboBoxClockDir";
            this.settingComboBoxClockDir.Setting = null;
            this.settingComboBoxClockDir.ShowUpownButtons = false;
            // 
            // labelClockDir
            // 
            resources.ApplyResources(this.labelClockDir, "labelClockDir");
            this.helpContextProvider1.SetContextId(this.labelClockDir, DalleVex.FenmeVio.UserModel.HelpContextId.eHelpTopicInvalid);
            this.labelClockDir.Name = "labelClockDir";
            // 
            // settingComboBoxFixedRate
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxFixedRate, DalleVex.FenmeVio.UserModel.HelpContextId.eHelpTopicInvalid);
            this.settingComboBoxFixedRate.FormattingEnabled = true;
            this.settingComboBoxFixedRate.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxFixedRate, "settingComboBoxFixedRate");
            this.settingComboBoxFixedRate.Name = "settingComboBoxFixedRate";
            this.settingComboBoxFixedRate.Setting = null;
            this.settingComboBoxFixedRate.ShowUpownButtons = false;
            // 
            // labelFixedRate
            // 
            resources.ApplyResources(this.labelFixedRate, "labelFixedRate");
            this.helpContextProvider1.SetContextId(this.labelFixedRate, DalleVex.FenmeVio.UserModel.HelpContextId.eHelpTopicInvalid);
            this.labelFixedRate.Name = "labelFixedRate";
            // 
            // settingComboBoxFreqScaling
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxFreqScaling, DalleVex.FenmeVio.UserModel.HelpContextId.eHelpTopicInvalid);
            this.settingComboBoxFreqScaling.FormattingEnabled = true;
            this.settingComboBoxFreqScaling.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxFreqScaling, "settingComboBoxFreqScaling");
            this.settingComboBoxFreqScaling.Name = "settingComboBoxFreqScaling";
            this.settingComboBoxFreqScaling.Setting = null;
            this.settingComboBoxFreqScaling.ShowUpownButtons = false;
            // 
            // labelScaleFreq
            // 
            resources.ApplyResources(this.labelScaleFreq, "labelScaleFreq");
            this.helpContextProvider1.SetContextId(this.labelScaleFreq, DalleVex.FenmeVio.UserModel.HelpContextId.eHelpTopicInvalid);
            this.labelScaleFreq.Name = "labelScaleFreq";
            // 
            // labelDcPower
            // 
            resources.ApplyResources(this.labelDcPower, "labelDcPower");
            this.helpContextProvider1.SetContextId(this.labelDcPower, DalleVex.FenmeVio.UserModel.HelpContextId.eHelpTopicInvalid);
            this.labelDcPower.Name = "labelDcPower";
            // 
            // settingComboBoxModulation
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxModulation, DalleVex.FenmeVio.UserModel.HelpContextId.eHelpTopicInvalid);
            this.settingComboBoxModulation.FormattingEnabled = true;
            this.settingComboBoxModulation.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxModulation, "settingComboBoxModulation");
            this.settingComboBoxModulation.Name = "settingComboBoxModulation";
            this.settingComboBoxModulation.Setting = null;
            this.settingComboBoxModulation.ShowUpownButtons = false;
            // 
            // labelModulation
            // 
            resources.ApplyResources(this.labelModulation, "labelModulation");
            this.helpContextProvider1.SetContextId(this.labelModulation, DalleVex.FenmeVio.UserModel.HelpContextId.eHelpTopicInvalid);
            this.labelModulation.Name = "labelModulation";
            // 
            // labelChannels
            // 
            resources.ApplyResources(this.labelChannels, "labelChannels");
            this.helpContextProvider1.SetContextId(this.labelChannels, DalleVex.FenmeVio.UserModel.HelpContextId.eHelpTopicInvalid);
            this.labelChannels.Name = "labelChannels";
            // 
            // numericUpDownChannels
            // 
            this.helpContextProvider1.SetContextId(this.numericUpDownChannels, DalleVex.FenmeVio.UserModel.HelpContextId.eHelpTopicInvalid);
            resources.ApplyResources(this.numericUpDownChannels, "numericUpDownChannels");
            this.numericUpDownChannels.Name = "numericUpDownChannels";
            this.numericUpDownChannels.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // buttonPowerOn
            // 
            resources.ApplyResources(this.buttonPowerOn, "buttonPowerOn");
            this.helpContextProvider1.SetContextId(this.buttonPowerOn, DalleVex.FenmeVio.UserModel.HelpContextId.eHelpTopicInvalid);
            this.buttonPowerOn.Image = global::DalleVex.FenmeVio.Properties.Resources.toggle_switch_OFF;
            this.buttonPowerOn.Name = "buttonPowerOn";
            this.buttonPowerOn.UseVisualStyleBackColor = true;
            this.buttonPowerOn.Click += new System.EventHandler(this.buttonPowerOn_Click);
            // 
            // labelSampleRate
            // 
            resources.ApplyResources(this.labelSampleRate, "labelSampleRate");
            this.helpContextProvider1.SetContextId(this.labelSampleRate, DalleVex.FenmeVio.UserModel.HelpContextId.eHelpTopicInvalid);
            this.labelSampleRate.Name = "labelSampleRate";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.tableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.eHelpTopicInvalid);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanelModulator, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.panelFixedRate, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.labelModulator, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelOverSampling, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxOverSampling, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panelVdd, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.panelLogicLevel, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.labelClockDir, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonPowerOn, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.labelDcPower, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxClockDir, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelFixedRate, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.labelSampleRate, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelScaleFreq, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.labelModulation, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxModulation, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelChannels, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDownChannels, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxFreqScaling, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.labelBitClockRate, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.readingTextBoxBitClkRate, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelVddLevel, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.panelSampleRate, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelVdd, 0, 12);
            this.tableLayoutPanel1.Controls.Add(this.settingCheckBoxVLimit, 1, 11);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanelModulator
            // 
            resources.ApplyResources(this.tableLayoutPanelModulator, "tableLayoutPanelModulator");
            this.helpContextProvider1.SetContextId(this.tableLayoutPanelModulator, DalleVex.FenmeVio.UserModel.HelpContextId.eHelpTopicInvalid);
            this.tableLayoutPanelModulator.Controls.Add(this.settingComboBoxModulatorOrder, 0, 0);
            this.tableLayoutPanelModulator.Controls.Add(this.settingComboBoxModulatorOsr, 1, 0);
            this.tableLayoutPanelModulator.Name = "tableLayoutPanelModulator";
            // 
            // settingComboBoxModulatorOrder
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxModulatorOrder, DalleVex.FenmeVio.UserModel.HelpContextId.eHelpTopicInvalid);
            this.settingComboBoxModulatorOrder.FormattingEnabled = true;
            this.settingComboBoxModulatorOrder.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxModulatorOrder, "settingComboBoxModulatorOrder");
            this.settingComboBoxModulatorOrder.Name = "settingComboBoxModulatorOrder";
            this.settingComboBoxModulatorOrder.Setting = null;
            this.settingComboBoxModulatorOrder.ShowUpownButtons = false;
            // 
            // settingComboBoxModulatorOsr
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxModulatorOsr, DalleVex.FenmeVio.UserModel.HelpContextId.eHelpTopicInvalid);
            this.settingComboBoxModulatorOsr.FormattingEnabled = true;
            this.settingComboBoxModulatorOsr.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxModulatorOsr, "settingComboBoxModulatorOsr");
            this.settingComboBoxModulatorOsr.Name = "settingComboBoxModulatorOsr";
            this.settingComboBoxModulatorOsr.Setting = null;
            this.settingComboBoxModulatorOsr.ShowUpownButtons = false;
            // 
            // panelFixedRate
            // 
            resources.ApplyResources(this.panelFixedRate, "panelFixedRate");
            this.helpContextProvider1.SetContextId(this.panelFixedRate, DalleVex.FenmeVio.UserModel.HelpContextId.eHelpTopicInvalid);
            this.panelFixedRate.Controls.Add(this.settingComboBoxFixedRate);
            this.panelFixedRate.Name = "panelFixedRate";
            // 
            // labelModulator
            // 
            resources.ApplyResources(this.labelModulator, "labelModulator");
            this.helpContextProvider1.SetContextId(this.labelModulator, DalleVex.FenmeVio.UserModel.HelpContextId.eHelpTopicInvalid);
            this.labelModulator.Name = "labelModulator";
            // 
            // labelOverSampling
            // 
            resources.ApplyResources(this.labelOverSampling, "labelOverSampling");
            this.helpContextProvider1.SetContextId(this.labelOverSampling, DalleVex.FenmeVio.UserModel.HelpContextId.eHelpTopicInvalid);
            this.labelOverSampling.Name = "labelOverSampling";
            // 
            // settingComboBoxOverSampling
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxOverSampling, DalleVex.FenmeVio.UserModel.HelpContextId.eHelpTopicInvalid);
            this.settingComboBoxOverSampling.FormattingEnabled = true;
            this.settingComboBoxOverSampling.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxOverSampling, "settingComboBoxOverSampling");
            this.settingComboBoxOverSampling.Name = "settingComboBoxOverSampling";
            this.settingComboBoxOverSampling.Setting = null;
            this.settingComboBoxOverSampling.ShowUpownButtons = false;
            // 
            // panelVdd
            // 
            resources.ApplyResources(this.panelVdd, "panelVdd");
            this.helpContextProvider1.SetContextId(this.panelVdd, DalleVex.FenmeVio.UserModel.HelpContextId.eHelpTopicInvalid);
            this.panelVdd.Controls.Add(this.settingComboBoxVdd);
            this.panelVdd.Name = "panelVdd";
            // 
            // settingComboBoxVdd
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxVdd, DalleVex.FenmeVio.UserModel.HelpContextId.eHelpTopicInvalid);
            this.settingComboBoxVdd.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxVdd, "settingComboBoxVdd");
            this.settingComboBoxVdd.Name = "settingComboBoxVdd";
            this.settingComboBoxVdd.Setting = null;
            this.settingComboBoxVdd.ShowUpownButtons = true;
            // 
            // panelLogicLevel
            // 
            resources.ApplyResources(this.panelLogicLevel, "panelLogicLevel");
            this.helpContextProvider1.SetContextId(this.panelLogicLevel, DalleVex.FenmeVio.UserModel.HelpContextId.eHelpTopicInvalid);
            this.panelLogicLevel.Controls.Add(this.settingComboBoxLogicLevel);
            this.panelLogicLevel.Name = "panelLogicLevel";
            // 
            // settingComboBoxLogicLevel
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxLogicLevel, DalleVex.FenmeVio.UserModel.HelpContextId.eHelpTopicInvalid);
            this.settingComboBoxLogicLevel.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxLogicLevel, "settingComboBoxLogicLevel");
            this.settingComboBoxLogicLevel.Name = "settingComboBoxLogicLevel";
            this.settingComboBoxLogicLevel.Setting = null;
            this.settingComboBoxLogicLevel.ShowUpownButtons = true;
            // 
            // labelBitClockRate
            // 
            resources.ApplyResources(this.labelBitClockRate, "labelBitClockRate");
            this.helpContextProvider1.SetContextId(this.labelBitClockRate, DalleVex.FenmeVio.UserModel.HelpContextId.eHelpTopicInvalid);
            this.labelBitClockRate.Name = "labelBitClockRate";
            // 
            // readingTextBoxBitClkRate
            // 
            this.readingTextBoxBitClkRate.BackColor = System.Drawing.Color.Black;
            this.helpContextProvider1.SetContextId(this.readingTextBoxBitClkRate, DalleVex.FenmeVio.UserModel.HelpContextId.eHelpTopicInvalid);
            this.readingTextBoxBitClkRate.ForeColor = System.Drawing.Color.Lime;
            resources.ApplyResources(this.readingTextBoxBitClkRate, "readingTextBoxBitClkRate");
            this.readingTextBoxBitClkRate.Name = "readingTextBoxBitClkRate";
            this.readingTextBoxBitClkRate.ReadOnly = true;
            this.readingTextBoxBitClkRate.ShowDisabled = false;
            // 
            // labelVddLevel
            // 
            resources.ApplyResources(this.labelVddLevel, "labelVddLevel");
            this.helpContextProvider1.SetContextId(this.labelVddLevel, DalleVex.FenmeVio.UserModel.HelpContextId.eHelpTopicInvalid);
            this.labelVddLevel.Name = "labelVddLevel";
            // 
            // panelSampleRate
            // 
            resources.ApplyResources(this.panelSampleRate, "panelSampleRate");
            this.helpContextProvider1.SetContextId(this.panelSampleRate, DalleVex.FenmeVio.UserModel.HelpContextId.eHelpTopicInvalid);
            this.panelSampleRate.Controls.Add(this.settingComboBoxSampleRate);
            this.panelSampleRate.Name = "panelSampleRate";
            // 
            // settingComboBoxSampleRate
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxSampleRate, DalleVex.FenmeVio.UserModel.HelpContextId.eHelpTopicInvalid);
            this.settingComboBoxSampleRate.FormattingEnabled = true;
            this.settingComboBoxSampleRate.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxSampleRate, "settingComboBoxSampleRate");
            this.settingComboBoxSampleRate.Name = "settingComboBoxSampleRate";
            this.settingComboBoxSampleRate.Setting = null;
            this.settingComboBoxSampleRate.ShowUpownButtons = true;
            // 
            // labelVdd
            // 
            resources.ApplyResources(this.labelVdd, "labelVdd");
            this.helpContextProvider1.SetContextId(this.labelVdd, DalleVex.FenmeVio.UserModel.HelpContextId.eHelpTopicInvalid);
            this.labelVdd.Name = "labelVdd";
            // 
            // settingCheckBoxVLimit
            // 
            resources.ApplyResources(this.settingCheckBoxVLimit, "settingCheckBoxVLimit");
            this.helpContextProvider1.SetContextId(this.settingCheckBoxVLimit, DalleVex.FenmeVio.UserModel.HelpContextId.eHelpTopicInvalid);
            this.settingCheckBoxVLimit.Name = "settingCheckBoxVLimit";
            this.settingCheckBoxVLimit.Setting = null;
            this.settingCheckBoxVLimit.UseVisualStyleBackColor = true;
            // 
            // AdvancedSignalPathSetupPdmOutputControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.eUI_Adv_PDM_Scaling);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "AdvancedSignalPathSetupPdmOutputControl";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownChannels)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanelModulator.ResumeLayout(false);
            this.panelFixedRate.ResumeLayout(false);
            this.panelVdd.ResumeLayout(false);
            this.panelLogicLevel.ResumeLayout(false);
            this.panelSampleRate.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Readonly because it is assigned once in the constructor; the designer code never creates
        /// it.
        /// </summary>
        private readonly ReadingTextBox readingTextBoxDecimatedRate;
        private SettingComboBox settingComboBoxClockDir;
        private Label labelClockDir;
        private SettingComboBox settingComboBoxFixedRate;
        private Label labelFixedRate;
        private SettingComboBox settingComboBoxFreqScaling;
        private Label labelScaleFreq;
        private Label labelDcPower;
        private SettingComboBox settingComboBoxModulation;
        private Label labelModulation;
        private Label labelChannels;
        private NumericUpDown numericUpDownChannels;
        private Button buttonPowerOn;
        private Label labelSampleRate;
        /// <summary>
        /// The control that GetControl returns for OutputSampleRate.
        /// </summary>
        private SettingComboBox settingComboBoxSampleRate;
        private Label labelBitClockRate;
        private ReadingTextBox readingTextBoxBitClkRate;
        private HelpContextProvider helpContextProvider1;
        private Label labelVddLevel;
        private Panel panelVdd;
        private SettingComboBox settingComboBoxVdd;
        private Panel panelLogicLevel;
        private SettingComboBox settingComboBoxLogicLevel;
        private Label labelOverSampling;
        private SettingComboBox settingComboBoxOverSampling;
        private Label labelModulator;
        private SettingComboBox settingComboBoxModulatorOrder;
        private Panel panelSampleRate;
        private Panel panelFixedRate;
        private SettingComboBox settingComboBoxModulatorOsr;
        private ApTableLayoutPanel tableLayoutPanel1;
        private ApTableLayoutPanel tableLayoutPanelModulator;
        private Label labelVdd;
        private SettingCheckBox settingCheckBoxVLimit;
    }
}
