using FenmeVio.UiModel.Common;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.BluetoothLe;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Bindable view of the Bluetooth LE unicast voice settings (the sample rate offers only the
    /// voice rates).
    /// </summary>
    public class BluetoothLeUnicastVoiceUiModel : DisposableNotifiableBase
    {
        private readonly BluetoothLeUnicastVoiceSettings _settings;

        public BluetoothLeUnicastVoiceUiModel(BluetoothLeUnicastVoiceSettings settings)
        {
            _settings = settings;
        }

        public EnumSetting<BleSampleRate> SampleRateSetting => _settings.SampleRateSetting;
        public EnumSetting<BleFrameDuration> FrameDurationSetting => _settings.FrameDurationSetting;
        public StringReadOnlySetting QosSetReading => _settings.QosSetReading;
    }
}
