using System;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Base of the ASIO input and output view models: the setup's ASIO settings and the active profile.
    /// When another profile becomes active the subclass unsubscribes from the old one and subscribes to the new.
    /// </summary>
    public abstract class AsioProfileSettingsUiModelBase : ConnectorUiModel
    {
        private AsioProfile _activeProfile;

        protected AsioProfileSettingsUiModelBase()
        {
        }

        protected AsioProfileSettingsUiModelBase(SignalPathSetupMeasurement setup)
        {
            Settings = setup.AsioSettings;
            _activeProfile = Settings.ActiveDevice;
            Settings.ActiveDeviceChanged += OnActiveDeviceChanged;
        }

        public AsioSettings Settings { get; }

        public AsioProfile ActiveProfile => _activeProfile;

        protected abstract void SubscribeProfile();

        protected abstract void UnsubscribeProfile();

        private void OnActiveDeviceChanged(object sender, EventArgs e)
        {
            UnsubscribeProfile();
            _activeProfile = Settings.ActiveDevice;
            SubscribeProfile();
            RaiseAllPropertiesChanged();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing && Settings != null)
            {
                Settings.ActiveDeviceChanged -= OnActiveDeviceChanged;
            }
        }
    }
}
