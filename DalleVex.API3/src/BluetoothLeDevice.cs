/*
 * Wraps an IBluetoothLeDevice as a read-only COM object for address, name, device class and
 * pairing state, each read from the wrapped object on every access.
 */
using DalleVex.API;

namespace DalleVex.API3;

/// <summary>
/// Represents a BluetoothLeDevice
/// </summary>
[System.Runtime.InteropServices.ComVisible(true)]
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
public sealed class BluetoothLeDevice
{
	internal IBluetoothLeDevice Instance { get; }

	internal BluetoothLeDevice(IBluetoothLeDevice instance)
	{
		// BluetoothLeDeviceCollection creates a fresh instance of this wrapper on each indexer
		// read.
		Instance = instance;
	}

	/// <inheritdoc cref="IBluetoothLeDevice.Address"/>
	public string Address => Instance.Address;

	/// <inheritdoc cref="IBluetoothLeDevice.Name"/>
	public string Name => Instance.Name;

	/// <inheritdoc cref="IBluetoothLeDevice.DeviceClass"/>
	public string DeviceClass => Instance.DeviceClass;

	/// <inheritdoc cref="IBluetoothLeDevice.IsPaired"/>
	public bool IsPaired => Instance.IsPaired;
}
