/*
 * Passes the Bluetooth LE unicast music settings through for binding, reading each one from the
 * constructor's settings object on every access; it subscribes to nothing, so it has no cleanup of
 * its own when disposed.
 */
using FenmeVio.UiModel.Common;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.BluetoothLe;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Bindable view of the Bluetooth LE unicast music settings.
    /// </summary>
    public class BluetoothLeUnicastMusicUiModel : DisposableNotifiableBase
    {
        private readonly BluetoothLeUnicastMusicSettings _settings;

        public BluetoothLeUnicastMusicUiModel(BluetoothLeUnicastMusicSettings settings)
        {
            _settings = settings;
        }

        public EnumSetting<BleSampleRate> SampleRateSetting => _settings.SampleRateSetting;
        public EnumSetting<BleFrameDuration> FrameDurationSetting => _settings.FrameDurationSetting;
        public EnumSetting<BleUCastMusicLatency> LatencySetting => _settings.LatencySetting;
        public StringReadOnlySetting QosSetReading => _settings.QosSetReading;
    }
}
