/*
 * Exposes the broadcast part of a BluetoothLeSettings object for binding and tells the UI when
 * editing becomes allowed or blocked. The constructor subscribes to the IsBroadcastingSetting
 * change event. Each change raises PropertyChanged for CanEdit, which is the inverse of that
 * setting's value. Dispose removes the subscription so the settings object stops calling into this
 * model.
 */
using System;
using FenmeVio.UiModel.Common;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.BluetoothLe;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Bindable view of the Bluetooth LE broadcast settings. They can be changed only while the
    /// device is not broadcasting.
    /// </summary>
    public class BluetoothLeBroadcastUiModel : DisposableNotifiableBase
    {
        private BluetoothLeSettings _settings;

        public BluetoothLeBroadcastUiModel(BluetoothLeSettings settings)
        {
            _settings = settings;
            _settings.IsBroadcastingSetting.ValueChanged += OnIsBroadcastingChanged;
        }

        /// <summary>
        /// Read anew on each access, so the setting properties follow the current BroadcastSettings
        /// object; after Dispose, _settings is null and they can no longer be read.
        /// </summary>
        private BluetoothLeBroadcastSettings Broadcast => _settings.BroadcastSettings;

        public bool CanEdit => !_settings.IsBroadcastingSetting.Value;

        public BoolSetting PublicBroadcastSetting => Broadcast.PublicBroadcastSetting;
        public BoolSetting EncryptedSetting => Broadcast.EncryptedSetting;
        public IntSetting IdSetting => Broadcast.IdSetting;
        public StringSetting BroadcastCodeSetting => Broadcast.BroadcastCodeSetting;
        public EnumSetting<BleSampleRate> SampleRateSetting => Broadcast.SampleRateSetting;
        public EnumSetting<BleFrameDuration> FrameDurationSetting => Broadcast.FrameDurationSetting;
        public EnumSetting<BleAudioQuality> AudioQualitySetting => Broadcast.AudioQualitySetting;
        public EnumSetting<BleAuracastLatency> LatencySetting => Broadcast.LatencySetting;
        public IntSetting PresentationDelaySetting => Broadcast.PresentationDelaySetting;
        public EnumSetting<BleAudioChannels> AudioChannelsSetting => Broadcast.AudioChannelsSetting;
        public StringReadOnlySetting QosSetReading => Broadcast.QosSetReading;

        private void OnIsBroadcastingChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(CanEdit));
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // The null check makes a second Dispose a no-op.
            if (disposing && _settings != null)
            {
                _settings.IsBroadcastingSetting.ValueChanged -= OnIsBroadcastingChanged;
                _settings = null;
            }
        }
    }
}
