using DalleVex.API;

namespace DalleVex.API3;

/// <summary>
/// Represents the Collection of Logged AT Commands
/// </summary>
[System.Runtime.InteropServices.ComVisible(true)]
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
public sealed class BluetoothAtCommandInfoLog : System.Collections.IEnumerable
{
	/// <summary>
	/// Wrapped core log; count, entries, clearing and saving all act on it directly.
	/// </summary>
	internal IBluetoothAtCommandInfoLog Instance { get; }

	/// <summary>
	/// Stored without a null check; only this layer constructs it.
	/// </summary>
	internal BluetoothAtCommandInfoLog(IBluetoothAtCommandInfoLog instance)
	{
		// Enumeration goes through the indexer, so it yields BluetoothAtCommandInfo wrappers.
		Instance = instance;
	}

	/// <inheritdoc cref="IBluetoothAtCommandInfoLog.Count"/>
	public int Count => Instance.Count;

	/// <inheritdoc cref="IBluetoothAtCommandInfoLog.this"/>
	public BluetoothAtCommandInfo this[int index]
		=> new BluetoothAtCommandInfo(Instance[index]);

	/// <inheritdoc cref="IBluetoothAtCommandInfoLog.Clear"/>
	public void Clear()
		=> Instance.Clear();

	/// <inheritdoc cref="IBluetoothAtCommandInfoLog.Save"/>
	public void Save(string fileName, bool appendIfExists)
		=> Instance.Save(fileName, appendIfExists);

	/// <inheritdoc cref="IBluetoothAtCommandInfoLog.GetEnumerator"/>
	public System.Collections.IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
}
