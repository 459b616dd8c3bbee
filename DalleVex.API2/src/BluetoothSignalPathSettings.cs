using System.CodeDom.Compiler;
using System.Windows.Forms;
namespace DalleVex.API
{
    /// <summary>
    /// Represents Bluetooth-specific signal path settings
    /// </summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class BluetoothSignalPathSettings
    {
        internal readonly IBluetoothSignalPathSettings Instance;

        internal BluetoothSignalPathSettings(IBluetoothSignalPathSettings instance)
        {
            this.Instance = instance;
        }


        /// <summary>
        /// Returns the selected Bluetooth audio profile
        /// </summary>
        public BluetoothAudioProfile AudioProfile
        {
            get
            {
                return this.Instance.AudioProfile;
            }
        }

        /// <summary>
        /// Returns a flag indicating whether the input profile is valid
        /// </summary>
        public bool IsInputProfileValid
        {
            get
            {
                return this.Instance.IsInputProfileValid;
            }
        }

        /// <summary>
        /// Returns a flag indicating whether the output profile is valid
        /// </summary>
        public bool IsOutputProfileValid
        {
            get
            {
                return this.Instance.IsOutputProfileValid;
            }
        }

        /// <summary>
        /// Sets or gets the auto-connect device selection method.
        /// 
        /// "Remembered Device" is selected by default.
        /// </summary>
        public SelectBluetoothDeviceType SelectDeviceInSequence
        {
            get
            {
                return this.Instance.SelectDeviceInSequence;
            }
            set
            {
                this.Instance.SelectDeviceInSequence = value;
            }
        }

        /// <summary>
        /// Returns sequencer settings for connecting to known Bluetooth devices
        /// </summary>
        public ConnectBluetoothDeviceSettings AutoConnectDeviceSettings
        {
            get
            {
                return new ConnectBluetoothDeviceSettings(this.Instance.AutoConnectDeviceSettings);
            }
        }
    }
}
