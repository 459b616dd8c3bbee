/*
 * Wraps the pilot-tone detection state as trigger settings: a level threshold, a timeout, and an
 * input plus channel that choose where the trigger listens. The channel setting is built on the
 * same pilot.TriggerInput that the input setting edits, so the offered channels follow the chosen
 * input. Changes of the pilot's active flag are re-raised as a PropertyChanged for "Active".
 * Dispose detaches that handler and releases each setting once.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DalleVex.FenmeVio.UserModel.Generators
{
    public class PilotTriggerSettings : UserModelSettingsContainer, INotifyPropertyChanged, ITriggerSettings
    {
        private bool _disposed;

        /// <summary>
        /// Kept so the active-flag handler can be removed in Dispose.
        /// </summary>
        private IBoolKind_ReadOnly _active;

        public DoubleSetting LevelThresholdSetting { get; private set; }

        public InputChannelSetting TriggerChannelSetting { get; private set; }

        public InputSelectionIntSetting TriggerInputSetting { get; private set;}

        public DoubleSetting TriggerTimeoutSetting { get; private set; }

        internal PilotTriggerSettings(SignalPathSetupContext setupContext, PilotToneDetectionKind pilot)
        {
            _active = pilot.Active;
            _active.ValueChanged += OnActiveChanged;
            ICustomKind_ReadOnly<ReferencedValues> unitReferences = setupContext.UnitReferences;
            LevelThresholdSetting = new DoubleSetting(pilot.Threshold.TriggerLevel, unitReferences);
            TriggerInputSetting = new InputSelectionIntSetting(pilot.TriggerInput, setupContext);
            // Receives pilot.TriggerInput and setupContext.GetInputVars so channel choices are
            // looked up against the currently selected trigger input; SpecialInputChannel.Dual is
            // passed through as given.
            TriggerChannelSetting = new InputChannelSetting(pilot.TriggerChannel, setupContext.GetInputVars, pilot.TriggerInput, SpecialInputChannel.Dual);
            // IncrementAmount sets the step size for the timeout value.
            TriggerTimeoutSetting = new DoubleSetting(pilot.Timeout, unitReferences) { IncrementAmount = 0.1 };
        }

        public bool Active => _active.Value;

        private void OnActiveChanged(object sender, EventArgs e)
        {
            // Passed explicitly, since CallerMemberName would give the handler's own name.
            OnPropertyChanged("Active");
        }

        protected override void Dispose(bool disposing)
        {
            // Guards against a second Dispose; with disposing false, only the flag is set.
            if (!_disposed)
            {
                if (disposing)
                {
                    // Unsubscribe first, while _active still refers to the state variable that
                    // raised the event.
                    _active.ValueChanged -= OnActiveChanged;
                    _active = null;

                    LevelThresholdSetting?.Dispose();
                    LevelThresholdSetting = null;

                    TriggerInputSetting?.Dispose();
                    TriggerInputSetting = null;

                    TriggerChannelSetting?.Dispose();
                    TriggerChannelSetting = null;

                    TriggerTimeoutSetting?.Dispose();
                    TriggerTimeoutSetting = null;
                }
                _disposed = true;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Forwards to the input setting's InputValue, which changes the same pilot.TriggerInput
        /// the channel setting reads.
        /// </summary>
        public TelviRixInputSelection Input
        {
            get
            {
                return TriggerInputSetting.InputValue;
            }
            set
            {
                TriggerInputSetting.InputValue = value;
            }
        }

        public InputChannelIndex Channel
        {
            get
            {
                // The setting stores an int, so the value is cast to InputChannelIndex; the read
                // goes through InvokeServices.DoInvoke.
                return (InputChannelIndex)InvokeServices.DoInvoke(() => TriggerChannelSetting.Value);
            }
            set
            {
                // The write also goes through InvokeServices.DoInvoke, casting the index back to
                // the int the setting stores.
                InvokeServices.DoInvoke(() => TriggerChannelSetting.Value = (int)value);
            }
        }

        public IDoubleSetting LevelThreshold => LevelThresholdSetting;

        public IDoubleSetting Timeout => TriggerTimeoutSetting;
    }
}
