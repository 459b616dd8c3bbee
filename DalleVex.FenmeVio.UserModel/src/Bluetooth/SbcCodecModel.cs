/*
 * Models SBC codec options in two layers. SbcCodecModelBase exposes a single preferred sample rate
 * and channel mode, reading and writing the statebase flag values as whole values. SbcCodecModel
 * adds per-flag toggles: lazily built selection lists for sample rates and channel modes, whose
 * items call back into the Enable and Is methods. Those methods convert with ToSbc or
 * ToChannelMode and run inside InvokeServices.DoInvoke. Only the derived class subscribes to
 * AnyValueChanged, and it unsubscribes in Dispose.
 */
using System;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Om.Bluetooth2;

namespace DalleVex.FenmeVio.UserModel.Bluetooth
{
    public abstract class SbcCodecModelBase : BluetoothCodecModel
    {
        private readonly Om.Statebase.Statevars.Concrete.SbcCodecSettingsKind _settings;

        protected SbcCodecModelBase(Om.Statebase.Statevars.Concrete.BluetoothCodecSettingsCollectionKind collection, Om.Statebase.Statevars.Concrete.SbcCodecSettingsKind settings)
            : base(collection, settings)
        {
            _settings = settings;
        }

        public BluetoothSbcSampleRate PreferredSampleRate
        {
            // Derives one rate from the stored flags through GetHighestSelectedSampleRate instead
            // of returning the flags themselves.
            get => InvokeServices.DoInvoke(() => _settings.SampleFreq.Value.GetHighestSelectedSampleRate());
            // Assigns the whole SampleFreq value, replacing every flag set before rather than
            // adding one. This path passes false to ToSbc, where the per-flag methods pass true.
            set => InvokeServices.DoInvoke(() => _settings.SampleFreq.Value = value.ToSbc(false));
        }

        public BluetoothSbcChannelMode PreferredChannnelMode
        {
            get => InvokeServices.DoInvoke(() => _settings.ChannelMode.Value.ToChannelMode());
            // Like the sample-rate setter, this overwrites the whole ChannelMode value, with false
            // passed to the conversion.
            set => InvokeServices.DoInvoke(() => _settings.ChannelMode.Value = value.ToChannelMode(false));
        }
    }

    public class SbcCodecModel : SbcCodecModelBase, IBluetoothSbcCodecSettings, IDisposable
    {
        private IEnumerable<CheckableFlaggedEnumSettingBase> _sampleRateSelections;
        private IEnumerable<CheckableFlaggedEnumSettingBase> _channelModeSelections;
        /// <summary>
        /// A second reference to the same settings object the base holds privately; only this one
        /// is cleared by Dispose.
        /// </summary>
        private Om.Statebase.Statevars.Concrete.SbcCodecSettingsKind _settings;

        public SbcCodecModel(Om.Statebase.Statevars.Concrete.BluetoothCodecSettingsCollectionKind collection, Om.Statebase.Statevars.Concrete.SbcCodecSettingsKind settings) : 
            base(collection, settings)
        {
            _settings = settings;
            _settings.AnyValueChanged += SettingsOnAnyValueChanged;
        }

        public IEnumerable<CheckableFlaggedEnumSettingBase> SampleRateSelections
        {
            get { return _sampleRateSelections ?? (_sampleRateSelections = GetSelections<BluetoothSbcSampleRate>(EnableSampleRate, IsSampleRateEnabled, _settings.SampleFreq, true)); }
        }

        public IEnumerable<CheckableFlaggedEnumSettingBase> ChannelModeSelections
        {
            // Passes false like the MPEG list in AacCodecModel, whereas every sample-rate list
            // passes true.
            get { return _channelModeSelections ?? (_channelModeSelections = GetSelections<BluetoothSbcChannelMode>(EnableChannelMode, IsChannelModeEnabled, _settings.ChannelMode, false)); }
        }

        public override string Description
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    var sb = new System.Text.StringBuilder();
                    // Two separate GetDescription calls, one over the rate enum and one over the
                    // channel-mode enum, are joined with a comma and space.
                    sb.AppendFormat("{0}, {1}", GetDescription<BluetoothSbcSampleRate>(IsSampleRateEnabled), GetDescription<BluetoothSbcChannelMode>(IsChannelModeEnabled));
                    return sb.ToString();
                });
            }
        }

        public void Dispose()
        {
            if (_settings != null)
            {
                _settings.AnyValueChanged -= SettingsOnAnyValueChanged;
                _settings = null;
            }
            DisposeFlaggedSettings(_sampleRateSelections);
            _sampleRateSelections = null;
            // Both lists are released; a list that was never read is still null when it is passed
            // here.
            DisposeFlaggedSettings(_channelModeSelections);
            _channelModeSelections = null;

        }

        public void EnableSampleRate(BluetoothSbcSampleRate rate, bool enabled)
        {
            // Passes the single converted flag, the requested state and the SampleFreq statevar to
            // the base-class UpdateSettingValue.
            InvokeServices.DoInvoke(() => UpdateSettingValue(rate.ToSbc(true), enabled, _settings.SampleFreq));
        }

        public bool IsSampleRateEnabled(BluetoothSbcSampleRate rate)
        {
            return InvokeServices.DoInvoke(() => _settings.SampleFreq.Value.HasFlag(rate.ToSbc(true)));
        }

        public void EnableChannelMode(BluetoothSbcChannelMode channelMode, bool enabled)
        {
            InvokeServices.DoInvoke(() =>
            {
                UpdateSettingValue(channelMode.ToChannelMode(true), enabled, _settings.ChannelMode);
            });
        }

        public bool IsChannelModeEnabled(BluetoothSbcChannelMode channelMode)
        {
            // Same all-bits HasFlag test as IsSampleRateEnabled, applied to ChannelMode.
            return InvokeServices.DoInvoke(() => _settings.ChannelMode.Value.HasFlag(channelMode.ToChannelMode(true)));
        }
    }
}
