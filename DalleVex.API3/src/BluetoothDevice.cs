/*
 * Wraps an IBluetoothDevice for COM clients, exposing pairing and connection state, status, link
 * key, an emptiness flag, a friendly-name query and an AVRCP event support check. The device-info
 * members (address, friendly name, device class, notes) forward to the same wrapped instance
 * rather than through a BluetoothDeviceInfo wrapper. Every member reads or calls through on each
 * access, and status and event type cross by numeric enum cast.
 */
using DalleVex.API;


namespace DalleVex.API3;

/// <summary>
/// Represents a BluetoothDevice
/// </summary>
[System.Runtime.InteropServices.ComVisible(true)]
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
public sealed class BluetoothDevice
{
	internal IBluetoothDevice Instance { get; }

	internal BluetoothDevice(IBluetoothDevice instance)
	{
		Instance = instance;
	}

	/// <inheritdoc cref="IBluetoothDevice.LinkKey"/>
	public string LinkKey => Instance.LinkKey;

	/// <inheritdoc cref="IBluetoothDevice.IsPaired"/>
	public bool IsPaired => Instance.IsPaired;

	/// <inheritdoc cref="IBluetoothDevice.IsConnected"/>
	public bool IsConnected => Instance.IsConnected;

	/// <inheritdoc cref="IBluetoothDevice.Status"/>
	public BluetoothDeviceStatus Status => (BluetoothDeviceStatus)Instance.Status;

	/// <inheritdoc cref="IBluetoothDevice.IsEmpty"/>
	public bool IsEmpty => Instance.IsEmpty;

	/// <inheritdoc cref="IBluetoothDevice.QueryFriendlyName"/>
	public string QueryFriendlyName()
		=> Instance.QueryFriendlyName();

	/// <inheritdoc cref="IBluetoothDevice.IsAvrcpEventSupported"/>
	public bool IsAvrcpEventSupported(BluetoothAvrcpEvent eventType)
		=> Instance.IsAvrcpEventSupported((DalleVex.API.BluetoothAvrcpEvent)eventType);

	#region IBluetoothDeviceInfo proxy members

	/// <inheritdoc cref="IBluetoothDeviceInfo.Address"/>
	public string Address
		=> Instance.Address;

	/// <inheritdoc cref="IBluetoothDeviceInfo.FriendlyName"/>
	public string FriendlyName
		=> Instance.FriendlyName;

	/// <inheritdoc cref="IBluetoothDeviceInfo.DeviceClass"/>
	public string DeviceClass
		=> Instance.DeviceClass;

	/// <inheritdoc cref="IBluetoothDeviceInfo.Notes"/>
	public string Notes
	{
		// Notes is the one writable member here; the value goes to the wrapped object without
		// checks.
		get { return Instance.Notes; }
		set { Instance.Notes = value; }
	}
	#endregion IBluetoothDeviceInfo proxy members
}
