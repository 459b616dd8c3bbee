/*
 * Output-side model that adds volume settings and derives an active profile from three inherited
 * values: the broadcasting flag, the connected profile and the paired address. The constructor
 * subscribes one handler to all three, so a change to any of them raises ActiveProfile, and
 * Dispose removes all three subscriptions again.
 */
using DalleVex.Core;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.BluetoothLe;
using System;

namespace FenmeVio.UiModel
{
    public class BluetoothLeOutputUiModel : BluetoothLeUiModel
    {
        private BluetoothLeOutputSettings _outputSettings;
        public BluetoothLeOutputUiModel(BluetoothLeOutputSettings settings) : base(settings)
        {
            _outputSettings = settings;
            IsBroadcasting.ValueChanged += OnActiveProfileChanged;
            ConnectedSetting.ValueChanged += OnActiveProfileChanged;
            PairedAddressSetting.ValueChanged += OnActiveProfileChanged;
        }

        /// <summary>
        /// ActiveProfile has no backing field, so this notification is the only way bindings learn
        /// it changed.
        /// </summary>
        private void OnActiveProfileChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(ActiveProfile));
        }

        public EnumSetting<BleProfile> ConnectedSetting => _outputSettings.ConnectedSetting;

        public IntSetting DefaultVolume => _outputSettings.DefaultVolumeSetting;

        public BoolSetting SetDefaultVolume => _outputSettings.SetDefaultVolumeSetting;

        public BleProfile ActiveProfile
        {
            get
            {
                // With an empty paired address the result is ANone whatever else is set. With an
                // address and no broadcasting it is the connected profile. With an address while
                // broadcasting it is AAudio.
                if (string.IsNullOrEmpty(PairedAddressSetting.Text)) return BleProfile.ANone;
                if (!IsBroadcasting.Value) return ConnectedSetting.Value;
                return BleProfile.AAudio;
            }
        }

        /// <summary>
        /// Unsubscribes from the settings ActiveProfile reads before the base releases shared ones.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                IsBroadcasting.ValueChanged -= OnActiveProfileChanged;
                ConnectedSetting.ValueChanged -= OnActiveProfileChanged;
                PairedAddressSetting.ValueChanged -= OnActiveProfileChanged;
                // After this the settings-backed properties of this class throw
                // NullReferenceException.
                _outputSettings = null;
            }
            base.Dispose(disposing);
        }
    }
}
