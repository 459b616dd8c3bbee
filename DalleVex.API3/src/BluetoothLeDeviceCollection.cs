using DalleVex.API;

namespace DalleVex.API3;

/// <summary>
/// Represents the map of BluetoothDevices
/// </summary>
[System.Runtime.InteropServices.ComVisible(true)]
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
public sealed class BluetoothLeDeviceCollection : System.Collections.IEnumerable
{
	/// <summary>
	/// Wrapped core collection; indexing wraps each item anew.
	/// </summary>
	internal IBluetoothLeDeviceCollection Instance { get; }

	internal BluetoothLeDeviceCollection(IBluetoothLeDeviceCollection instance)
	{
		// Enumeration goes through the indexer, so items are BluetoothLeDevice wrappers.
		Instance = instance;
	}

	/// <inheritdoc cref="IBluetoothLeDeviceCollection.Count"/>
	public int Count => Instance.Count;

	/// <inheritdoc cref="IBluetoothLeDeviceCollection.this"/>
	public BluetoothLeDevice this[int index]
		=> new BluetoothLeDevice(Instance[index]);

	/// <inheritdoc cref="IBluetoothLeDeviceCollection.GetEnumerator"/>
	public System.Collections.IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
}
