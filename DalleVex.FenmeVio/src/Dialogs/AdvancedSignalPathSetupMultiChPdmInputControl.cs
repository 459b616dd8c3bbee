/*
 * Binds a multichannel PDM input settings object to its editing controls and keeps a derived bit
 * clock rate readout up to date. The constructor attaches each setting to a control and adds a
 * read-only decimated-rate box beside the sample rate combo box. It then subscribes one handler to
 * changes in power, decimation, clock direction, decimated rate and real-time status. Each change
 * runs UpdateControls, which recomputes both rate readouts, and Dispose detaches the same
 * handlers. The oversampling list is owner-drawn so that power-of-two entries appear in bold.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.Forms;
using DalleVex.FenmeVio.Controls;
using BO = DalleVex.Om.Common;
using DalleVex.Om;

namespace DalleVex.FenmeVio.Dialogs
{
    using DalleVex.FenmeVio.UserModel.SignalPathSetup;
    internal partial class AdvancedSignalPathSetupMultiChPdmInputControl : DigitalInputSettingsBaseControl
    {
        private MultiChPdmInputSettings _settings;

        /// <summary>
        /// Built in code rather than in the designer, and placed in the same panel as the sample
        /// rate combo box.
        /// </summary>
        private readonly ReadingTextBox readingTextBoxDecimatedRate;

        public AdvancedSignalPathSetupMultiChPdmInputControl(MultiChPdmInputSettings settings)
        {
            this._settings = settings;

            InitializeComponent();

            _settings.PowerOnSetting.ValueChanged += _rateParams_ValueChanged;
            _settings.DecimationSetting.ValueChanged += _rateParams_ValueChanged;
            _settings.BitClkDirSetting.ValueChanged += _rateParams_ValueChanged;

            settingCheckBoxVLimit.Setting = _settings.VLimitOnSetting;
            settingComboBoxClockDir.Setting = settings.BitClkDirSetting;
            settingComboBoxLogicLevel.Setting = settings.LogicLevel;
            settingComboBoxVdd.Setting = settings.VddLevel;
            settingComboBoxOverSampling.Setting = settings.DecimationSetting;

            // Copies the combo box's location and tab index, and the bit clock box's size, so the
            // two controls occupy the same spot.
            readingTextBoxDecimatedRate = new ReadingTextBox 
            {
                Location = settingComboBoxSampleRate.Location, 
                Size = readingTextBoxBitClkRate.Size,
                TabIndex = settingComboBoxSampleRate.TabIndex
            };
            panelSampleRate.Controls.Add(readingTextBoxDecimatedRate);

            settingComboBoxSampleRate.Setting = settings.DecimatedRate;
            _settings.DecimatedRate.ValueChanged += _rateParams_ValueChanged;

            // The WhenFalse flag gives this box the opposite visibility to the combo box bound on
            // the next line, so only one of the pair shows at a time.
            EventBindings.Set(readingTextBoxDecimatedRate, settings.DecimatedRate, EventBindings.Type.WhenFalse | EventBindings.Type.Visible);
            EventBindings.Set(settingComboBoxSampleRate, settings.DecimatedRate, EventBindings.Type.Visible);


            // UpdateControls reads this status, so it must be assigned before the final
            // UpdateControls call below.
            _realTimeStatus = OmManager.Instance.Statebase.RealTimeStatus;
            _realTimeStatus.ValueChanged += _rateParams_ValueChanged;

            settingComboBoxOverSampling.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            settingComboBoxOverSampling.DrawItem += SettingComboBoxOverSamplingDrawItem;

            settingComboBoxSampleRateType.Setting = (API.ISetting)settings.InputFrequencyScalingTypeSetting;
            settingComboBoxFixedRate.Setting = (API.ISetting)settings.FixedInputSampleRateSetting;

            EventBindings.Set(settingComboBoxFixedRate, settings.FixedInputSampleRateSetting, EventBindings.Type.Visible);
            EventBindings.Set(labelFixedInputRate, settings.FixedInputSampleRateSetting, EventBindings.Type.Visible);

            Connect(panelFixedRate, settings.FixedInputSampleRateSetting);

            UpdateControls();
        }

        /// <summary>
        /// Source of the per-input domains and the measured input sample rates.
        /// </summary>
        BO.ICustomKind_ReadOnly<DalleVex.Om.Csm.RealTimeStatusInfo> _realTimeStatus;

        private static void SettingComboBoxOverSamplingDrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            // An index of -1 means there is no item to draw.
            if (e.Index == -1)
                return;

            var comboBox = (ComboBox)sender;

            using (var brush = new SolidBrush(e.ForeColor))
            {
                Font font = e.Font;
                var text = comboBox.Items[e.Index].ToString();

                // Bold is applied only to items in the open list, not to the text in the edit
                // portion.
                if ((e.State & DrawItemState.ComboBoxEdit) != DrawItemState.ComboBoxEdit)
                {
                    if (IsAPowerOfTwo(text))
                        font = new Font(font, FontStyle.Bold);
                }

                e.DrawBackground();
                e.Graphics.DrawString(text, font, brush, e.Bounds);
                e.DrawFocusRectangle();
            }
        }

        private static bool IsAPowerOfTwo(string text)
        {
            // Strips letters and parentheses before parsing, so "64x" becomes 64, and 64 & 63 is
            // 0, which returns true; 48 & 47 is 32, which returns false.
            var newVal = System.Text.RegularExpressions.Regex.Replace(text.ToLower(), "[a-z\\(\\)]", "");
            bool isDouble = double.TryParse(newVal, out double d);
            int i = (int)d;
            return i == d && (i & (i - 1)) == 0;
        }

        private void _rateParams_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void UpdateControls()
        {
            buttonPowerOn.Image = _settings.VddOn ? DalleVex.Common.Controls.StaticResources.SignMonOn2 : DalleVex.Common.Controls.StaticResources.SignMonOff2;

            // Checks only the first two domains and keeps the last analog one, falling back to
            // index 0.
            int index = 0;
            for (int i = 0; i < 2; i++)
            {
                if (_realTimeStatus.Value.InputDomains[i] == BO.InputDomain.Analog)
                {
                    index = i;
                }
            }
            double sr = _realTimeStatus.Value.MeasuredInputSampleRates[index];
            // With the clock set to Out, the measured rate is used, otherwise the decimated rate
            // setting. For example, 48000 Hz times a ratio of 64 gives 3072000 Hz.
            double bitClkRate = ((_settings.BitClkDir == ClockDirection.Out) ? sr : _settings.DecimatedRate.Value) * BO.Enums.ToRatio(_settings.Decimation);
            readingTextBoxBitClkRate.Text = Core.UnitServices.GetString(Core.ReferencedValues.Empty, bitClkRate, Core.Unit.Hertz, Core.Unit.Hertz);
            readingTextBoxDecimatedRate.Text = Core.UnitServices.GetString(null, sr, Core.Unit.Hertz, Core.Unit.Hertz);
        }

        private void buttonPowerOn_Click(object sender, EventArgs e)
        {
            // Only flips the flag; the button image changes the next time UpdateControls runs.
            _settings.VddOn = !_settings.VddOn;
        }
    }
}
