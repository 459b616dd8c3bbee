using DalleVex.API;

namespace DalleVex.API3;

/// <summary>
/// Represents the Collection of Logged AVRCP Commands
/// </summary>
[System.Runtime.InteropServices.ComVisible(true)]
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
public sealed class BluetoothAvrcpCommandInfoLog : System.Collections.IEnumerable
{
	/// <summary>
	/// Wrapped core log; count, filter, entries and saving all act on it directly.
	/// </summary>
	internal IBluetoothAvrcpCommandInfoLog Instance { get; }

	internal BluetoothAvrcpCommandInfoLog(IBluetoothAvrcpCommandInfoLog instance)
	{
		// Enumeration goes through the indexer, so items are BluetoothAvrcpCommandInfo wrappers.
		Instance = instance;
	}

	/// <inheritdoc cref="IBluetoothAvrcpCommandInfoLog.Count"/>
	public int Count => Instance.Count;

	/// <inheritdoc cref="IBluetoothAvrcpCommandInfoLog.this"/>
	public BluetoothAvrcpCommandInfo this[int index]
		=> new BluetoothAvrcpCommandInfo(Instance[index]);

	/// <inheritdoc cref="IBluetoothAvrcpCommandInfoLog.Filter"/>
	public BluetoothAvrcpCommandInfoFilter Filter
	{
		get { return (BluetoothAvrcpCommandInfoFilter)Instance.Filter; }
		// Filter is forwarded to the core; this layer does not refilter entries or count.
		set { Instance.Filter = (DalleVex.API.BluetoothAvrcpCommandInfoFilter)value; }
	}

	/// <inheritdoc cref="IBluetoothAvrcpCommandInfoLog.Clear"/>
	public void Clear()
		=> Instance.Clear();

	/// <inheritdoc cref="IBluetoothAvrcpCommandInfoLog.Save"/>
	public void Save(string fileName, bool appendIfExists)
		=> Instance.Save(fileName, appendIfExists);

	/// <inheritdoc cref="IBluetoothAvrcpCommandInfoLog.GetEnumerator"/>
	public System.Collections.IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
}
