/*
 * Binds a stepped sweep read from a file to a panel of setting rows. Connect builds a signal
 * choice row from the sweep settings and subscribes to their definition change so that row is
 * refilled. It also subscribes to the mismatch flag so the row's error text follows the flag, then
 * adds level and offset rows and, only when a channel collection is given, a track-first-channel
 * check. ShowMismatch runs once at the end of Connect so the row shows the current state before
 * any change event fires. Disconnect removes both subscriptions and drops the references.
 */
using System;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.GeneratorControls
{
    /// <summary>
    /// Settings of a stepped sweep whose input is a file: the sweep signal that the file holds, with
    /// a warning while the signal of the file does not match it, the level and offset, and whether
    /// the other channels track the first channel's level.
    /// </summary>
    internal class SignalGeneratorControlForFileInput : SettingRowsGeneratorControl
    {
        private SteppedFrequencySweepSignalSettings _signalSettings;
        private IBoolKind_ReadOnly _signalMismatch;
        private ComboBox _signal;

        public void Connect(IDoubleSetting level, IDoubleSetting offset, SteppedFrequencySweepSignalSettings signalSettings,
            IBoolKind_ReadOnly signalMismatch, IBoolKind_ReadOnly levelControlActive, IBoolKind_ReadOnly offsetControlActive,
            GeneratorChannelCollection outputAmplitude)
        {
            _signalSettings = signalSettings;
            _signal = AddChoice(Resources.GeneratorSignalLabel, () => signalSettings.SignalNames,
                () => signalSettings.SelectedSignal, name => signalSettings.SelectedSignal = name);
            _signalSettings.SignalDefinitionChanged += SignalDefinitionChanged;
            _signalMismatch = signalMismatch;
            _signalMismatch.ValueChanged += SignalMismatchChanged;
            AddLevelAndOffset(Resources.ReportLabel_Level, level, levelControlActive, offset, offsetControlActive);
            if (outputAmplitude != null)
                AddCheck(Resources.TrackFirstChannel, outputAmplitude.TrackFirstSetting);
            ShowMismatch();
        }

        private void SignalDefinitionChanged(object sender, EventArgs e)
        {
            Refill(_signal);
        }

        private void SignalMismatchChanged(object sender, EventArgs e)
        {
            ShowMismatch();
        }

        private void ShowMismatch()
        {
            // The warning text is set while the flag is true and an empty string otherwise, so
            // every call replaces what was set on the signal row before. _signal must already
            // exist here, which the order of steps in Connect ensures.
            errorProvider1.SetError(_signal, _signalMismatch.Value ? Resources.SignalMismatchWarning : string.Empty);
        }

        public override void Disconnect()
        {
            if (_signalSettings != null)
            {
                _signalSettings.SignalDefinitionChanged -= SignalDefinitionChanged;
                _signalSettings = null;
            }
            // Each reference is tested on its own, so a second Disconnect skips both
            // unsubscriptions instead of removing a handler twice.
            if (_signalMismatch != null)
            {
                _signalMismatch.ValueChanged -= SignalMismatchChanged;
                _signalMismatch = null;
            }
            _signal = null;
            base.Disconnect();
        }
    }
}
