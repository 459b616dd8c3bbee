/*
 * Panel that binds the speaker-output part of a signal path setup measurement to its controls.
 * Connect attaches a battery on/off setting to a toggle button's image, hands the analog output
 * ranges to the acquisition control, and binds the text box to the battery voltage setting.
 * Dispose removes the battery subscription.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Forms;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common.Controls;
using DalleVex.Components;

namespace DalleVex.FenmeVio.Dialogs
{
    internal partial class AdvancedSignalPathSetupSpeakerOutput : UserControl
    {
        /// <summary>
        /// Set by Connect and cleared by Dispose. UpdateButton and the click handler read it
        /// without a null check, so Connect must run first.
        /// </summary>
        private IBoolSetting _batterySetting;

        public AdvancedSignalPathSetupSpeakerOutput()
        {
            this.InitializeComponent();
        }

        public virtual void Connect(SignalPathSetupMeasurement setup)
        {
            _batterySetting = setup.BatterySetting;
            // The subscription keeps the image in step with changes made anywhere, not only
            // through this button.
            _batterySetting.ValueChanged += this.BatterySettingOnValueChanged;

            AnalogOutputRanges ranges = setup.AnalogOutputChannelSettings.AnalogRangeSettings;
            // One ranges object supplies the range list, its track-first and auto-range settings,
            // and the maximum range count.
            this.advancedAcquisitionControl1.Connect(setup.ContextRecord, ranges, ranges.TrackFirstSetting, ranges.AutoRangeSetting, false, false, ranges.MaxRanges);

            // Replaces the image set in InitializeComponent with one based on the current value,
            // because the handler only covers later changes.
            this.UpdateButton();
            this.settingTextBox1.Setting = setup.BatteryVoltsSetting;
        }

        private void BatterySettingOnValueChanged(object sender, EventArgs eventArgs)
        {
            this.UpdateButton();
        }

        private void UpdateButton()
        {
            this.buttonBatteryPowerOn.Image = _batterySetting.Value ? StaticResources.SignMonOn2 : StaticResources.SignMonOff2;
        }

        private void buttonBatteryPowerOn_Click(object sender, EventArgs e)
        {
            // Only flips the setting; the image is refreshed by BatterySettingOnValueChanged when
            // the setting reports the change.
            _batterySetting.Value = !_batterySetting.Value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // do de-initialization
                if (_batterySetting != null)
                {
                    // Unhooking stops a setting that outlives this control from keeping it
                    // referenced and calling UpdateButton after disposal. Clearing the field makes
                    // a repeated Dispose skip this block.
                    _batterySetting.ValueChanged -= this.BatterySettingOnValueChanged;
                    _batterySetting = null;
                }

                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
    }
}
