/*
 * Wraps an IBluetoothDeviceInfo for COM clients, giving read-only address, friendly name and
 * device class plus writable notes, each forwarded to the wrapped object on every access.
 */
using DalleVex.API;


namespace DalleVex.API3;

/// <summary>
/// Represents a Device Info object
/// </summary>
[System.Runtime.InteropServices.ComVisible(true)]
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
public sealed class BluetoothDeviceInfo
{
	internal IBluetoothDeviceInfo Instance { get; }

	internal BluetoothDeviceInfo(IBluetoothDeviceInfo instance)
	{
		Instance = instance;
	}

	/// <inheritdoc cref="IBluetoothDeviceInfo.Address"/>
	public string Address => Instance.Address;

	/// <inheritdoc cref="IBluetoothDeviceInfo.FriendlyName"/>
	public string FriendlyName => Instance.FriendlyName;

	/// <inheritdoc cref="IBluetoothDeviceInfo.DeviceClass"/>
	public string DeviceClass => Instance.DeviceClass;

	/// <inheritdoc cref="IBluetoothDeviceInfo.Notes"/>
	public string Notes
	{
		// Null or empty strings are passed through, because this wrapper applies no validation.
		get { return Instance.Notes; }
		set { Instance.Notes = value; }
	}
}
