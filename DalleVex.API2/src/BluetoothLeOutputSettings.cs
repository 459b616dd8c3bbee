using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
namespace DalleVex.API
{
	/// <summary>
	/// Class holding Bluetooth Low Energy output settings for both Output settings and MultiBoard transmitter.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class BluetoothLeOutputSettings
	{
		internal readonly IBluetoothLeOutputSettings Instance;
		internal BluetoothLeOutputSettings(IBluetoothLeOutputSettings instance)
		{
			Instance = instance;
		}

        /// <summary>
        /// Gets Bluetooth LE Broadcast Settings object.
        /// </summary>
        public BluetoothLeBroadcast BroadcastConfig
        {
            get { return new BluetoothLeBroadcast(Instance.BroadcastConfig); }
        }

        /// <summary>
        /// Gets Unicast Music Settings object.
        /// </summary>
        public BluetoothLeUnicastMusic UnicastMusicConfig
        {
            get { return new BluetoothLeUnicastMusic(Instance.UnicastMusicConfig); }
        }

        /// <summary>
        /// Gets Unicast Voice Settings object.
        /// </summary>
        public BluetoothLeUnicastVoice UnicastVoiceConfig
        {
            get { return new BluetoothLeUnicastVoice(Instance.UnicastVoiceConfig); }
        }

        /// <summary>
        /// Gets or sets the default volume for attached bluetooth devices.
        /// </summary>
        public int DefaultVolume
        {
            get { return Instance.DefaultVolume; }
            set { Instance.DefaultVolume = value; }
        }

        /// <summary>
        /// Gets or sets whether default volume is enabled. Requires BT Peer that supports volume control.
        /// </summary>
        public bool EnableDefaultVolume
        {
            get { return Instance.EnableDefaultVolume; }
            set { Instance.EnableDefaultVolume = value; }
        }

        /// <summary>
        /// Starts broadcast.
        /// </summary>
        public void StartBroadcast()
        {
            Instance.StartBroadcast();
        }

        /// <summary>
        /// Stops broadcast.
        /// </summary>
        public void StopBroadcast()
        {
            Instance.StopBroadcast();
        }

        /// <summary>
        /// Gets or sets the scan time in seconds.
        /// </summary>
        public int ScanTime
        {
            get { return Instance.ScanTime; }
            set { Instance.ScanTime = value; }
        }

        /// <summary>
        /// Gets or sets whether names of unknown devices (not in known devices list) are queried during scanning.
        /// </summary>
        public bool GetUnknownDevicesNames
        {
            get { return Instance.GetUnknownDevicesNames; }
            set { Instance.GetUnknownDevicesNames = value; }
        }

        /// <summary>
        /// Gets or sets the Bluetooth profile to connect to.
        /// </summary>
        public Bluetooth5Profile ConnectProfile
        {
            get { return Instance.ConnectProfile; }
            set { Instance.ConnectProfile = value; }
        }

        /// <summary>
        /// Gets or sets pairing strategy to use when pairing with a device that is already bonded.
        /// </summary>
        public BlePairingStrategy PairingStrategy
        {
            get { return Instance.PairingStrategy; }
            set { Instance.PairingStrategy = value; }
        }

        /// <summary>
        /// Starts a new Bluetooth LE scan using the currently set values for ScanTime and GetUnknownDeviceNames.
        /// </summary>
        /// <returns>The collection of devices discovered in the scan.</returns>
        public BluetoothLeDeviceCollection Scan()
        {
            return new BluetoothLeDeviceCollection(Instance.Scan());
        }

        /// <summary>
        /// Pair the analyzer with a device using the current pairing strategy.
        /// </summary>
        /// <param name="macAddress">The MAC address of the device to pair with.</param>
        /// <returns>True if paired.</returns>
        public bool Pair(string macAddress)
        {
            return Instance.Pair(macAddress);
        }
	}
}
