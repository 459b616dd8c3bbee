/*
 * Builds the multitone advanced-settings panel by binding each editor to a setting on the
 * parameters' Measurement object. The frequency-correction checkbox, its tolerance label and its
 * tolerance combo box have their visibility tied to the frequency-correction-enabled setting. The
 * control subscribes to the trigger-timeout setting's ValueChanged so that a format hint beside
 * the timeout box follows the value, and Dispose removes that subscription.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using System;
using System.Windows.Forms;
using FenmeVio.UiModel;

namespace DalleVex.FenmeVio.Dialogs.AdvancedSettings
{
    partial class MultitoneAdvancedSettingsControl : UserControl
    {
        /// <summary>
        /// Kept so that Dispose unsubscribes from the same setting instance the constructor
        /// subscribed to.
        /// </summary>
        private IDoubleSetting timeoutSetting;

        public MultitoneAdvancedSettingsControl(AdvancedMultitoneParameters parms)
        {
            // Must run first, because the editor and label fields are null until the designer code
            // creates them.
            InitializeComponent();

            this.timeoutSetting = parms.Measurement.TriggerTimeoutSetting;
            this.timeoutSetting.ValueChanged += timeoutSetting_ValueChanged;

            // Set setting bindings
            this.settingCheckBoxTriggerTimeout.Setting = parms.Measurement.TriggerTimeoutEnabledSetting;
            this.settingTextBoxTimeout.Setting = parms.Measurement.TriggerTimeoutSetting;
            this.settingComboBoxSampleRateCorrectionTolerance.Setting = parms.Measurement.MaxFrequencyShift;
            this.settingComboBoxNoiseTolerance.Setting = parms.Measurement.SkirtWidth;
            this.settingCheckBoxFrequencyCorrectionEnabled.Setting = parms.Measurement.FrequencyCorrectionEnabledSetting;
            // Set visibility bindings
            EventBindings.Set(this.settingCheckBoxFrequencyCorrectionEnabled, parms.Measurement.FrequencyCorrectionEnabledSetting, EventBindings.Type.Visible);
            EventBindings.Set(this.labelSampleRateConversionTolerance, parms.Measurement.FrequencyCorrectionEnabledSetting, EventBindings.Type.Visible);
            EventBindings.Set(this.settingComboBoxSampleRateCorrectionTolerance, parms.Measurement.FrequencyCorrectionEnabledSetting, EventBindings.Type.Visible);
            
            // Sets the hint for the value present at construction; the handler only covers later
            // changes.
            UpdateTimespanHint();
        }

        #region Event handlers
        private void timeoutSetting_ValueChanged(object sender, EventArgs e)
        {
            UpdateTimespanHint();
        }
        #endregion

        #region Implementation
        private void UpdateTimespanHint()
        {
            // Value is read as seconds and truncated to whole milliseconds. For example, 90000 s
            // becomes 90,000,000 ms, which is 1 day 1 hour, so Days is 1.
            var timespan = new TimeSpan(0, 0, 0, 0, (int)(this.timeoutSetting.Value * 1000));
            // The hint switches to the day form once the timeout reaches 86400 seconds.
            this.labelTimespan.Text = (timespan.Days > 0) ? "d.hh:mm:ss" : "hh:mm:ss";
        }
        #endregion

        #region Dispose, initialize etc.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Clearing the field after unsubscribing means a second Dispose call skips this
                // block. Without the unsubscribe, the setting would keep a reference to this
                // control through the handler.
                if (this.timeoutSetting != null)
                {
                    this.timeoutSetting.ValueChanged -= timeoutSetting_ValueChanged;
                    this.timeoutSetting = null;
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
