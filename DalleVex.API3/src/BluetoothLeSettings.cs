/*
 * Passes Bluetooth LE scan and pairing settings through to IBluetoothLeSettings. The same six
 * members appear verbatim in the input and output LE wrappers, so a change to one copy does not
 * reach the others.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Access to Bluetooth LE scan settings.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class BluetoothLeSettings
	{
		internal BluetoothLeSettings(IBluetoothLeSettings instance)
		{
			Instance = instance;
		}

		internal IBluetoothLeSettings Instance { get; }

		/// <summary>
		/// ScanTime is an int passed through without any unit conversion or bounds check in this
		/// class.
		/// </summary>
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
			set { Instance.ConnectProfile = (DalleVex.API.Bluetooth5Profile)value; }
		}
		public BlePairingStrategy PairingStrategy
		{
			get { return (BlePairingStrategy)Instance.PairingStrategy; }
			set { Instance.PairingStrategy = (DalleVex.API.BlePairingStrategy)value; }
		}
		public BluetoothLeDeviceCollection Scan()
		{
			return new BluetoothLeDeviceCollection(Instance.Scan());
		}
		public bool Pair(string macAddress)
		{
			// The macAddress string goes through unparsed; its accepted format and the true or
			// false result come from the underlying Pair.
			return Instance.Pair(macAddress);
		}
	}
}
