using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
namespace DalleVex.API
{
	/// <summary>
	/// Class holding Bluetooth Low Energy input settings for both Input settings and MultiBoard receiver.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class BluetoothLeInputSettings
	{
		internal readonly IBluetoothLeInputSettings Instance;
		internal BluetoothLeInputSettings(IBluetoothLeInputSettings instance)
		{
			Instance = instance;
		}

        /// <summary>
        /// Gets or sets sample rate for unicast voice mode.
        /// </summary>
        public BleSampleRate UnicastVoiceSampleRate
        {
            get { return Instance.UnicastVoiceSampleRate; }
            set { Instance.UnicastVoiceSampleRate = value; }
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
