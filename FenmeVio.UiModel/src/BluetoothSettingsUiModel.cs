using System;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// View model of the Bluetooth connector (input and output side share it): the audio profile the
    /// signal path uses and whether it suits the input and the output.
    /// </summary>
    public class BluetoothSettingsUiModel : ConnectorUiModel
    {
        private BluetoothSignalPathSettings _settings;

        public BluetoothSettingsUiModel(BluetoothSignalPathSettings settings)
        {
            _settings = settings;
            _settings.ProfileChanged += OnProfileChanged;
            _settings.IsInputProfileValidChanged += OnInputProfileValidChanged;
            _settings.IsOutputProfileValidChanged += OnOutputProfileValidChanged;
        }

        public BluetoothAudioProfile AudioProfile => _settings.AudioProfile;

        /// <summary>False until the user picks a profile; the input and output view models then open the settings dialog.</summary>
        public bool IsProfileSelected => AudioProfile != BluetoothAudioProfile.None;

        public bool IsInputProfileValid => _settings.IsInputProfileValid;

        public bool IsOutputProfileValid => _settings.IsOutputProfileValid;

        private void OnProfileChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(AudioProfile));
            RaisePropertyChanged(nameof(IsProfileSelected));
        }

        private void OnInputProfileValidChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(IsInputProfileValid));
        }

        private void OnOutputProfileValidChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(IsOutputProfileValid));
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing && _settings != null)
            {
                _settings.ProfileChanged -= OnProfileChanged;
                _settings.IsInputProfileValidChanged -= OnInputProfileValidChanged;
                _settings.IsOutputProfileValidChanged -= OnOutputProfileValidChanged;
                _settings = null;
            }
        }
    }
}
