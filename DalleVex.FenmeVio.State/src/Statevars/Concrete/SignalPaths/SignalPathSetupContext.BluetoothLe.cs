using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The signal path's Bluetooth LE audio: the profile it asks the Bluetooth 5 module for, its input and output, and the unicast settings.</summary>
    public partial class SignalPathSetupContext
    {
        private readonly BleProfileRequestKind _activeBleProfile = new BleProfileRequestKind();

        /// <summary>The profile the signal path's link runs (Statebase.Bluetooth5 follows it).</summary>
        public IEnumKind_ReadWrite<BleProfile> ActiveBleProfile => _activeBleProfile;

        public BluetoothLeInputKind BluetoothLeInput { get; } = new BluetoothLeInputKind();

        public BluetoothLeOutputKind BluetoothLeOutput { get; } = new BluetoothLeOutputKind();

        public BluetoothLeUnicastMusicSettingsKind UnicastMusicSettings { get; } = new BluetoothLeUnicastMusicSettingsKind();

        public BluetoothLeUnicastVoiceSettingsKind UnicastVoiceSettings { get; } = new BluetoothLeUnicastVoiceSettingsKind();

        public BluetoothLeBroadcastSettingsKind BroadcastSettings { get; } = new BluetoothLeBroadcastSettingsKind();
    }
}
