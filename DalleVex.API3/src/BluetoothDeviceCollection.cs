using DalleVex.API;

namespace DalleVex.API3;

/// <summary>
/// Represents the map of BluetoothDevices
/// </summary>
[System.Runtime.InteropServices.ComVisible(true)]
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
public sealed class BluetoothDeviceCollection : System.Collections.IEnumerable
{
	/// <summary>
	/// Wrapped core collection; indexing wraps each item anew.
	/// </summary>
	internal IBluetoothDeviceCollection Instance { get; }

	internal BluetoothDeviceCollection(IBluetoothDeviceCollection instance)
	{
		// Enumeration goes through the indexer, so items are BluetoothDevice wrappers.
		Instance = instance;
	}

	/// <inheritdoc cref="IBluetoothDeviceCollection.Count"/>
	public int Count => Instance.Count;

	/// <inheritdoc cref="IBluetoothDeviceCollection.this"/>
	public BluetoothDevice this[int index]
		=> new BluetoothDevice(Instance[index]);

	/// <inheritdoc cref="IBluetoothDeviceCollection.GetEnumerator"/>
	public System.Collections.IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
}
