/*
 * Exposes Bluetooth LE input settings to .NET and COM callers by passing each property and method
 * straight to the wrapped IBluetoothLeInputSettings instance, with no value stored or checked
 * here. Enum values cross between the DalleVex.API3 and DalleVex.API types of the same name by
 * numeric cast, so both enums must keep matching numbers.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Access to settings for Bluetooth LE input module.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class BluetoothLeInputSettings
	{
		/// <summary>
		/// There is no null check, so a null instance only fails, with a NullReferenceException, at
		/// the first member access.
		/// </summary>
		internal BluetoothLeInputSettings(IBluetoothLeInputSettings instance)
		{
			Instance = instance;
		}

		internal IBluetoothLeInputSettings Instance { get; }

		public BleSampleRate UnicastVoiceSampleRate
		{
			// The cast keeps the numeric value and does not validate it, so an undefined value is
			// passed through unchanged.
			get { return (BleSampleRate)Instance.UnicastVoiceSampleRate; }
			set { Instance.UnicastVoiceSampleRate = (DalleVex.API.BleSampleRate)value; }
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
			set { Instance.ConnectProfile = (DalleVex.API.Bluetooth5Profile)value; }
		}
		public BlePairingStrategy PairingStrategy
		{
			get { return (BlePairingStrategy)Instance.PairingStrategy; }
			set { Instance.PairingStrategy = (DalleVex.API.BlePairingStrategy)value; }
		}
		public BluetoothLeDeviceCollection Scan()
		{
			// Each call builds a new wrapper around whatever collection the underlying scan
			// returns.
			return new BluetoothLeDeviceCollection(Instance.Scan());
		}
		public bool Pair(string macAddress)
		{
			return Instance.Pair(macAddress);
		}
	}
}
