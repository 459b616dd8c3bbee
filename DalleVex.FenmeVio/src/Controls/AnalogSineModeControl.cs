/*
 * A user control that lets the user choose between the two analog sine generator modes with a pair
 * of radio buttons, with a precision-tune checkbox between them. Connect stores the settings,
 * binds the controls to them and subscribes to their change events, then UpdateControls copies the
 * current mode into the radio buttons. Ticking a radio button goes through UpdateValues, which
 * writes the mode back to the setting. A warning icon is shown while high-performance mode is
 * selected with auto range off. Disconnect undoes Connect's subscriptions and bindings.
 */
using System;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common.Controls;
using DalleVex.Core;
using DalleVex.FenmeVio.Properties;

namespace DalleVex.FenmeVio.Controls
{
    public partial class AnalogSineModeControl : UserControl
    {
        /// <summary>
        /// All three settings are null until Connect runs, and each may stay null afterwards.
        /// </summary>
        private IEnumSetting<AnalogSineGeneratorMode> _sineMode;
        private IBoolSetting _precisionTune;
        private IBoolSetting _autoRange;

        public AnalogSineModeControl()
        {
            InitializeComponent();

            radioButtonHighPerformance.Text = ResourceService.GetString(AnalogSineGeneratorMode.HighPerformance);
            radioButtonDacSine.Text = ResourceService.GetString(AnalogSineGeneratorMode.Dac);
            
            errorProvider1.Icon = StaticResources.Warning;
            // The warning icon sits at the top right of the high-performance radio button, the
            // only control the provider sets an error on.
            errorProvider1.SetIconAlignment(radioButtonHighPerformance, ErrorIconAlignment.TopRight);
        }

        /// <summary>
        /// When sineMode is null, all three controls are hidden and no events are subscribed,
        /// although the other two settings are still stored.
        /// </summary>
        public void Connect(
            IEnumSetting<AnalogSineGeneratorMode> sineMode,
            IBoolSetting precisionTune,
            IBoolSetting autoRange = null)
        {
            _sineMode = sineMode;
            _precisionTune = precisionTune;
            _autoRange = autoRange;

            if (_sineMode != null)
            {
                EventBindings.Set(radioButtonHighPerformance, _sineMode, EventBindings.Type.Visible);
                EventBindings.Set(radioButtonDacSine, _sineMode, EventBindings.Type.Visible);

                _sineMode.ValueChanged += sineModeValueChanged;

                if (_autoRange != null)
                {
                    _autoRange.ValueChanged += _autoRange_ValueChanged;
                }

                if (_precisionTune != null)
                {
                    settingCheckBoxPrecisionTune.Setting = _precisionTune;
                    // The checkbox's enabled state follows the precision-tune setting, while its
                    // visibility follows the mode setting, like the radio buttons.
                    EventBindings.Set(settingCheckBoxPrecisionTune, _precisionTune, EventBindings.Type.Enabled);
                    EventBindings.Set(settingCheckBoxPrecisionTune, _sineMode, EventBindings.Type.Visible);
                }
                else
                {
                    settingCheckBoxPrecisionTune.Visible = false;
                }
            }
            else
            {
                radioButtonHighPerformance.Visible = false;
                radioButtonDacSine.Visible = false;
                settingCheckBoxPrecisionTune.Visible = false;
            }

            // Syncs the radio buttons and the warning to the setting values that are current at
            // connect time.
            UpdateControls();
        }

        private void _autoRange_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }
        
        public void Disconnect()
        {
            if (_sineMode != null)
            {
                _sineMode.ValueChanged -= sineModeValueChanged;
                _sineMode = null;

                EventBindings.Clear(radioButtonHighPerformance);
                EventBindings.Clear(radioButtonDacSine);
            }

            if (_precisionTune != null)
            {
                _precisionTune = null;

                EventBindings.Clear(settingCheckBoxPrecisionTune);
                settingCheckBoxPrecisionTune.Setting = null;
            }

            if (_autoRange != null)
            {
                _autoRange.ValueChanged -= _autoRange_ValueChanged;
                _autoRange = null;
            }
        }

        private void UpdateValues()
        {
            // Writes only when the value differs. Setting Checked in UpdateControls raises
            // CheckedChanged, and this check stops that round trip from writing the same mode
            // back. If neither button is checked, nothing is written.
            if (radioButtonHighPerformance.Checked)
            {
                if ((_sineMode != null) && (_sineMode.Value != AnalogSineGeneratorMode.HighPerformance))
                {
                    _sineMode.Value = AnalogSineGeneratorMode.HighPerformance;
                }
            }
            else if (radioButtonDacSine.Checked)
            {
                if ((_sineMode != null) && (_sineMode.Value != AnalogSineGeneratorMode.Dac))
                {
                    _sineMode.Value = AnalogSineGeneratorMode.Dac;
                }
            }
        }

        public void UpdateControls()
        {
            if (_sineMode != null)
            {
                radioButtonHighPerformance.Checked = _sineMode.Value == AnalogSineGeneratorMode.HighPerformance;
                // Any mode other than HighPerformance checks the DAC button, so exactly one button
                // is always checked.
                radioButtonDacSine.Checked = !radioButtonHighPerformance.Checked;

                if (_autoRange != null)
                {
                    // For example, HighPerformance with auto range false shows the fixed-range
                    // warning. Dac mode, or auto range true, clears every error on the provider.
                    if (radioButtonHighPerformance.Checked && !_autoRange.Value)
                    {
                        errorProvider1.SetError(radioButtonHighPerformance, DalleVex.FenmeVio.Properties.Resources.HpsgFixedRangeWarning);
                    }
                    else
                    {
                        errorProvider1.Clear();
                    }
                }
            }
        }
        
        private void sineModeValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }
        
        private void sineModeControlChanged(object sender, EventArgs e)
        {
            UpdateValues();
        }

        public int[] GetColumnWidths()
        {
            int[] widths = tableLayoutPanel1.GetColumnWidths();

            // Returns a leading 0 followed by the auto-sized first column's width, leaving out the
            // 20-pixel second column. For example, a 120-pixel first column gives {0, 120}.
            return new int[] { 0, widths[0] };
        }
    }
}
