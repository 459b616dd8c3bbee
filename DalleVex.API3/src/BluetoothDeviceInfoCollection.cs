using DalleVex.API;

namespace DalleVex.API3;

/// <summary>
/// Represents the map of BluetoothDeviceInfos
/// </summary>
[System.Runtime.InteropServices.ComVisible(true)]
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
public sealed class BluetoothDeviceInfoCollection : System.Collections.IEnumerable
{
	/// <summary>
	/// Wrapped core collection; removal by index or by address acts on it directly.
	/// </summary>
	internal IBluetoothDeviceInfoCollection Instance { get; }

	internal BluetoothDeviceInfoCollection(IBluetoothDeviceInfoCollection instance)
	{
		// Enumeration goes through the indexer, so items are BluetoothDeviceInfo wrappers.
		Instance = instance;
	}

	/// <inheritdoc cref="IBluetoothDeviceInfoCollection.Count"/>
	public int Count => Instance.Count;

	/// <inheritdoc cref="IBluetoothDeviceInfoCollection.this"/>
	public BluetoothDeviceInfo this[int index]
		=> new BluetoothDeviceInfo(Instance[index]);

	/// <inheritdoc cref="IBluetoothDeviceInfoCollection.Clear"/>
	public void Clear()
		=> Instance.Clear();

	/// <inheritdoc cref="IBluetoothDeviceInfoCollection.Remove(int)"/>
	public void Remove(int index)
		=> Instance.Remove(index);

	/// <inheritdoc cref="IBluetoothDeviceInfoCollection.Remove(string)"/>
	public void Remove(string address)
		=> Instance.Remove(address);

	/// <inheritdoc cref="IBluetoothDeviceInfoCollection.GetEnumerator"/>
	public System.Collections.IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
}
