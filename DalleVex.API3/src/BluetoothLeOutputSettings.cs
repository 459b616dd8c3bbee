/*
 * Passes Bluetooth LE output settings through to IBluetoothLeOutputSettings. The broadcast,
 * unicast music and unicast voice configurations come back as new wrapper objects on each read.
 * Volume, broadcast start and stop, and the scan and pairing members go straight through. Nothing
 * is cached here, so every read and write reaches the underlying object.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Access to settings for Bluetooth LE output module.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class BluetoothLeOutputSettings
	{
		/// <summary>
		/// Instance has no setter, so the wrapper stays bound to this one object for its lifetime.
		/// </summary>
		internal BluetoothLeOutputSettings(IBluetoothLeOutputSettings instance)
		{
			Instance = instance;
		}

		internal IBluetoothLeOutputSettings Instance { get; }

		//Broadcast

		public BluetoothLeBroadcast BroadcastConfig => new BluetoothLeBroadcast(Instance.BroadcastConfig);

		//Unicast Music

		public BluetoothLeUnicastMusic UnicastMusicConfig => new BluetoothLeUnicastMusic(Instance.UnicastMusicConfig);

		//Unicast Voice

		public BluetoothLeUnicastVoice UnicastVoiceConfig => new BluetoothLeUnicastVoice(Instance.UnicastVoiceConfig);

		//Output Properties

		public int DefaultVolume
		{
			get { return Instance.DefaultVolume; }
			set { Instance.DefaultVolume = value; }
		}
		public bool EnableDefaultVolume
		{
			get { return Instance.EnableDefaultVolume; }
			set { Instance.EnableDefaultVolume = value; }
		}

		//Output Methods

		public void StartBroadcast()
		{
			// No broadcast state is tracked here, so Start and Stop calls in any order are handed
			// on as made.
			Instance.StartBroadcast();
		}
		public void StopBroadcast()
		{
			Instance.StopBroadcast();
		}

		// BluetoothLeSettings

		public int ScanTime
		{
			get { return Instance.ScanTime; }
			set { Instance.ScanTime = value; }
		}
		public bool GetUnknownDevicesNames
		{
			get { return Instance.GetUnknownDevicesNames; }
			set { Instance.GetUnknownDevicesNames = value; }
		}
		public Bluetooth5Profile ConnectProfile
		{
			get { return (Bluetooth5Profile)Instance.ConnectProfile; }
			// The number is reinterpreted as the DalleVex.API enum member with the same value,
			// without any range check.
			set { Instance.ConnectProfile = (DalleVex.API.Bluetooth5Profile)value; }
		}
		public BlePairingStrategy PairingStrategy
		{
			get { return (BlePairingStrategy)Instance.PairingStrategy; }
			set { Instance.PairingStrategy = (DalleVex.API.BlePairingStrategy)value; }
		}
		public BluetoothLeDeviceCollection Scan()
		{
			// A new collection wrapper is created per call, so two scans never share a wrapper
			// object.
			return new BluetoothLeDeviceCollection(Instance.Scan());
		}
		public bool Pair(string macAddress)
		{
			return Instance.Pair(macAddress);
		}
	}
}
