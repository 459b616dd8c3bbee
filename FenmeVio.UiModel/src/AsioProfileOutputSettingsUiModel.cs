/*
 * Mirrors the output side of the base class's ActiveProfile as bindable settings and a Channels
 * collection for list controls. The setting properties read through on every access, so they
 * follow whichever profile is active at that moment. Channels is a copy instead, rebuilt each time
 * the profile's output channel map raises MapChanged. SubscribeProfile and UnsubscribeProfile are
 * the overridden base methods that attach to and detach from a profile, and Dispose detaches as
 * well.
 */
using System;
using System.Collections.ObjectModel;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Bindable view of the active ASIO profile's output side, keeping Channels in step with the
    /// profile's output channel map.
    /// </summary>
    public class AsioProfileOutputSettingsUiModel : AsioProfileSettingsUiModelBase
    {
        public AsioProfileOutputSettingsUiModel(SignalPathSetupMeasurement setup, ISignalPathSetupEditor editor)
            : base(setup)
        {
            // Channels must exist before SubscribeProfilePrivate, which fills it at once.
            Channels = new ObservableCollection<AsioMappedChannel>();
            SubscribeProfilePrivate();
        }

        public ObservableCollection<AsioMappedChannel> Channels { get; }

        public BoolSetting DitherSetting => Settings.DitherSetting;

        public BoolSetting LatencyAutoSetting => ActiveProfile.OutputLatencyAutoSetting;

        public IntSetting LatencySetting => ActiveProfile.OutputLatencySetting;

        public EnumSetting<AsioScalingMode> ScalingModeSetting => ActiveProfile.OutputScalingSetting;

        public DoubleSetting ScalingFactorSetting => ActiveProfile.OutputScalingFactorSetting;

        private void OnChannelMapChanged(object sender, EventArgs e)
        {
            UpdateChannels();
        }

        /// <summary>
        /// Rebuilds Channels from scratch. It is emptied first and stays empty when there is no
        /// active profile. Otherwise it gets the first OutputChannelCount entries of OutputChannels
        /// by index, so a count of 2 gives entries 0 and 1.
        /// </summary>
        private void UpdateChannels()
        {
            Channels.Clear();
            if (ActiveProfile == null)
            {
                return;
            }
            for (int i = 0; i < ActiveProfile.OutputChannelCount; i++)
            {
                Channels.Add(ActiveProfile.OutputChannels[i]);
            }
        }

        private void SubscribeProfilePrivate()
        {
            if (ActiveProfile != null)
            {
                ActiveProfile.OutputChannels.MapChanged += OnChannelMapChanged;
            }
            UpdateChannels();
        }

        protected override void SubscribeProfile()
        {
            SubscribeProfilePrivate();
        }

        /// <summary>
        /// Must run while ActiveProfile is still the profile that was subscribed to, because the
        /// handler is removed from whatever ActiveProfile returns now. Channels is emptied, so it
        /// shows nothing until the next subscribe.
        /// </summary>
        protected override void UnsubscribeProfile()
        {
            if (ActiveProfile != null)
            {
                ActiveProfile.OutputChannels.MapChanged -= OnChannelMapChanged;
            }
            Channels.Clear();
        }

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
