/*
 * Hosts the editor for the PDM input settings: the constructor binds the setting controls to the
 * settings passed in, then subscribes one handler to several settings and to the live real-time
 * status. Every change goes through that handler to UpdateControls, which recomputes the power
 * button image, the channel count, the bit clock reading and the decimated rate reading. Order
 * matters: InitializeComponent must run first because the constructor reuses designer controls,
 * and UpdateControls runs last because it reads both subscribed sources. The oversampling combo
 * box is owner-drawn so that list entries whose numbers are powers of two appear bold. Dispose
 * removes every subscription the constructor made.
 */
#pragma warning disable CanBeReplacedWithTryCastAndCheckForNull // Can be replaced with 'as' and null check
#pragma warning disable InconsistentNaming
#pragma warning disable RedundantDelegateCreation
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;
using DalleVex.Om.Common;
using DalleVex.Om.Csm;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Common;
using DalleVex.Common.Controls;
using DalleVex.Core;
using DalleVex.Components;
using DrawMode=System.Windows.Forms.DrawMode;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// This is the settings dialog for the PDM input type.
    /// </summary>
    internal class AdvancedSignalPathSetupPdmInputControl : DalleVex.FenmeVio.Forms.DigitalInputSettingsBaseControl
	{
		/// <summary>
		/// Source of every value UpdateControls reads, and target of the power toggle; set to null
		/// in Dispose once its handlers are removed.
		/// </summary>
		private PdmInputSettings _settings;
		/// <summary>
		/// Live status read in UpdateControls for the input domains and measured sample rates; also
		/// set to null in Dispose.
		/// </summary>
		private ICustomKind_ReadOnly<RealTimeStatusInfo> _realTimeStatus;
	    /// <summary>
	    /// Built in code rather than by the designer; once added to panelSampleRate it is disposed
	    /// along with that panel's child controls.
	    /// </summary>
	    private readonly ReadingTextBox readingTextBoxDecimatedRate;

        public AdvancedSignalPathSetupPdmInputControl(PdmInputSettings settings) : base()
		{
			// Every control used below is created here, so this call must come before any binding.
			InitializeComponent();

			// Save off the loaded settings
			_settings = settings;

			// Register for INPUT events (other than data rate)
            _settings.DataEdgeSetting.ValueChanged += _rateParams_ValueChanged;
            // Every handler added here must be removed in Dispose, or the settings keep this
            // control alive and keep calling UpdateControls after it is gone.
            _settings.PowerOnSetting.ValueChanged += _rateParams_ValueChanged;
		    _settings.DecimationSetting.ValueChanged += _rateParams_ValueChanged;
            _settings.BitClkDirSetting.ValueChanged += _rateParams_ValueChanged;

            // PDM Settings
            settingCheckBoxVLimit.Setting = _settings.VLimitOnSetting;
            // The parameter settings and the field _settings refer to the same object at this
            // point.
            settingComboBoxClockDir.Setting = settings.BitClkDirSetting;
            settingComboBoxModulation.Setting = settings.DataEdgeSetting;
		    settingComboBoxLogicLevel.Setting = settings.LogicLevel;
		    settingComboBoxVdd.Setting = settings.VddLevel;
            settingComboBoxOverSampling.Setting = settings.DecimationSetting;
            // The decimated-rate reading sits at the sample-rate combo's position in the same
            // panel; the bindings below show only one of the two at a time, depending on the
            // DecimatedRate setting.
            readingTextBoxDecimatedRate = new ReadingTextBox
                                              {
                                                  Location=settingComboBoxSampleRate.Location,
                                                  Size=readingTextBoxBitClkRate.Size,
                                                  TabIndex=settingComboBoxSampleRate.TabIndex
                                              };
            // Placed in the same panel, and so the same table cell, as the sample-rate combo box
            // it stands in for.
            panelSampleRate.Controls.Add(readingTextBoxDecimatedRate);
		    settingComboBoxSampleRate.Setting = settings.DecimatedRate;
		    // Removed in Dispose like the other rate subscriptions. VLimitOnSetting, LogicLevel
		    // and VddLevel are bound only to their controls and do not trigger UpdateControls.
		    settings.DecimatedRate.ValueChanged += _rateParams_ValueChanged;
		    // The reading is visible when the setting is false; the combo box is visible when it
		    // is true.
		    EventBindings.Set(readingTextBoxDecimatedRate, settings.DecimatedRate, EventBindings.Type.WhenFalse | EventBindings.Type.Visible);
		    EventBindings.Set(settingComboBoxSampleRate, settings.DecimatedRate, EventBindings.Type.Visible);
		    
            // Register for live feedback
            _realTimeStatus = OmManager.Instance.Statebase.RealTimeStatus;
            // Live status changes refresh the bit clock and decimated rate readings.
            _realTimeStatus.ValueChanged+= _rateParams_ValueChanged;

            // handle super/sub scaling
            settingComboBoxOverSampling.DrawMode = DrawMode.OwnerDrawFixed;
            // Only this combo box uses the handler, so the handler can cast its sender to
            // ComboBox.
            settingComboBoxOverSampling.DrawItem += SettingComboBoxOverSamplingDrawItem;
            settingComboBoxSampleRateType.Setting = settings.InputFrequencyScalingTypeSetting;
            settingComboBoxFixedRate.Setting = settings.FixedInputSampleRateSetting;
            EventBindings.Set(settingComboBoxFixedRate, settings.FixedInputSampleRateSetting, EventBindings.Type.Visible);
            EventBindings.Set(labelFixedInputRate, settings.FixedInputSampleRateSetting, EventBindings.Type.Visible);
            Connect(panelFixedRate, settings.FixedInputSampleRateSetting);
            
            // initial screen draw
			UpdateControls();
		}

        /// <summary>
        /// Draws each entry from its ToString text, so what appears in the list depends only on how
        /// the items format themselves.
        /// </summary>
        private static void SettingComboBoxOverSamplingDrawItem(object sender, DrawItemEventArgs e)
        {
            // Index is -1 when there is no item to draw, such as an empty list.
            if (e.Index == -1)
            {
                return;
            }

            var comboBox = (ComboBox) sender;
            using(var brush=new SolidBrush(e.ForeColor))
            {
                Font font = e.Font;
                var txt =comboBox.Items[e.Index].ToString();
                // Bold is applied only to list entries, never to the edit portion of the combo
                // box.
                if ((e.State & DrawItemState.ComboBoxEdit) != DrawItemState.ComboBoxEdit)
                {
                    // For example, an item "64" is drawn bold and an item "48" is drawn in the
                    // normal font.
                    if (IsAPowerOfTwo(txt))
                        font=new Font(font,FontStyle.Bold);
                }
                e.DrawBackground();
                e.Graphics.DrawString(txt, font, brush,e.Bounds);
                e.DrawFocusRectangle();
            }
        }

        /// <summary>
        /// Worked cases: "1" gives 1 &amp; 0 = 0, which is true; "3" gives 3 &amp; 2 = 2, which is
        /// false; "0.5" truncates to 0, and 0 is not equal to 0.5, so it is false.
        /// </summary>
        private static bool IsAPowerOfTwo(string text)
        {
            
            // Letters and parentheses are stripped so an item such as "64 (x)" parses as 64.
            var numberString = Regex.Replace(text.ToLower(), @"[a-z\(\)]", "");
            // If parsing fails, value stays 0, and 0 passes the bit test below, so such items
            // count as a power of two.
            var canParse = double.TryParse(numberString, out var value);
            // For "2.5" the cast yields 2, so the equality test below fails.
            var isInteger = (int)value;
            // The cast truncates, so a fractional value fails the equality test; x & (x - 1) is
            // zero only when x has at most one bit set.
            return (isInteger == value && (isInteger & (isInteger - 1)) == 0);
        }

	    /// <summary>
	    /// Shared by all subscriptions; the sender and arguments are ignored, and every reading is
	    /// recomputed.
	    /// </summary>
	    private void _rateParams_ValueChanged(object sender, EventArgs e)
		{
			UpdateControls();
		}

		/// <summary>
		/// Requires _settings and _realTimeStatus to be non-null, which stops being true after
		/// Dispose. It also requires at least two entries in InputDomains and an entry in
		/// MeasuredInputSampleRates for the chosen channel.
		/// </summary>
		private void UpdateControls()
		{
            // Replaces the designer's initial toggle image on every refresh.
            buttonPowerOn.Image = _settings.VddOn ? DalleVex.Common.Controls.StaticResources.SignMonOn2 : DalleVex.Common.Controls.StaticResources.SignMonOff2;
			// The channel count follows from the data edge setting.
			numericUpDownChannels.Value = Enums.NumChannels(_settings.DataEdge);

		    // Picks the last of the first two input domains that is digital; if neither is
		    // digital, channel 0 is used.
		    int inputChannel = 0;
		    // For example, [Digital, Digital] gives 1, [Digital, Analog] gives 0, and [Analog,
		    // Digital] gives 1.
		    for (int i = 0; i < 2; i++)
		    {
		        if (_realTimeStatus.Value.InputDomains[i] == InputDomain.Digital)
		            inputChannel = i;
		    }
		    // This measured rate is shown as the decimated rate regardless of clock direction.
		    var clk = _realTimeStatus.Value.MeasuredInputSampleRates[inputChannel];
            // In Input clock direction the measured rate is used; otherwise the configured
            // decimated rate. Either is multiplied by the oversampling ratio, so 48000 Hz at a
            // ratio of 64 shows a bit clock of 3072000 Hz.
            var bitClk = ( _settings.BitClkDir == ClockDirection.Input? clk: _settings.DecimatedRate.Value) * Enums.ToRatio(_settings.Decimation);
            // Both readings are formatted with hertz as the unit.
            readingTextBoxBitClkRate.Text = UnitServices.GetString(ReferencedValues.Empty, bitClk, Unit.Hertz, Unit.Hertz);
            readingTextBoxDecimatedRate.Text = UnitServices.GetString(null, clk, Unit.Hertz, Unit.Hertz);
		}

		/// <summary>
		/// Only flips the value; the display updates through the change subscription rather than
		/// here.
		/// </summary>
		private void buttonPowerOn_Click(object sender, EventArgs e)
		{
			// The setter is expected to raise PowerOnSetting.ValueChanged, which refreshes the
			// button image.
			_settings.VddOn = !_settings.VddOn;
		}

		/// <summary>
		/// Unhook from all events which were connected to the setting for proper cleanup.
		/// </summary> 
        protected override void Dispose(bool disposing)
		{
            // Managed cleanup runs only when disposing is true; when it is false, only the base
            // call runs.
            if (disposing)
            {
                // Holds imageList1 and helpContextProvider1, which were created with this
                // container.
                if (components != null)
                    components.Dispose();
                // _settings and _realTimeStatus are nulled after unhooking so a second Dispose
                // call does not unhook again.
                if (_settings != null)
                {
                    // Unregister for control events
                    _settings.PowerOnSetting.ValueChanged -= _rateParams_ValueChanged;
                    _settings.DataEdgeSetting.ValueChanged -= _rateParams_ValueChanged;
                    _settings.DecimationSetting.ValueChanged -= _rateParams_ValueChanged;
                    _settings.BitClkDirSetting.ValueChanged -= _rateParams_ValueChanged;
                    _settings.DecimatedRate.ValueChanged -= _rateParams_ValueChanged;

                    _settings = null;
                }
                if(_realTimeStatus!=null)
                {
                    _realTimeStatus.ValueChanged -= _rateParams_ValueChanged;
                    _realTimeStatus = null;
                }
            }
            // Runs after the unhooking so that base cleanup sees this control already detached
            // from the settings.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedSignalPathSetupPdmInputControl));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.settingComboBoxClockDir = new DalleVex.Components.SettingComboBox();
            this.labelClockDir = new System.Windows.Forms.Label();
            this.settingComboBoxSampleRate = new DalleVex.Components.SettingComboBox();
            this.labelSampleRate = new System.Windows.Forms.Label();
            this.labelDcPower = new System.Windows.Forms.Label();
            this.settingComboBoxModulation = new DalleVex.Components.SettingComboBox();
            this.labelModulation = new System.Windows.Forms.Label();
            this.labelChannels = new System.Windows.Forms.Label();
            this.numericUpDownChannels = new System.Windows.Forms.NumericUpDown();
            this.buttonPowerOn = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.labelFixedInputRate = new System.Windows.Forms.Label();
            this.labelExpectedSampleRate = new System.Windows.Forms.Label();
            this.settingComboBoxSampleRateType = new DalleVex.Components.SettingComboBox();
            this.panelFixedRate = new System.Windows.Forms.Panel();
            this.settingComboBoxFixedRate = new DalleVex.Components.SettingComboBox();
            this.labelOverSampling = new System.Windows.Forms.Label();
            this.panelVdd = new System.Windows.Forms.Panel();
            this.settingComboBoxVdd = new DalleVex.Components.SettingComboBox();
            this.panelLogicLevel = new System.Windows.Forms.Panel();
            this.settingComboBoxLogicLevel = new DalleVex.Components.SettingComboBox();
            this.readingTextBoxBitClkRate = new DalleVex.FenmeVio.Controls.ReadingTextBox();
            this.labelBitClockRate = new System.Windows.Forms.Label();
            this.labelDcLevel = new System.Windows.Forms.Label();
            this.settingComboBoxOverSampling = new DalleVex.Components.SettingComboBox();
            this.panelSampleRate = new System.Windows.Forms.Panel();
            this.labelVdd = new System.Windows.Forms.Label();
            this.settingCheckBoxVLimit = new DalleVex.Components.SettingCheckBox();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownChannels)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelFixedRate.SuspendLayout();
            this.panelVdd.SuspendLayout();
            this.panelLogicLevel.SuspendLayout();
            this.panelSampleRate.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "OutputsOn.png");
            this.imageList1.Images.SetKeyName(1, "OutputsOff.png");
            // 
            // settingComboBoxClockDir
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxClockDir, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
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
            this.helpContextProvider1.SetContextId(this.labelClockDir, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this.labelClockDir.Name = "labelClockDir";
            // 
            // settingComboBoxSampleRate
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxSampleRate, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this.settingComboBoxSampleRate.FormattingEnabled = true;
            this.settingComboBoxSampleRate.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxSampleRate, "settingComboBoxSampleRate");
            this.settingComboBoxSampleRate.Name = "settingComboBoxSampleRate";
            this.settingComboBoxSampleRate.Setting = null;
            this.settingComboBoxSampleRate.ShowUpownButtons = true;
            // 
            // labelSampleRate
            // 
            resources.ApplyResources(this.labelSampleRate, "labelSampleRate");
            this.helpContextProvider1.SetContextId(this.labelSampleRate, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this.labelSampleRate.Name = "labelSampleRate";
            // 
            // labelDcPower
            // 
            resources.ApplyResources(this.labelDcPower, "labelDcPower");
            this.helpContextProvider1.SetContextId(this.labelDcPower, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this.labelDcPower.Name = "labelDcPower";
            // 
            // settingComboBoxModulation
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxModulation, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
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
            this.helpContextProvider1.SetContextId(this.labelModulation, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this.labelModulation.Name = "labelModulation";
            // 
            // labelChannels
            // 
            resources.ApplyResources(this.labelChannels, "labelChannels");
            this.helpContextProvider1.SetContextId(this.labelChannels, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this.labelChannels.Name = "labelChannels";
            // 
            // numericUpDownChannels
            // 
            this.helpContextProvider1.SetContextId(this.numericUpDownChannels, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            resources.ApplyResources(this.numericUpDownChannels, "numericUpDownChannels");
            this.numericUpDownChannels.Name = "numericUpDownChannels";
            this.numericUpDownChannels.Value = new decimal(new int[] {2,0,0,0});
            // 
            // buttonPowerOn
            // 
            resources.ApplyResources(this.buttonPowerOn, "buttonPowerOn");
            this.helpContextProvider1.SetContextId(this.buttonPowerOn, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this.buttonPowerOn.Image = global::DalleVex.FenmeVio.Properties.Resources.toggle_switch_OFF;
            this.buttonPowerOn.Name = "buttonPowerOn";
            this.buttonPowerOn.UseVisualStyleBackColor = true;
            this.buttonPowerOn.Click += new System.EventHandler(this.buttonPowerOn_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.tableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this.tableLayoutPanel1.Controls.Add(this.labelFixedInputRate, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.labelExpectedSampleRate, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxSampleRateType, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.panelFixedRate, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.labelOverSampling, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panelVdd, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.panelLogicLevel, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.readingTextBoxBitClkRate, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelBitClockRate, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelClockDir, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonPowerOn, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.labelDcPower, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxClockDir, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelSampleRate, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelModulation, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDownChannels, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelChannels, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxModulation, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelDcLevel, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxOverSampling, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panelSampleRate, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelVdd, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.settingCheckBoxVLimit, 1, 8);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labelFixedInputRate
            // 
            resources.ApplyResources(this.labelFixedInputRate, "labelFixedInputRate");
            this.helpContextProvider1.SetContextId(this.labelFixedInputRate, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this.labelFixedInputRate.Name = "labelFixedInputRate";
            // 
            // labelExpectedSampleRate
            // 
            resources.ApplyResources(this.labelExpectedSampleRate, "labelExpectedSampleRate");
            this.helpContextProvider1.SetContextId(this.labelExpectedSampleRate, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this.labelExpectedSampleRate.Name = "labelExpectedSampleRate";
            // 
            // settingComboBoxSampleRateType
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxSampleRateType, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this.settingComboBoxSampleRateType.FormattingEnabled = true;
            this.settingComboBoxSampleRateType.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxSampleRateType, "settingComboBoxSampleRateType");
            this.settingComboBoxSampleRateType.Name = "settingComboBoxSampleRateType";
            this.settingComboBoxSampleRateType.Setting = null;
            this.settingComboBoxSampleRateType.ShowUpownButtons = false;
            // 
            // panelFixedRate
            // 
            resources.ApplyResources(this.panelFixedRate, "panelFixedRate");
            this.helpContextProvider1.SetContextId(this.panelFixedRate, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this.panelFixedRate.Controls.Add(this.settingComboBoxFixedRate);
            this.panelFixedRate.Name = "panelFixedRate";
            // 
            // settingComboBoxFixedRate
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxFixedRate, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this.settingComboBoxFixedRate.FormattingEnabled = true;
            this.settingComboBoxFixedRate.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxFixedRate, "settingComboBoxFixedRate");
            this.settingComboBoxFixedRate.Name = "settingComboBoxFixedRate";
            this.settingComboBoxFixedRate.Setting = null;
            this.settingComboBoxFixedRate.ShowUpownButtons = true;
            // 
            // labelOverSampling
            // 
            resources.ApplyResources(this.labelOverSampling, "labelOverSampling");
            this.helpContextProvider1.SetContextId(this.labelOverSampling, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this.labelOverSampling.Name = "labelOverSampling";
            // 
            // panelVdd
            // 
            resources.ApplyResources(this.panelVdd, "panelVdd");
            this.helpContextProvider1.SetContextId(this.panelVdd, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this.panelVdd.Controls.Add(this.settingComboBoxVdd);
            this.panelVdd.Name = "panelVdd";
            // 
            // settingComboBoxVdd
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxVdd, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this.settingComboBoxVdd.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxVdd, "settingComboBoxVdd");
            this.settingComboBoxVdd.Name = "settingComboBoxVdd";
            this.settingComboBoxVdd.Setting = null;
            this.settingComboBoxVdd.ShowUpownButtons = true;
            // 
            // panelLogicLevel
            // 
            resources.ApplyResources(this.panelLogicLevel, "panelLogicLevel");
            this.helpContextProvider1.SetContextId(this.panelLogicLevel, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this.panelLogicLevel.Controls.Add(this.settingComboBoxLogicLevel);
            this.panelLogicLevel.Name = "panelLogicLevel";
            // 
            // settingComboBoxLogicLevel
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxLogicLevel, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this.settingComboBoxLogicLevel.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxLogicLevel, "settingComboBoxLogicLevel");
            this.settingComboBoxLogicLevel.Name = "settingComboBoxLogicLevel";
            this.settingComboBoxLogicLevel.Setting = null;
            this.settingComboBoxLogicLevel.ShowUpownButtons = true;
            // 
            // readingTextBoxBitClkRate
            // 
            this.readingTextBoxBitClkRate.BackColor = System.Drawing.Color.Black;
            this.helpContextProvider1.SetContextId(this.readingTextBoxBitClkRate, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this.readingTextBoxBitClkRate.ForeColor = System.Drawing.Color.Lime;
            resources.ApplyResources(this.readingTextBoxBitClkRate, "readingTextBoxBitClkRate");
            this.readingTextBoxBitClkRate.Name = "readingTextBoxBitClkRate";
            this.readingTextBoxBitClkRate.ReadOnly = true;
            this.readingTextBoxBitClkRate.ShowDisabled = false;
            // 
            // labelBitClockRate
            // 
            resources.ApplyResources(this.labelBitClockRate, "labelBitClockRate");
            this.helpContextProvider1.SetContextId(this.labelBitClockRate, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this.labelBitClockRate.Name = "labelBitClockRate";
            // 
            // labelDcLevel
            // 
            resources.ApplyResources(this.labelDcLevel, "labelDcLevel");
            this.helpContextProvider1.SetContextId(this.labelDcLevel, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this.labelDcLevel.Name = "labelDcLevel";
            // 
            // settingComboBoxOverSampling
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxOverSampling, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this.settingComboBoxOverSampling.DropDownHeight = 600;
            this.settingComboBoxOverSampling.FormattingEnabled = true;
            this.settingComboBoxOverSampling.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxOverSampling, "settingComboBoxOverSampling");
            this.settingComboBoxOverSampling.Name = "settingComboBoxOverSampling";
            this.settingComboBoxOverSampling.Setting = null;
            this.settingComboBoxOverSampling.ShowUpownButtons = false;
            // 
            // panelSampleRate
            // 
            resources.ApplyResources(this.panelSampleRate, "panelSampleRate");
            this.helpContextProvider1.SetContextId(this.panelSampleRate, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this.panelSampleRate.Controls.Add(this.settingComboBoxSampleRate);
            this.panelSampleRate.Name = "panelSampleRate";
            // 
            // labelVdd
            // 
            resources.ApplyResources(this.labelVdd, "labelVdd");
            this.helpContextProvider1.SetContextId(this.labelVdd, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this.labelVdd.Name = "labelVdd";
            // 
            // settingCheckBoxVLimit
            // 
            resources.ApplyResources(this.settingCheckBoxVLimit, "settingCheckBoxVLimit");
            this.helpContextProvider1.SetContextId(this.settingCheckBoxVLimit, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this.settingCheckBoxVLimit.Name = "settingCheckBoxVLimit";
            this.settingCheckBoxVLimit.Setting = null;
            this.settingCheckBoxVLimit.UseVisualStyleBackColor = true;
            // 
            // AdvancedSignalPathSetupPdmInputControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.SignalPathSetup);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "AdvancedSignalPathSetupPdmInputControl";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownChannels)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panelFixedRate.ResumeLayout(false);
            this.panelVdd.ResumeLayout(false);
            this.panelLogicLevel.ResumeLayout(false);
            this.panelSampleRate.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
        /// <summary>
        /// Container created first in InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList1;
        private SettingComboBox settingComboBoxClockDir;
        private System.Windows.Forms.Label labelClockDir;
        /// <summary>
        /// Its Location and TabIndex are copied to the decimated-rate reading built in the
        /// constructor.
        /// </summary>
        private SettingComboBox settingComboBoxSampleRate;
        private System.Windows.Forms.Label labelSampleRate;
        private System.Windows.Forms.Label labelDcPower;
        private SettingComboBox settingComboBoxModulation;
        private System.Windows.Forms.Label labelModulation;
        private System.Windows.Forms.Label labelChannels;
        /// <summary>
        /// Display of the channel count that UpdateControls derives from the data edge setting.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownChannels;
        /// <summary>
        /// Clicking it toggles VddOn.
        /// </summary>
        private System.Windows.Forms.Button buttonPowerOn;
        /// <summary>
        /// Shows the computed bit clock; its Size is reused for the decimated-rate reading.
        /// </summary>
        private ReadingTextBox readingTextBoxBitClkRate;
        private System.Windows.Forms.Label labelBitClockRate;
        private HelpContextProvider helpContextProvider1;
		private System.Windows.Forms.Label labelDcLevel;
		private System.Windows.Forms.Panel panelLogicLevel;
        private SettingComboBox settingComboBoxLogicLevel;
        private System.Windows.Forms.Panel panelVdd;
        private SettingComboBox settingComboBoxVdd;
        private System.Windows.Forms.Label labelOverSampling;
        /// <summary>
        /// Owner-drawn with fixed item height once the constructor changes its DrawMode.
        /// </summary>
        private SettingComboBox settingComboBoxOverSampling;
	    /// <summary>
	    /// Holds both the sample-rate combo box and the decimated-rate reading, one visible at a
	    /// time.
	    /// </summary>
	    private System.Windows.Forms.Panel panelSampleRate;
	    private ApTableLayoutPanel tableLayoutPanel1;
	    private System.Windows.Forms.Label labelVdd;
        private SettingCheckBox settingCheckBoxVLimit;
	    private System.Windows.Forms.Label labelFixedInputRate;
	    private System.Windows.Forms.Label labelExpectedSampleRate;
	    private SettingComboBox settingComboBoxSampleRateType;
	    /// <summary>
	    /// Passed to the base class's Connect together with FixedInputSampleRateSetting.
	    /// </summary>
	    private System.Windows.Forms.Panel panelFixedRate;
	    private SettingComboBox settingComboBoxFixedRate;
        #endregion
	}
}
