using DalleVex.API;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The signal path's classic Bluetooth: the profile its audio runs on, how a sequence connects
    /// the device, and whether the Bluetooth module can give the input and the output that profile
    /// now (Statebase.Bluetooth keeps them up to date).
    /// </summary>
    public partial class SignalPathSetupContext
    {
        private readonly BluetoothProfileKind _bluetoothProfile = new BluetoothProfileKind();

        /// <summary>The profile the signal path's Bluetooth audio runs on.</summary>
        public IEnumKind_ReadWrite<BluetoothProfile> BluetoothProfile => _bluetoothProfile;

        /// <summary>How a sequence finds and connects the device under test.</summary>
        public BluetoothAutoConnectSettingsKind AutoConnectSettings { get; } = new BluetoothAutoConnectSettingsKind("AutoConnectSettings");

        [RunningState]
        public EnumKind<BluetoothProfileValidFlags> InputBluetoothProfileValid { get; } = new EnumKind<BluetoothProfileValidFlags>("InputBluetoothProfileValid");

        [RunningState]
        public EnumKind<BluetoothProfileValidFlags> OutputBluetoothProfileValid { get; } = new EnumKind<BluetoothProfileValidFlags>("OutputBluetoothProfileValid");
    }

    /// <summary>A signal path's Bluetooth profile; a change has the Bluetooth module check the path's profile again.</summary>
    public class BluetoothProfileKind : EnumKind<BluetoothProfile>
    {
        public BluetoothProfileKind()
            : base("BluetoothProfile", DalleVex.API.BluetoothProfile.A2DPSource)
        {
        }

        protected override void OnValueChanged(System.EventArgs e)
        {
            base.OnValueChanged(e);
            this.FindAncestorOf<CoronaKind>()?.Bluetooth.UpdateProfileValidity();
        }
    }
}
