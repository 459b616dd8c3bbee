/*
 * Exposes the input side of the active ASIO profile. The latency, auto-latency and scaling-mode
 * settings come straight from the base class's ActiveProfile, while Channels is an observable copy
 * of the profile's input channels. That copy is rebuilt whenever the profile's input channel map
 * raises MapChanged. When the base class swaps profiles, it calls UnsubscribeProfile and then
 * SubscribeProfile, which detach from the old channel map and attach to the new one.
 */
using System;
using System.Collections.ObjectModel;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;

namespace FenmeVio.UiModel
{
    public class AsioProfileInputSettingsUiModel : AsioProfileSettingsUiModelBase
    {
        public AsioProfileInputSettingsUiModel()
        {
        }

        public TelviRixAsioLoopbackDeviceSettings LoopbackSettings
        {
            get { return Settings.LoopbackSettings; }
        }

        public AsioProfileInputSettingsUiModel(SignalPathSetupMeasurement setup, ISignalPathSetupEditor editor)
            : base(setup)
        {
            // Channels must exist before SubscribeProfilePrivate runs, because UpdateChannels
            // clears and fills it.
            Channels = new ObservableCollection<AsioMappedChannel>();
            SubscribeProfilePrivate();
        }

        public ObservableCollection<AsioMappedChannel> Channels { get; }

        public BoolSetting LatencyAutoSetting
        {
            get { return ActiveProfile.InputLatencyAutoSetting; }
        }
        
        public IntSetting LatencySetting
        {
            get { return ActiveProfile.InputLatencySetting; }
        }

        public EnumSetting<AsioScalingMode> ScalingModeSetting
        {
            get { return ActiveProfile.InputScalingSetting; }
        }


        private void OnChannelMapChanged(object sender, EventArgs e)
        {
            UpdateChannels();
        }

        /// <summary>
        /// Rebuilds the list from scratch: it empties Channels, then copies the first
        /// InputChannelCount entries of InputChannels. With a count of 0 the list ends up empty.
        /// </summary>
        private void UpdateChannels()
        {
            Channels.Clear();
            for (int i = 0; i < ActiveProfile.InputChannelCount; i++)
            {
                Channels.Add(ActiveProfile.InputChannels[i]);
            }
        }

        private void SubscribeProfilePrivate()
        {
            if (ActiveProfile != null)
            {
                ActiveProfile.InputChannels.MapChanged += OnChannelMapChanged;
            }
            UpdateChannels();
        }

        protected override void SubscribeProfile()
        {
            SubscribeProfilePrivate();
        }

        protected override void UnsubscribeProfile()
        {
            if (ActiveProfile != null)
            {
                ActiveProfile.InputChannels.MapChanged -= OnChannelMapChanged;
            }
            Channels.Clear();
        }

        /// <summary>
        /// The handler is detached before base disposal, so MapChanged no longer reaches this
        /// instance.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                UnsubscribeProfile();
            }
            base.Dispose(disposing);
        }
    }
}
